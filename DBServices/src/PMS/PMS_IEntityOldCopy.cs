/*
 * Adds a read-only Id and a by-ref AddInTransact to PMS_IOldCopy.
 */
using BaseLib;
using System.Collections.Generic;

namespace DBServices.PMS
{
    public interface PMS_IEntityOldCopy : PMS_IOldCopy
    {
        int Id { get; }
        void AddInTransact(ref List<UsedContext> listUsedContext);
    }
}
