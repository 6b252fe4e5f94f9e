/*
 * Exposes an entity's owner id and an optional outer owner id.
 */
using DBServices.EDM;
using System;
using System.Linq.Expressions;
using BaseLib;

namespace DBServices.Files
{
    public interface IOwnerFile
    {
        Int32 IdOwner { get; set; }
        Int32? IDOuterOwner { get; }
    }
}
