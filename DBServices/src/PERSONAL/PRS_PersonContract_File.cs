/*
 * Links file records (pms_FileInfo) to person contracts through prs_PersonContract_File rows. It
 * fills the contract-specific parts of the PMS_OwnerFileInfo base: both link collections, the
 * owning contract's IDOuter, the change-tracking settings and a factory for new instances.
 * GetFilesForContract is the read entry point and returns wrapped file records for one contract.
 */
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using DBServices.PMS;
using DBServices.PMS.FileInfo;
using System.Transactions;
using System.Linq.Expressions;

namespace DBServices.PERSONAL
{
    /// <summary>
    /// Данные класса хранятся в OwnerDB
    /// </summary>
    public class PRS_PersonContract_File : PMS_OwnerFileInfo<prs_PersonContract_File>
    {
        #region Свойства для работы с Entity Framework
        internal static string RefEntitySetName
        {
            get
            {
                return "prs_PersonContract_Files";
            }
        }
        internal static string RefEntityName
        {
            get
            {
                return "prs_PersonContract_File";
            }
        }
        #endregion
        #region Переопределение абстрактных свойств
        /// <summary>
        /// Follows refFile to its linked contract and yields that contract's IDOuter. It is null
        /// when there is no refFile or the link row has no contract.
        /// </summary>
        public override int? IDOuterOwner
        {
            get
            {
                int? result;
                if (refFile == null || refFile._entity.prs_PersonContract == null)
                    result = null;
                else
                    result = refFile._entity.prs_PersonContract.IDOuter;
                return result;
            }
        }
        public override ChangingEntitySpecificity Specificity
        {
            get
            {
                // Builds a new instance on each read: manager Company, export/import type None and
                // the last flag false. The document file type passes true here.
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.None, false);
            }
        }
        public override EntityTypeVariant EntityType
        {
            get
            {
                return EntityTypeVariant.prs_PersonContract_File;
            }
        }
        #endregion
        #region Загрузка и сохранение
        public PRS_PersonContract_File()
            : base()
        {
        }

        public PRS_PersonContract_File(int id)
            : base(id)
        {
        }

        internal PRS_PersonContract_File(pms_FileInfo entity)
            : base(entity)
        {
        }

        internal PRS_PersonContract_File(pms_FileInfo entity, MainContext context)
            : base(entity, context)
        {
        }
        #endregion

        
        /// <summary>
        /// Returns a new empty instance of this concrete type rather than of the base type.
        /// </summary>
        internal override ChangingEntity<pms_FileInfo> GetNewChangingIC_EntityObject()
        {
            return new PRS_PersonContract_File();
        }
        /// <summary>
        /// Context-wide set of contract link rows, for queries across all contract files.
        /// </summary>
        protected internal override IQueryable<prs_PersonContract_File> getCollection(MainContext context)
        {
            return context.prs_PersonContract_Files;
        }
        /// <summary>
        /// Link rows attached to one file record, reached through its navigation property.
        /// </summary>
        protected internal override ICollection<prs_PersonContract_File> getCollection(pms_FileInfo entityFileInfo)
        {
            return entityFileInfo.prs_PersonContract_Files;
        }
        #region Внешние методы
        /// <summary>
        /// Selects the link rows with the given contract id and projects each to its pms_FileInfo.
        /// The list is materialized before the context is disposed, and each wrapper is built
        /// without a context. Returns an empty list when the contract has no files.
        /// </summary>
        public static List<PRS_PersonContract_File> GetFilesForContract(int idContract)
        {
            List<PRS_PersonContract_File> result = new List<PRS_PersonContract_File>();
            List<pms_FileInfo> listFileInfo;
            using (MainContext _context = MainContext.CreateCurrentContext())
            {
                listFileInfo = (from ff in _context.prs_PersonContract_Files
                                      where ff.IdPersonContract == idContract
                                      select ff.pms_FileInfo).ToList();
                foreach (pms_FileInfo fileInfoCurrent in listFileInfo)
                    result.Add(new PRS_PersonContract_File(fileInfoCurrent));
            }
            return result;
        }
        #endregion
    }
}
