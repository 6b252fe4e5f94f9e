using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EI.Export.Exporters;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.EI.Services
{
    /// <summary>
    /// Builds an export query from three supplied delegates: the source set, extra filters, and a
    /// factory that wraps each row as ChEntity.
    /// </summary>
    internal class ExportService<ChEntity, IC_Entity>
    where ChEntity : IChangingLogRecord<IC_Entity>
    where IC_Entity : class, IC_LogRecordWithChangeInfo
    {
        #region Делегаты, поля, свойства и конструкторы
        // при желании описать любой класс-прослойку - описывайте делегаты так же, как ниже, т.е. чтобы обязательно существовал
        // конструктор с такими параметрами, как ниже
        internal delegate IQueryable<IC_Entity> GetIC_EntitiesMethod(MainContext Context);
        /// <summary>
        /// A null list from this delegate is allowed and means no extra filters.
        /// </summary>
        internal delegate List<Expression<Func<IC_Entity, bool>>> GetConditionsMethod(EIArgs args);
        internal delegate ChEntity EntityConstructor(IC_Entity c_entity);
        private GetIC_EntitiesMethod _GetEntitiesForExport;
        private GetConditionsMethod _GetConditionsForExport;
        private EntityConstructor _CreateEntity;

        private bool _useCommonCondition;
        /// <summary>
        /// Определяет применения метода для получения условий дата отправки - дата текущего пакета для получения данных
        /// </summary>
        protected internal bool UseCommonCondition { get { return _useCommonCondition; } set { _useCommonCondition = value; } }

        public ExportService(bool useCommonCondition, GetIC_EntitiesMethod getDataForExport, GetConditionsMethod getConditionsForExport, EntityConstructor createEntity)
        {
            UseCommonCondition = useCommonCondition;
            _GetEntitiesForExport = getDataForExport;
            _GetConditionsForExport = getConditionsForExport;
            _CreateEntity = createEntity;
        }
        #endregion
        /// <summary>
        /// Получает записи для экспорта на корабль; getDataForExport, getConditionsForExport - переданные делегаты в конструктор,
        /// CreateEntity - конструирование сущности ChEntity из сущности IC_Entity
        /// </summary>
        /// <param name="args">Аргументы экспорта</param>
        /// <param name="pagenator">Управляет тем, сколько записей нужно еще получить</param>
        /// <returns>Получает записи для экспорта на корабль</returns>
        public List<ChEntity> GetExportData(EIArgs args, ExportPagenator pagenator)
        {
            var result = new List<ChEntity>();
            using (var Context = MainEntity.CreateCurrentContext())
            {
                var sequence = _GetEntitiesForExport(Context);
                // The common filters are applied first, then the delegate's filters; all are
                // combined with AND through repeated Where.
                if (UseCommonCondition)
                {
                    var commonConditions = GetCommonConditionsForExport(args);
                    if (commonConditions != null)
                    {
                        foreach (var item in commonConditions)
                        {
                            Expression<Func<IC_Entity, bool>> temp = item;
                            sequence = sequence.Where(temp);
                        }
                    }
                }
                var conditions = _GetConditionsForExport(args);
                if (conditions != null)
                {
                    foreach (var item in conditions)
                    {
                        Expression<Func<IC_Entity, bool>> temp1 = item;
                        sequence = sequence.Where(temp1);
                    }
                }

                // Ordering by Id before Skip/Take keeps paging stable between calls; without
                // OrderBy, Entity Framework refuses Skip. Example: already exported 200, part size
                // 100 gives rows 201 to 300 by Id.
                sequence = sequence.OrderBy(item => item.Id).Skip(pagenator.RecordsAlreadyExportedCount).Take(pagenator.RecordsPartCount);

                // The query runs here, and every row is wrapped before the context is disposed.
                foreach (var item in sequence)
                    result.Add(_CreateEntity(item));
            }
            return result;
        }
        /// <summary>
        /// Возвращает да/нет для наличия данных для экспорта на корабль; getDataForExport, getConditionsForExport - переданные делегаты в конструктор
        /// </summary>
        /// <param name="args">Аргументы экспорта</param>
        /// <returns>Возвращает да/нет для наличия данных для экспорта на корабль</returns>
        public bool IsDataForExportExisted(EIArgs args)
        {
            // Applies the same filters as GetExportData but no paging, so true means at least one
            // matching row exists in total.
            using (MainContext Context = MainEntity.CreateCurrentContext())
            {
                var sequence = _GetEntitiesForExport(Context);
                if (UseCommonCondition)
                {
                    var commonConditions=GetCommonConditionsForExport(args);
                    if (commonConditions != null)
                    {
                        foreach (var item in commonConditions)
                        {
                            Expression<Func<IC_Entity, bool>> temp = item;
                            sequence = sequence.Where(temp);
                        }
                    }
                }
                var conditions = _GetConditionsForExport(args);
                if (conditions != null)
                {
                    foreach (var item in conditions)
                    {
                        Expression<Func<IC_Entity, bool>> temp = item;
                        sequence = sequence.Where(temp);
                    }
                }
                // Any() is translated to an EXISTS query, so no rows are loaded.
                return sequence.Any();
            }
        }
        /// <summary>
        /// Возвращает условия "существует дата отправки" и "дата отправки раньше чем дата текущего пакета" для общего применения в GetExportData и IsDataForExportExisted
        /// </summary>
        protected internal virtual List<Expression<Func<IC_Entity, bool>>> GetCommonConditionsForExport(EIArgs args)
        {
            // Rows with a null ModifyDate are excluded; a row changed exactly at
            // CurrentPackageDate is also excluded because the comparison is strict.
            return new List<Expression<Func<IC_Entity, bool>>>
            {
                item => item.C_ChangeInfo.ModifyDate != null,
                item => item.C_ChangeInfo.ModifyDate < args.CurrentPackageDate
            };
        }
    }
}
