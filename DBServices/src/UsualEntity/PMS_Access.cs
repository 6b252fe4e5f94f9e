using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Collections.ObjectModel;
using DBServices.EDM;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Transactions;
using DBServices.PMS;
using DBServices.Services;

namespace DBServices.UsualEntity
{

    /// <summary>
    /// Требуемые поля сущности доступа
    /// Id - id точки входа с правами
    /// IdUser - связь с пользователем, которому принадлежат права
    /// IdPerson - Если этот тег указан, то пользователь является персоной. Связь с записью из таблицы Person
    /// AccessToAllPartitions== true позволяет обращаться ко всем прошивкам, в противном случае, пользователю составляется список прошивок, доступных ему AvailableForUserPartitions
    /// TemplatesManage - права на работу с групповыми списками объектов в разделах
    /// ShipCatalogueManage - Права на работу с объектами судна
    /// </summary>
    public class PMS_Access : IAccess
    {
        internal static string EntitySetName { get { return "pms_Accesses"; } }
        internal static string EntityName { get { return "pms_Access"; } }

        private Person _person;
            
        /// <summary>
        /// The base class keeps the entity untyped; this casts it to the access record.
        /// </summary>
        private pms_Access _entity
        {
            get { return (pms_Access)_entityObj; }
            set { _entityObj = value; }
        }

        /// <summary>
        /// Пользователи с таким id и id владельцами обладают доступом к прошивке.
        /// </summary>
        public override int Id
        {
            get { return _entity.Id; }
            // The setter ignores its value; the id comes only from the stored record.
            set { }
        }

        /// <summary>
        /// Id пользователя, которому принадлежат права
        /// </summary>
        public override int IdUser
        {
            get { return _entity.IdUser; }
            set
            {
                _entity.IdUser = value;
                RaisePropertyChanged<int>(() => IdUser);
            }
        }

        public int? IdPerson
        {
            get { return _entity.IdPerson; }
            set
            {
                _entity.IdPerson = value;
                RaisePropertyChanged<int?>(() => IdPerson);
            }
        }

        /// <summary>
        /// Позволяет обращаться ко всем прошивкам, накладывает доступ ко всем прошивкам владельца, в противном случае, пользователю составляется список прошивок, доступных ему AvailableForUserPartitions
        /// </summary>
        public bool AccessToAllPartitions
        {
            get { return _entity.AccessToAllPartitions; }
            set
            {
                _entity.AccessToAllPartitions = value;
                RaisePropertyChanged(() => AccessToAllPartitions);
            }
        }

        /// <summary>
        /// Права на работу с групповыми списками объектов в разделах
        /// </summary>
        public bool TemplatesManage
        {
            get { return _entity.TemplatesManage; }
            set
            {
                _entity.TemplatesManage = value;
                RaisePropertyChanged(() => TemplatesManage);
            }
        }

        /// <summary>
        /// Права на работу с объектами судна
        /// </summary>
        public bool ShipCatalogueManage
        {
            get { return _entity.ShipCatalogueManage; }
            set
            {
                _entity.ShipCatalogueManage = value;
                // Template rights depend on ship catalogue rights, so removing the latter also
                // removes the former.
                if(!value)
                    TemplatesManage = false;
                RaisePropertyChanged(() => ShipCatalogueManage);
            }
        }
            
        public Person Person
        {
            get {
                // Built lazily, and only when the person reference is already loaded, so reading
                // it never triggers a database query.
                if (_person == null && _entity.IdPerson != null && _entity.C_PersonReference.IsLoaded)
                    Person = new Person(_entity.C_Person);
                return _person;
            }

            set
            {
                _person = value;
                RaisePropertyChanged(() => Person);
                // IsPerson is raised as well, so bindings on it refresh when the person changes.
                RaisePropertyChanged(() => this.IsPerson);
                if (_person != null) _person.RefreshProperties();
            }
        }

        /// <summary>
        /// Список идентификаторов записей с разделами, к которым имеет доступ(ранее выбранных) отдельный пользователь, даже если у него нет прав на учетную запись. Записи выбираются с помощью AvailableForUserPartitions
        /// </summary>
        public List<int> IDPartitions
        {
            get
            {
                // With access to all sections, no list is loaded and null is returned; otherwise
                // the list loads once on first read.
                if (UserPartitions == null && !AccessToAllPartitions)
                    GetAvailableForUserPartitions(true);
                return UserPartitions == null? null: UserPartitions.Select(i => i.IdPartition).ToList();
            }
        }

