/*
 * Wraps one row that allows a ship type for a person card. The two ids are passed straight to the
 * entity, and a ShipType wrapper is created lazily over the entity's C_ShipType navigation.
 * loadEntityById and GetNewChangingIC_EntityObject serve the change-tracking base, and
 * GetForPersonCard lists all allowed types of one card.
 */
using System.Collections.Generic;
using System.Linq;

namespace DBServices.PERSONAL
{
	/// <summary>
	/// Список видов рейсов (&quot;сумма типов рейсов&quot;), которые допустимы для данного человека
	/// </summary>
	public class PRS_PersonCard_ShipType : ChangingEntity<EDM.prs_PersonCard_ShipType>
	{
		internal static string EntitySetName { get { return "prs_PersonCard_ShipTypes"; } }
		internal static string EntityName { get { return "prs_PersonCard_ShipType"; } }

		public int IdPersonCard
		{
			get { return _entity.IdPersonCard; }
			set { _entity.IdPersonCard = value; }
		}

		public int IdShipType
		{
			get { return _entity.IdShipType; }
			set { _entity.IdShipType = value; }
		}

		/// <summary>
		/// Cache for the ShipType property, filled either on first read from C_ShipType or by the
		/// setter.
		/// </summary>
		private UsualEntity.ShipType _ShipType;
		public UsualEntity.ShipType ShipType
		{
			get
			{
				// The navigation is wrapped only once; while C_ShipType is null the getter returns
				// null and tries again on the next read.
				if (_ShipType == null && _entity.C_ShipType != null)
					_ShipType = new UsualEntity.ShipType(_entity.C_ShipType);
				return _ShipType;
			}
			// Only the cached wrapper is replaced; IdShipType and the entity's navigation keep
			// their current values.
			set { _ShipType = value; }
		}


		///<inheritdoc/>
		public override ChangingEntitySpecificity Specificity
		{
			get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, false); }
		}

		public override EntityTypeVariant EntityType => EntityTypeVariant.prs_PersonCard_ShipType;

		public PRS_PersonCard_ShipType() { }

		public PRS_PersonCard_ShipType(int id) : base(id) { }
		internal PRS_PersonCard_ShipType(EDM.prs_PersonCard_ShipType entity) : base(entity) { }
		internal PRS_PersonCard_ShipType(EDM.prs_PersonCard_ShipType entity, EDM.MainContext context) : base(entity, context) { }

		///<inheritdoc/>
		protected override void loadEntityById(int id)
		{
			// First throws InvalidOperationException when no link row has this Id.
			_entity = _context.prs_PersonCard_ShipTypes.Where(item => item.Id == id).First();
		}

		internal override ChangingEntity<EDM.prs_PersonCard_ShipType> GetNewChangingIC_EntityObject()
		{
			return new PRS_PersonCard_ShipType();
		}

		public static List<PRS_PersonCard_ShipType> GetForPersonCard(int idPersonCard)
		{
			List<PRS_PersonCard_ShipType> res = new List<PRS_PersonCard_ShipType>();
			List<EDM.prs_PersonCard_ShipType> list;
			using (EDM.MainContext context = EDM.MainContext.CreateCurrentContext())
			{
				// The query is materialized before disposal, and each wrapper is created without a
				// context; an unknown card id gives an empty list.
				list = context.prs_PersonCard_ShipTypes.Where(i => i.IdPersonCard == idPersonCard).ToList();
				foreach (EDM.prs_PersonCard_ShipType item in list)
				{
					res.Add(new PRS_PersonCard_ShipType(item));
				}
			}
			return res;
		}
	}

}
