using System;
using System.Collections.Generic;
using System.Linq;

namespace ViewModelBaseSolutions.UIEntityHelper
{
    /// <summary>
    /// This class serves for converting list of UIEntity-objects into list of TEntity-objects and conversely.
    /// It is used when there is a Context solution for changing DataTable, but there is no static DataTable-reference
    /// to Entity, but exist a reference to List of Entities.
    /// </summary>
    public static class UIEntityListConvertor
    {
        /// <summary>
        /// Converting list of TEntity-objects into list of UIEntity-objects
        /// </summary>
        public static List<UIEntity> Convert<TEntity, UIEntity>(List<TEntity> list)
            where TEntity : new()
            where UIEntity : UI_EntityBase<TEntity>, new()
        {
            var viewList = new List<UIEntity>();
            // A null input gives null, not an empty list, so callers must check for null. An empty
            // input gives an empty list.
            if (list != null)
            {
                foreach (var item in list)
                {
                    // Each item needs a parameterless constructor followed by SetEntity, which
                    // throws on a null element.
                    var viewItem = new UIEntity();
                    viewItem.SetEntity(item);
                    viewList.Add(viewItem);
                }
                return viewList;
            }
            else return null;
        }

        /// <summary>
        /// Converting List<UI_EntityBase<TEntity>> to List<TEntity>
        /// </summary>
        public static List<TEntity> GetTEntityList<UIEntity, TEntity>(List<UIEntity> list)
            where UIEntity : UI_EntityBase<TEntity>, new()
            where TEntity : new()
        {
            // Null in gives null out. The entities are returned from their wrappers as they are,
            // not copied here.
            if (list != null)
                return list.Select(f => f.GetEntity()).ToList();
            else return null;
        }
    }
}