        /// <summary>
        /// (внутреннее свойство). Список доступных для пользователя прошивок, находящихся в списке IDPartitions
        /// </summary>
        public ObservableCollection<PMS_User_Partition> UserPartitions { get; set; }
        /// <summary>
        /// Edited section links waiting to be saved; both save methods read it, so it must be set
        /// before saving.
        /// </summary>
        public List<CheckedItem<PMS_User_Partition>> PartitionsForSave { get; set; }

        public bool IsPerson
        {
            get {
                return IdPerson != null;
            }
        }

        public string PersonName
        {
            get {
                return IsPerson && Person != null? Person.Name : null;
            }
        }

        public PMS_Access() : base(EntitySetName) { _entity = new pms_Access(); }
        public PMS_Access(int id) : base(EntitySetName, id) { }//создание из существующей записи в бд по Id
        internal PMS_Access(pms_Access entity) : base(EntitySetName, entity) { }//создание по сузествующей сущности EF объекта
        internal PMS_Access(pms_Access entity, MainContext context) : base(EntitySetName, entity, context) { }
        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // First() throws when no access row has this id.
            _entity = _context.pms_Accesses.Where(item => item.Id == id).First();
        }

        internal override MainEntity GetNewMainEntityObject()
        {
            return new PMS_Access(); //Call empty constructror with empty entity obj
        }

        #region SaveAddDeleteToDB

        internal override  void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            base.AddInTransact(ref listUsedContext);

            // A user with access to all sections keeps no per-section links, so none are added.
            if (AccessToAllPartitions) return;
            var newPartition = PartitionsForSave.Where(p => p.State == CheckedItem<PMS_User_Partition>.CheckedState.CheckForAdding).Select(p => p._entity).ToList();
            // A new user has no IdUser until it is set here, so each new link receives it before
            // insertion.
            foreach (var partition in newPartition) partition.IdUser = IdUser;
            new MainEntityManager<PMS_User_Partition>().AddEntityListInTransact(newPartition, ref listUsedContext);
        }

        internal override bool SaveInTransact(ref List<UsedContext> listUsedContext)
        {
            // The result is true if anything was written, whether the access record or its section
            // links.
            var res = base.SaveInTransact(ref listUsedContext);

            var listForAdd = PartitionsForSave.Where(p => p.State == CheckedItem<PMS_User_Partition>.CheckedState.CheckForAdding).Select(p => p._entity).ToList();

            var listForDelete = PartitionsForSave.Where(p => p.State == CheckedItem<PMS_User_Partition>.CheckedState.CheckForDeleting).Select(p => p._entity).ToList();
            var listForExisting = PartitionsForSave.Where(p => p.IsExist).Select(p => p._entity).ToList();

            if (!AccessToAllPartitions)
            {
                // Deletions run before additions within the same transaction.
                new MainEntityManager<PMS_User_Partition>().DeleteEntityListInTransact(listForDelete, ref listUsedContext);
                new MainEntityManager<PMS_User_Partition>().AddEntityListInTransact(listForAdd, ref listUsedContext);

                res |= listForAdd.Count > 0 || listForDelete.Count > 0;
            }
            else
            {
                // Switching to all sections removes every stored per-section link, whatever its
                // checked state.
                new MainEntityManager<PMS_User_Partition>().DeleteEntityListInTransact(listForExisting, ref listUsedContext);
                res |= listForExisting.Count > 0;
            }

            return res;
        }
        #endregion

        #region Manipulate users

        /// <summary>
        /// Возвращает доступ пользователя по его id
        /// </summary>
        /// <param name="idUser">id пользователя</param>
        public static PMS_Access GetForUser(int idUser)
        {
            // The context is not disposed here because the returned object keeps it, so Person
            // stays loaded and the context lives with the object.
            MainContext context = CreateCurrentContext();
            // Single throws when the user has no access record or more than one.
            var _entity = context.pms_Accesses.Include(Person.EntityName).Single(item => item.IdUser == idUser);
            return new PMS_Access(_entity, context);
        }


        /// <summary>
        /// Получить список доступных для пользователя прошивок
        /// </summary>
        /// <param name="isNotLoadedYet">Если false, то обновит новый список всегда, если true - по требованию</param>
        public void GetAvailableForUserPartitions(bool isNotLoadedYet)
        {
            // Does nothing with full access; when isNotLoadedYet is true, an already loaded list
            // is kept, otherwise it is always reloaded.
            if (AccessToAllPartitions || isNotLoadedYet && UserPartitions != null) return;
            UserPartitions = PMS_User_Partition.GetAllForUser(IdUser);
        }

        #endregion
    }
}
