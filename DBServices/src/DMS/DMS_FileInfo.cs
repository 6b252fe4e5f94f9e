using System;
using System.Collections.Generic;
using System.Linq;

using BaseLib;
using DBServices.EDM;

namespace DBServices.DMS
{
    /// <summary> Оболочка объекта БД "dms_FileInfo" </summary>
    public class DMS_FileInfo : ChangingEntityFileInfo<dms_FileInfo, dms_File>
    {
        #region consts, variables, params, property

        /// <summary> Имя соответствующей сущности (таблицы) БД </summary>
        internal static string EntitySetName { get { return dms_FileInfo.DB_EntitySetName; } }

        /// <summary> Имя соответствующего объекта (обязательно должно быть равно имени EDM-класса!) </summary>
        internal static string EntityName { get { return dms_FileInfo.DB_EntityName; } }

        private dms_FileInfo _entity { get { return (dms_FileInfo)_entityObj; } set { _entityObj = value; } }

        /// <summary>
        /// The document key is stored directly on the record and does not depend on the Document
        /// wrapper being loaded.
        /// </summary>
        public int IdDocument { get { return _entity.IdDocument; } set { _entity.IdDocument = value; } }
        public DMS_Document Document
        {
            get
            {
                // The wrapper is built only when the reference has already been loaded, so this
                // getter never queries the database and returns null otherwise. Assigning through
                // the property raises the change notification.
                if (_Document == null && _entity.dms_DocumentReference.IsLoaded)
                    Document = new DMS_Document(_entity.dms_Document);
                return _Document;
            }
            set { _Document = value; RaisePropertyChanged(() => Document); }
        }
        private DMS_Document _Document;

        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.dms_FileInfo; } }

        internal override ChangingEntitySpecificity Specificity
        {
            get
            { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Ship, ChangingEntitySpecificity.ExportImportType.OneWay, true); }
        }   


        #endregion


        /// <summary> Зарегистрировать новый объект </summary>
        public DMS_FileInfo()
            : base(EntitySetName)
        {
            _entity = new dms_FileInfo();
        }

        /// <summary> Получить объект c заданным id 
        /// <para>если id не задан - проинциализовать новый объект</para>
        /// </summary>
        public DMS_FileInfo(int id)
            : base(EntitySetName, id) { }

        internal DMS_FileInfo(dms_FileInfo entity)
            : base(EntitySetName, entity) { }

        internal DMS_FileInfo(dms_FileInfo entity, MainContext context)
            : base(EntitySetName, entity, context) { }


        #region Methods - Protected

        /// <summary> Создать новый контекст и присвоить объекту значение из нового контекста </summary>
        protected override void createContextAndEntity(int id)
        {
            // создаём новый контекст
            _context = MainEntity.CreateCurrentContext();

            // Присвоим объекту значение из нового контекста
            _entity = _context.dms_FileInfos.Single(item => item.Id == id);
        }

        /// <summary>
        /// Returns an empty new wrapper of the same type, not a copy of this record.
        /// </summary>
        internal override ChangingEntity<dms_FileInfo> GetNewChangingIC_EntityObject() { return new DMS_FileInfo(); }

        /// <summary>
        /// Used for file content that is not stored yet, where only the bytes exist.
        /// </summary>
        protected internal override FileData<dms_File> createFileData(byte[] data)
        {
            return new DMS_FileData { Data = data };
        }

        /// <summary>
        /// Used for file content that is already stored and is referenced by its Id.
        /// </summary>
        protected internal override FileData<dms_File> createFileData(int id)
        {
            return new DMS_FileData { Id = id };
        }

        #endregion

        /// <summary> Загрузить данные файла </summary>
        public override void LoadFileData()
        {
            FileData = DMS_FileData.GetFileData(this);
        }

        /// <summary> Загрузить двоичные данные 
        /// (оболочка без привязки ) 
        /// 
        /// </summary>
        public static byte[] GetFileData(int idFileInfo)
        {
            // Reads the bytes by record Id alone, without building a wrapper or loading the record
            // itself.
            return DMS_FileData.GetFileData(idFileInfo);
        }

        /// <summary> получить все записи для заданного документа </summary>
        public static List<DMS_FileInfo> GetFilesForDocument(int idDocument)
        {
            var res = new List<DMS_FileInfo>();

            // The context is disposed before the list is returned, and this query does not load
            // dms_Document. As a result, Document on these wrappers stays null unless it is
            // assigned.
            using (var context = MainEntity.CreateCurrentContext())
            {
                // An unknown document Id gives an empty list, not an exception.
                var list = context.dms_FileInfos.Where(f => f.IdDocument == idDocument).ToList();
                foreach (var item in list)
                    res.Add(new DMS_FileInfo(item));
            }

            return res;
        }
    }
}
