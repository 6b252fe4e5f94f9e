/*
 * Wraps a C_User entity object, held in the base class's _entityObj, as a user with login, name
 * and role flags, each setter writing straight through to the entity and raising a change
 * notification. Passwords are only ever written as hashes, and the login-and-password constructor
 * and LogIn find the user by querying C_Users for an active row whose login and password hash both
 * match. AddInTransact and SaveInTransact join the base transaction steps and then pass each entry
 * of the Access list through the same steps. Static helpers open a short-lived context to list
 * active users or to test whether a login exists, and SetInActive deactivates the user by clearing
 * IsActive and saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Objects;
using BaseLib;
using System.ComponentModel;
using System.Data.Objects.DataClasses;

using DBServices.EDM;
using System.Data.Objects.SqlClient;

namespace DBServices.UsualEntity
{
    public class User : C_Entity, AppUser
    {
        #region Свойства доступа
        #region Get/Set
        /// <summary>
        /// These hide the base statics with new; static members are not virtual, so code inside
        /// User reads these values while code that reads them through C_Entity gets the base ones.
        /// </summary>
        internal new static string EntitySetName
        {
            get
            {
                return "C_Users";
            }
        }

        internal new static string EntityName
        {
            get
            {
                return "C_User";
            }
        }

        internal new static string EntityNameCreator
        {
            get
            {
                return "C_User_Creator";
            }
        }

        internal new static string EntityNameLoader
        {
            get
            {
                return "C_User_Loader";
            }
        }

        #endregion
        #endregion

        #region Поля и свойства

        /// <summary>
        /// Сущность
        /// </summary>
        private C_User _entity
        {
            get
            {
                // The cast throws InvalidCastException if _entityObj holds an entity of any other
                // type, for example one passed in through the protected EntityObject constructor.
                return (C_User)this._entityObj;
            }
            set
            {
                this._entityObj = value;
            }
        }

        /// <summary>
        /// Id объекта
        /// </summary>
        public override int Id
        {
            get
            {
                return _entity.IdUser;
            }

            set
            {
                _entity.IdUser = value;
            }
        }

        /// <summary>
        /// Имя пользователя
        /// </summary>
        public string Name
        {
            get
            {
                return _entity.Name;
            }
            set
            {
                _entity.Name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        /// <summary>
        /// Логин
        /// </summary>
        public string Login
        {
            get
            {
                return _entity.Login;
            }
            set
            {
                _entity.Login = value;
                RaisePropertyChanged(() => Login);
            }
        }

        /// <summary>
        /// Пароль
        /// </summary>
        public string Password
        {
            set
            {
                // The property is write-only and stores the hash of the value rather than the
                // value, so no member of this class hands back the plain password.
                _entity.Password = CodingManager.GetHash(value, null);
                OnPropertyChanged(new PropertyChangedEventArgs("Password"));
            }
        }

        /// <summary>
        /// Администратор
        /// </summary>
        public bool IsAdmin
        {
            get
            {
                return _entity.IsAdmin;
            }
            set
            {
                _entity.IsAdmin = value;
                RaisePropertyChanged(() => IsAdmin);
            }
        }

        /// <summary>
        /// Системный администратор
        /// </summary>
        public bool IsSysAdmin
        {
            get
            {
                return _entity.IsSysAdmin;
            }
            set
            {
                _entity.IsSysAdmin = value;
                RaisePropertyChanged(() => IsSysAdmin);
            }
        }

        /// <summary>
        /// Активирован
        /// </summary>
        public bool IsActive
        {
            get
            {
                return _entity.IsActive;
            }
            set
            {
                _entity.IsActive = value;
                RaisePropertyChanged(() => IsActive);
            }
        }
        

        /// <summary>
        /// Прав суперпользователя на кораблях нет
        /// </summary>
        public bool IsSuperUserOnShip
        {
            get
            {
                // Always false for this class, whatever the values of IsAdmin and IsSysAdmin.
                return false;
            }
        }

        /// <summary>
        /// Полное имя (Имя + Логин)
        /// </summary>
        public string FullName
        {
            get
            {
                // For example, Name "Admin" and Login "root" give "Admin (root)".
                return string.Format("{0} ({1})", Name, Login);
            }
        }

        /// <summary>
        /// Доступы пользователя
        /// </summary>
        protected List<IAccess> Access
        {
            // Null unless assigned; both transaction methods skip the access entries when it is
            // null.
            get;
            set;
        }

        #endregion

        #region Конструкторы

        /// <summary>
        /// Конструктор
        /// </summary>
        public User()
            : base(EntitySetName)
        {
            // Builds a fresh C_User that is not yet attached to any context; GetNewC_EntityObject
            // relies on this constructor.
            _entity = new C_User();
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="id">Идентификатор</param>
        public User(int id)
            : base(EntitySetName, id)
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="entity">Объект сущности</param>
        internal User(C_User entity)
            : base(EntitySetName, entity)
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="entity">Объект сущности</param>
        protected User(EntityObject entity)
            : base(EntitySetName, entity)
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="login">Логин</param>
        /// <param name="password">Пароль</param>
        public User(string login, string password)
            : base (EntitySetName)
        {
            // If no active user matches, First throws and the exception leaves the constructor, so
            // no User object is produced.
            createContextAndEntity(login, password);
        }

        #endregion

        #region Методы

        #region Транзакционные методы

        /// <summary>
        /// Создать рабочий контекст и сущность для него
        /// </summary>
        /// <param name="id">id объекта</param>
        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();

            // First throws InvalidOperationException when no row has this id.
            _entity = _context.C_Users.Where(item => item.IdUser == id).First();
        }

        /// <summary>
        /// Создать рабочий контекст и сущность для него
        /// </summary>
        /// <param name="login">Логин</param>
        /// <param name="password">Пароль</param>
        /// <param name="IsHashPsw">Хранится ли хэш пароля в цебтной переменной</param>
        private void createContextAndEntity(string login, string password, bool IsHashPsw=false)
        {
            _context = CreateCurrentContext();

            // With IsHashPsw true the argument is already a stored hash, as when LogIn passes the
            // entity's own Password; otherwise the plain text is hashed here so the query compares
            // hash with hash.
            string pswHash = IsHashPsw ? password : CodingManager.GetHash(password, null);

            // Inactive users never match; if several rows match, First takes one of them, and if
            // none match it throws.
            _entity = (from item in _context.C_Users
                       where (item.IsActive==true) && (item.Login == login) && (item.Password == pswHash)
                       select item).First();
        }

        /// <summary>
        /// Получить новый экземпляр сущности
        /// </summary>
        /// <returns></returns>
        internal override C_Entity GetNewC_EntityObject()
        {
            return new User();
        }

        /// <summary>
        /// Получить все активнве записи
        /// </summary>
        /// <returns></returns>
        protected static List<EntityObject> GetAllActive()
        {
            // The query is materialised by ToList before the using block disposes the context, and
            // results come back sorted by Login.
            using (C_Context context = CreateCurrentContext())
            {
                var q = from item in context.C_Users
                        where item.IsActive == true
                        orderby item.Login
                        select item;

                return q.ToList<EntityObject>();
            }
        }

        /// <summary>
        /// Добавление объекта User в контекст для транзакции
        /// </summary>
        /// <param name="listUsedContext">Список объектов используемых контекстов</param>
        internal override void AddInTransact(ref List<UsedContext> listUsedContext)
        {
            // The base step runs first, so each access below takes whatever Id the user holds
            // after its own addition.
            base.AddInTransact(ref listUsedContext);

            if (Access!=null)
            {
                foreach (IAccess item in Access)
                {
                    item.IdUser = Id;
                    item.AddInTransact(ref listUsedContext);
                }
            }
        }

        /// <summary>
        /// Сохранение объекта User и дочерних в транзакции
        /// </summary>
        /// <param name="listUsedContext">Список объектов используемых контекстов</param>
        /// <returns></returns>
        internal override bool SaveInTransact(ref List<UsedContext> listUsedContext)
        {
            bool isChanged = (base.SaveInTransact(ref listUsedContext));

            if (Access != null)
            {
                // The non-short-circuit |= makes every access save even after an earlier part
                // reported a change; the result is true if the user or any access changed.
                foreach (IAccess item in Access)
                    isChanged |= item.SaveInTransact(ref listUsedContext);
            }

            return isChanged;
        }
        #endregion

        public bool LogIn()
        {
            try
            {
                // Reloads the user from the database using the current Login and stored hash,
                // replacing both _context and _entity with the freshly queried ones.
                string psw = _entity.Password;
                createContextAndEntity(Login, psw, true);
                return true;
            }
            catch (Exception)
            {
                // Any failure, including no matching active row, reports false instead of
                // throwing.
                return false;
            }
        }

        /// <summary>
        /// Есть ли в БД пользователь с логином
        /// </summary>
        /// <param name="login">Логин</param>
        public static bool AreUserWithLogin(string login)
        {
            using (C_Context context = CreateCurrentContext())
            {
                // Unlike the login query, this count includes inactive users, so a deactivated
                // account still blocks its login.
                int count = (from item in context.C_Users
                             where item.Login == login
                             select item).Count();

                return count > 0;
            }
        }

        /// <summary>
        /// Есть ли ссылки на запись
        /// </summary>
        /// <returns>True - есть, False - нет</returns>
        public bool HasReference()
        {
            // The check is delegated entirely to UsualEntityManager.
            return UsualEntityManager.HasReference(this);
        }

        /// <summary>
        /// Установка запись неактивной
        /// </summary>
        public void SetInActive()
        {
            // Without a current context the change would have nowhere to be tracked, so the entity
            // is attached to a new one before IsActive is changed and saved.
            if (_currentContext == null)
                AttachEntityToNewContext(null);

            // The setter raises the change notification before Save runs.
            IsActive = false;

            Save();
        }
        #endregion

        #region from CbObject

        /// <summary>
        /// Отображение в поле комбобокса
        /// </summary>
        /// <returns>Поле</returns>
        public override string ToString()
        {
            // The combo box shows the login rather than FullName, and shows a null Login as it is.
            return this.Login;
        }

        #endregion

    }
}
