/*
 * A subordinate with a read-only Id. AddInTransact takes the list by ref, so an implementation may
 * replace the caller's list.
 */
using BaseLib;
using DBServices.UsualEntity;
using System.Collections.Generic;

namespace DBServices
{
    public interface ITemplDBSubordinate
    {
        int Id { get; }
        bool WasPropertiesValuesChanged { get; }
        void AddInTransact(ref List<UsedContext> listUsedContext);
        bool Save();
        /// <summary>
        /// context defaults to null, and a MainContext is returned in either case.
        /// </summary>
        EDM.MainContext DetachEntityFromContext(EDM.MainContext context = null);
        EDM.MainContext GetContext();
    }
}
