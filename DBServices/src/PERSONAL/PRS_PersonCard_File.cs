/*
 * Wraps the join rows that attach general stored files to a person card, with the same file-owner
 * base as card photos. The two getCollection overloads supply the attachment rows either from a
 * context's set or from a file record's navigation collection. GetForPersonCard turns each
 * attachment of one card into a wrapper around its file record.
 */
using System.Collections.Generic;
using System.Linq;
using DBServices.PMS.FileInfo;

namespace DBServices.PERSONAL
{

	public class PRS_PersonCard_File : PMS_OwnerFileInfo<EDM.prs_PersonCard_File>
	{
		internal static string RefEntitySetName { get { return "prs_PersonCard_Files"; } }
		internal static string RefEntityName { get { return "prs_PersonCard_File"; } }

		/// <inheritdoc/>
		public override int? IDOuterOwner
		{
			get
			{
				// The result is null if either the referenced file or the file's linked person
				// card is absent.
				return refFile?._entity.prs_PersonCard?.IDOuter;
			}
		}

		///<inheritdoc/>
		public override ChangingEntitySpecificity Specificity
		{
			// Company-managed, and ExportImportType.None keeps these attachments out of
			// export/import; a fresh object is created on every read.
			get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.None, false); }
		}

		public override EntityTypeVariant EntityType => EntityTypeVariant.prs_PersonCard_File;

		public PRS_PersonCard_File() { }

		public PRS_PersonCard_File(int id) : base(id) { }
		internal PRS_PersonCard_File(EDM.pms_FileInfo entity) : base(entity) { }
		internal PRS_PersonCard_File(EDM.pms_FileInfo entity, EDM.MainContext context) : base(entity, context) { }

		internal override ChangingEntity<EDM.pms_FileInfo> GetNewChangingIC_EntityObject()
		{
			return new PRS_PersonCard_File();
		}

		protected internal override System.Linq.IQueryable<EDM.prs_PersonCard_File> getCollection(EDM.MainContext context)
		{
			return context.prs_PersonCard_Files;
		}

		protected internal override ICollection<EDM.prs_PersonCard_File> getCollection(EDM.pms_FileInfo entityFileInfo)
		{
			return entityFileInfo.prs_PersonCard_Files;
		}

		public static List<PRS_PersonCard_File> GetForPersonCard(int idPersonCard)
		{
			List<PRS_PersonCard_File> res = new List<PRS_PersonCard_File>();
			List<EDM.pms_FileInfo> list;
			using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
			{
				// The rows are projected to their file records and loaded with ToList while the
				// context is still open; the wrappers get no context, and an unknown card id
				// yields an empty list.
				list = context.prs_PersonCard_Files.Where(i => i.IdPersonCard == idPersonCard).Select(i => i.pms_FileInfo).ToList();
				foreach (EDM.pms_FileInfo item in list)
				{
					res.Add(new PRS_PersonCard_File(item));
				}
			}
			return res;
		}
	}

}
