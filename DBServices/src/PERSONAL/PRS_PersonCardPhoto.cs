/*
 * Wraps the join rows that mark stored file records as photos of a person card, building on the
 * shared file-owner base typed on the photo join entity. The two getCollection overloads give that
 * base the photo rows either from a database context or from one file record's navigation
 * collection. GetForPersonCard lists the photos of one card as wrappers built on their file
 * records, not on the join rows.
 */
using System.Collections.Generic;
using System.Linq;
using DBServices.PMS.FileInfo;

namespace DBServices.PERSONAL
{

	public class PRS_PersonCardPhoto : PMS_OwnerFileInfo<EDM.prs_PersonCardPhoto>
	{
		internal static string RefEntitySetName { get { return "prs_PersonCardPhotos"; } }
		internal static string RefEntityName { get { return "prs_PersonCardPhoto"; } }

		/// <inheritdoc/>
		public override int? IDOuterOwner
		{
			get
			{
				// The null-conditional chain yields null when there is no referenced file or when
				// its entity has no linked person card.
				return refFile?._entity.prs_PersonCard?.IDOuter;
			}
		}

		///<inheritdoc/>
		public override ChangingEntitySpecificity Specificity
		{
			// A new specificity object is built on every read: company-managed, with one-way
			// export/import.
			get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company
				, ChangingEntitySpecificity.ExportImportType.OneWay, false); }
		}

		public override EntityTypeVariant EntityType => EntityTypeVariant.prs_PersonCardPhoto;

		public PRS_PersonCardPhoto() { }

		public PRS_PersonCardPhoto(int id) : base(id) { }
		internal PRS_PersonCardPhoto(EDM.pms_FileInfo entity) : base(entity) { }
		internal PRS_PersonCardPhoto(EDM.pms_FileInfo entity, EDM.MainContext context) : base(entity, context) { }

		internal override ChangingEntity<EDM.pms_FileInfo> GetNewChangingIC_EntityObject()
		{
			return new PRS_PersonCardPhoto();
		}

		protected internal override System.Linq.IQueryable<EDM.prs_PersonCardPhoto> getCollection(EDM.MainContext context)
		{
			return context.prs_PersonCardPhotos;
		}

		protected internal override ICollection<EDM.prs_PersonCardPhoto> getCollection(EDM.pms_FileInfo entityFileInfo)
		{
			return entityFileInfo.prs_PersonCardPhotos;
		}

		public static List<PRS_PersonCardPhoto> GetForPersonCard(int idPersonCard)
		{
			List<PRS_PersonCardPhoto> res = new List<PRS_PersonCardPhoto>();
			List<EDM.pms_FileInfo> list;
			using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
			{
				// The query runs on its own short-lived context and is materialized with ToList
				// before the context is disposed; a card with no photos gives an empty list.
				list = context.prs_PersonCardPhotos.Where(i => i.IdPersonCard == idPersonCard).Select(i => i.pms_FileInfo).ToList();
				foreach (EDM.pms_FileInfo item in list)
				{
					res.Add(new PRS_PersonCardPhoto(item));
				}
			}
			return res;
		}
	}

}
