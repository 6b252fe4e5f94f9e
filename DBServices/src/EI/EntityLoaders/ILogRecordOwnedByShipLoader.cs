using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DBServices.UsualEntity;
using DBServices.EDM;

namespace DBServices.EI.EntityLoaders
{
    /// <summary>
    /// Специфична для записей журналов, которые не для экспорта на корабль
    /// </summary>
    /// <typeparam name="ChEntity">Тип записи отправляемого объекта</typeparam>
    /// <typeparam name="IC_Entity">Тип записи внутреннего объекта</typeparam>
    internal abstract class ILogRecordOwnedByShipLoader<ChEntity, IC_Entity> : ILogRecordLoader<ChEntity, IC_Entity>
        where ChEntity : IChangingLogRecord<IC_Entity>
        where IC_Entity : class, IC_LogRecordWithChangeInfo
    {
        /// <summary>
        /// Для экспорта на берег данные удаленного считаются
        /// </summary>
        protected override List<System.Linq.Expressions.Expression<System.Func<IC_Entity, bool>>> GetConditionsForExportToCompany(EIArgs args)
        {
            // A record goes to the company if it was never exported, or if it was modified after
            // its last export; a record with equal dates is not sent again.
            return new List<Expression<Func<IC_Entity, bool>>>
            {
                item => item.C_ChangeInfo.ExportDate == null || item.C_ChangeInfo.ExportDate < item.C_ChangeInfo.ModifyDate
            };
        }
        /// <summary>
        /// Log records go from ships to the company only.
        /// </summary>
        protected override System.Linq.IQueryable<IC_Entity> GetForExportToShip(MainContext context)
        {
            throw new NotSupportedException();
        }

        protected override List<Expression<Func<IC_Entity, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            throw new NotSupportedException();
        }
        #region Переопределенные component методы базового класса EntityLoader

        /// <summary>
        /// Для записей, которые не для экспорта на корабль - это данные только самого объекта (экспортируем объект - экспортируем его инфо об обновлениях)
        /// </summary>
        public override List<ChangeInfoRecord> CollectChangeInfoOfExportedEntity(ChEntity exportedEntity)
        {
            // Only the record's own change info goes with it; no related entities are collected.
            var changeInfo = ChangingEntityManager.CreateChangeInfoImitator(exportedEntity);

            return new List<ChangeInfoRecord> { changeInfo };
        }
        #endregion

    }
}
