/*
 * Moves file contents between disk and objects implementing IFile. FileUploader reads a chosen
 * path through FileManager.ReadFileBytes, capped at MaxLengthFileToUpload, and copies the bytes,
 * size, extension and name into its IFile. FileDownloader goes the other way: it loads the IFile's
 * data on demand, then either writes it to a temporary file and opens it, or saves it at a path
 * the user picks. Each class keeps the one IFile passed to its constructor and changes that object
 * directly. UserMsgManager.UserMsgException is shown as it is, and other exceptions are shown
 * through UserMsg.
 */
using BaseLib;
using UIMessager.Services;
using UIMessager.Services.Message;
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows;

namespace FileSystemWorker
{
    /// <summary>
    /// Предоставляет методы выбора и загрузку файлов в объекты реализующие интерфейс IFile
    /// </summary>
    public class FileUploader
    {
        /// <summary>
        /// Максимально разрешённая длина загружаемого файла
        /// </summary>
        public long MaxLengthFileToUpload { set; get; }
        /// <summary>
        /// The object that a successful upload overwrites. It is set only by the constructor.
        /// </summary>
        IFile _File { set; get; }
        /// <summary>
        /// Предоставляет методы выбора и загрузку файлов в объекты реализующие интерфейс IFile
        /// </summary>
        /// <param name="file">Объект реализующие интерфейс IFile</param>
        /// <param name="maxLengthFileToUpload">Максимально разрешённая длина загружаемого файла</param>
        public FileUploader(IFile file, long maxLengthFileToUpload = 100*1024*1024)
        {
            this._File = file;
            // The default of 100*1024*1024 is 104,857,600 bytes.
            this.MaxLengthFileToUpload = maxLengthFileToUpload;
        }

        public string ShowDialogAndUploadSelectFile(string defaultFileExtension = null, string fileType = null)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();

            // The filter is set only when both arguments are given. For example, "pdf" and "PDF"
            // produce the filter "PDF (*.pdf)|*pdf".
            if (defaultFileExtension != null && fileType != null)
            {
                fileDialog.DefaultExt = defaultFileExtension;
                fileType = $"{fileType} ";
                fileDialog.Filter = $"{fileType}(*.{fileDialog.DefaultExt})|*{fileDialog.DefaultExt}";
            }
            // ShowDialog returns bool?, so both null and false count as cancel. The path is
            // returned only if the upload also succeeds; otherwise the result is null.
            if (fileDialog.ShowDialog() == true)
                if (UploadFile(fileDialog.FileName))
                    return fileDialog.FileName;
            return null;
        }

        /// <summary>
        /// With flag1C true, the silent path runs: it shows no messages, lets exceptions reach the
        /// caller and always replaces FileName. With false, messages are shown and an existing
        /// FileName is kept.
        /// </summary>
        public bool UploadFile(string filePath, bool flag1C=false)
        {
            if (flag1C)
                return UploadFileNoMsg(filePath);
            else
                return UploadFileMsg(filePath);
        }

