/*
 * Wraps a file entity for editing in a WPF form. Most properties forward to the entity and raise
 * change notifications. FilePath and the file bytes are held only in this object, and the bytes
 * reach the entity only through ApplyFileDataForSaving. File contents are loaded on demand through
 * LoadFileData, and the copy methods bring another wrapper's values into this one and report
 * whether anything changed. Both validation and equality treat an Id of 0 as a file not yet
 * stored.
 */
using DBServices.UsualEntity;
using FileSystemWorker;
using System.Linq.Expressions;
using System;
using MVVMHelper.Validators;
using DBServices;

namespace ViewModelBaseSolutions.UIEntityHelper.Files
{
    public class UI_File<TEntity>: UI_ChangingEntity<TEntity>, IFileModel, FileSystemWorker.IFile
        where TEntity : IChangingEntityExpansion, DBServices.UsualEntity.IFile, new()
    {
        private string _FilePath;
        private byte[] _FileDataBytes;

        public int Id
        {
            get => ((DBServices.IEntity)_entity).Id;
            set
            {
                ((DBServices.IEntity)_entity).Id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        public string FileName
        {
            get => _entity.FileName;
            // FileFullName is computed by the entity from name and extension, so changing either
            // one also raises FileFullName.
            set { _entity.FileName = value; RaisePropertyChanged(() => FileName); RaisePropertyChanged(() => FileFullName); }
        }

        public string Description
        {
            get => _entity.Description;
            set { _entity.Description = value; RaisePropertyChanged(() => Description); }
        }

        public int? FileSize
        {
            get => _entity.FileSize;
            set { _entity.FileSize = value; RaisePropertyChanged(() => FileSize); }
        }

        public string FileExtension
        {
            get => _entity.FileExtension;
            set
            {
                _entity.FileExtension = value;
                RaisePropertyChanged(() => FileExtension);
                RaisePropertyChanged(() => FileFullName);
            }
        }

        public string FileFullName => _entity.FileFullName;

        public string FilePath
        {
            get => _FilePath;
            set { _FilePath = value; RaisePropertyChanged(() => FilePath); }
        }

        public int IdFile
        {
            get => _entity.IdFile;
            set { _entity.IdFile = value; RaisePropertyChanged(() => IdFile); }
        }

        public byte[] FileDataBytes
        {
            get => _FileDataBytes;
            set { _FileDataBytes = value; RaisePropertyChanged(() => FileDataBytes); }
        }

        /// <summary>
        /// Null bytes mean not loaded; an empty array counts as loaded.
        /// </summary>
        public bool IsFileDateLoaded => FileDataBytes != null;

        public UI_File() : base() { }
        public UI_File(TEntity entity) : base(entity) { }

        /// <summary>
        /// Loading file-data from the corresponding DB-Entity into this ViewModel
        /// </summary>
        public void LoadFileData()
        {
            _entity.LoadFileData();
            // The entity fills its own FileData first; this wrapper then holds a reference to that
            // array, not a copy.
            FileDataBytes = _entity.FileData;
        }
        /// <summary>
        /// Prepares this view-model for saving file or copying file.
        /// </summary>
        public void ApplyFileDataForSaving()
        {
            // Bytes that were never loaded are not pushed, so the entity's FileData is left as it
            // is rather than set to null.
            if (IsFileDateLoaded)
                _entity.FileData = FileDataBytes;
        }

        /// <summary>
        /// If True returns, all fields (except for FileData) of fileSource-ViewModel wear copied into this ViewModel.
        /// That is because the fileSource-ViewModel may not contain the FileData determining that this ViewModel has this field-data originally.
        /// </summary>
        public bool CopyFieldsFromFileSource_WithoutDataField(UI_File<TEntity> fileSource)
        {
            return CopyFileBaseFields(fileSource);
        }
        /// <summary>
        /// If True returns, all fields (including FileData) of fileSource-ViewModel wear copied into this ViewModel
        /// </summary>
        public bool CopyFieldsFromFileSource(UI_File<TEntity> fileSource, out bool wasFileDataCopied)
        {
            // Both copies always run. The result is true if either one changed something, and the
            // bytes count as copied whenever the source had them loaded, even if they are
            // identical.
            var isBaseFieldsWereChange = CopyFileBaseFields(fileSource);
            wasFileDataCopied = CopyFileDataField(fileSource);

            return isBaseFieldsWereChange || wasFileDataCopied;
        }

        protected virtual bool CopyFileBaseFields(UI_File<TEntity> fileSource)
        {
            bool wasChanged = false;

            // Each field is assigned only when it differs, so notifications fire only for real
            // changes; string.Compare treats two nulls as equal.
            if (Id != fileSource.Id)
            {
                Id = fileSource.Id;
                wasChanged = true;
            }
            if (string.Compare(FileName, fileSource.FileName) != 0)
            {
                FileName = fileSource.FileName;
                wasChanged = true;
            }
            if (string.Compare(FileExtension, fileSource.FileExtension) != 0)
            {
                FileExtension = fileSource.FileExtension;
                wasChanged = true;
            }
            if (FileSize != fileSource.FileSize)
            {
                FileSize = fileSource.FileSize;
                wasChanged = true;
            }
            if (string.Compare(Description, fileSource.Description) != 0)
            {
                Description = fileSource.Description;
                wasChanged = true;
            }
            if (string.Compare(FilePath, fileSource.FilePath) != 0)
            {
                FilePath = fileSource.FilePath;
                wasChanged = true;
            }
            
            return wasChanged;
        }
        protected virtual bool CopyFileDataField(UI_File<TEntity> fileSource)
        {
            bool wasFileDataCopied = false;

            // A source without loaded bytes leaves this object's bytes in place rather than
            // clearing them.
            if (fileSource.IsFileDateLoaded)
            {
                FileDataBytes = fileSource.FileDataBytes;
                wasFileDataCopied = true;
            }

            return wasFileDataCopied;
        }

        public override string ToString() => FileFullName;

        public override string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    // FileName is always checked. FilePath is required only while Id is 0, so a
                    // stored file can be edited without a local path; a missing path on a new file
                    // yields the txtSelectFile resource text.
                    case nameof(FileName): return ValidatorVM.String_CheckOnEmpty(FileName);
                    case nameof(FilePath): return (Id == 0) && ValidatorVM.String_CheckOnEmpty(FilePath) != null ? Properties.Resources.txtSelectFile : null;

                    default:
                        return null;
                }
            }
        }

        public override bool Equals(object obj)
        {
            if (obj is UI_File<TEntity>)
                if (Id.Equals((obj as UI_File<TEntity>).Id))
                {
                    // When both Ids are 0, files are compared by full name, so two new a.txt files
                    // are equal but a.txt and b.txt are not; stored files are equal by Id alone.
                    if (Id == 0)
                        return FileFullName.Equals((obj as UI_File<TEntity>).FileFullName);
                    return true;
                }
            return false;
        }
        /// <summary>
        /// The hash follows the same split as Equals, so equal objects hash alike; a null full name
        /// hashes to 0.
        /// </summary>
        public override int GetHashCode() => Id == 0 ? (FileFullName?.GetHashCode() ?? 0) : Id.GetHashCode();
    }
}
