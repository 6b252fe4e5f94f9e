/*
 * Keeps a database-wide lock for long operations in the single C_BlockDatas row. Its Operation
 * value says whether updating, export, import or both are running, and IsWorkStopped blocks new
 * exports and imports. Each static helper builds a fresh BlockData, which reads the row anew,
 * checks the stored state and writes a new one. Writes go through TryToSave, which turns an
 * optimistic concurrency conflict into a false result plus the value another writer stored. Start
 * methods then fail instead of overwriting a lock, and end methods log unexpected states instead
 * of throwing.
 */
using BaseLib;
using DBServices.EDM;
using System;
using System.Linq;

namespace DBServices
{
	public class BlockData : C_Entity
	{
		internal static string EntitySetName => "C_BlockDatas";
		internal static string EntityName => "C_BlockData";

		private C_BlockData _entity
		{
			get => (C_BlockData)_entityObj;
			set => _entityObj = value;
		}

		/// <summary>
		/// The row is loaded with Single() and the id argument is ignored, so both Id accessors
		/// throw.
		/// </summary>
		public override int Id
		{
			get => throw new System.Exception("Not used");
			set => throw new System.Exception("Not used");
		}

		public ParallelOperationType Operation
		{
			get => (ParallelOperationType)_entity.Operation;
			set
			{
				_entity.Operation = (int)value;
				RaisePropertyChanged(() => Operation);
			}
		}
		/// <summary>
		/// Stored as its int value in the Operation column; for example ExportAndImport is 4, and
		/// ending its export part writes Import, which is 3.
		/// </summary>
		public enum ParallelOperationType : int
		{
			None = 0,
			Updating = 1,
			Export = 2,
			Import = 3,
			ExportAndImport = 4,
			/// <summary>
			/// Never stored: the lock could not be read.
			/// </summary>
			Operation_Unknown = -1,
		}

		public bool IsWorkStopped
		{
			get => _entity.IsWorkStopped;
			set
			{
				_entity.IsWorkStopped = value;
				RaisePropertyChanged(() => IsWorkStopped);
			}
		}

		/// <summary>
		/// Each instance opens its own current context and loads the row at once, so every static
		/// helper sees the state as stored at call time.
		/// </summary>
		public BlockData() : base(EntitySetName)
		{
			_context = C_Entity.CreateCurrentContext();

			createContextAndEntity();
		}

		protected override void createContextAndEntity(int id = 0)
		{
			// Single() throws unless the table holds exactly one row.
			_entity = _context.C_BlockDatas.Single();
		}

		internal override C_Entity GetNewC_EntityObject()
		{
			return new BlockData();
		}

		/// <summary>
		/// Unlike the export and import checks, this ignores IsWorkStopped, and so does
		/// SetUpdating.
		/// </summary>
		public static bool CanStartUpdate()
		{
			BlockData poolDB = new BlockData();
			return poolDB.Operation == ParallelOperationType.None;
		}
		public static bool IsBlockedForUpdate()
		{
			BlockData poolDB = new BlockData();
			return poolDB.Operation == ParallelOperationType.Updating;
		}
		/// <summary>
		/// Returns false if any operation is already recorded, or if the save hits a concurrency
		/// conflict and TryToSave reports failure.
		/// </summary>
		public static bool SetUpdating()
		{
			BlockData poolDB = new BlockData();
			if (poolDB.Operation != ParallelOperationType.None)
				return false;

			poolDB.Operation = ParallelOperationType.Updating;
			return poolDB.TryToSave(out _);
		}
		public static void SetEndUpdating()
		{
			BlockData poolDB = new BlockData();

			// Only Updating is reset to None; None and the export and import states are only
			// logged, and any other value, such as Operation_Unknown, does nothing.
			switch (poolDB.Operation)
			{
				case ParallelOperationType.None:
					AppManager.WriteLog("This is bad: Database is unblocked by somebody!");
					break;
				case ParallelOperationType.Updating:
					poolDB.Operation = ParallelOperationType.None;
					if (poolDB.TryToSave(out _))
						AppManager.WriteLog("You unblocked database.");
					else 
						AppManager.WriteLog("Error in unblocking database!");
					break;
				case ParallelOperationType.Export:
				case ParallelOperationType.Import:
				case ParallelOperationType.ExportAndImport:
					AppManager.WriteLog("This is bad: Somebody start other operation while updating!");
					break;
			}
		}

