using UIMessager.Services.Message;
using UIMessager.Services;
using ViewModelBaseSolutions.UIEntityHelper;
using System;

namespace ViewModelBaseSolutions.Services
{
    public abstract class TService<TEntity>
        where TEntity: IEntityBase
    {
        /// <summary>
        /// Wrapping adding method of entity.
        /// </summary>
        /// <param name="entity">Entity which need to add.</param>
        /// <returns>True if all was done.</returns>
        public bool Add(TEntity entity)
        {
            // Errors are shown to the user here and not rethrown, so false is the caller's only
            // sign that the action failed.
            try
            {
                entity.Add();
                return true;
            }
            catch (UserMsgManager.UserMsgException ex)
            {
                ex.Show();
            }
            catch (Exception ex)
            {
                new UserMsg().Show(MsgError.BaseType.Add, ex, true);
            }
            return false;
        }

        /// <summary>
        /// Wrapping saving method of entity.
        /// </summary>
        /// <param name="entity">Entity which need to save.</param>
        /// <param name="wasChanged">
        /// Output parameter needed to determine if save was done (saving stops it entity has no changes).
        /// "True" if save was done.
        /// </param>
        /// <returns>"True" if all was done.</returns>
        public bool Save(TEntity entity, out bool wasChanged)
        {
            // Set before the try so it is false on every failure path.
            wasChanged = false;
            try
            {
                // False means nothing had changed to save; the call still counts as a success.
                wasChanged = entity.Save();
                return true;
            }
            catch (UserMsgManager.UserMsgException ex)
            {
                ex.Show();
            }
            catch (Exception ex)
            {
                new UserMsg().Show(MsgError.BaseType.Save, ex, true);
            }
            return false;
        }
        /// <summary>
        /// Wrapping delete method of entity.
        /// </summary>
        /// <param name="entity">Entity which need to delete.</param>
        /// <returns>"True" if all was done.</returns>
        public bool Delete(TEntity entity)
        {
            try
            {
                entity.Delete();
                return true;
            }
            catch (UserMsgManager.UserMsgException ex)
            {
                ex.Show();
            }
            catch (Exception ex)
            {
                new UserMsg().Show(MsgError.BaseType.Delete, ex, true);
            }
            return false;
        }
    }
}
