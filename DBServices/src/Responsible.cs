using System;
using System.Collections.ObjectModel;
using System.Data.Objects.DataClasses;
using System.Linq;

using BaseLib;
using DBServices.EDM;

namespace DBServices
{
    /// <summary> Оболочка объекта БД "C_Responsible" </summary>
    public class Responsible : MainEntity
    {
        #region consts, variables, params, property

        /// <summary> Имя соответствующей сущности (таблицы) БД </summary>
        internal static string EntitySetName { get { return C_Responsible.DB_EntitySetName; } }

        /// <summary> Имя соответствующего объекта (обязательно должно быть равно имени EDM-класса!) </summary>
        internal static string EntityName { get { return C_Responsible.DB_EntityName; } }

        private C_Responsible _entity { get { return (C_Responsible)_entityObj; } set { _entityObj = value; } }

        /// <summary> Id </summary>
        public override int Id { get { return _entity.IdResponsible; } set { } }

        /// <summary> ФИО ответственного лица </summary>
        public string Name { get { return _entity.Name; } set { _entity.Name = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Name")); } }
        /// <summary> Должность ответственного лица </summary>
        public string Post { get { return _entity.Post; } set { _entity.Post = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Post")); } }

        #endregion

        #region Initializing - Constructor

        /// <summary> Зарегистрировать новый объект </summary>
        public Responsible()
            : base(EntitySetName)
        {
            _entity = new C_Responsible();
        }

        /// <summary> Получить объект c заданным id 
        /// <para>если id не задан - проинциализовать новый объект</para>
        /// </summary>
        public Responsible(int id)
            : base(EntitySetName, id) { }

        internal Responsible(C_Responsible entity)
            : base(EntitySetName, (EntityObject)entity) { }
        #endregion

        /// <summary> Создать новый контекст и присвоить объекту значение из нового контекста </summary>
        protected override void createContextAndEntity(int id)
        {
            // создаём новый контекст
            _context = MainEntity.CreateCurrentContext();

            // Присвоим объекту значение из нового контекста
            _entity = _context.C_Responsibles.Where(item => item.IdResponsible == id).First();
        }

        /// <summary>
        /// Returns an empty new wrapper of the same type, not a copy of this record.
        /// </summary>
        internal override MainEntity GetNewMainEntityObject() { return new Responsible(); }

        /// <summary> список всех записей </summary>
        public static ObservableCollection<Responsible> GetAll()
        {
            ObservableCollection<Responsible> res = new ObservableCollection<Responsible>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Results are sorted by Name. The wrappers keep entities whose context is disposed
                // when this block ends.
                foreach (var item in context.C_Responsibles.OrderBy(item => item.Name))
                    res.Add(new Responsible(item));
            }
            return res;
        }

        /// <summary> Верно, если есть записи, с нарушениями, ответственным за устранение которых является данное лицо  </summary>
        public bool HasObservations()
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // True when this person is referenced in either answer table. Count() > 0 counts
                // every matching row instead of stopping at the first one. Both queries use the
                // stored Id, so a new unsaved record gives false.
                return
                    //IAAC
                    context.norreza_AnswerCompanies.Where(item => item.C_Responsible.IdResponsible == Id).Count() > 0
                    //IAAF
                 || context.norreza_AnswerFlotInners.Where(item => item.C_Responsible.IdResponsible == Id).Count() > 0
                    ;
            }
        }

        /// <summary> Получить текущее содержимое объекта в строковом виде </summary>
        public override string ToString() { return Name; }
    }
}