        public bool UploadFileMsg(string filePath)
        {
            try
            {
                long fileSize;
                // A null result with fileSize above the limit shows the too-large message. The
                // limit is given in whole megabytes by integer division, so the default gives 100.
                // Any other null result returns false without a message.
                byte[] data = FileManager.ReadFileBytes(filePath, out fileSize, MaxLengthFileToUpload);
                if (data != null)
                {
                    this._File.FileDataBytes = data;
                    // FileSize is int?, so sizes above int.MaxValue would not fit this cast.
                    this._File.FileSize= (int)fileSize;
                    this._File.FileExtension = Path.GetExtension(filePath);
                    // A name that is already set is kept, so only the extension follows the new
                    // file.
                    if (this._File.FileName == null)
                        this._File.FileName = Path.GetFileNameWithoutExtension(filePath);
                    return true;
                }
                else if (fileSize > MaxLengthFileToUpload)
                    UIMessager.Services.Message.MsgInformation.Show(string.Format(Resources.Properties.Resources.mFileSizeTooLarge, (MaxLengthFileToUpload / 1024 / 1024)));

            }
            catch (UserMsgManager.UserMsgException msg)
            {
                msg.Show();
            }
            catch (Exception ex)
            {
                // Any exception other than UserMsgException is shown as an error with its full
                // message. The method then returns false.
                new UserMsg().Show(MsgError.BaseType.Error, ex, showFullMsg: true);
            }
            return false;
        }
        /// <summary>
        /// Has no try/catch, so exceptions from ReadFileBytes reach the caller.
        /// </summary>
        public bool UploadFileNoMsg(string filePath)
        {

                long fileSize;
                byte[] data = FileManager.ReadFileBytes(filePath, out fileSize, MaxLengthFileToUpload);
                if (data != null)
                {
                    this._File.FileDataBytes = data;
                    this._File.FileSize = (int)fileSize;
                    this._File.FileExtension = System.IO.Path.GetExtension(filePath);
                    this._File.FileName = System.IO.Path.GetFileNameWithoutExtension(filePath);
                    return true;
                }
                else if (fileSize > MaxLengthFileToUpload)
                    return false;

            return false;
        }
    }

    /// <summary>
    /// Предоставляет возможность скачать и открыть файл
    /// </summary>
    public class FileDownloader
    {
        IFile _File { set; get; }

        /// <summary>
        /// Предоставляет возможность скачать и открыть файл
        /// </summary>
        /// <param name="file">Файл</param>
        public FileDownloader(IFile file)
        {
            this._File = file;
        }

        /// <summary>
        /// Открыть файл из БД
        /// </summary>
        public void OpenFile()
        {
            try
            {
                // Data is loaded only when it is not loaded yet. If the bytes are still null after
                // that, there is nothing to open.
                if (!_File.IsFileDateLoaded)
                    _File.LoadFileData();
                if (_File.FileDataBytes == null)
                {
                    UIMessager.Services.Message.MsgInformation.Show(Resources.Properties.Resources.mFileNotLoaded);
                    return;
                }
                // The temporary copy is named from FileFullName, and OpenTMPFile then opens the
                // path that CreateTmpFile returns.
                string path = TEMP_MARINER.CreateTmpFile(_File.FileFullName, _File.FileDataBytes,"FilesFromDB");
                FileManager.OpenTMPFile(path);
            }
            catch (UserMsgManager.UserMsgException msg)
            {
                msg.Show();
            }
            catch (Exception ex)
            {
                new UserMsg().Show(MsgError.BaseType.OpenFile, ex, showFullMsg: true);
            }
        }

        /// <summary>
        /// Скачать и сохранить копию файла из БД
        /// </summary>
        public void DownloadFile()
        {
            // The save dialog is primed with the file's own extension and name. A null or empty
            // result means the user cancelled.
            string path = FileDialogManager.ChooseFileForSaving(this._File.FileExtension, this._File.FileName);
            if (String.IsNullOrEmpty(path))
                return;
            // Success is reported only when the copy was written. Failures were already shown
            // inside createAndsaveCopyOfFile.
            if (createAndsaveCopyOfFile(path))
                UIMessager.Services.Message.MsgInformation.Show(string.Format(Resources.Properties.Resources.mFileDownloadOk, path));
        }
        /// <summary>
        /// Follows the same load-then-check order as OpenFile. It returns true only after
        /// CreateFile completes without throwing.
        /// </summary>
        private bool createAndsaveCopyOfFile(string path)
        {
            try
            {
                if (!_File.IsFileDateLoaded)
                    _File.LoadFileData();
                if (_File.FileDataBytes == null)
                {
                    UIMessager.Services.Message.MsgInformation.Show(Resources.Properties.Resources.mFileNotLoaded);
                    return false;
                }
                FileManager.CreateFile(path, _File.FileDataBytes);
                return true;
            }
            catch (UserMsgManager.UserMsgException msg)
            {
                msg.Show();
            }
            catch (Exception ex)
            {
                new UserMsg().Show(MsgError.BaseType.Error, ex, showFullMsg: true);
            }
            return false;
        }

    }

    /// <summary>
    /// Gives this module's error display through UserMsgManager, with a ResCurrentModule override.
    /// </summary>
    internal class UserMsg : UserMsgManager
    {
        protected override System.Resources.ResourceManager ResCurrentModule
        {
            get
            {
                // Supplies no resource manager for this module.
                return null;
            }
        }

        public UserMsg() : base()
        {
          
        }
    }
}
