using System;
using System.Data.Objects;
using System.Linq;
using DBServices.EDM;
using DBServices.NORREZA;

namespace DBServices.UsualEntity
{
    /// <summary>
    /// Представление данных в контексте текущего пользователя
    /// </summary>
    public class NORREZA_Access : IAccess
    {
        #region Поля. Константы
        /// <summary>
        /// Инспектор
        /// </summary>
        NORREZA_Inspector _inspector;
        #endregion

        #region Свойства
        /// <summary>
        /// Имя множества-сущности
        /// </summary>
        internal static string EntitySetName
        {
            get
            {
                return "norreza_Accesses";
            }
        }
        /// <summary>
        /// Имя сущности
        /// </summary>
        internal static string EntityName
        {
            get
            {
                return "norreza_Access";
            }
        }
        ///<summary>
        ///Сущность БД
        /// </summary>
        norreza_Access _entity
        {
            get
            {
                return (norreza_Access)_entityObj;
            }
            set
            {
                _entityObj = value;
            }
        }
        /// <summary>
        /// id
        /// </summary>
        public override int Id
        {
            get { return _entity.Id; }
            // The id comes from the entity and cannot be assigned through this wrapper;
            // assignments are ignored.
            set { }
        }
        /// <summary>
        /// Id пользователя
        /// </summary>
        public override int IdUser
        {
            get { return _entity.IdUser; }
            set
            {
                _entity.IdUser = value;
                this.RaisePropertyChanged(() => this.IdUser);
            }
        }
        /// <summary>
        /// Id инспектора
        /// </summary>
        public int? IdInspector
        {
            get
            {
                return _entity.IdInspector;
            }
            set
            {
                _entity.IdInspector = value;
                this.RaisePropertyChanged(() => this.IdInspector);
            }
        }
        /// <summary>
        /// Доступ к инф-ии о компаниях
        /// </summary>
        public bool InspCompanyAccess
        {
            get
            {
                return _entity.InspCompanyAccess;
            }
            set
            {
                _entity.InspCompanyAccess = value;
                this.RaisePropertyChanged(() => this.InspCompanyAccess);
            }
        }
        /// <summary>
        /// Доступ к инф-ии о судах
        /// </summary>
        public bool InspShipAccess
        {
            get
            {
                return _entity.InspShipAccess;
            }
            set
            {
                _entity.InspShipAccess = value;
                this.RaisePropertyChanged(() => this.InspShipAccess);
            }
        }

        /// <summary>
        /// Инспектор
        /// </summary>
        public NORREZA_Inspector Inspector
        {
            get
            {
                // The inspector wrapper is created lazily, when an inspector id is set and the
                // reference has been loaded (GetForUser includes it); once created it is cached in _inspector.
                if (_inspector == null && _entity.IdInspector != null && _entity.norreza_InspectorReference.IsLoaded)
                    Inspector = new NORREZA_Inspector(_entity.norreza_Inspector);
                return _inspector;
            }
            set
            {
                // Setting the inspector notifies both Inspector and IsInspector, and refreshes the
                // new wrapper's properties when it is not null.
                _inspector = value;
                this.RaisePropertyChanged(() => this.Inspector);
                this.RaisePropertyChanged(() => this.IsInspector);                
                if (_inspector != null)
                    _inspector.RefreshProperties();
            }
        }
        /// <summary>
        /// Является ли инспектором
        /// </summary>
        public bool IsInspector
        {
            get
            {
                // The user counts as an inspector as soon as IdInspector has a value, whether or
                // not the Inspector object has been loaded.
                return IdInspector != null;
            }
        }
        /// <summary>
        /// Имя инспектора
        /// </summary>
        public string InspectorName
        {
            get
            {
                // Formats as "Name (Num)", for example an inspector named Smith with number 12
                // gives "Smith (12)"; non-inspectors get null.
                return IsInspector ? string.Format("{0} ({1})", Inspector.Name, Inspector.Num) : null;
            }
        }
        #endregion

        #region Конструкторы
        public NORREZA_Access()
            : base(EntitySetName)
        {
            _entity = new norreza_Access();
        }

        public NORREZA_Access(int id)
            : base(EntitySetName, id)
        { }
        internal NORREZA_Access(norreza_Access entity)
            : base(EntitySetName, entity)
        { }
        internal NORREZA_Access(norreza_Access entity, MainContext context)
            : base(EntitySetName, entity, context)
        { }
       
        #endregion

        #region Методы
        protected override void createContextAndEntity(int id)
        {
           _context = MainEntity.CreateCurrentContext();
           // First throws when no record has this id.
           _entity = _context.norreza_Accesses.Where(item => item.Id == id).First();
        }
        internal override MainEntity GetNewMainEntityObject()
        {
            return new NORREZA_Access();
        }
        /// <summary>
        /// Возвращает NORREZA_Access для данного пользователя
        /// </summary>
        /// <param name="idUser"></param>
        /// <returns></returns>
        public static NORREZA_Access GetForUser(int idUser)
        {
            var context = MainEntity.CreateCurrentContext();
            // Single throws when the user has no access record or has more than one; the inspector
            // is included so the Inspector getter does not need a second query.
            var ent = context.norreza_Accesses.Include(NORREZA_Inspector.EntityName).Single(item => item.IdUser == idUser);
            // The context is passed to the wrapper and kept open, so it is not disposed here.
            return new NORREZA_Access(ent, context);
        }
        /// <summary>
        /// Возвращает признак, что данный инспектор есть у одного из NORREZA_Access
        /// </summary>
        /// <param name="idInspector"></param>
        /// <returns></returns>
        internal static bool IsExistUserForInspector(int idInspector)
        {
            // This short-lived context is disposed after the existence check.
            using (var context = MainEntity.CreateCurrentContext())
            {
                return context.norreza_Accesses.Where(item => item.IdInspector == idInspector).Any();
            }
        }
        #endregion
    }
}
