using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Linq.Expressions;
using BaseLib;

using DBServices.EDM;

namespace DBServices.UsualEntity
{
    /// <summary>
    /// Сущность, которая связывает идентификатор владельца shipId c представляющим его
    /// файлом с файловой ссылкой на бинарное содержимое.
    /// </summary>
    public class Ship_File : C_Entity
    {
        static internal string EntitySetName    { get { return "C_Ship_Files"; } }
        static internal string EntityName       { get { return "C_Ship_File"; } }

        #region Свойства        

        private C_Ship_File _entity { get { return (C_Ship_File)_entityObj; } set { _entityObj = value; } }

        /// <summary>
        /// Id ссылки IdShip c AttachedFileInfo
        /// </summary>
        public override int Id { get { return _entity.Id; } set { _entity.Id = value; } }        
        /// <summary>
        /// IdShip.
        /// </summary>
        public int IdShip { get { return _entity.IdShip; } set { _entity.IdShip = value; RaisePropertyChanged(() => IdShip); } }
        /// <summary>
        /// IdfileInfo через который доступно и бинарное содержимое.
        /// </summary>
        public int IdFile { get { return _entity.IdAttachedFileInfo; } set { _entity.IdAttachedFileInfo = value; RaisePropertyChanged(() => IdFile); ; } }
        /// <summary>
        /// Id владельца (то же, что IdShip).
        /// </summary>
        public int IdOwner { get { return IdShip; } set { IdShip = value; } }
        
        private AttachedFileInfo _File;
        /// <summary>
        /// AttachedFileInfo имя, размер и тп файла.
        /// </summary>
        public IAttachedFile File { get
        {
            // The wrapper is built only once the navigation reference is loaded. Until then File
            // stays null, and after that the first wrapper is reused.
            if (_File == null && _entity.C_AttachedFileInfoReference.IsLoaded)
                _File = new AttachedFileInfo(_entity.C_AttachedFileInfo);

            return _File;
        }
        set
        {
            // Any IAttachedFile that is not an AttachedFileInfo is stored as null.
            _File = value as AttachedFileInfo;
            RaisePropertyChanged(() => File);
        }
        }
        #endregion Свойства

        #region Создание - конструкторы
        /// <summary>
        /// Создание нового
        /// </summary>
        public Ship_File()
            : base(EntitySetName)
        {
            _entity = new C_Ship_File();
        }

        /// <summary>
        /// Создает объект с выбранным id
        /// </summary>
        public Ship_File(int id)
            : base(EntitySetName, id)
        { }

        #endregion Создание - конструкторы

        /// <summary>
        /// Создает контекст context и ищет соответсвующую сущность по C_Ship_File.Id
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = C_Entity.CreateCurrentContext();
            // Single throws when the id is missing or duplicated.
            _entity = _context.C_Ship_Files.Single(item => item.Id == id);
        }

        #region Перекрытые методы  базового класса   
        internal Ship_File(C_Ship_File entity) : base(EntitySetName, entity) { }

        internal override C_Entity GetNewC_EntityObject()
        {
            return new Ship_File();
        }
        #endregion Перекрытые методы  базового класса   

        #region Транзакции
        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            // The file has to be added first so that its Id exists before the link row references
            // it. File must not be null here.
            File.AddInTransact(ref listUsedContext);

            IdFile = File.Id;
            Add(SaveOptions.DetectChangesBeforeSave);                                                     

            // The context is recorded so that the caller can handle it together with the other
            // contexts of the transaction.
            listUsedContext.Add(new UsedContext(_context, true));
        }
        #endregion

        #region static methods
        /// <summary>
        /// Возвращает список IAttachedFile c типом элементов AttachedFileInfo для идентификатора
        /// владельца, упорядоченный по имени файла.
        /// </summary>
        public static ObservableCollection<IAttachedFile> GetAllForShip(int shipId)
        {
            var retCol = new ObservableCollection<IAttachedFile>();
            using (C_Context cont = C_Entity.CreateCurrentContext())
            {
                // The owner's files come back sorted by file name. An owner with no links gives an
                // empty collection.
                var le = cont.C_Ship_Files.Where(item => item.IdShip == shipId).Select(item => item.C_AttachedFileInfo).OrderBy(item => item.FileName);

                // Enumerating here runs the query before the context is disposed.
                foreach (var item in le)
                    retCol.Add(new AttachedFileInfo(item));
            }
            return retCol;
        }
        #endregion static methods
    }
}
