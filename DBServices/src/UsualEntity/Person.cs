/*
 * Wraps a C_Person database record as a ship-managed directory entity. Its settable properties
 * write straight into the record and then raise change notifications. The rank comes either lazily
 * from an already loaded rank reference or from an explicit assignment. Instances are built from
 * an id, which loads the record into a new context, from an existing record, or from a record
 * bound to a given context. Each static query opens its own short-lived context, filters active
 * persons by ship, rank, name or crew-hours term, and builds a sorted list before that context is
 * disposed. Equality and hashing use only Id.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using System.Data;
using BaseLib;

using DBServices.EDM;
using DBServices.PMS;

using DBServices.CrewHours;


namespace DBServices.UsualEntity
{
    /// <summary>
    /// элемент сущности Person
    /// </summary>
    public class Person : ChangingEntity<C_Person>, PMS_INotRequiredAcceptByCompany, PMS_IIsOwnedByShip, PMS_ICanExportToCompany
    {
        #region Поля и свойства

        /// <summary>
        /// Ранг представителя
        /// </summary>
        private Rank _PersonRank;
        /// <summary>
        /// Passed to the base class by every constructor in this class.
        /// </summary>
        internal static string EntitySetName { get { return "C_Persons"; } }
        internal static string EntityName { get { return "C_Person"; } }

        /// <summary>
        /// Свойство для элемента данных Name
        /// </summary>
        public string Name
        {
            get { return this._entity.Name; }
            // Like the other data setters here, this writes into the underlying record first and
            // notifies afterwards, so listeners that read the property see the new value.
            set
            {
                this._entity.Name = value;
                this.RaisePropertyChanged(() => this.Name);
            }
        }


        /// <summary>
        /// Свойство для элемента данных IdShip
        /// </summary>
        public Int32? IdShip
        {
            // A null ship id marks a company-side person; GetAllForCompany selects exactly those
            // records.
            get { return this._entity.IdShip; }
            set
            {
                this._entity.IdShip = value;
                this.RaisePropertyChanged(() => this.IdShip);
            }
        }

        /// <summary>
        /// Свойство для элемента данных IdRank
        /// </summary>
        public Int32 IdRank
        {
            get { return this._entity.IdRank; }
            set
            {
                this._entity.IdRank = value;
                this.RaisePropertyChanged(() => this.IdRank);
            }
        }

        /// <summary>
        /// Свойство для элемента данных IsActive
        /// </summary>
        public Boolean IsActive
        {
            // Every static query here returns only records with this flag set, and MakeInActive
            // clears it and saves.
            get { return this._entity.IsActive; }
            set
            {
                this._entity.IsActive = value;
                this.RaisePropertyChanged(() => this.IsActive);
            }
        }

        /// <summary>
        /// Свойство для элемента данных IsWatchkeeper
        /// </summary>
        public Boolean IsWatchkeeper
        {
            get { return this._entity.IsWatchkeeper; }
            set
            {
                this._entity.IsWatchkeeper = value;
                this.RaisePropertyChanged(() => this.IsWatchkeeper);
            }
        }

        /// <summary>
        /// Свойство для элемента данных RankName
        /// </summary>
        public String RankName
        {
            get
            {
                // Null whenever PersonRank is null, for example when the rank reference was never
                // loaded and no rank was assigned.
                if (this.PersonRank != null) return this.PersonRank.Name;
                return null;
            }
        }

        /// <summary>
        /// Свойство для элемента данных FullNameWithRank
        /// </summary>
        public String FullNameWithRank
        {
            get
            {
                // For Name "Smith" and rank name "Master" this gives "Smith (Master)"; without a
                // rank it returns Name alone, which may itself be null.
                if (this.RankName != null) return string.Format("{0} ({1})", this.Name, this.RankName);
                else return this.Name;
            }
        }

        /// <summary>
        /// ранг
        /// </summary>
        public Rank PersonRank
        {
            get
            {
                // A Rank is built only if the record's rank reference is already loaded; otherwise
                // this returns null without starting a load. The first built Rank is cached in the
                // field and reused on later reads.
                if (this._PersonRank == null && this._entity.C_RankReference.IsLoaded)
                    this._PersonRank = new Rank(this._entity.C_Rank);

                return this._PersonRank;
            }
            set
            {
                // Assigning replaces the cached rank object only; IdRank on the record is left
                // unchanged.
                this._PersonRank = value;
                this.RaisePropertyChanged(() => this.PersonRank);
            }
        }

        internal override ChangingEntitySpecificity Specificity
        {
            // Declares the entity as managed on the ship side with one-way export/import.
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Ship, ChangingEntitySpecificity.ExportImportType.OneWay, true); }
        }

        public override EntityTypeVariant EntityType
        {
            get
            {
                return EntityTypeVariant.Directory;
            }
        }

        #endregion

        #region Конструкторы

        /// <summary>
        /// Конструктор по умолчанию. Создает новую сущность
        /// </summary>
        public Person()
            : base(Person.EntitySetName)
        {
        }

        /// <summary>
        /// Конструктор по идентификатору
        /// </summary>
        /// <param name="id">ID записи</param>
        public Person(int id)
            : base(Person.EntitySetName, id)
        {

        }

        /// <summary>
        /// Конструктор по записи в БД
        /// </summary>
        /// <param name="entity">запись в БД</param>
        protected internal Person(C_Person entity)
            : base(Person.EntitySetName, entity)
        {
        }

        /// <summary>
        ///  Создает сущность по записи в заданном контексте
        /// </summary>
        /// <param name="context">Контекст записи</param>
        /// <param name="entity">Сущность, привязанная к контексту</param>
        internal Person(C_Person entity, MainContext context)
            : base(Person.EntitySetName, entity, context)
        {            
        }

        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // Eager-loads the rank and change-info records so PersonRank can build its value from
            // the loaded reference; First throws when no record has this id.
            this._entity = this._context.C_Persons.Include(Rank.EntityName)
                                                  .Include(ChangeInfoRecord.EntityName)
                .Where(item => item.Id == id).First();
        }

        internal override ChangingEntity<C_Person> GetNewChangingIC_EntityObject()
        {
            // Returns a blank Person, created through the default constructor, for the base class
            // to use.
            return new Person();
        }

        #endregion

        #region Методы



        // необходимо переопределить метод Delete, удаляются дополнительно ссылки на сущность
        internal override void DeleteInTransact(ref List<UsedContext> listUsedContext)
        {
            // References to this person are removed within the same list of used contexts before
            // the base deletion runs, so no referencing rows remain when the person record itself
            // is deleted.
            UsualEntityManager.DeleteReferenceInTransact(this, ref listUsedContext);
            base.DeleteInTransact(ref listUsedContext);
        }

        public bool HasJobs()
        {
            int? id = null;
            using (MainContext _context = MainEntity.CreateCurrentContext())
            {
                // Selecting the int Id and calling FirstOrDefault yields 0 when no job names this
                // person as responsible, so the check below is true only when a real job id was
                // found.
                id = _context.pms_Jobs.Where(item => item.IdResponsible == this.Id).Select(item => item.Id).FirstOrDefault();                
            }
            return id > 0;
        }

        public static bool HasRank(int rankId)
        {
            using (var _context = MainEntity.CreateCurrentContext())
            {
                // Counts persons whether active or not, so an inactive person still makes the rank
                // count as used.
                return _context.C_Persons.Where(item => item.IdRank == rankId).Any();
            }
        }

        public bool DoOrPlanJobs()
        {
            using (MainContext _context = MainEntity.CreateCurrentContext())
            {
                // Job history is checked first; the job plans query runs only when no history
                // record names this person.
                return _context.pms_JobHistoryRecords.Where(item => item.IdResponsible == this.Id).Any() ||
                        _context.pms_JobPlans.Where(item => item.IdResponsible == this.Id).Any();
            }
        }

        public void MakeInActive()
        {
            // A person read through a static query may have no context of its own; attaching one
            // first gives Save somewhere to write the change.
            if (this._context == null) this.AttachEntityToNewContext(null);
            this.IsActive = false;
            this.Save();
        }

        public override string ToString()
        {
            return FullNameWithRank;
        }

        public override bool Equals(object obj)
        {
            // Any object that is not a Person, null included, is unequal. Two Person objects
            // wrapping the same record id are equal even when they come from different contexts.
            if (obj is Person) return this.Id.Equals((obj as Person).Id);
            else return false;
        }

        public override int GetHashCode()
        {
            // Hashes the same Id that Equals compares, keeping hash-based collections consistent
            // with equality.
            return Id.GetHashCode();
        }

        /// <summary>
        /// Выборка всех активных экземпляров сущности из БД
        /// </summary>
        /// <returns>список экземпляров сущности Person</returns>
        public static ObservableCollection<Person> GetAllForShip(int? shipId)
        {
            ObservableCollection<Person> personCollection = new ObservableCollection<Person>();

            using (MainContext _context = MainEntity.CreateCurrentContext())
            {
                // Including the rank marks the rank reference as loaded, so PersonRank and
                // ToString work on the returned objects.
                var selection = _context.C_Persons.Include(Rank.EntityName).
                            Where(item => item.IsActive == true);

                // With no ship id, active persons of every ship and of the company are returned.
                if (shipId.HasValue) selection = selection.Where(item => item.IdShip == shipId);

                foreach (var person in selection.OrderBy(item => item.Name))
                    personCollection.Add(new Person(person));
            }
            return personCollection;
        }

        public static ObservableCollection<Person> GetAllForCompany(Rank.Type RankType)
        {
            ObservableCollection<Person> personCollection = new ObservableCollection<Person>();
            using (MainContext _context = MainEntity.CreateCurrentContext())
            {
                // ResponsibleShip keeps only responsible ranks and OfficerCompany only
                // non-responsible ones; any other rank type applies no rank filter.
                bool? isResponsible = RankType == Rank.Type.ResponsibleShip ? true :
                                      RankType == Rank.Type.OfficerCompany ? false :
                                      (bool?)null;
                var selection = _context.C_Persons.Include(Rank.EntityName)
                    .Where(item => item.IdShip == null && item.IsActive == true);

                if (isResponsible.HasValue)
                    selection = selection.Where(item => item.C_Rank.IsResponsible == isResponsible.Value);

                foreach (var person in selection.OrderBy(item => item.Name))
                    personCollection.Add(new Person(person));
            }
            return personCollection;          
        } 

        /// <summary>
        /// Выборка всех ответственных
        /// </summary>
        /// <returns>список экземпляров сущности Person</returns>
        public static ObservableCollection<Person> GetResponsibleOfJobForShip(Ship ship)
        {
            ObservableCollection<Person> personCollection = new ObservableCollection<Person>();
            using (MainContext _context = MainEntity.CreateCurrentContext())
            {
                var selection = _context.C_Persons.Include(Rank.EntityName).
                                 Where(item => item.IsActive == true).
                                 Where(item => item.C_Rank.IsResponsible == true);
                // A null or empty ship returns responsible persons from everywhere; otherwise
                // company-side persons (null ship) are returned together with those of the given
                // ship.
                if (ship != null && !ship.IsEmpty)
                    selection = selection.Where(item => item.IdShip == null || item.IdShip == ship.Id);
                // Sorted by rank name first, then by person name within each rank.
                foreach (var person in selection.OrderBy(item => item.C_Rank.Name).ThenBy(item => item.Name))
                    personCollection.Add(new Person(person));

            }
            return personCollection;
        }
        
        #endregion

        #region Внутренние методы


        /// <summary>
        /// Projection target that carries the person record, its rank record and, optionally, a
        /// crew-hours term or graph, all fetched in a single query.
        /// </summary>
        protected internal class __selector
        {
            public C_Person personEntity;
            public C_Rank c_rank;

            /// <summary>
            /// Creates a new Rank object on every read.
            /// </summary>
            public Rank rank { get { return new Rank(this.c_rank); } }
             
            public Person ConvertToMainEntity()
            {
                // Sets the rank explicitly from the projected rank record instead of relying on
                // the lazy getter, which needs a loaded reference.
                return new Person(this.personEntity) { PersonRank = this.rank };
            }

            /// <summary>
            /// Only GetForShipBySearchFilter fills the term; only GetActiveForDayForShip fills the
            /// graph, and only when a mode is passed. Otherwise both stay null.
            /// </summary>
            public ch_PersonTerm currentTerm;
            public ch_PersonGraph currentModeGraph;
        }




        protected internal static List<__selector> GetForShipBySearchFilter(int? shipId, 
            DateTime dateForActivePersonTerm,          
             bool showOnlyWithActiveTerm,
             EntityItem<Rank> rank,
             string name
            )
        {
            using (MainContext _context = MainEntity.CreateCurrentContext())
            {                
                var selection = _context.C_Persons.
                                Where(item => item.IsActive == true);


                if(shipId.HasValue) selection = selection.Where(item=>item.IdShip == shipId);

                // The rank filter applies only when a specific rank item is chosen; other item
                // types leave the selection unfiltered by rank.
                if (rank.Type == TypeItem.Specific) selection = selection.Where(item => item.IdRank == rank.IdItem);
                
                
                // A term is active when it starts on or before the date and either has no end or
                // ends on or after it. For a term running from day 1 to day 10, a date on day 10
                // matches and one on day 11 does not.
                if (showOnlyWithActiveTerm) selection = showOnlyWithActiveTerm
                                                   ? selection.Where(item => item.ch_PersonTerm.Where(t => t.DateFrom <= dateForActivePersonTerm &&
                                                      (t.DateTo == null || t.DateTo >= dateForActivePersonTerm)).Any())
                                                   : selection;

                // A null, empty or whitespace-only name skips the filter; otherwise the name is
                // matched as given, untrimmed, as a substring of the person's name.
                if (name != null && name.Trim() != string.Empty)
                    selection = selection.Where(item => item.Name.Contains(name));

                var final = selection
                                         .Select(item => new __selector()
                                         {
                                             personEntity = item,
                                             c_rank = item.C_Rank,
                                             currentTerm = item.ch_PersonTerm.Where(t => t.DateFrom <= dateForActivePersonTerm &&
                                                      (t.DateTo == null || t.DateTo >= dateForActivePersonTerm)).FirstOrDefault()

                                         }).OrderBy(item=>item.personEntity.Name);

                // ToList runs the query while the context is still open, so the projected records
                // are loaded before it is disposed.
                return final.ToList();
            }
        }



        protected internal static List<__selector> GetActiveForDayForShip(int? shipId, DateTime dayForActivePersonTerm,
            CH_Mode currentMode)
        {
            using (MainContext _context = MainEntity.CreateCurrentContext())
            {
                var selection = _context.C_Persons.
                                Where(item => item.IsActive == true);


                if (shipId.HasValue) selection = selection.Where(item => item.IdShip == shipId);
                // Unlike the search filter, this always keeps only persons with a term that covers
                // the given day.
                selection = selection.Where(item => item.ch_PersonTerm.Where(t => t.DateFrom <= dayForActivePersonTerm &&
                                                      (t.DateTo == null || t.DateTo >= dayForActivePersonTerm)).Any());

                if (currentMode != null)
                {
                    var final  = selection

                                         .Select(item => new __selector()
                                         {
                                             personEntity = item,
                                             c_rank = item.C_Rank,
                                             currentModeGraph = item.ch_PersonTerm.Where(t => t.DateFrom <= dayForActivePersonTerm &&
                                                      (t.DateTo == null || t.DateTo >= dayForActivePersonTerm)).FirstOrDefault().
                                                      ch_PersonGraphs.Where(g=>g.IdMode == currentMode.Id).FirstOrDefault()
                                         });
                    return final.OrderBy(item => item.personEntity.Name).ToList(); 

                }else
                {
                   // Without a mode, only the person and rank are projected, and currentModeGraph
                   // stays null.
                   var final = selection
                                         .Select(item => new __selector()
                                         {
                                             personEntity = item,
                                             c_rank = item.C_Rank
                                         });
                        return final.OrderBy(item=>item.personEntity.Name).ToList();

                }
            }
        }

        #endregion
      
    }
}
