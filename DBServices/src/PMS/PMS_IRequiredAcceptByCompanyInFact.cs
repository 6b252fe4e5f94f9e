/*
 * Declares the members of an entity that inherits the ship-ownership contract: an integer id,
 * change information, an acceptance step taking an update delegate, and deletion.
 */
using System;
using DBServices.UsualEntity;

namespace DBServices.PMS
{
    public interface PMS_IRequiredAcceptByCompanyInFact
        : PMS_IIsOwnedByShip
    {
        Int32 Id { get; set; }

        bool HasProposeItemOnCreate { get; }       

        ChangeInfoRecord ChangeInfo { get; set; }
        void Accept(PMS_ChangingEntity.UpdateChangeInfoForEntity UpdateChangeInfo);

        void Delete();
    }
 
}
