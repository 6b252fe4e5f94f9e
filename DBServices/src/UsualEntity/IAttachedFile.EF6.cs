using DBServices.EDM;
using System.Collections.Generic;

namespace DBServices.UsualEntity
{
    /// <summary>Класс для работы с файлом вложения в запись, который хранится в БД в двух таблицах</summary>
    public abstract class IAttachedFile<TEntityFile, TEntityFContent> : C_Entity<TEntityFile>, IAttachedFile, IFile
                        where TEntityFile : class, new()
                        where TEntityFContent : class, new()
    {
        #region Свойства
        /// <summary>Имя файла</summary>
        public abstract string FileName { get; set; }

        /// <summary>Описание/комментарий</summary>
        public abstract string Description { get; set; }

        /// <summary>Размер файла (в байтах)</summary>
        public abstract int? FileSize { get; set; }

        /// <summary>Расширение файла</summary>
        public abstract string FileExtension { get; set; }

        /// <summary>ИД объекта контента файла</summary>
        public abstract int IdFile { get; set; }

        /// <summary>Данные файла</summary>
        public abstract byte[] FileData { get; set; }

        /// <summary>Полное имя файла с расширением</summary>
        public abstract string FileFullName { get; }

        /// <summary>Загружены ли данные в объект</summary>
        public abstract bool IsFileDataUploaded { get; }

        /// <summary>Загружены ли данные из БД</summary>
        public abstract bool IsFileDateLoaded { get; }
        #endregion Свойства

        #region Внутренние методы
        /// <summary>Создать контент файла с указанными данными (без сохранения в БД)</summary>
        /// <param name="data">Массив с данными</param>
        protected internal abstract IFileContent<TEntityFContent> createAttachedFileContent(byte[] data);

        /// <summary>Создать контент файла с указанным ИД</summary>
        /// <param name="id">ИД контента файла (без загрузки данных из БД!)</param>
        protected internal abstract IFileContent<TEntityFContent> createAttachedFileContent(int id);

        /// <summary>Создать объект класса для сохранения в БД (без сохранения!)</summary>
        protected internal abstract IAttachedFile<TEntityFile, TEntityFContent> createAttachedFile();
        #endregion Внутренние методы

        #region Методы
        /// <summary>Загрузить данные из БД</summary>
        public abstract void LoadFileData();

        /// <summary>Получить данные файла</summary>
        public abstract byte[] GetFileData();

        /// <summary>Перезагрузить данные файла из БД</summary>
        public abstract IAttachedFile ReloadFile();
        #endregion Методы

        #region Конструкторы
        /// <summary>
        /// Creates an empty attachment whose details and content are both still unsaved.
        /// </summary>
        protected IAttachedFile() : base() { }
        protected IAttachedFile(int id) : base(id) { }
        protected internal IAttachedFile(TEntityFile entity) : base(entity) { }
        #endregion Конструкторы

        #region Переопределенные и перекрытые методы
        /// <summary>
        /// The content row is added before the file record so that IdFile can take the content's
        /// Id. Each of the two contexts is then recorded in listUsedContext.
        /// </summary>
        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            var cnt = createAttachedFileContent(FileData);
            cnt.AttachEntityToNewContext();
            cnt.Add();
            listUsedContext.Add(new UsedContext(cnt._context, true));
            IdFile = cnt.Id;

            this.Add();
            listUsedContext.Add(new UsedContext(_context, true));
        }

        /// <summary>
        /// When no context is given, _currentContext is used. The record and its content row are
        /// checked against the same context.
        /// </summary>
        internal override void CheckForDelete(C_Context context = null)
        {
            if (context == null) context = _currentContext;
            base.CheckForDelete(context);

            var cnt = createAttachedFileContent(IdFile);
            cnt.CheckForDelete(context);
        }

        /// <summary>
        /// When FileData is null, the stored content is left as it is and only the details are
        /// saved. Otherwise the content with the current IdFile gets the new data, attached to this
        /// record's current context before base.Save runs.
        /// </summary>
        public override bool Save()
        {
            if (FileData != null)
            {
                var cnt = createAttachedFileContent(IdFile);
                cnt.AttachEntityToNewContext(_currentContext);
                cnt.Data = FileData;
            }
            return base.Save();
        }
        #endregion Переопределенные и перекрытые методы

        #region Копирование
        /// <summary>
        /// The copy is built by createAttachedFile and is not saved. It carries over whatever
        /// IFileManager.CopyFrom copies from this record.
        /// </summary>
        public IAttachedFile<TEntityFile, TEntityFContent> CreateCopyFromThis()
        {
            var res = createAttachedFile();
            IFileManager.CopyFrom(this, res);
            return res;
        }

        public void CopyFrom<TFile>(TFile file) where TFile : IAttachedFile<TEntityFile, TEntityFContent>
        {
            IFileManager.CopyFrom(file, this);
        }

        #endregion Копирование
    }
}
