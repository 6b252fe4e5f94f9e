/*
 * Wraps a dms_smsDocument row as a change-tracked entity whose name, number and partition
 * properties write straight to the row and raise change notifications. Static query methods open
 * their own MainContext, build wrappers from the rows they read, and on ship installations drop
 * documents listed in the ship's not-visible set. Deletion first removes the document's change
 * records, file links and ship visibility rows, then the document itself, all through the caller's
 * list of used contexts. The partition wrapper is built on first read from the loaded navigation
 * property unless GetAll has already assigned it.
 */
using BaseLib.AppInfo;
using BaseLib.Exceptions;
using DBServices.EDM;
using DBServices.Integration;
using DBServices.UsualEntity;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using BaseLib;

namespace DBServices.DMS
{
    public class DMS_SmsDocument : ChangingEntity<EDM.dms_smsDocument>
    {
        /// <summary>
        /// Cached partition wrapper; stays null until the getter builds it or a caller assigns one.
        /// </summary>
        private DMS_SmsPartition _SmsPartition;
        private DMS_SmsChangeDocument _LastChangeData;
        private List<DMS_SmsDocumentFileInfo> _Files;

        public string Name_rus
        {
            get
            {
                return _entity.Name_rus;
            }

            set
            {
                _entity.Name_rus = value;
                RaisePropertyChanged(() => Name_rus);
            }
        }

        public string Name_en
        {
            get
            {
                return _entity.Name_en;
            }

            set
            {
                _entity.Name_en = value;
                RaisePropertyChanged(() => Name_en);
            }
        }

        public string Number
        {
            get
            {
                return _entity.Number;
            }

            set
            {
                _entity.Number = value;
                RaisePropertyChanged(() => Number);
            }
        }

        public int IdSmsPartition
        {
            get
            {
                return _entity.IdSmsPartition;
            }

            set
            {
                _entity.IdSmsPartition = value;
                RaisePropertyChanged(() => IdSmsPartition);
            }
        }

        public DMS_SmsPartition SmsPartition
        {
            get
            {
                // Built only once from the row's loaded navigation property, so a partition that
                // was not loaded gives null here.
                if (_SmsPartition == null && _entity.dms_smsPartition != null)
                    _SmsPartition = new DMS_SmsPartition(_entity.dms_smsPartition);
                return _SmsPartition;
            }

            set
            {
                // Replaces only the cached wrapper; IdSmsPartition and the row's navigation
                // property keep their old values.
                _SmsPartition = value;
                RaisePropertyChanged(() => SmsPartition);
            }
        }

        public DMS_SmsChangeDocument LastChangeData
        {
            get
            {
                return _LastChangeData;
            }

            set
            {
                _LastChangeData = value;
                RaisePropertyChanged(() => LastChangeData);
            }
        }

        /// <summary>
        /// Filled only by GetAll when needCountFiles is true; other ways of creating the object
        /// leave it at 0.
        /// </summary>
        public int FilesCount { get; private set; }

        /// <summary>
        /// Nothing in this class loads this list; GetFilesById returns files without assigning them
        /// here.
        /// </summary>
        public List<DMS_SmsDocumentFileInfo> Files
        {
            get
            {
                return _Files;
            }

            set
            {
                _Files = value;
                RaisePropertyChanged(() => Files);
            }
        }

        #region Base Members
        public override EntityTypeVariant EntityType => EntityTypeVariant.dms_smsDocument;

        internal static string EntitySetName => "dms_smsDocuments";
        internal static string EntityName => "dms_smsDocument";

        public override ChangingEntitySpecificity Specificity => new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company,ChangingEntitySpecificity.ExportImportType.OneWay, false);
        #endregion Base Members

        #region Constructors
        public DMS_SmsDocument()
            : base()
        {
        }

        public DMS_SmsDocument(int id)
            : base(id)
        {
        }

        internal DMS_SmsDocument(EDM.dms_smsDocument entity) : base(entity)
        {
        }

        internal DMS_SmsDocument(EDM.dms_smsDocument entity, MainContext context) : base(entity, context)
        {
        }
        #endregion

        protected override void loadEntityById(int id)
        {
            // Loads the change info record with the row; Single throws if no row or several rows
            // have this Id.
            _entity = _context.dms_smsDocuments.Include(ChangeInfoRecord.EntityName).Single(item => item.Id == id);
        }

        internal override ChangingEntity<EDM.dms_smsDocument> GetNewChangingIC_EntityObject()
        {
            // Returns a fresh empty instance with no row loaded.
            return new DMS_SmsDocument();
        }

        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // Dependents are deleted one by one, each through its own imitator-aware delete,
            // before the document row itself.
            List<DMS_SmsChangeDocument> list = DMS_SmsChangeDocument.GetAllByIdDoc(Id);
            foreach (var item in list)
                item.DeleteWithImitatorInTransact(ref listUsedContext);

            List<DMS_SmsDocumentFileInfo> list1 = DMS_SmsDocumentFileInfo.GetFilesForDocument(Id);
            foreach (var item in list1)
                item.DeleteWithImitatorInTransact(ref listUsedContext);

