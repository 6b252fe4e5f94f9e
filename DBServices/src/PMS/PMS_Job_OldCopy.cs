/*
 * Keeps a stored snapshot of a job's earlier field values in a pms_Job_OldCopy row linked to the
 * job by IdJob, wrapping the entity held in the base class's _entityObj. The Set_ methods compare
 * an incoming value with the owning PMS_Job's current value and, when they differ, copy that
 * current value into the snapshot. Because they read the job's present value as the old one, they
 * must run before the job itself is updated. GetOldCopy loads a job's row in one query, together
 * with the display names of its job type, rank and responsible person. Every editable property
 * writes through to the entity and raises PropertyChanged under its own name.
 */
using System.Linq;
using DBServices.EDM;
using System.Data;
using System.ComponentModel;
using System.Data.Objects;
using BaseLib;
using System.Data.Common;

namespace DBServices.PMS
{
	/// <summary>
	/// Every constructor hands EntitySetName to the base class, which uses it to identify the set
	/// the row belongs to.
	/// </summary>
	public class PMS_Job_OldCopy : PMS_EntityOldCopy
	{
		private string _JobTypeName;
		
		private string _ResponsibleRankName;
		
		private string _ResponsibleName;
		
		internal static string EntitySetName
		{
			get { return "pms_Job_OldCopies"; }
		}
		
