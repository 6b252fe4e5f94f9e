/*
 * Links shared file-info records to HSEQ observations through the hseq_Observation_File link rows.
 * The base owner-file class reaches those link rows through the two getCollection overloads. One
 * overload starts from a context and the other from a file record's own navigation collection.
 * IDOuterOwner follows refFile to the owning observation and returns its outer id, or null when
 * either step is missing. GetFilesForObservation selects the link rows for one observation and
 * wraps the file record behind each of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using DBServices.PMS.FileInfo;

namespace DBServices.HSEQ
{
    public class HSEQ_ObservationFileInfo : PMS_OwnerFileInfo<hseq_Observation_File>
    {
        #region Параметры  
        internal static string RefEntitySetName { get { return "hseq_Observation_Files"; } }
        internal static string RefEntityName { get { return "hseq_Observation_File"; } }
        #endregion

        #region Данные
        /// <summary>
        /// Goes from the link row to the observation, returning null if there is no link wrapper or
        /// its observation is not loaded, so callers must handle a null owner id.
        /// </summary>
        public override int? IDOuterOwner
        {
            get
            {
                if (refFile == null)
                    return null;
                if (this.refFile._entity.hseq_Observation == null)
                    return null;
                return this.refFile._entity.hseq_Observation.IDOuter;
            }
        }
        #endregion

        #region Поведение
        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.hseq_ObservationFileInfo; } }

        /// <summary>
        /// Each read builds a new specificity object: managed by both sides with two-way export and
        /// import.
        /// </summary>
        public override ChangingEntitySpecificity Specificity { get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Both, ChangingEntitySpecificity.ExportImportType.TwoWay, true); } }

        #region Конструкторы
        public HSEQ_ObservationFileInfo() : base() { }
        public HSEQ_ObservationFileInfo(Int32 id) : base(id) { }
        internal HSEQ_ObservationFileInfo(pms_FileInfo entity) : base(entity) { }
        internal HSEQ_ObservationFileInfo(pms_FileInfo entity, MainContext context) : base(entity, context) { }
        #endregion

        #region Загрузчик
        /// <summary>
        /// Gives the base loader a blank instance of this concrete type, so entities it creates
        /// come back as observation file infos.
        /// </summary>
        internal override ChangingEntity<pms_FileInfo> GetNewChangingIC_EntityObject()
        {
            return new HSEQ_ObservationFileInfo();
        }
        #endregion

        #region Специализации загрузчиков
        /// <summary>
        /// Query form: every observation-file link row in the given context.
        /// </summary>
        protected internal override IQueryable<hseq_Observation_File> getCollection(MainContext context)
        {
            return context.hseq_Observation_Files;
        }
        /// <summary>
        /// Navigation form: the link rows that hang off one file record; the result depends on what
        /// that record has loaded.
        /// </summary>
        protected internal override ICollection<hseq_Observation_File> getCollection(pms_FileInfo entityFileInfo)
        {
            return entityFileInfo.hseq_Observation_Files;
        }
        #endregion
        public static List<HSEQ_ObservationFileInfo> GetFilesForObservation(int idObservation)
        {
            List<HSEQ_ObservationFileInfo> entities = new List<HSEQ_ObservationFileInfo>();
            List<pms_FileInfo> list;
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // The projection to pms_FileInfo runs in the database query and gives one file
                // record per matching link row; an observation id with no links gives an empty
                // list.
                list = context.hseq_Observation_Files.Where(f => f.IdObservation == idObservation).Select(f => f.pms_FileInfo).ToList();
                foreach (pms_FileInfo en in list)
                    entities.Add(new HSEQ_ObservationFileInfo(en));
            }
            return entities;
        }
        #endregion
    }
}
