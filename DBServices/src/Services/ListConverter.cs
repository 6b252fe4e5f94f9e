/*
 * Builds wrapper lists from entity collections, creating each wrapper with its parameterless
 * constructor and binding it through SetEntity. The output keeps the order in which the input
 * collection is enumerated.
 */
using DBServices.EDM;
using DBServices.PMS.FileInfo;
using System.Collections.Generic;
using System.Data.Entity;

namespace DBServices.Services
{
    static class ListConverter
    {
        /// <summary>
        /// The context, null by default, is passed unchanged to every wrapper. An empty collection
        /// yields an empty list, and a null collection throws at the foreach.
        /// </summary>
        static internal List<T> Convert<T, TEntity, TContext>(ICollection<TEntity> list, TContext context = null)
            where T : Entity<TContext, TEntity>, new()
            where TEntity : class, new()
            where TContext : DbContext
        {
            List<T> res = new List<T>();
            foreach (var item in list)
            {
                var entry = new T();
                entry.SetEntity(item, context);
                res.Add(entry);
            }
            return res;
        }

        /// <summary>
        /// The input is always pms_FileInfo rows, and TEntity only fixes the wrapper's generic
        /// type.
        /// </summary>
        static internal List<T> ConvertFiles<T, TEntity>(ICollection<pms_FileInfo> fileList, MainContext context = null)
            where T : PMS_OwnerFileInfo<TEntity>, new()
            where TEntity : class, IC_RefFileInfo, new()
        {
            List<T> res = new List<T>();
            foreach (var item in fileList)
            {
                var entry = new T();
                entry.SetEntity(item, context);
                res.Add(entry);
            }
            return res;
        }
    }
}