            List<DMS_SmsDocumentShipNotVisible> list2 = DMS_SmsDocumentShipNotVisible.GetAllByIdDoc(Id);
            foreach (var item in list2)
                item.DeleteWithImitatorInTransact(ref listUsedContext);

            // The document row goes last, after all three kinds of dependent rows.
            base.DeleteInTransact(ref listUsedContext);
        }

        #region GetMethods

        /// <summary>
        /// Reads every visible document in one projected query and can add the newest change record
        /// and the number of attached files.
        /// </summary>
        public static List<DMS_SmsDocument> GetAll(bool loadLastChanges, bool needCountFiles)
        {
            List<DMS_SmsDocument> list = new List<DMS_SmsDocument>();
            using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {
                List<int> IdDocList_NotVisible = new List<int>();
                // Outside the ship module the list stays empty, so the Contains filter below
                // excludes nothing.
                if (AppManager.CommonInfo.Module_IsShip)
                {
                    IdDocList_NotVisible = DMS_SmsDocumentShipNotVisible.GetDocumentsIdByShipNotVisible();
                }

                // On ship the newest change is the one with the highest IDOuter, otherwise the one
                // with the highest Id; for example, changes with Id 5 and 9 give 9.
                var query = (from i in context.dms_smsDocuments.Where(f => !IdDocList_NotVisible.Contains(f.Id))
                             select new
                             {
                                 doc = i,
                                 lastChanges = loadLastChanges ? (AppManager.CommonInfo.Module_IsShip
                                                                    ? i.dms_smsChangeDocuments.OrderByDescending(j => j.IDOuter).FirstOrDefault()
                                                                    : i.dms_smsChangeDocuments.OrderByDescending(j => j.Id).FirstOrDefault()
                                                                 ) : null,
                                 filesCount = needCountFiles ? i.dms_smsDocument_Files.Count : 0,
                                 partition = i.dms_smsPartition
                             });

                // The query runs here, while the context is still open.
                foreach (var item in query)
                {
                    DMS_SmsDocument doc = new DMS_SmsDocument(item.doc);
                    // Skips documents that have no change records, so their LastChangeData stays
                    // null.
                    if (loadLastChanges && item.lastChanges != null)
                        doc.LastChangeData = new DMS_SmsChangeDocument(item.lastChanges);
                    // Assigned directly so the lazy getter does not need the row's navigation
                    // property later.
                    doc.SmsPartition = new DMS_SmsPartition(item.partition);
                    doc.FilesCount = item.filesCount;
                    list.Add(doc);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the visible documents of one partition without change data or file counts.
        /// </summary>
        public static List<DMS_SmsDocument> GetAllByPartition(int idPartition)
        {
            List<DMS_SmsDocument> list = new List<DMS_SmsDocument>();

            using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
            {
                List<int> IdDocList_NotVisible = new List<int>();
                if (AppManager.CommonInfo.Module_IsShip)
                {
                    IdDocList_NotVisible = DMS_SmsDocumentShipNotVisible.GetDocumentsIdByShipNotVisible();
                }

                // Including the partition lets the SmsPartition getter build its wrapper from the
                // loaded row.
                var smsDocuments = context.dms_smsDocuments.Include(DMS_SmsPartition.EntityName).
                    Where(item => item.IdSmsPartition == idPartition).
                    Where(item => !IdDocList_NotVisible.Contains(item.Id));
            
                foreach (var smsDocument in smsDocuments)
                    list.Add(new DMS_SmsDocument(smsDocument));
            }
            return list;
        }

        /// <summary>
        /// Returns the file infos linked to document id; an unknown id gives an empty list.
        /// </summary>
        public static List<DMS_SmsDocumentFileInfo> GetFilesById(int id)
        {
            // The context is not wrapped in using and the same context is handed to every file
            // info wrapper built below.
            MainContext context = MainContext.CreateCurrentContext();
            var list = new List<DMS_SmsDocumentFileInfo>();
            // Follows each link row of the document to its dms_FileInfo.
            var filesReferences = context.dms_smsDocument_Files.Where(i => i.IdSmsDocument == id).Select(i => i.dms_FileInfo);
            foreach (var fileReferences in filesReferences)
            {
                list.Add(new DMS_SmsDocumentFileInfo(fileReferences, context));
            }
            return list;
        }

        /// <summary>
        /// Counts every document in the partition, including those hidden on the ship, so hidden
        /// documents still return true.
        /// </summary>
        public static bool IsAnyExistInPartition(int partitionId)
        {
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                return context.dms_smsDocuments
                    .Where(item => item.IdSmsPartition == partitionId)
                    .Any();
            }
        }

        /// <summary>
        /// Checks whether another document in the same partition already has this Number; idDoc is
        /// left out so a document being edited does not clash with its own number.
        /// </summary>
        public static bool IsExistDocInPartitionWithSameNumber(string number, int idpartition, int idDoc)
        {
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                return context.dms_smsDocuments
                    .Where(item => item.IdSmsPartition == idpartition)
                    .Where(item => item.Number
                    .CompareTo(number) == 0).Where(item => item.Id != idDoc)
                                        .Any();
            }
        }
        #endregion GetMethods

        /// <summary>
        /// Shows the Russian name, which can be null if it was never set.
        /// </summary>
        public override string ToString()
        {
            return Name_rus;
        }

      
    }
}
