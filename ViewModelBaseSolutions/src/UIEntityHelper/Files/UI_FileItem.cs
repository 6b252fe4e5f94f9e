using DBServices;
using DBServices.UsualEntity;

namespace ViewModelBaseSolutions.UIEntityHelper.Files
{
    public class UI_FileItem<TEntity>: UI_File<TEntity>
        where TEntity : IChangingEntityExpansion, IFile, new()
    {
        /// <summary>
        /// Temp-property for saving index of adding file (that is not in DB yet) in FileItems list,
        /// using this index we can help to create the list for saving (addin new files) into the DB
        /// </summary>
        public int AddingIndexNum { get; set; }

        public UI_FileItem() : base() { }
        public UI_FileItem(TEntity entity) : base(entity) { }

        protected override bool CopyFileBaseFields(UI_File<TEntity> fileSource)
        {
            bool wasChanged = base.CopyFileBaseFields(fileSource);
            
            // The adding index is taken only for an unsaved source, because only files not yet in
            // the DB use it.
            if (fileSource is UI_FileItem<TEntity>)
            {
                if (fileSource.Id == 0)
                {
                    AddingIndexNum = (fileSource as UI_FileItem<TEntity>).AddingIndexNum;
                }
            }

            return wasChanged;
        }
    }
}
