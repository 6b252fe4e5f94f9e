/*
 * Links shared file-info records to MRV fuel operations through the mrv_FuelOperation_File link
 * rows. It follows the same pattern as the other owner-file classes. The base class gets link rows
 * through getCollection, either from a whole context or from one file record's navigation
 * collection. IDOuterOwner climbs from refFile to the fuel operation and returns that operation's
 * outer id, or null. GetFilesForOperation collects, in a short-lived context, the files attached
 * to one fuel operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using DBServices.PMS.FileInfo;

namespace DBServices.MRV
{
    public class MRV_FuelOperationFileInfo : PMS_OwnerFileInfo<mrv_FuelOperation_File>
    {
        #region Параметры  
        internal static string RefEntitySetName { get { return "mrv_FuelOperation_Files"; } }
        internal static string RefEntityName { get { return "mrv_FuelOperation_File"; } }
        #endregion

        #region Данные
        /// <summary>
        /// Returns null when refFile is missing or its fuel operation is not loaded; otherwise it
        /// returns the operation's IDOuter, which may itself be null.
        /// </summary>
        public override int? IDOuterOwner
        {
            get
            {
                if (refFile == null)
                    return null;
                if (this.refFile._entity.mrv_FuelOperation == null)
                    return null;
                return this.refFile._entity.mrv_FuelOperation.IDOuter;
            }
        }
        #endregion

        #region Поведение
        /// <summary>
        /// Reports the link-row type mrv_FuelOperation_File as this entity's type variant.
        /// </summary>
        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.mrv_FuelOperation_File; } }

        /// <summary>
        /// A new object on every read, saying the entity is managed on both sides and exported and
        /// imported both ways.
        /// </summary>
        public override ChangingEntitySpecificity Specificity { get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Both, ChangingEntitySpecificity.ExportImportType.TwoWay, true); } }

        #region Конструкторы
        public MRV_FuelOperationFileInfo() : base() { }
        public MRV_FuelOperationFileInfo(Int32 id) : base(id) { }
        internal MRV_FuelOperationFileInfo(pms_FileInfo entity) : base(entity) { }
        internal MRV_FuelOperationFileInfo(pms_FileInfo entity, MainContext context) : base(entity, context) { }
        #endregion

        #region Загрузчик
        /// <summary>
        /// Factory the base loader calls to get an empty object of this type.
        /// </summary>
        internal override ChangingEntity<pms_FileInfo> GetNewChangingIC_EntityObject()
        {
            return new MRV_FuelOperationFileInfo();
        }
        #endregion

        #region Специализации загрузчиков
        /// <summary>
        /// All fuel-operation link rows visible to the given context, for queries.
        /// </summary>
        protected internal override IQueryable<mrv_FuelOperation_File> getCollection(MainContext context)
        {
            return context.mrv_FuelOperation_Files;
        }
        /// <summary>
        /// Link rows reached from a single file record, so the base can find the owner without a
        /// new query.
        /// </summary>
        protected internal override ICollection<mrv_FuelOperation_File> getCollection(pms_FileInfo entityFileInfo)
        {
            return entityFileInfo.mrv_FuelOperation_Files;
        }
        #endregion
        public static List<MRV_FuelOperationFileInfo> GetFilesForOperation(int idFuelOperation)
        {
            List<MRV_FuelOperationFileInfo> entities = new List<MRV_FuelOperationFileInfo>();
            List<pms_FileInfo> list;
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // Filters link rows by fuel-operation id and projects each to its file record,
                // giving one result per link row; the context is disposed after the wrappers are
                // built.
                list = context.mrv_FuelOperation_Files.Where(f => f.IdFuelOperation == idFuelOperation).Select(f => f.pms_FileInfo).ToList();
                foreach (pms_FileInfo en in list)
                    entities.Add(new MRV_FuelOperationFileInfo(en));
            }
            return entities;
        }
        #endregion
    }
}