		public static bool CanStartExport()
		{
			BlockData poolDB = new BlockData();
			return poolDB.Operation == ParallelOperationType.None && !poolDB.IsWorkStopped;
		}
		/// <summary>
		/// Refuses while work is stopped or while any operation is recorded, and logs only a
		/// successful start.
		/// </summary>
		public static bool SetExporting()
		{
			BlockData poolDB = new BlockData();
			if (poolDB.IsWorkStopped)
				return false;

			if (poolDB.Operation == ParallelOperationType.None)
			{
				poolDB.Operation = ParallelOperationType.Export;
				if (poolDB.TryToSave(out _))
				{
					AppManager.WriteLog("You start export.");
					return true;
				}
			}
			return false;
		}
		public static void SetEndExporting()
		{
			BlockData poolDB = new BlockData();
			ParallelOperationType? valueFromDB;

			// Ending export from ExportAndImport leaves Import recorded, while from Export it
			// clears the lock; None and Import are logged as misuse.
			switch (poolDB.Operation)
			{
				case ParallelOperationType.None:
				case ParallelOperationType.Import:
					AppManager.WriteLog("This is bad: End Of export set by somebody!");
					break;
				case ParallelOperationType.Updating:
					AppManager.WriteLog("This is bad: Somebody starts updating while exporting!");
					break;
				case ParallelOperationType.Export:
					poolDB.Operation = ParallelOperationType.None;
					// Trace: the row was Export, but another writer stored ExportAndImport first;
					// the save fails, valueFromDB is ExportAndImport, and the recursive call
					// reloads and takes the ExportAndImport branch, writing Import instead of
					// None.
					if (poolDB.TryToSave(out valueFromDB))
						AppManager.WriteLog("You end export.");
					else
					{  // in result of problem in making all above publish: Export => need export and import - reloading cycle for setEndExporting(), to unblock one or all operations
						if (valueFromDB == ParallelOperationType.ExportAndImport)
							SetEndExporting();
					}
					break;
				case ParallelOperationType.ExportAndImport:
					poolDB.Operation = ParallelOperationType.Import;
					// If this save conflicts and the row now reads Export, the import half has
					// already ended; the retry takes the Export branch and writes None.
					if (poolDB.TryToSave(out valueFromDB))
						AppManager.WriteLog("You end export.");
					else
					{  // in result of problem in making all above publish: Import => need export and import - reloading cycle for setEndExporting(), to unblock one or all operations
						if (valueFromDB == ParallelOperationType.Export)
							SetEndExporting();
					}
					break;
			}
		}
		public static bool CanStartImport()
		{
			BlockData poolDB = new BlockData();
			return poolDB.Operation == ParallelOperationType.None && !poolDB.IsWorkStopped;
		}
		public static bool SetImporting()
		{
			BlockData poolDB = new BlockData();
			if (poolDB.IsWorkStopped)
				return false;

			if (poolDB.Operation == ParallelOperationType.None)
			{
				poolDB.Operation = ParallelOperationType.Import;
				if (poolDB.TryToSave(out _))
				{
					AppManager.WriteLog("You start import.");
					return true;
				}
			}
			return false;
		}
		public static void SetEndImporting()
		{
			BlockData poolDB = new BlockData();
			ParallelOperationType? valueFromDB;

			// Mirror of SetEndExporting: ending import from ExportAndImport leaves Export, from
			// Import clears to None, and conflicts retry on a fresh load the same way.
			switch (poolDB.Operation)
			{
				case ParallelOperationType.None:
				case ParallelOperationType.Export:
					AppManager.WriteLog("This is bad: End Of import set by somebody!");
					break;
				case ParallelOperationType.Updating:
					AppManager.WriteLog("This is bad: Somebody starts updating while importing!");
					break;
				case ParallelOperationType.Import:
					poolDB.Operation = ParallelOperationType.None;
					if (poolDB.TryToSave(out valueFromDB))
						AppManager.WriteLog("You end import.");
					else
					{  // in result of problem in making all above publish: Import => need export and import - reloading cycle for setEndImporting(), to unblock one or all operations
						if (valueFromDB == ParallelOperationType.ExportAndImport)
							SetEndImporting();
					}
					break;
				case ParallelOperationType.ExportAndImport:
					poolDB.Operation = ParallelOperationType.Export;
					if (poolDB.TryToSave(out valueFromDB))
						AppManager.WriteLog("You end import.");
					else
					{  // in result of problem in making all above publish: Import => need export and import - reloading cycle for setEndImporting(), to unblock one or all operations
						if (valueFromDB == ParallelOperationType.Import)
							SetEndImporting();
					}
					break;
			}
		}
		/// <summary>
		/// Writes None whatever operation is recorded and leaves IsWorkStopped as it is.
		/// </summary>
		public static void UnBlockAll()
		{
			BlockData poolDB = new BlockData();
			poolDB.Operation = ParallelOperationType.None;
			if (poolDB.TryToSave(out _))
				AppManager.WriteLog("You unblock blocked db (may be it was blocked by error)!");
			else
				AppManager.WriteLog("Error in unblock blocked db (may be it was blocked by error)!");
		}

		public static ParallelOperationType GetCurrentOpertion()
		{
			BlockData poolDB = new BlockData();
			return poolDB.Operation;
		}


		/// <summary>
		/// On success valueFromDB is null. On an optimistic concurrency conflict a fresh instance
		/// reads the value now in the row, and both the wanted and the stored values are logged.
		/// Other exceptions propagate to the caller.
		/// </summary>
		private bool TryToSave(out ParallelOperationType? valueFromDB)
		{
			try
			{
				Save();
				valueFromDB = null;
				return true;
			}
			catch (System.Data.OptimisticConcurrencyException)
			{
				BlockData poolDB = new BlockData();
				valueFromDB = poolDB.Operation;
				AppManager.WriteLog(string.Format("Paralel writing: want set - {0}, but at db somebody set - {1}", Operation, valueFromDB));
				return false;
			}
		}

		/// <summary>
		/// Saves directly, not through TryToSave, so a concurrency conflict propagates as an
		/// exception; Operation is left unchanged.
		/// </summary>
		public static void SetIsWorkStoppedValue(bool value)
		{
			BlockData poolDB = new BlockData();
			poolDB.IsWorkStopped = value;
			poolDB.Save();
		}
	}
}
