/*
 * Holds the service record of a person card: contact details, addresses, family data and language
 * knowledge. Each property reads or writes the matching field of the underlying entity directly,
 * with no checks or conversion. The class derives from the change-log base typed on the inner-info
 * entity. loadEntityById and GetNewChangingEntityObject are the hooks that base uses to fetch a
 * row by id and to create blank instances. GetForPersonCard reads every record linked to one card
 * in a separate context.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DBServices.PERSONAL
{
	/// <summary>Служебная информация о человеке</summary>
	public class PRS_PersonCard_InnerInfo : ChangingEntityLogRecord<EDM.prs_PersonCard_InnerInfo>
	{

		internal static string EntitySetName { get { return "prs_PersonCard_InnerInfos"; } }
		internal static string EntityName { get { return "prs_PersonCard_InnerInfo"; } }

		public int IdPersonCard
		{
			get { return _entity.IdPersonCard; }
			// Setting this only changes the foreign key field; the card itself is neither loaded
			// nor checked.
			set { _entity.IdPersonCard = value; }
		}

		public DateTime? ReadyWorkDate
		{
			get { return _entity.ReadyWorkDate; }
			// Nullable, so a record can exist without a ready-for-work date.
			set { _entity.ReadyWorkDate = value; }
		}

		public string AdditionalInfo
		{
			get { return _entity.AdditionalInfo; }
			set { _entity.AdditionalInfo = value; }
		}

		/// <summary>
		/// Семейное положение 0 - холост, 1 - женат, 3 - разведён, 4 - вдовец
		/// </summary>
		public int? FamilyStatus
		{
			get { return _entity.FamilyStatus; }
			// The value is stored exactly as given; null and integers outside the documented codes
			// pass through unchanged.
			set { _entity.FamilyStatus = value; }
		}

		/// <summary>
		/// Число детей
		/// </summary>
		public int? ChildrenNumber
		{
			get { return _entity.ChildrenNumber; }
			set { _entity.ChildrenNumber = value; }
		}

		/// <summary>
		/// Личный телефон
		/// </summary>
		public string PhoneNumber
		{
			get { return _entity.PhoneNumber; }
			set { _entity.PhoneNumber = value; }
		}

		/// <summary>
		/// Дополнительные номера телефона
		/// </summary>
		public string PhoneNumberAdditional
		{
			get { return _entity.PhoneNumberAdditional; }
			set { _entity.PhoneNumberAdditional = value; }
		}

		/// <summary>
		/// Знания и уровень английского 1 - отлично, 2 - хорошо, 3 - со словарем, 4 - нет
		/// </summary>
		public int? EnglishKnowledge
		{
			get { return _entity.EnglishKnowledge; }
			// This is the same plain pass-through as FamilyStatus, with no range check against the
			// listed levels.
			set { _entity.EnglishKnowledge = value; }
		}

		/// <summary>
		/// Знания других языков
		/// </summary>
		public string OtherLanguagesKnowledge
		{
			get { return _entity.OtherLanguagesKnowledge; }
			set { _entity.OtherLanguagesKnowledge = value; }
		}

		/// <summary>
		/// Адрес электронной почты
		/// </summary>
		public string Email
		{
			get { return _entity.Email; }
			set { _entity.Email = value; }
		}

		/// <summary>
		/// Адрес регистрации
		/// </summary>
		public string RegistrationAddress
		{
			get { return _entity.RegistrationAddress; }
			set { _entity.RegistrationAddress = value; }
		}

		/// <summary>
		/// Адрес проживания
		/// </summary>
		public string ResidentialAddress
		{
			get { return _entity.ResidentialAddress; }
			set { _entity.ResidentialAddress = value; }
		}

		/// <summary>
		/// Адрес ближайшего родственника
		/// </summary>
		public string NextOfKinAddress
		{
			get { return _entity.NextOfKinAddress; }
			set { _entity.NextOfKinAddress = value; }
		}

		/// <summary>
		/// Степень родства
		/// </summary>
		public string NextOfKinAndRelationship
		{
			get { return _entity.NextOfKinAndRelationship; }
			set { _entity.NextOfKinAndRelationship = value; }
		}

		///<inheritdoc/>
		public override ChangingEntitySpecificity Specificity
		{
			// A new object is built on each read; the record is company-managed and excluded from
			// export/import.
			get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.None, false); }
		}

		public override EntityTypeVariant EntityType => EntityTypeVariant.prs_PersonCardInner;

		public PRS_PersonCard_InnerInfo() { }
		public PRS_PersonCard_InnerInfo(int id) : base(id) { }
		internal PRS_PersonCard_InnerInfo(EDM.prs_PersonCard_InnerInfo entity) : base(entity) { }
		internal PRS_PersonCard_InnerInfo(EDM.prs_PersonCard_InnerInfo entity, EDM.MainContext context) : base(entity, context) { }

		///<inheritdoc/>
		protected override void loadEntityById(int id)
		{
			// This reads through the instance's _context; First throws InvalidOperationException
			// when no row has this Id.
			_entity = _context.prs_PersonCard_InnerInfos.Where(item => item.Id == id).First();
		}

		internal override ChangingEntityBase<EDM.prs_PersonCard_InnerInfo> GetNewChangingEntityObject()
		{
			return new PRS_PersonCard_InnerInfo();
		}

		public static List<PRS_PersonCard_InnerInfo> GetForPersonCard(int idPersonCard)
		{
			List<PRS_PersonCard_InnerInfo> res = new List<PRS_PersonCard_InnerInfo>();
			List<EDM.prs_PersonCard_InnerInfo> list;
			using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
			{
				// Every inner-info row of the card is materialized before the context is disposed,
				// so a card may yield several records or none.
				list = context.prs_PersonCard_InnerInfos.Where(i => i.IdPersonCard == idPersonCard).ToList();
				foreach (EDM.prs_PersonCard_InnerInfo item in list)
				{
					res.Add(new PRS_PersonCard_InnerInfo(item));
				}
			}
			return res;
		}
	}
}
