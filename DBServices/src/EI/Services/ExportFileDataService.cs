using System;
using System.Collections.Generic;
using DBServices.EDM;
using System.Linq.Expressions;

namespace DBServices.EI.Services
{
    /// <summary>
    /// Класс для того, чтобы сервис следил заверсией файла (если есть проверка на версии и версия старая, то объект пропускается при экспорте)
    /// </summary>
    /// <typeparam name="ChEntity">ChangingEntity объекта шаблона</typeparam>
    /// <typeparam name="IC_Entity">Тип ef-объекта</typeparam>
    internal class ExportFileDataService<ChEntity, IC_Entity>: ExportService<ChEntity, IC_Entity>
        where ChEntity: IChangingEntityFileInfo<IC_Entity>
        where IC_Entity: class, IC_FileInfoWithChangeInfo
    {
        public ExportFileDataService(bool useCommonCondition, GetIC_EntitiesMethod getDataForExport, GetConditionsMethod getConditionsForExport, EntityConstructor createEntity)
            : base(useCommonCondition, getDataForExport, getConditionsForExport, createEntity)
        { }

        /// <summary>
        /// Common filters for exporting file records: a file goes out only if its file data has
        /// been set at least once and was changed before the current package date.
        /// </summary>
        protected internal override List<Expression<Func<IC_Entity, bool>>> GetCommonConditionsForExport(EIArgs args)
        {
            return new List<Expression<Func<IC_Entity, bool>>>() 
            {
                item => item.C_ChangeInfoFileData.ModifyDate != null, //то есть файл не пуст 
                item => item.C_ChangeInfoFileData.ModifyDate < args.CurrentPackageDate //то есть файл есть в пакете и версии соответствуют.
            };
        }
    }
}
