/*
 * Link record shape joining a file info row to an owner by ids.
 */
using BaseLib;
using System;
using System.Linq.Expressions;

namespace DBServices.EDM
{
    public interface IC_RefFileInfo
    {
        int Id { get; set; }
        int IdFileInfo { get; set; }
        Int32 IdOwner { get; set; }
    }
}
