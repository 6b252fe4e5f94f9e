/*
 * Wraps a stored questionnaire entity in a bindable object that raises property-change
 * notifications, and offers static queries that fetch questionnaires by state, sire flag or code.
 * Its partition, question and inspection-name lists are built lazily from the entity's navigation
 * collections, or replaced wholesale by the Load overloads, which pull partitions and their
 * question-answer sets either for a plain view or for a given inspection. Questions is flattened
 * from Partitions, so it only appears once partitions exist. The validation helpers check the code
 * prefix and check uniqueness against the database, and each opens and disposes its own context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using DBServices.EDM;
using System.Data.Objects;

namespace DBServices.NORREZA
{
    public class NORREZA_Questionnaire : MainEntity
    {
        internal static string EntitySetName { get { return "norreza_Questionnaires"; } }
        internal static string EntityName { get { return "norreza_Questionnaire"; } }

        /// <summary>
        /// The typed view of the base class's _entityObj; every property below reads and writes
        /// through it, so the cast assumes the wrapped object is a norreza_Questionnaire.
        /// </summary>
        private norreza_Questionnaire _entity { get { return (norreza_Questionnaire)_entityObj; } set { _entityObj = value; } }
        /// <summary>
        /// Filled only by GetFullQuestionnaire, which hands over the eagerly included partition
        /// collection of the fetched row.
        /// </summary>
        private System.Data.Objects.DataClasses.EntityCollection<norreza_QuestionnairePartition> ePartitions;
        private IEnumerable<norreza_Question> eQuestions;
        /// <summary>
        /// IsCorrectIDQ refuses questionnaire codes that begin with this prefix.
        /// </summary>
        public static string SIREIDQPrefix { get { return "SIRE"; } }

        /// <summary>
        /// The key comes from the stored row, so the setter ignores any assigned value.
        /// </summary>
        public override int Id { get { return _entity.IdQuestionnaire; } set { } }
        public string IDQ { get { return _entity.IDQ; } set { _entity.IDQ = value; } }
        /// <summary>
        /// NameWithVersion is derived from Version and Name, so both setters also announce it; for
        /// Name "Deck" and Version "1.0.0" it reads "Deck 1.0.0".
        /// </summary>
        public string Version { get { return _entity.Version; } set { _entity.Version = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Version")); OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NameWithVersion")); } }
        public string Name { get { return _entity.Name; } set { _entity.Name = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Name")); OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NameWithVersion")); } }
        public string NameWithVersion { get { return string.Format("{0} {1}", Name, Version); } }
        public string FullName 
        { 
            get 
            { 
                // When no full name is stored, the short Name stands in, so the getter returns
                // null only if both are null.
                return _entity.FullName != null ? _entity.FullName : _entity.Name; 
            } 
            set 
            { 
                _entity.FullName = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FullName")); 
            }
        }
        public bool? IsSire { get { return _entity.IsSire; } set { _entity.IsSire = value; } }
        public string QuestAboutInspFactDate { get { return _entity.QuestAboutInspFactDate; } set { _entity.QuestAboutInspFactDate = value; } }
        /// <summary>
        /// The entity keeps the state as an int and the casts map it to QState in both directions;
        /// IsActive is announced too because it is computed from State.
        /// </summary>
        public QState State { get { return (QState)_entity.State; } set { _entity.State = (int)value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("State")); OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsActive")); } }
        public bool IsActive { get { return State == QState.Active; } }
        public DateTime? LastModificationDate { get { return _entity.LastModificationDate; } set { _entity.LastModificationDate = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LastModificationDate")); } }

        private ObservableCollection<NORREZA_QuestionnairePartition> _partitions;
        public ObservableCollection<NORREZA_QuestionnairePartition> Partitions
        {
            get
            {
                // The list is built only once the navigation collection has been loaded; until
                // then the getter returns null and tries again on the next read, and once built it
                // is kept as is rather than re-read from the entity.
                if (this._partitions == null && _entity.norreza_QuestionnairePartitions.IsLoaded)
                {
                    _partitions = new ObservableCollection<NORREZA_QuestionnairePartition>();
                    foreach (norreza_QuestionnairePartition en in _entity.norreza_QuestionnairePartitions)
                        _partitions.Add(new NORREZA_QuestionnairePartition(en));
                }
                return _partitions;
            }
            set
            {
                _partitions = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Partitions"));
            }
        }

        private ObservableCollection<NORREZA_Question> _questions;
        public ObservableCollection<NORREZA_Question> Questions
        {
            get
            {
                // The first query yields one question list per partition and the second flattens
                // them in partition order, so partitions with 2 and 3 questions give 5 entries;
                // while Partitions is null this stays null.
                if (_questions == null && Partitions != null)
                {
                    var q = from item in Partitions select item.Questions;
                    var q2 = from x in q from y in x select y;
                    _questions = new ObservableCollection<NORREZA_Question>();
                    foreach (NORREZA_Question qq in q2)
                        _questions.Add(qq);
                }
                return _questions;
            }
            set { _questions = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Questions"));}
        }

        private ObservableCollection<NORREZA_InspectionName> _inspNames;
        public ObservableCollection<NORREZA_InspectionName> InspectionNames 
        { 
            get 
            {
                // Same lazy rule as Partitions: nothing is built until the inspection-name
                // navigation has been loaded, for example by the Include in
                // GetActiveQuestionnairesByCode.
                if (_inspNames == null && _entity.norreza_InspectionNames.IsLoaded)
                {
                    _inspNames = new ObservableCollection<NORREZA_InspectionName>();
                    foreach (norreza_InspectionName en in _entity.norreza_InspectionNames)
                        _inspNames.Add(new NORREZA_InspectionName(en));
                }
                return _inspNames;
            } 
            set {_inspNames = value; } 
        }

        private NORREZA_IPlannedInspection _inspection = null;
        public NORREZA_IPlannedInspection Inspection { get { return _inspection; } }
        /// <summary>
        /// Reading this may trigger the lazy build of Questions and Partitions; it reports 0 while
        /// they are unavailable.
        /// </summary>
        public int QuestionCount { get { return Questions != null ? Questions.Count : 0; } }
        /// <summary>
        /// Null until a Load overload runs; Load with answers sets it true, the inspection overload
        /// sets it false, and Load without answers leaves it unchanged.
        /// </summary>
        private bool? _IsLoadForView = null;
        public bool? IsLoadedViewMode { get { return _IsLoadForView; } }

        #region CTORS-----------------------------------------------------------
        /// <summary>
        /// Starts an unsaved questionnaire around a freshly created entity.
        /// </summary>
        public NORREZA_Questionnaire() : base(NORREZA_Questionnaire.EntitySetName){_entity = new norreza_Questionnaire();}
        public NORREZA_Questionnaire(int id) : base(NORREZA_Questionnaire.EntitySetName, id) { }
        /// <summary>
        /// Wraps an entity already materialized by a query, as the static getters do for each row.
        /// </summary>
        internal NORREZA_Questionnaire(norreza_Questionnaire entity) : base(NORREZA_Questionnaire.EntitySetName,entity) { }

        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // First throws when no row has the given id, so the caller must pass an existing key.
            _entity = _context.norreza_Questionnaires.Where(item => item.IdQuestionnaire == id).First();
        }

        internal override MainEntity GetNewMainEntityObject()
        {
            return new NORREZA_Questionnaire();
        }
        #endregion --------------------------------------------------------------

        #region STATIC GETS-----------------------------------------------------
        public static ObservableCollection<NORREZA_Questionnaire> GetActiveAndInactive(bool onlyActive, bool withSire)
        {
            ObservableCollection<NORREZA_Questionnaire> resColl = new ObservableCollection<NORREZA_Questionnaire>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {

                // Starting from IQueryable lets the optional Where clauses below be chained before
                // any SQL runs; the filters reach the database only when the loop enumerates the
                // query.
                var query = context.norreza_Questionnaires as IQueryable<norreza_Questionnaire>;

                //filter active or active+inactive
                if (onlyActive)
                    query = query.Where<norreza_Questionnaire>(item => item.State == (int)QState.Active);
                else
                    query = query.Where<norreza_Questionnaire>(item => item.State == (int)QState.Active || item.State == (int)QState.Inactive);

                //filter with or without norreza sire questionnaires
                if (!withSire)
                    query = query.Where<norreza_Questionnaire>(item => item.IsSire != true);

                // Ordering by the sire flag puts ordinary questionnaires before sire ones, then
                // sorts alphabetically within each group.
                query = query.OrderBy(item => item.IsSire).ThenBy(item => item.Name);

                // The rows are read and wrapped inside the using block because the query can only
                // run while the context is still open.
                foreach (norreza_Questionnaire en in query)
                    resColl.Add(new NORREZA_Questionnaire(en));
            }
            return resColl;
        }

        public static ObservableCollection<NORREZA_Questionnaire> GetAllActive()
        {
            ObservableCollection<NORREZA_Questionnaire> resColl = new ObservableCollection<NORREZA_Questionnaire>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Same filter and ordering as GetActiveAndInactive(true, true).
                var Query = from item in context.norreza_Questionnaires
                            where item.State == (int)QState.Active
                            orderby item.IsSire, item.Name
                            select item;
                foreach (norreza_Questionnaire en in Query)
                    resColl.Add(new NORREZA_Questionnaire(en));
            }
            return resColl;
        }

        public static ObservableCollection<NORREZA_Questionnaire> GetSireActive()
        {
            ObservableCollection<NORREZA_Questionnaire> resColl = new ObservableCollection<NORREZA_Questionnaire>();
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // Every row here is flagged sire, so no ordering by the flag is needed.
                var Query = from item in context.norreza_Questionnaires
                            where item.State == (int)QState.Active && item.IsSire == true
                            orderby item.Name
                            select item;
                foreach (norreza_Questionnaire en in Query)
                    resColl.Add(new NORREZA_Questionnaire(en));
            }
            return resColl;
        }        
        #endregion //STATIC GETS-------------------------------------------------

        public bool HasInspections()
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                // The three counts are checked in order and stop at the first table that
                // references this questionnaire, so between one and three queries run.
                return context.norreza_InspCompanies.Where(item => item.IdQuestionnaire == this.Id).Count() > 0 ||
                       context.norreza_InspFlotInners.Where(item => item.IdQuestionnaire == this.Id).Count() >0 ||
                       context.norreza_InspFlotOuters.Where(item => item.IdQuestionnaire == this.Id).Count() > 0;
            }
        }

        public void SetDefaultValues()
        {
            this.Version = "1.0.0";
            this.State = QState.Active;
            this.IsSire = false;

            // The suggested code uses the highest stored key plus one, so a highest key of 41
            // gives "IDQ_42". An empty table makes First throw; the catch swallows that and any
            // other failure, and the code stays "IDQ_0".
            int idx = 0;
            try
            {
                using (MainContext context = MainEntity.CreateCurrentContext())
                    idx = context.norreza_Questionnaires.Select(item => item.IdQuestionnaire).OrderByDescending(item => item).First() + 1;
            }
            catch
            { }
            this.IDQ = string.Format("{0}_{1}", "IDQ", idx);
        }

        public bool IsCorrectIDQ()
        {
            // "SIRE_7" gives false and "IDQ_7" gives true; IDQ must be set, since StartsWith is
            // called on it.
            return !IDQ.StartsWith(NORREZA_Questionnaire.SIREIDQPrefix);
        }

        public bool IsUniqueQuestionnaireByIDQ()
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                var query = context.norreza_Questionnaires;
                // Excluding this row's own key lets an already saved questionnaire keep its code.
                int _count = query.Where(item => item.IDQ == this.IDQ && item.IdQuestionnaire != this.Id).Count();

                // A new record (Id <= 0) must match no stored row; a saved one must match no row
                // other than itself, so any match means a duplicate code.
                return ((Id <= 0 && _count == 0) || ((Id > 0 && _count == 0)));
            }
        }

        public bool IsUniqueQuestionnaireByIDQAndVersion()
        {
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                var query = context.norreza_Questionnaires;
                int _count = query.Where(item => item.IDQ == this.IDQ && item.Version == this.Version && item.IdQuestionnaire != this.Id).Count();

                // Same rule as the code-only check, applied to the code and version pair: a saved
                // questionnaire passes with no match other than itself, a new one only with none.
                return ((Id <= 0 && _count == 0) || ((Id > 0 && _count == 0)));
            }
        }

        public override string ToString()
        {
            // Returns only the short Name, not FullName or the version.
            return Name;
        }

        #region INSPECTION-LOAD//------------------------------------------
        public void Load(bool WithAnswers = true)
        {
            // The partitions come from a fresh query and replace any list built lazily from the
            // entity, while Questions keeps whatever list it had already built.
            _partitions = NORREZA_QuestionnairePartition.GetAllForQuestionnaire(this, true);
            if (WithAnswers)
            {
                foreach (NORREZA_QuestionnairePartition part in _partitions)
                    part.Questions_Answers = NORREZA_Question_Answer.GetQuestion_AnswerCollection(null, part);

                _IsLoadForView = true;
            }
            // An empty property name tells bound listeners that every property may have changed,
            // which covers Partitions, IsLoadedViewMode and the derived values at once.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(""));
        }

        public void Load(NORREZA_IPlannedInspection inspection)
        {
            _partitions = NORREZA_QuestionnairePartition.GetAllForQuestionnaire(this, true);
            // The inspection is stored before the answers are fetched and stays available through
            // Inspection afterwards.
            _inspection = inspection;
            foreach (NORREZA_QuestionnairePartition part in _partitions)
                part.Questions_Answers = NORREZA_Question_Answer.GetQuestion_AnswerCollection(inspection, part);

            _IsLoadForView = false;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(""));
        }

        public static NORREZA_Questionnaire GetFullQuestionnaire(string IDQ, string version, MainContext context)
        {
            // The projection uses the parameterless constructor, whose fresh entity the object
            // initializer replaces at once with the fetched row; FirstOrDefault returns null when
            // no questionnaire has this code and version. The caller owns the context, which is
            // not disposed here.
            return (from item in context.norreza_Questionnaires.Include(NORREZA_QuestionnairePartition.EntitySetName)
                    where item.IDQ == IDQ && item.Version == version
                    select new NORREZA_Questionnaire()
                    {
                        _entity = item,
                        ePartitions = item.norreza_QuestionnairePartitions
                    }).FirstOrDefault();
        }

        public static ObservableCollection<NORREZA_Questionnaire> GetActiveQuestionnairesByCode(string IDQ, MainContext context)
        {
            ObservableCollection<NORREZA_Questionnaire> res = new ObservableCollection<NORREZA_Questionnaire>();
            // Several versions can share one code, so this returns every active one; the Include
            // loads their inspection names so the InspectionNames getter can build its list
            // without another query.
            var iQ = from item in context.norreza_Questionnaires.Include(NORREZA_InspectionName.EntitySetName)
                     where item.IDQ == IDQ && item.State == (int)QState.Active
                     select item;
            foreach (norreza_Questionnaire en in iQ)
                res.Add(new NORREZA_Questionnaire(en));
            return res;
        }
        #endregion //---------------------------------------------------------

        #region PARTITScollection-MANIPULATION//---------------------------
        public void AddToPartitionList(NORREZA_QuestionnairePartition Obj)
        {
            // _partitions must already exist, for example through Load or the Partitions getter;
            // the new item is appended and the whole list is then re-sorted by Number.
            _partitions.Add(Obj);
            var newCollection = from item in _partitions orderby item.Number select item;
            // A new collection instance replaces the old one, so views pick it up through the
            // Partitions notification rather than collection-change events; partitions numbered 1
            // and 3 plus a new 2 come out as 1, 2, 3.
            _partitions = new ObservableCollection<NORREZA_QuestionnairePartition>();
            foreach (NORREZA_QuestionnairePartition newObj in newCollection)
                _partitions.Add(newObj);
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Partitions"));
        }

        public void RefreshToPartitionList(NORREZA_QuestionnairePartition Obj)
        {
            // First throws when no partition with Obj's Id is in the list, so only partitions
            // already present can be refreshed; the match is removed and Obj, possibly a different
            // instance with newer data, goes into its sorted place.
            var curObj = (from item in _partitions where item.Id == Obj.Id select item).First();
            _partitions.Remove(curObj);
            AddToPartitionList(Obj);
        }
        #endregion//---------------------------------------------------------
    }
}
