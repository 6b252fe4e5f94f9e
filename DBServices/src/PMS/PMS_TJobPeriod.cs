/*
 * Wraps one pms_TJobPeriod row: a period and notification for a TJob, measured either in calendar
 * terms or against a counter type. Setters write straight into the entity and raise change
 * notifications. The calendar wrappers, counter type and change info are built lazily from the
 * entity or its loaded references. Static helpers load the periods of a job, and the transactional
 * delete collects its context into a shared listUsedContext. ProcessingBeforSaving replaces null
 * values with defaults before a save.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using BaseLib;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.PMS
{
	public class PMS_TJobPeriod : PMS_TEntity
	{
		/// <summary>
		/// Cached counter type. Setting it also makes IsCalendarPeriod false.
		/// </summary>
		private PMS_CounterType _CounterType = null;

		internal static string EntitySetName { get { return "pms_TJobPeriods"; } }
		internal static string EntityName { get { return "pms_TJobPeriod"; } }
		private EDM.pms_TJobPeriod _entity
		{
			get { return (EDM.pms_TJobPeriod)_entityObj; }
			set { _entityObj = value; }
		}
		/// <summary>
		/// The setter ignores its value, so the Id always comes from the entity.
		/// </summary>
		public override int Id { get { return _entity.Id; } set { } }
		public int IdTJob { get { return _entity.IdTJob; } 
							set { _entity.IdTJob = value;
								  OnPropertyChanged(new PropertyChangedEventArgs("IdTJob")); } }
		public int? IdCounterType { get { return _entity.IdCounterType; } 
										set { _entity.IdCounterType = value;
											  OnPropertyChanged(new PropertyChangedEventArgs("IdCounterType")); } }

		private PMS_JobDatePeriod _CalendarPeriod = null;
		public PMS_JobDatePeriod CalendarPeriod { 
											get { 
												// Built only for calendar periods. For counter-based
												// periods this stays null unless it is assigned.
												if ((_CalendarPeriod == null) && IsCalendarPeriod)
													_CalendarPeriod = new PMS_JobDatePeriod(this._entity);
												return _CalendarPeriod;
											}
											set { _CalendarPeriod = value;
												  RaisePropertyChanged<PMS_JobDatePeriod>(() => CalendarPeriod);
												 }
									}
		public decimal? Period { get { return _entity.Period; } 
							// Assigning null stores 0 in the entity.
							set { _entity.Period = value ?? 0;
								     OnPropertyChanged(new PropertyChangedEventArgs("Period"));} }

		private PMS_JobDateNotification _CalendarNotification = null;
		public PMS_JobDateNotification CalendarNotification {
															get
															{
																// Same lazy rule as CalendarPeriod: a calendar
																// wrapper over the same entity.
																if ((_CalendarNotification == null) && IsCalendarPeriod)
																	_CalendarNotification = new PMS_JobDateNotification(this._entity);
																return _CalendarNotification;
															}
															set
															{
																_CalendarNotification = value;
																RaisePropertyChanged<PMS_JobDateNotification>(() => CalendarNotification);
															}
		}
		public decimal? Notification { get { return _entity.Notification; } 
							set { _entity.Notification = value ?? 0;
								     OnPropertyChanged(new PropertyChangedEventArgs("Notification"));} }
		public override int IdChangeInfo { get { return _entity.IdChangeInfo; } 
													set { _entity.IdChangeInfo = value;
														  OnPropertyChanged(new PropertyChangedEventArgs("IdChangeInfo")); } }
		public bool IsCalendarPeriod
		{
			get
			{
				// Calendar only when both the id and the cached counter type are null. An assigned
				// CounterType counts even if IdCounterType is still null.
				return ((IdCounterType == null) &&
						(_CounterType == null));
			}
		}
		public PMS_CounterType CounterType
		{
			get
			{
				if ((_CounterType == null) && (!IsCalendarPeriod))
				{
					// If the reference was not loaded, this returns null and tries again on the
					// next read.
					if (_entity.pms_CounterTypeReference.IsLoaded)
						_CounterType = new PMS_CounterType(_entity.pms_CounterType);
				}
				return _CounterType;
			}
			set
			{
				_CounterType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CounterType"));
			}
		}
		/// <summary>
		/// Null for calendar periods, or when the counter type could not be built.
		/// </summary>
		public SpecialUnitValue? SpecialUnit { get { return CounterType == null ? (SpecialUnitValue?)null : CounterType.SpecialUnit; } }
		private UsualEntity.ChangeInfoRecord _ChangeInfo = null;
		public override ChangeInfoRecord ChangeInfo
		{
			get
			{
				if (_ChangeInfo == null)
				{
					// Built only when the change info reference was loaded, for example through
					// the Include in createContextAndEntity or getAllForJob.
					if (_entity.C_ChangeInfoReference.IsLoaded) _ChangeInfo = new ChangeInfoRecord(_entity.C_ChangeInfo);
				}
				return _ChangeInfo;
			}
			set
			{
				_ChangeInfo = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ChangeInfo"));
			}
		}


		public PMS_TJobPeriod() : base(EntitySetName) 
		{
			// A fresh, untracked entity for a new period.
			_entity = new EDM.pms_TJobPeriod();
		}

		public PMS_TJobPeriod(int id) : base(EntitySetName, id) { }

		internal PMS_TJobPeriod(EDM.pms_TJobPeriod entity) : base(EntitySetName, entity) { }
		internal PMS_TJobPeriod(EDM.pms_TJobPeriod entity, MainContext context) : base(EntitySetName, entity, context) { }
		protected PMS_TJobPeriod(EntityObject entity, MainContext context) : base(EntitySetName, entity, context) { }
		protected PMS_TJobPeriod(EntityObject entity) : base(EntitySetName, entity){ }


		protected override void createContextAndEntity(int id)
		{
			_context = MainEntity.CreateCurrentContext();
			// First throws when no row has this id. Change info is included so that the ChangeInfo
			// getter can build from it.
			_entity = _context.pms_TJobPeriods.Include(ChangeInfoRecord.EntityName)
											  .Where(item => item.Id == id).First();
		}

		public override T SelfConstructor<T>()
		{
			return new PMS_TJobPeriod() as T;
		}
		protected static List<EntityObject> getAllForJob(PMS_TJob job, MainContext context)
		{
			MainContext usedContext = context;
			// A context passed in by the caller is left open. A context created here is disposed
			// after the query.
			if (usedContext == null) usedContext = MainEntity.CreateCurrentContext();

			// Counter type and change info are eager-loaded, and rows are ordered by counter type
			// name. The result holds raw entities, not wrappers.
			List<EntityObject> result = usedContext.pms_TJobPeriods.Include(PMS_CounterType.EntityName)
															   .Include(ChangeInfoRecord.EntityName)
															   .Where(item => item.IdTJob == job.Id)
															   .OrderBy(item=>item.pms_CounterType.Name).ToList<EntityObject>();
			if (context == null) usedContext.Dispose();
			return result;
		}
		public static List<PMS_TJobPeriod> GetForTJob(PMS_TJob job, MainContext context = null)
		{
			// The context created here is handed to every wrapper and stays with them, unlike
			// getAllForJob.
			if (context == null) context = MainEntity.CreateCurrentContext();
			List<PMS_TJobPeriod> result = new List<PMS_TJobPeriod>();
			foreach (pms_TJobPeriod item in context.pms_TJobPeriods.Where(item => item.IdTJob == job.Id))
				result.Add(new PMS_TJobPeriod(item, context));
			return result;
		}

		#region Удаление в транзакции

		/// <summary>
		/// Удаление списка периодов в транзакции.
		/// </summary>
		/// <param name="periodsForDeleting"></param>
		/// <param name="listUsedContext"></param>
		internal static void DeletePeriodListInTransact(List<PMS_TJobPeriod> periodsForDeleting, ref List<UsedContext> listUsedContext)
		{

			if (periodsForDeleting.Count == 0) // пустой список - ничего не делаем
			{
				return;
			}

            // All periods share the first item's context, or a new one if it has none. So the
            // whole list is saved in one SaveChanges call.
            MainContext context = periodsForDeleting[0]._currentContext;
            if (context == null) context = MainEntity.CreateCurrentContext();
            

			foreach (PMS_TJobPeriod item in periodsForDeleting)
			{ 
                // Each period's delete command is queued against the shared context before
                // anything is saved.
                item.CheckForDelete_AddRemoveCommand(ref listUsedContext, context);
			}

			// Для всех удаляемых периодов вставляем AddRemove
            context.SaveChanges(SaveOptions.DetectChangesBeforeSave);
            // The context is recorded for the caller, who passes listUsedContext along the rest of
            // the transaction.
            listUsedContext.Add( new UsedContext(context, true));
		}

		/// <summary>
		/// Перенос разрешения на использование периода из шаблона на не использованный раньше период из этого шаблона
		/// </summary>
		/// <param name="updateChangeInfoForEntity"></param>
		/// <param name="listUsedContext"></param>
		internal void FreePeriodsFromTemplInTransact(PMS_ChangingEntity.UpdateChangeInfoForEntity updateChangeInfoForEntity, ref List<UsedContext> listUsedContext)
		{
			// Collects the job periods that use this template period and passes them to
			// PMS_JobPeriod's transactional release, along with the same listUsedContext.
			List<PMS_JobPeriod> periodList = PMS_JobPeriod.GetPeriodsUsedThisTPeriod(this, false, true);

			PMS_JobPeriod.FreePeriodsFromTemplInTransact(periodList, updateChangeInfoForEntity, ref listUsedContext);
		}
		#endregion


		public void ProcessingBeforSaving()
		{
			// Entities marked for deletion are skipped.
			if (_entity.EntityState != System.Data.EntityState.Deleted)
			{
				if (IsCalendarPeriod)
				{
					// Calendar periods fill their own defaults through the date wrappers. Counter
					// periods just replace null amounts with 0.
					CalendarPeriod.SetDefaultValueInsteadNull();
					CalendarNotification.SetDefaultValueInsteadNull();
				}
				else
				{
					if (Period == null) Period = 0;
					if (Notification == null) Notification = 0;
				}
			}
		}
		public override string ToString()
		{
			// Shows only the Period. A null period gives an empty string.
			return Period.ToString();
		}
	}
}
