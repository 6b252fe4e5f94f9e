/*
 * Wraps one EDM.C_RemoveCommand row of the C_RemoveCommands entity set as a C_Entity, keeping the
 * row in the base class's _entityObj. Most property setters write straight to the row and raise
 * PropertyChanged. A row is created new, wrapped as given, or loaded by id into either a fresh
 * context or one the caller supplies.
 */
using System;
using System.ComponentModel;
using System.Linq;
using BaseLib;

namespace DBServices.UsualEntity
{
	public class RemoveCommand : C_Entity
	{
		#region Default

		/// <summary>
		/// Version built from the three ProgramVersion_ columns on first read and cached, so later
		/// reads ignore any change made to those columns directly.
		/// </summary>
		private ProgramVersion? _ProgramVersion;

		internal static string EntitySetName
		{
			get { return "C_RemoveCommands"; }
		}

		internal static string EntityName
		{
			get { return "C_RemoveCommand"; }
		}

		/// <summary>
		/// The cast assumes every constructor path stores an EDM.C_RemoveCommand in _entityObj.
		/// </summary>
		private EDM.C_RemoveCommand _entity
		{
			get { return (EDM.C_RemoveCommand)_entityObj; }
			set { _entityObj = value; }
		}

		#endregion Default

		#region In Database

		public override int Id { get { return _entity.Id; } set { } }

		public int? IdShip
		{
			get { return _entity.IdShip; }
			set
			{
				_entity.IdShip = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IdShip"));
			}
		}

		public EntityTypeVariant EntityType
		{
			// The int column is cast to the enum unchecked, so a stored number with no matching
			// member comes back as an unnamed enum value.
			get { return (EntityTypeVariant)_entity.EntityType; }
			set
			{
				_entity.EntityType = (int)value;
				OnPropertyChanged(new PropertyChangedEventArgs("EntityType"));
			}
		}

		public int? IdEntity
		{
			get { return _entity.IdEntity; }
			set
			{
				_entity.IdEntity = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IdEntity"));
			}
		}

		public DateTime CommandDate
		{
			get { return _entity.CommandDate; }
			set
			{
				_entity.CommandDate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CommandDate"));
			}
		}

		public int? IDEntityOuter
		{
			get { return _entity.IDEntityOuter; }
			set
			{
				_entity.IDEntityOuter = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IDEntityOuter"));
			}
		}

		public bool IsReject
		{
			get { return _entity.IsReject; }
			set
			{
				_entity.IsReject = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IsReject"));
			}
		}

		public ProgramVersion ProgramVersion
		{
			get
			{
				if (!_ProgramVersion.HasValue)
					_ProgramVersion = new ProgramVersion
						(_entity.ProgramVersion_1, _entity.ProgramVersion_2, _entity.ProgramVersion_3);
				return _ProgramVersion.Value;
			}
			set
			{
				_ProgramVersion = value;

				// Only the first three numbers are stored, and missing positions become 0: numbers
				// 2 and 5 store 2, 5, 0, and a fourth number is dropped.
				_entity.ProgramVersion_1 =
					_ProgramVersion != null && _ProgramVersion.Value.Numbers.Count > 0
					? _ProgramVersion.Value.Numbers[0]
					: 0;

				_entity.ProgramVersion_2 =
					_ProgramVersion != null && _ProgramVersion.Value.Numbers.Count > 1
					? _ProgramVersion.Value.Numbers[1]
					: 0;

				_entity.ProgramVersion_3 =
					_ProgramVersion != null && _ProgramVersion.Value.Numbers.Count > 2
					? _ProgramVersion.Value.Numbers[2]
					: 0;

			}
		}

		#endregion In Database

		public RemoveCommand()
		    : base(EntitySetName)
		{
			_entity = new EDM.C_RemoveCommand();
		}

		public RemoveCommand(Int32 id)
			: base(EntitySetName, id)
		{
		}

		internal RemoveCommand(EDM.C_RemoveCommand entity)
		    : base(EntitySetName, entity)
		{ }

		/// <summary>
		/// Uses the caller's context instead of opening one, so that context tracks the loaded row.
		/// </summary>
		internal RemoveCommand(Int32 id, EDM.C_Context context)
			: base(EntitySetName)
		{
			createContextAndEntity(id, context);
		}

		protected override void createContextAndEntity(Int32 id)
		{
			_context = CreateCurrentContext();
			// First throws InvalidOperationException when no row has this id.
			_entity = _context.C_RemoveCommands.Where(item => item.Id == id).First();
		}

		protected void createContextAndEntity(Int32 id, EDM.C_Context context)
		{
			_context = context;
			_entity = _context.C_RemoveCommands.Where(item => item.Id == id).First();
		}

		internal override C_Entity GetNewC_EntityObject()
		{
			return new RemoveCommand();
		}
	}
}
