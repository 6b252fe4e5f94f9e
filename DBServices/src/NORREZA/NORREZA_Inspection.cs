/*
 * Provides reference-book entries for inspections. Each entry wraps one norreza_Inspection row
 * together with its inspection type and its list of inspection names. Both the type and the names
 * are wrapped on demand and cached. They come from navigation properties already loaded with the
 * row, or else the names come through NORREZA_InspectionName.GetAllForInspection. GetAll includes
 * type and names in its query, so the lazy properties of its results need no further queries. The
 * category is stored as the IsForShip flag: true means Flot and false means Company.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel;

using DBServices.EDM;
using BaseLib;

// Описание инспекции (справочник).
// Cодержит названия проверок.

namespace DBServices.NORREZA
{
    /// <summary>
    /// Wraps one norreza_Inspection row; its inspection names and inspection type are cached in fields
    /// and loaded lazily.
    /// </summary>
    public class NORREZA_Inspection : MainEntity
    {
        NORREZA_InspectionType _inspType;
        ObservableCollection<NORREZA_InspectionName> _inspectionNames;

        #region Props

        // Внутреннее имя сущности в БД
        internal static string EntitySetName { get { return "norreza_Inspections"; } }
        internal static string EntityName { get { return "norreza_Inspection"; } }

        private norreza_Inspection _entity
        {
            get { return (norreza_Inspection)_entityObj; }
            set { _entityObj = value; }
        }

        /// <summary>
        /// Assigning Id is ignored, since the key comes from IdInsp.
        /// </summary>
        public override int Id { get { return _entity.IdInsp; } set { } }
        
        /// <summary>
        /// Compares the database key with the fixed SpecialTypies values. IsSire holds only for
        /// IdInsp 0, and IsCompany only for IdInsp 1.
        /// </summary>
        public bool IsSire { get { return Id == (int)NORREZA_Inspection.SpecialTypies.Sire ? true : false; } }
        public bool IsCompany { get { return Id == (int)NORREZA_Inspection.SpecialTypies.Company ? true : false; } }

        public string Name { get { return _entity.Inspection; } set { _entity.Inspection = value; OnPropertyChanged(new PropertyChangedEventArgs("Name")); } }
        public NORREZA_InspectionType InspectionType 
        { 
            get 
            {
                // A wrapper is made only when none is cached and the reference was loaded.
                // Otherwise the getter returns null and issues no query.
                if (_inspType == null && _entity.norreza_InspectionTypeReference.IsLoaded)
                    _inspType = new NORREZA_InspectionType(_entity.norreza_InspectionType); 
                return _inspType;
            }
            set 
            { _inspType = value; OnPropertyChanged(new PropertyChangedEventArgs("InspectionType")); } 
        }

        /// <summary>
        /// Writes the foreign key column only. Any cached _inspType stays as it is.
        /// </summary>
        public int InspTypeId
        { get { return _entity.InspType; } set { _entity.InspType = value; OnPropertyChanged(new PropertyChangedEventArgs("InspTypeId")); } }

        public ObservableCollection<NORREZA_InspectionName> InspectionNames
        {
            get 
            {
                if (_inspectionNames == null)
                {
                    // The collection is loaded when the row came with its names, as in GetAll.
                    // Otherwise the names are fetched from the database for this inspection.
                    if (_entity.norreza_InspectionNames.IsLoaded)
                    {
                        _inspectionNames = new ObservableCollection<NORREZA_InspectionName>();
                        foreach (norreza_InspectionName item in _entity.norreza_InspectionNames)
                            _inspectionNames.Add(new NORREZA_InspectionName(item));
                    }
                    else
                        _inspectionNames = NORREZA_InspectionName.GetAllForInspection(this);
                }

                return _inspectionNames;
            }
            set { _inspectionNames = value; OnPropertyChanged(new PropertyChangedEventArgs("InspectionNames")); }
        }

        public Category InspectionCategory
        {
            // Any IsForShip value other than true reads as Company.
            get { return _entity.IsForShip == true ? Category.Flot : Category.Company; }
            set
            {
                // Enum values other than Company and Flot leave IsForShip unchanged.
                switch (value)
                {
                    case Category.Company: _entity.IsForShip = false; break;
                    case Category.Flot: _entity.IsForShip = true; break;
                }
            }
        }
        #endregion

        public NORREZA_Inspection() : base(EntitySetName) {
            _entity = new norreza_Inspection();
        }

        public NORREZA_Inspection(int id) : base(EntitySetName, id)
        { }

        internal NORREZA_Inspection(norreza_Inspection entity) : base(EntitySetName, entity)
        { }


        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // Only the type is included here, and First throws if no row has this IdInsp.
            _entity = (from item in _context.norreza_Inspections.Include(NORREZA_InspectionType.EntityName)
                       where item.IdInsp == id
                       select item).First();

            // Clears the name cache so the next InspectionNames read rebuilds it. It also raises
            // PropertyChanged.
            InspectionNames = null;
            // The type is wrapped right away because Include already loaded it with the row.
            InspectionType = new NORREZA_InspectionType(_entity.norreza_InspectionType);
        }

        internal override MainEntity GetNewMainEntityObject()
        {
            return new NORREZA_Inspection();
        }

        /// <summary>
        /// Replaces the cached names with a fresh list from the database and notifies listeners.
        /// </summary>
        public void RefreshInspNames()
        { InspectionNames = NORREZA_InspectionName.GetAllForInspection(this); }

        public static ObservableCollection<NORREZA_Inspection> GetAll(Category category)
        {
            // создаем пустую коллекцию
            ObservableCollection<NORREZA_Inspection> result = new ObservableCollection<NORREZA_Inspection>();

            using (MainContext db = CreateCurrentContext())
            {
                // Any category other than Company or Flot leaves isForShip false, so company
                // inspections are returned.
                bool isForShip = false;
                switch (category)
                {
                    case Category.Company: isForShip = false; break;
                    case Category.Flot: isForShip = true; break;
                }


                // получаем выборку из всех инспекций
                var collection = (from item in db.norreza_Inspections
                                                 .Include(NORREZA_InspectionType.EntityName)
                                                 .Include(NORREZA_InspectionName.EntitySetName)
                                  where item.IsForShip == isForShip
                                  orderby item.Inspection
                                  select item);

                // перекидываем в коллекцию инспекций
                foreach (norreza_Inspection item in collection)
                    result.Add(new NORREZA_Inspection(item));
            }

            return result;
        }

        public int GetCountInspectionNames()
        {
            // When the list is cached, its Count is returned without a database call.
            if (_inspectionNames != null)
                return _inspectionNames.Count;

            // Otherwise the names of the inspection with this IdInsp are counted in the database.
            using (MainContext context = CreateCurrentContext())
                return (from item in context.norreza_Inspections
                        where item.IdInsp == Id
                        from name in item.norreza_InspectionNames
                        select name).Count();
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// These values are IdInsp keys checked by IsSire and IsCompany.
        /// </summary>
        public enum SpecialTypies
        {
            Sire = 0,
            Company = 1
        }
    }
}
