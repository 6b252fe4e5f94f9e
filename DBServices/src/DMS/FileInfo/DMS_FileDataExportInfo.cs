/*
 * Wraps one dms_FileDataExportInfo record, which ties a file info id and a ship id to a last
 * export date. Each property setter writes straight into the wrapped entity and then raises a
 * change notification. GetExportInfo opens its own context, finds the single record for a ship and
 * file info pair, and returns null when none exists. The explicit IFileDataExportInfo members
 * forward to the class's own properties, transaction add and context attach, so callers using the
 * interface take the same paths.
 */
using DBServices.EDM;
using DBServices.Files;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DBServices.DMS.FileInfo
{
    public class DMS_FileDataExportInfo: MainEntity<dms_FileDataExportInfo>, IFileDataExportInfo
    {
        internal static string EntitySetName => "dms_FileDataExportInfos";
        internal static string EntityName => "dms_FileDataExportInfo";

        /// <summary>
        /// Maps the base class identity onto the entity's own Id column, so base logic reads and
        /// writes the stored key.
        /// </summary>
        public override Int32 Id
        {
            get { return this._entity.Id; }
            set
            {
                this._entity.Id = value;
                // Notification comes after the write, so listeners that read Id see the new value.
                this.RaisePropertyChanged(() => this.Id);
            }
        }

        public Int32 IdFileInfo
        {
            get { return this._entity.IdFileInfo; }
            set
            {
                this._entity.IdFileInfo = value;
                this.RaisePropertyChanged(() => this.IdFileInfo);
            }
        }

        public Int32 IdShip
        {
            get { return this._entity.IdShip; }
            set
            {
                this._entity.IdShip = value;
                this.RaisePropertyChanged(() => this.IdShip);
            }
        }

        public DateTime LastExportDate
        {
            get { return this._entity.LastExportDate; }
            set
            {
                this._entity.LastExportDate = value;
                this.RaisePropertyChanged(() => this.LastExportDate);
            }
        }

        /// <summary>
        /// These forward to the public properties rather than to _entity, so setting through the
        /// interface still raises change notifications.
        /// </summary>
        Int32 IFileDataExportInfo.Id { get => Id; set => Id = value; }
        DateTime IFileDataExportInfo.LastExportDate { get => LastExportDate; set => LastExportDate = value; }

        public DMS_FileDataExportInfo() : base() { }
        public DMS_FileDataExportInfo(int id) : base(id) { }
        internal DMS_FileDataExportInfo(dms_FileDataExportInfo entity) : base(entity) { }

        protected override void loadEntityById(int id)
        {
            // Single throws when no row or more than one row has this id.
            _entity = _context.dms_FileDataExportInfos.Where(item => item.Id == id).Single();
        }

        internal override MainEntity<dms_FileDataExportInfo> GetNewMainEntityObject()
        {
            return new DMS_FileDataExportInfo();
        }

        public static DMS_FileDataExportInfo GetExportInfo(int IdFileInfo, int idShip)
        {
            using (MainContext context = MainContext.CreateCurrentContext())
            {
                // SingleOrDefault gives null when nothing matches but throws if two records share
                // the same ship and file info pair, so the pair is expected to be unique.
                var entity = context.dms_FileDataExportInfos.Where(i => i.IdShip == idShip && i.IdFileInfo == IdFileInfo).SingleOrDefault();
                // The entity was loaded by a context that is disposed when the using block ends,
                // so the returned wrapper holds an entity from a closed context.
                return entity == null ? null : new DMS_FileDataExportInfo(entity);
            }
        }

        void IFileDataExportInfo.AddInTransact(ref List<UsedContext> listUsedContext)
        {
            this.AddInTransact(ref listUsedContext);
        }

        void IFileDataExportInfo.AttachEntityToNewContext(System.Data.Entity.DbContext context, bool needDoAdditionalChecking)
        {
            // The cast uses as, so a DbContext that is not a MainContext reaches the base method
            // as null.
            AttachEntityToNewContext(context as MainContext, needDoAdditionalChecking);
        }
    }
}
