/*
 * Wraps a pms_FileDataExportInfo row, which stores the last export date for one pair of file-info
 * id and ship id. Each public setter writes straight into the wrapped entity and then raises a
 * change notification. The IFileDataExportInfo members forward to the class's own members, so
 * callers using the interface get the same behaviour. GetExportInfo reads the row for one pair in
 * a short-lived context, while loadEntityById reads it through the object's own context.
 */
using BaseLib;
using DBServices.EDM;
using DBServices.Files;
using System;
using System.Data.Entity;
using System.Linq;

namespace DBServices.PMS.FileInfo
{
    public class PMS_FileDataExportInfo : MainEntity<pms_FileDataExportInfo>, IFileDataExportInfo
    {
        internal static string EntitySetName { get { return "pms_FileDataExportInfos"; } }
        internal static string EntityName { get { return "pms_FileDataExportInfo"; } }
        public override int Id
        {
            // The value lives only in the wrapped entity; there is no separate field, so reads
            // always reflect the row as last set or loaded.
            get { return _entity.Id; }
            set
            {
                _entity.Id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        public int IdFileInfo
        {
            get { return _entity.IdFileInfo; }
            set
            {
                _entity.IdFileInfo = value;
                RaisePropertyChanged(() => IdFileInfo);
            }
        }

        public int IdShip
        {
            get { return _entity.IdShip; }
            set
            {
                _entity.IdShip = value;
                RaisePropertyChanged(() => IdShip);
            }
        }

        public DateTime LastExportDate
        {
            get { return _entity.LastExportDate; }
            set
            {
                _entity.LastExportDate = value;
                RaisePropertyChanged(() => LastExportDate);
            }
        }

        #region IFileDataExportInfo implementation
        /// <summary>
        /// The explicit implementation goes through the public Id, so setting it through the
        /// interface still raises the property-changed notification.
        /// </summary>
        int IFileDataExportInfo.Id
        {
            get { return Id; }
            set { Id = value; }
        }

        DateTime IFileDataExportInfo.LastExportDate
        {
            get { return LastExportDate; }
            set { LastExportDate = value; }
        }
        #endregion

        public PMS_FileDataExportInfo()
        {

        }

        public PMS_FileDataExportInfo(int id)
            : base(id)
        {

        }

        internal PMS_FileDataExportInfo(pms_FileDataExportInfo entity)
            : base(entity)
        {

        }

        protected override void loadEntityById(int id)
        {
            // Single throws if no row has this id or if more than one does, so the id must already
            // exist.
            _entity = _context.pms_FileDataExportInfos.Where(item => item.Id == id).Single();
        }

        internal override MainEntity<pms_FileDataExportInfo> GetNewMainEntityObject()
        {
            // Returns a blank wrapper of this same type; no field values are carried over from the
            // current instance.
            return new PMS_FileDataExportInfo();
        }

        public static PMS_FileDataExportInfo GetExportInfo(int IdFileInfo, int idShip)
        {
            using (MainContext Context = MainContext.CreateCurrentContext())
            {
                // SingleOrDefault gives null when no row matches the ship and file-info pair and
                // throws when two rows share it, so the pair is expected to be unique.
                var e = Context.pms_FileDataExportInfos.Where(i => i.IdShip == idShip && i.IdFileInfo == IdFileInfo).SingleOrDefault();
                // The returned wrapper holds an entity read by a context that is disposed when the
                // using block ends; a missing row yields null, not an empty object.
                return e == null ? null : new PMS_FileDataExportInfo(e);
            }
        }

        #region IFileDataExportInfo implementation
        void IFileDataExportInfo.AddInTransact(ref System.Collections.Generic.List<UsedContext> listUsedContext)
        {
            AddInTransact(ref listUsedContext);
        }

        void IFileDataExportInfo.AttachEntityToNewContext(DbContext context, bool needDoAdditionalChecking)
        {
            // The `as` cast passes null on when the given DbContext is not a MainContext.
            AttachEntityToNewContext(context as MainContext, needDoAdditionalChecking);
        }
        #endregion
    }
}
