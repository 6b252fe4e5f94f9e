/*
 * Links a file-info record to an owner record through a reference entity that has its own id.
 * Unlike FileData, its setters raise no change notifications.
 */
using DBServices.EDM;

namespace DBServices.Files
{
    public class RefFileInfo<IC_RefFileInfoEntity> : MainEntity<IC_RefFileInfoEntity> where IC_RefFileInfoEntity : class, IC_RefFileInfo, new()
    {
        public override int Id { get { return _entity.Id; } set { _entity.Id = value; } }
        public int IdFileInfo { get { return _entity.IdFileInfo; } set { _entity.IdFileInfo = value; } }
        public int IdOwner { get { return _entity.IdOwner; } set { _entity.IdOwner = value; } }

        internal RefFileInfo() : base() { }
        internal RefFileInfo(IC_RefFileInfoEntity entity) : base(entity) { }
        
        #region realization of abstract protected part
        /// <summary>
        /// Gives the base class a new, empty instance of the same generic type.
        /// </summary>
        internal override MainEntity<IC_RefFileInfoEntity> GetNewMainEntityObject()
        {
            return new RefFileInfo<IC_RefFileInfoEntity>();
        }
        #endregion
    }
}
