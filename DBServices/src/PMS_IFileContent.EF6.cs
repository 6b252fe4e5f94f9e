/*
 * Abstract base for entities that hold a file's raw bytes in Data. The file-info classes create it
 * through createAttachedFileContent and add, merge or delete it along with their own record.
 */
using DBServices.EDM;
using DBServices.PMS;

using System.Data.Entity;
using System.Linq.Expressions;
using System.Transactions;

namespace DBServices
{
    public abstract class PMS_IFileContent<ICEntityFContent> : PMS_ChangingEntityBase<ICEntityFContent>
    where ICEntityFContent : class, IC_LogRecordWithChangeInfo, new()
	{

		#region constructors, properties, etc.
		public PMS_IFileContent() :
			base()
		{ }
		public PMS_IFileContent(int id) :
			base(id)
		{ }

		internal PMS_IFileContent(ICEntityFContent entity) :
			base(entity)
		{ }

		#endregion

		public abstract byte[] Data
		{
			get;
			set;
		}
	}
}
