/*
 * Base loader for records that originate at the company and travel only to ships. Ship export is
 * filtered by modification date alone: if a previous package date is known, only records changed
 * after it go out; otherwise no condition is added. All company-direction export members throw
 * NotSupportedException, and the outer-id conditions and collected change info are null.
 */
using System;
using System.Collections.Generic;

namespace DBServices.EI.EntityLoaders
{
    internal abstract class IEntityOwnedByCompanyLoader<ChEntity, IC_Entity> : IEntityLoader<ChEntity, IC_Entity>
        where ChEntity : IChangingEntity<IC_Entity>
        where IC_Entity : class, EDM.IC_EntityWithChangeInfo
    {
        protected override List<System.Linq.Expressions.Expression<Func<IC_Entity, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            return GetConditionsForExport(args);
        }
        /// <summary>
        /// Выдает условия, при которых выгружает запись
        /// </summary>
        /// <returns></returns>
        protected virtual List<System.Linq.Expressions.Expression<Func<IC_Entity, bool>>> GetConditionsForExport(EIArgs args)
        {
            List<System.Linq.Expressions.Expression<Func<IC_Entity, bool>>> conditions =
                new List<System.Linq.Expressions.Expression<Func<IC_Entity, bool>>>();

            // A null LastPackageDate means no earlier package, so the list is empty and nothing is
            // filtered out. The comparison is strict: with LastPackageDate D, a record modified
            // exactly at D is not exported again.
            if (args.LastPackageDate != null)
                conditions.Add(item => item.C_ChangeInfo.ModifyDate > args.LastPackageDate.Value);

            return conditions;
        }
        /// <summary>
        /// Company-owned records are never exported to the company.
        /// </summary>
        protected override System.Linq.IQueryable<IC_Entity> GetForExportToCompany(EDM.MainContext context)
        {
            throw new NotSupportedException();
        }

        protected override List<System.Linq.Expressions.Expression<Func<IC_Entity, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Null, not an empty list, for every shipId; the argument is not used.
        /// </summary>
        protected override List<System.Linq.Expressions.Expression<Func<IC_Entity, bool>>> GetConditionsForLoadEntityByIDOuter(int? shipId)
        {
            return null;
        }

        /// <summary>
        /// Returns null, whereas the ship-owned loader returns one imitated change record per
        /// exported entity.
        /// </summary>
        public override List<DBServices.UsualEntity.ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity)
        {
            return null;
        }
    }
}
