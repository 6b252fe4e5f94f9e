using System;
using System.Collections.Generic;

namespace DBServices.EI.EntityLoaders
{
    /// <summary>
    /// Base for loaders of records a ship owns: a record is exported whenever it was never exported
    /// or changed after its last export, in either direction.
    /// </summary>
    internal abstract class IEntityOwnedByShipLoader<ChEntity, IC_Entity> : IEntityLoader<ChEntity, IC_Entity>
        where ChEntity : IChangingEntity<IC_Entity>
        where IC_Entity : class, EDM.IC_EntityWithChangeInfo
    {

        /// <summary>
        /// Выдает условия, при которых выгружает запись в пакет на суда
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        protected override List<System.Linq.Expressions.Expression<Func<IC_Entity, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            return GetConditionsForExportCommon();
        }
        /// <summary>
        /// Выдает условия, при которых выгружает запись в пакет на берег
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        protected override List<System.Linq.Expressions.Expression<Func<IC_Entity, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            return GetConditionsForExportCommon();
        }
        /// <summary>
        /// Выдает условия, при которых выгружает запись
        /// </summary>
        /// <returns></returns>
        protected virtual List<System.Linq.Expressions.Expression<Func<IC_Entity, bool>>> GetConditionsForExportCommon()
        {
            // A record with no export date is always exported; otherwise it goes out only if
            // ModifyDate is later than ExportDate, so an unchanged record is not resent.
            return new List<System.Linq.Expressions.Expression<Func<IC_Entity, bool>>>()
            { 
                item => !item.C_ChangeInfo.ExportDate.HasValue || item.C_ChangeInfo.ExportDate < item.C_ChangeInfo.ModifyDate
            };
        }

        /// <summary>
        /// The exported entity's own change info is returned as a single imitated record, so one
        /// ChangeInfoRecord is collected per exported entity.
        /// </summary>
        public override List<DBServices.UsualEntity.ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity)
        {
            var changeInfo = ChangingEntityManager.CreateChangeInfoImitator(exportedEntity);
            return new List<DBServices.UsualEntity.ChangeInfoRecord>() { changeInfo };
        }
    }
}
