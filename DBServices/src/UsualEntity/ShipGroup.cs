/*
 * Wraps one EDM.C_ShipGroup row of the C_ShipGroups entity set as a C_Entity, passing Id and Name
 * straight through to the row. A group is created empty, loaded by id, or wrapped around a row
 * already read. GetAll and HasShips each open and dispose their own context for a single query.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DBServices.UsualEntity
{
	public class ShipGroup : C_Entity
	{
		#region Default
        internal static string EntitySetName
        {
            get { return "C_ShipGroups"; }
        }

		internal static string EntityName
		{
			get { return "C_ShipGroup"; }
		}

		private EDM.C_ShipGroup _entity
		{
			get { return (EDM.C_ShipGroup)_entityObj; }
			set { _entityObj = value; }
		}
		#endregion Default

		#region In Database

		public override Int32 Id
		{
			get { return _entity.Id; }
			set { _entity.Id = value; }
		}

		public string Name
		{
			get { return _entity.Name; }
			set { _entity.Name = value; }
		}

		#endregion In Database

		public ShipGroup()
			: base(EntitySetName)
		{
			_entity = new EDM.C_ShipGroup();
		}

		public ShipGroup(Int32 id)
			: base(EntitySetName, id)
		{
		}

		internal ShipGroup(EDM.C_ShipGroup entity)
		    : base(EntitySetName, entity)
		{ }

		protected override void createContextAndEntity(Int32 id)
		{
			_context = CreateCurrentContext();
			// Single throws when no row has this id, or when more than one does.
			_entity = _context.C_ShipGroups.Single(item => item.Id == id);
		}

		internal override C_Entity GetNewC_EntityObject()
		{
			return new ShipGroup();
		}

		public static List<ShipGroup> GetAll()
		{
			List<ShipGroup> list = new List<ShipGroup>();

			// Rows are read in Name order, so the returned list is sorted by name.
			using (EDM.C_Context context = CreateCurrentContext())
				foreach (EDM.C_ShipGroup entity in context.C_ShipGroups.OrderBy(p => p.Name))
					list.Add(new ShipGroup(entity));

			return list;
		}

		public bool HasShips()
		{
			using (EDM.C_Context context = CreateCurrentContext())
				return context.C_Ships.Where(item => item.IdShipGroup == Id).Any();
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