		internal static string EntityName
		{
			get { return "pms_Job_OldCopy"; }
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if the base field ever holds an entity of another
		/// type.
		/// </summary>
		private pms_Job_OldCopy _entity
		{
			get { return (pms_Job_OldCopy) _entityObj; }
			set { _entityObj = value; }
		}
		
		public override int Id
		{
			get { return _entity.Id; }
			set { }
		}
		
		public int IdJob
		{
			get { return _entity.IdJob; }
			set
			{
				_entity.IdJob = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IdJob"));
			}
		}
		
		public string Description
		{
			get { return _entity.Description; }
			set
			{
				_entity.Description = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Description"));
			}
		}
		
		public int? IdResponsibleRank
		{
			get { return _entity.IdResponsibleRank; }
			set
			{
				_entity.IdResponsibleRank = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IdResponsibleRank"));
			}
		}
		
		public string InstructionRef
		{
			get { return _entity.InstructionRef; }
			set
			{
				_entity.InstructionRef = value;
				OnPropertyChanged(new PropertyChangedEventArgs("InstructionRef"));
			}
		}
		
		public string Instruction
		{
			get { return _entity.Instruction; }
			set
			{
				_entity.Instruction = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Instruction"));
			}
		}
		
		public string AdditionalInfo
		{
			get { return _entity.AdditionalInfo; }
			set
			{
				_entity.AdditionalInfo = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AdditionalInfo"));
			}
		}
		
		public int? NormPerformance
		{
			get { return _entity.NormPerformance; }
			set
			{
				_entity.NormPerformance = value;
				OnPropertyChanged(new PropertyChangedEventArgs("NormPerformance"));
			}
		}
		
		public int? IdResponsible
		{
			get { return _entity.IdResponsible; }
			set
			{
				_entity.IdResponsible = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IdResponsible"));
			}
		}
		
		public string Note
		{
			get { return _entity.Note; }
			set
			{
				_entity.Note = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Note"));
			}
		}
		
		public int? IdJobType
		{
			get { return _entity.IdJobType; }
			set
			{
				_entity.IdJobType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IdJobType"));
			}
		}
		
		public bool? IsOneTime
		{
			get { return _entity.IsOneTime; }
			set
			{
				_entity.IsOneTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IsOneTime"));
			}
		}
		
		public bool? IsSupervised
		{
			get { return _entity.IsSupervised; }
			set
			{
				_entity.IsSupervised = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IsSupervised"));
			}
		}
		
		/// <summary>
		/// These three names are filled only by GetOldCopy, so they stay null for copies built
		/// directly through a constructor.
		/// </summary>
		public string JobTypeName
		{	
			get { return _JobTypeName; }
			private set { _JobTypeName = value; }
		}
		
		public string ResponsibleRankName
		{	
			get { return _ResponsibleRankName; }
			private set { _ResponsibleRankName = value; }
		}
		
		public string ResponsibleName
		{	
			get { return _ResponsibleName; }
			private set { _ResponsibleName = value; }
		}
		
		/// <summary>
		/// Set only by the two constructors that take a PMS_Job. The Set_ methods dereference it,
		/// so they throw NullReferenceException on copies made from an id or by
		/// GetNewMainEntityObject.
		/// </summary>
		private PMS_Job Owner { get; set; }
		
		// Конструкторы
		
		private PMS_Job_OldCopy() : base(EntitySetName)
		{
			_entity = new pms_Job_OldCopy();
		}
		
        /// <summary>
        /// Assigning IdJob through the property raises PropertyChanged, so listeners see the new
        /// link immediately.
        /// </summary>
        public PMS_Job_OldCopy(PMS_Job job) : base(EntitySetName)
        {
        	_entity = new pms_Job_OldCopy();
			
        	Owner = job;
        	IdJob = job.Id;
        }
		
		public PMS_Job_OldCopy(int id) : base(EntitySetName, id) { }
		
		internal PMS_Job_OldCopy(pms_Job_OldCopy entity, PMS_Job job) : base(EntitySetName, entity)
		{
			Owner = job;
		}
		
		/// <summary>
		/// First throws InvalidOperationException when no row has this id.
		/// </summary>
		protected override void createContextAndEntity(int id)
		{
			_context = MainEntity.CreateCurrentContext();
			_entity = _context.pms_Job_OldCopies
							.Where(item => item.Id == id)
							.First();
		}
		
		/// <summary>
		/// Returns an empty copy with no Owner and IdJob left at the entity's default.
		/// </summary>
		internal override MainEntity GetNewMainEntityObject()
		{
			return new PMS_Job_OldCopy();
		}
		
		/// <summary>
		/// For example, if the job's Description is "Pump check" and newValue is "Pump test", the
		/// copy's Description becomes "Pump check" and the method returns true. If both are equal,
		/// the copy is left untouched and the method returns false; the other Set_ methods follow
		/// the same pattern.
		/// </summary>
		public bool Set_Description(string newValue)
		{
			var value = Owner.Description;
			
			if (!OldCopyManager.IsEqual(newValue, value))
			{
				Description = OldCopyManager.SetValueToCopy(value);
				return true;
			}
			
			return false;
		}
		
		public bool Set_IdResponsibleRank(int? newValue)
		{
			var value = Owner.IdResponsibleRank;
			
			if (!OldCopyManager.IsEqual(newValue, value))
			{
				IdResponsibleRank = OldCopyManager.SetValueToCopy(value);
				return true;
			}
			
			return false;
		}
		
		public bool Set_InstructionRef(string newValue)
		{
			var value = Owner.InstructionRef;
			
			if (!OldCopyManager.IsEqual(newValue, value))
			{
				InstructionRef = OldCopyManager.SetValueToCopy(value);
				return true;
			}
			
			return false;
		}
		
		public bool Set_Instruction(string newValue)
		{
			var value = Owner.Instruction;
			
			if (!OldCopyManager.IsEqual(newValue, value))
			{
				Instruction = OldCopyManager.SetValueToCopy(value);
				return true;
			}
			
			return false;
		}
		
		public bool Set_AdditionalInfo(string newValue)
		{
			var value = Owner.AdditionalInfo;
			
			if (!OldCopyManager.IsEqual(newValue, value))
			{
				AdditionalInfo = OldCopyManager.SetValueToCopy(value);
				return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// Reading .Value means the job's NormPerformance must not be null, or
		/// InvalidOperationException is thrown. The value is assigned directly rather than through
		/// SetValueToCopy.
		/// </summary>
		public bool Set_NormPerformance(int newValue)
		{
			int? value = Owner.NormPerformance.Value;
			
			if (!OldCopyManager.IsEqual((int?)newValue, value))
			{
				NormPerformance = value;
				return true;
			}
			
			return false;
		}
		
		public bool Set_IdResponsible(int? newValue)
		{
			var value = Owner.IdResponsible;
			
			if (!OldCopyManager.IsEqual(newValue, value))
			{
				IdResponsible = OldCopyManager.SetValueToCopy(value);
				return true;
			}
			
			return false;
		}
		
		public bool Set_Note(string newValue)
		{
			var value = Owner.Note;
			
			if (!OldCopyManager.IsEqual(newValue, value))
			{
				Note = OldCopyManager.SetValueToCopy(value);
				return true;
			}
			
			return false;
		}
		
		public bool Set_IdJobType(int? newValue)
		{
			var value = Owner.IdJobType;
			
			if (!OldCopyManager.IsEqual(newValue, value))
			{
				IdJobType = OldCopyManager.SetValueToCopy(value);
				return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// As with NormPerformance, the job's IsOneTime must have a value. Set_IsSupervised below
		/// has the same requirement for IsSupervised.
		/// </summary>
		public bool Set_IsOneTime(bool newValue)
		{
			var value = Owner.IsOneTime.Value;
			
			if (!OldCopyManager.IsEqual(newValue, value))
			{
				IsOneTime = (bool?)value;
				return true;
			}
			
			return false;
		}
		
		public bool Set_IsSupervised(bool newValue)
		{
			var value = Owner.IsSupervised.Value;
			
			if (!OldCopyManager.IsEqual(newValue, value))
			{
				IsSupervised = (bool?)value;
				return true;
			}
			
			return false;
		}
		
		#region static
		
		/// <summary>
		/// Throws if the job has no copy row, because the query ends in First.
		/// </summary>
		public static PMS_Job_OldCopy GetOldCopy(PMS_Job job)
		{
			PMS_Job_OldCopy jobCopy = null;
			
			using (MainContext Context = MainEntity.CreateCurrentContext())
			{
				// The name lookups are nested in the projection, so they run in the same database
				// query as the row itself. An id that is null or not positive skips its lookup and
				// yields a null name, as does an id with no matching record.
				var data = Context.pms_Job_OldCopies
					.Where(item => item.IdJob == job.Id)
					.Select(item => new
					{
						entity = item,
						
						jobTypeName = (item.IdJobType != null && item.IdJobType > 0) ?
							Context.pms_JobTypes
							.Where(t => t.Id == item.IdJobType)
							.Select(t => t.Name)
							.FirstOrDefault() : null,
						
						responsRankName = (item.IdResponsibleRank != null && item.IdResponsibleRank > 0) ?
							Context.C_Ranks
							.Where(t => t.Id == item.IdResponsibleRank)
							.Select(t => t.Name)
							.FirstOrDefault() : null,
						
						responsName = (item.IdResponsible != null && item.IdResponsible > 0) ?
							Context.C_Persons
							.Where(t => t.Id == item.IdResponsible)
							.Select(t => t.Name)
							.FirstOrDefault() : null
					})
					.First();
				
				// Null names become empty strings, so callers displaying them need no null checks.
				jobCopy = new PMS_Job_OldCopy(data.entity, job);
				jobCopy.JobTypeName = data.jobTypeName ?? string.Empty;
				jobCopy.ResponsibleRankName = data.responsRankName ?? string.Empty;
				jobCopy.ResponsibleName = data.responsName ?? string.Empty;
			}
			
			return jobCopy;
		}
		
		#endregion 
		
		/// <summary>
		/// Resets every snapshot field to null, each raising PropertyChanged. IdJob and the three
		/// display names are kept, so the copy stays linked to its job.
		/// </summary>
		public override void Clear()
		{
			Description = null;
			IdResponsibleRank = null;
			InstructionRef = null;
			Instruction = null;
			AdditionalInfo = null;
			NormPerformance = null;
			IdResponsible = null;
			Note = null;
			
			IdJobType = null;
			IsOneTime = null;
			IsSupervised = null;
		}
		
		/// <summary>
		/// Returns null once Clear has run or before Description is set.
		/// </summary>
		public override string ToString()
			{ return Description; }
	}	
	
	
}
