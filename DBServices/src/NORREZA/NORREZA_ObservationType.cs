/*
 * Keeps observation types, the order of handling measures. Each type wraps one
 * norreza_ObservationType row marked for ships or for the company. GetAll returns every type of
 * one category sorted by name. HasObservations reports whether any answer row, company or fleet,
 * refers to this type. Each of those checks opens its own short-lived context.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel;

using DBServices.EDM;
using BaseLib;


// Описывает типы наблюдений (порядок мер по обработке)
namespace DBServices.NORREZA
{
    /// <summary>
    /// Wraps one norreza_ObservationType row; the type is either for ships or for the company.
    /// </summary>
    public class NORREZA_ObservationType : MainEntity
    {
        #region Props
        // Внутреннее имя сущности в БД
        internal static string EntitySetName { get { return "norreza_ObservationTypes"; } }
        internal static string EntityName { get { return "norreza_ObservationType"; } }

        private norreza_ObservationType _entity
        {
            get { return (norreza_ObservationType)_entityObj; }
            set { _entityObj = value; }
        }

        /// <summary>
        /// Assigning Id is ignored, since the key comes from IdType.
        /// </summary>
        public override int Id { get { return _entity.IdType; } set { } }
        
        public string Name { get { return _entity.TypeName; } set { _entity.TypeName = value; } }
        public bool IsForShip { get { return _entity.IsForShip; } set { _entity.IsForShip = value; } }
        public Category Category
        {
            // True maps to Flot and false maps to Company.
            get { return IsForShip == true ? Category.Flot : Category.Company; }
            set
            {
                // Enum values other than Company and Flot leave IsForShip unchanged.
                switch (value)
                {
                    case Category.Company: IsForShip = false; break;
                    case Category.Flot: IsForShip = true; break;
                }
            }
        }
        #endregion
        

        public NORREZA_ObservationType() : base(EntitySetName) {
            _entity = new norreza_ObservationType();
        }

        public NORREZA_ObservationType(int id) : base(EntitySetName, id)
        { }

        internal NORREZA_ObservationType(norreza_ObservationType entity) : base(EntitySetName, entity)
        { }

        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // First throws InvalidOperationException when no row has this IdType.
            _entity = (from item in _context.norreza_ObservationTypes
                    where item.IdType == id
                    select item).First();
        }

        internal override MainEntity GetNewMainEntityObject()
        {
            return new NORREZA_ObservationType();
        }

        public static ObservableCollection<NORREZA_ObservationType> GetAll(Category category)
        {
            // создаем пустую коллекцию
            ObservableCollection<NORREZA_ObservationType> result = new ObservableCollection<NORREZA_ObservationType>();

            using (MainContext db = CreateCurrentContext())
            {

                // получаем выборку из всех типов наблюдений
                bool isForShip = false;
                // Any category other than Company or Flot keeps isForShip false, so company types
                // are returned.
                switch (category)
                {
                    case Category.Company: isForShip = false; break;
                    case Category.Flot: isForShip = true; break;
                }

                var collection = (from item in db.norreza_ObservationTypes
                                  where item.IsForShip == isForShip
                                  orderby item.TypeName
                                  select item);

                // перекидываем в коллекцию типов наблюдений
                foreach (norreza_ObservationType item in collection)
                    result.Add(new NORREZA_ObservationType(item));
            }

            return result;
        }

        public bool HasObservations()
        {
            using (MainContext db = CreateCurrentContext())
            {
                // The category only decides which tables are checked first. The || stops at the
                // first true result, so a Flot type with ship answers never queries the company
                // table. For either category, the result is true if any answer of either kind uses
                // this Id.
                switch (this.Category)
                {
                    case Category.Company: return HasCompanyObservations() || HasShipObservations() ? true : false;
                    case Category.Flot: return HasShipObservations() || HasCompanyObservations() ? true : false;
                }

                return HasCompanyObservations() || HasShipObservations() ? true : false;
            }
        }

        private bool HasCompanyObservations()
        {
            using (MainContext db = CreateCurrentContext())
            {
                // Counts every company answer that refers to this type. Any count of one or more
                // gives true.
                return (from item in db.norreza_AnswerCompanies
                        where item.IdObservationType == Id 
                        select item).Count() > 0 ? true : false;
            }
        }

        private bool HasShipObservations()
        {
            using (MainContext db = CreateCurrentContext())
            {
                // Adds the inner and outer fleet counts. For example, 0 inner and 2 outer rows
                // give 2, which is above 0, so the result is true.
                return ((from item in db.norreza_AnswerFlotInners
                         where item.IdObservationType == Id
                         select item).Count() + (from item in db.norreza_AnswerFlotOuters
                                                 where item.IdObservationType == Id
                                                 select item).Count()) > 0 ? true : false;
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
