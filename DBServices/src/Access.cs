/*
 * Abstract base for MainContext-backed records that carry a user id in IdUser. The IAccess members
 * forward to the inherited transactional add and save. Code holding only an IAccess can therefore
 * add or save the record inside one transaction and append its contexts to the shared list.
 */
using DBServices.EDM;
using System.Collections.Generic;


namespace DBServices
{
	public abstract class Access<TEntity> : MainEntity<TEntity>, IAccess
        where TEntity : class, new()
	{
		public Access() :
            base()
        { }
        public Access(int id) :
            base(id)
        { }
        internal Access(TEntity entity) :
            base(entity)
        { }
        internal Access(TEntity entity, MainContext context) :
            base(entity, context, false)
        { }

        public abstract int IdUser
        {
            get;
            set;
        }

        void IAccess.AddInTransact(ref List<UsedContext> listUsedContext)
        {
            AddInTransact(ref listUsedContext);
        }
        bool IAccess.SaveInTransact(ref List<UsedContext> listUsedContext)
		{
            return SaveInTransact(ref listUsedContext);
        }        

    }
}
