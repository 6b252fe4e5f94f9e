using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Objects.DataClasses;

using DBServices.EDM;

namespace DBServices.UsualEntity
{
    /// <summary>
    /// Сущность содержащая бинарное содержимое файла.
    /// </summary>
    public class AttachedFileContent : IFileContent
    {
        static internal string EntitySetName        { get { return "C_AttachedFiles"; } }
        static internal string EntityName           { get { return "C_AttachedFile"; } }
       
        #region Свойства        

        /// <summary>
        /// This is a typed view over the base field, so setting it replaces the wrapped object.
        /// </summary>
        private C_AttachedFile _entity  { get { return (C_AttachedFile)_entityObj; } set { _entityObj = value; } }
        
        /// <summary>
        /// Id файла с контентом.
        /// </summary>
        public override int Id { get { return _entity.Id; } set { _entity.Id = value; } }

        /// <summary>
        /// Бинарное содержимое файла.
        /// </summary>
        public override  byte[] Data
        {
            get { return _entity.Data; }
            set
            {
                _entity.Data = value;
                // The notification is raised after the value is stored, so listeners read the new
                // data.
                RaisePropertyChanged(() => Data);
            }
        }

        /// <summary>
        /// Загружен ли уже файл в базу. Возможность загрузить файл в базу
        /// определяется именно этим св-вом. </summary>
        public bool IsFileDataUploaded
        {
            get
            {
                // Any non-null array counts as uploaded, even an empty one. A new instance has
                // null Data and reports false.
                return Data != null;
            }
        }
        #endregion Свойства

        #region Создание - конструкторы
        /// <summary>
        /// Создание нового
        /// </summary>
        public AttachedFileContent()
            : base(EntitySetName)
        {
            _entity = new C_AttachedFile();
        }

        /// <summary>
        /// Создает объект с выбранным id
        /// </summary>
        public AttachedFileContent(int id)
            : base(EntitySetName, id)
        { }
        #endregion Создание - конструкторы

        #region Перегрузки базовых методов (override)
        /// <summary>
        /// Создает контекст context и ищет соответсвующую сущность по C_AttachedFile.Id
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // Single throws if no row has this id, and also if more than one does.
            _entity = _context.C_AttachedFiles.Single(item => item.Id == id);
        }
        #endregion Перегрузки базовых методов (override)

        #region Перекрытые методы  базового класса   
        internal AttachedFileContent(C_AttachedFile entity) : base(EntitySetName, entity) { }

        internal override C_Entity GetNewC_EntityObject()
        {
            return new AttachedFileContent();
        }
        #endregion Перекрытые методы  базового класса   

        #region static methods
        public static byte[] GetFileData(AttachedFileInfo fileInfo)
        {
            using (C_Context context = CreateCurrentContext())
            {
                // Only the Data column is queried. The result is null when no row matches IdFile,
                // and fileInfo must not be null.
                return context.C_AttachedFiles.Where(item => item.Id == fileInfo.IdFile).Select(item => item.Data).FirstOrDefault();
            }
        }
        #endregion static methods
    }
}
