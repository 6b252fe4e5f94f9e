/*
 * Wraps a C_Rank record as an editable changing entity, exposing Name and IsResponsible as
 * properties that raise change notifications. The IsResponsible flag doubles as the rank kind:
 * responsible on the ship or officer from the company. Instances are created empty, loaded by id
 * into their own context, or wrapped around a record already read. GetAll turns a filtered query
 * into a list of wrappers for combo boxes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Data.Objects;
using BaseLib;
using DBServices.EDM;
using DBServices.Base_Entity.ChangingEntities;
using System.Collections.ObjectModel;

namespace DBServices.UsualEntity
{
    public class Rank : ChangingEntity<C_Rank>
    {
        /// <summary>
        /// Set name passed by every constructor below to the base class.
        /// </summary>
        internal static string EntitySetName
        {
            get
            {
                return "C_Ranks";
            }
        }

        internal static string EntityName
        {
            get
            {
                return "C_Rank";
            }
        }

        #region Свойства для редактирования и доступа к данным
        /// <summary> Звание </summary>
        public string Name
        {
            get { return _entity.Name; }
            set
            {
                _entity.Name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }

        public bool IsResponsible
        {
            get { return _entity.IsResponsible; }
            set
            {
                _entity.IsResponsible = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsResponsible"));
            }
        }

        /// <summary> Тип названия - для работы в коде </summary>
        public Type RankType
        {
            // Setting any value other than ResponsibleShip, All included, stores false, so after
            // setting All this property reads back OfficerCompany.
            get { return IsResponsible ? Type.ResponsibleShip : Type.OfficerCompany; }
            set { IsResponsible = (value == Type.ResponsibleShip); }
        }

        /// <summary> Спец. информ. по типу редакторской сущности </summary>
        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                // A new specificity object is built on each read: managed by the company, with
                // one-way export and import.
                return new ChangingEntitySpecificity(
                        ChangingEntitySpecificity.Manager.Company,
                        ChangingEntitySpecificity.ExportImportType.OneWay,
                        false);
            }
        }

        /// <summary> Описывает сущность: глобальная сущность, сущность-ссылка, служебная сущность, как записи/сообщения </summary>
        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.Directory; }
        }
        #endregion

        #region Конструкторы
        public Rank() : base (EntitySetName){}

        public Rank(int id) : base(EntitySetName, id) { }

        /// <summary>
        /// GetAll uses this constructor to wrap each record its query returns.
        /// </summary>
        internal Rank(C_Rank entity) : base(EntitySetName, entity) { }

        internal Rank(C_Rank entity, MainContext context) : base(EntitySetName, entity, context) { }
        
        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // The change info record is included in the load; First throws
            // InvalidOperationException when no rank has this id.
            _entity = _context.C_Ranks.Include(ChangeInfoRecord.EntityName).Where(item => item.Id == id).First();
        }

        internal override ChangingEntity<C_Rank> GetNewChangingIC_EntityObject()
        {
            // Gives the base class a fresh, empty Rank whenever it needs a new object of this
            // type.
            return new Rank();
        }
        #endregion

        /// <summary> Список всех званий для Комбобоксов </summary>
        public static ObservableCollection<Rank> GetAll(Type type)
        {
            // Starts empty, so a query with no matches returns an empty collection, not null.
            ObservableCollection<Rank> rezult = new ObservableCollection<Rank>();
            IQueryable<C_Rank> ranks;
            using (MainContext context = CreateCurrentContext())
            {
                // All, and any other value, reaches the default branch and returns every rank
                // without filtering.
                switch (type)
                {
                    case Type.ResponsibleShip:
                        ranks = context.C_Ranks.Where(item => item.IsResponsible == true);
                        break;
                    case Type.OfficerCompany:
                        ranks = context.C_Ranks.Where(item => item.IsResponsible == false);
                        break;
                    default:
                        ranks = context.C_Ranks;
                        break;
                }
                
                // The query is deferred, so it must be enumerated here while the context is open;
                // after the using block disposes it, the query could no longer run.
                foreach (C_Rank item in ranks)
                    rezult.Add(new Rank(item));
            }
            return rezult;
        }

        public bool IsUsed()
        {
            // The answer comes entirely from UsualEntityManager.HasReference for this rank.
            return UsualEntityManager.HasReference(this);
        }

        /// <summary> Строка названия </summary>
        public override string ToString()
        {
            // Returns the raw Name, which may be null for a new rank.
            return Name;
        }

        public enum Type
        {
            ResponsibleShip, // = 0 - ответственный за механизм = на судне - присутствует в комбобоксе в карте аварий и дефекта, карте акта осмотра, карте акта об инспектировании
            OfficerCompany,  // = 1 - ответственный за механизм = от компании - присутствует в комбобоксе в карте акта о переадресации
            All              // = 2 - опп. ввод = все - присутствует только в комбобоксе редактирования 
        }
    }
}
