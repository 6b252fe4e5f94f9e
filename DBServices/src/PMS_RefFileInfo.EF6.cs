/*
 * Abstract link record between an owner, identified by IdOwner, and a file-info record. Adding it
 * in a transaction first runs the file info's own AddInTransact, which saves its content and
 * change info. It then copies the file's Id into IdFile and saves this record, appending each
 * context to the shared list.
 */
using DBServices.EDM;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;


namespace DBServices
{
	public abstract class PMS_RefFileInfo<TEntity, IC_EntityFile, ICEntityFContent> : MainEntity<TEntity>
        where TEntity : class, new()
        where IC_EntityFile : class, IC_LogRecordWithChangeInfo, new() 
        where ICEntityFContent : class, IC_LogRecordWithChangeInfo, new() 
    {
		#region constructors, properties and other	
		public PMS_RefFileInfo() :
			base()
		{ }

		public PMS_RefFileInfo(int id) :
			base(id)
		{ }

		internal PMS_RefFileInfo(TEntity entity) :
			base(entity)
		{ }

		public abstract int IdFile
		{
			get;
			set;
		}

		public abstract int IdOwner
		{
			get;
			set;
		}

		public abstract PMS_IFileInfo<IC_EntityFile, ICEntityFContent> File
		{
			get;
			set;
		}
		#endregion

		internal override void AddInTransact(ref List<UsedContext> listUsedContext)
		{
			File.AddInTransact(ref listUsedContext);
			IdFile = File.Id;
			Add(SaveOptions.DetectChangesBeforeSave);
			listUsedContext.Add(new UsedContext(_context));
		}
	}
}
