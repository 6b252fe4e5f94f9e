/*
 * Wraps one AnswerMatrixRecord row as an Entity: its columns are exposed as properties that write
 * straight to the underlying row and raise PropertyChanged. A record is either created empty,
 * wrapped from a row that is already loaded, or fetched by key through createContextAndEntity.
 * GetAnswerMatrix runs a one-off query that returns every record belonging to an answer.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;


namespace DBServices.FENLATIA
{
    public class IE_AnswerMatrixRecord : Entity
    {
        /// <summary>
        /// Passed to every base constructor as the entity set name; it matches the
        /// AnswerMatrixRecords set queried below.
        /// </summary>
        internal static string EntitySetName
        {
            get { return "AnswerMatrixRecords"; }
        }
        internal static string EntityName
        {
            get { return "AnswerMatrixRecord"; }
        }

        /// <summary>
        /// Views the base class's _entityObj as an AnswerMatrixRecord, so _entityObj must hold that
        /// type or every property cast fails.
        /// </summary>
        private AnswerMatrixRecord _entity
        {
            get { return (AnswerMatrixRecord)_entityObj; }
            set { _entityObj = value; }
        }

        #region ClassInterface

        /// <summary>
        /// The key is the IdMatrixRecord column, and there is no setter, so the key is never
        /// changed through this wrapper.
        /// </summary>
        public override int Id
        {
            get { return _entity.IdMatrixRecord; }
        }
        public int IdAnswer
        {
            get { return _entity.IdAnswer; }
            set
            {
                _entity.IdAnswer = value;
                // The event carries the name as a literal string, which must match the property
                // name or bound listeners miss the change.
                OnPropertyChanged(new PropertyChangedEventArgs("IdAnswer"));
            }
        }
        public string Post
        {
            get { return _entity.Post; }
            set
            {
                _entity.Post = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Post"));
            }
        }
        public string Diploma
        {
            get { return _entity.Diploma; }
            set
            {
                _entity.Diploma = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Diploma"));
            }
        }
        public string PostInfo
        {
            get { return _entity.PostInfo; }
            set
            {
                _entity.PostInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PostInfo"));
            }
        }
        public string Certification
        {
            get { return _entity.Certification; }
            set
            {
                _entity.Certification = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Certification"));
            }
        }
        public int? WorkYearsWithOperator
        {
            get { return _entity.WorkYearsWithOperator; }
            set
            {
                _entity.WorkYearsWithOperator = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WorkYearsWithOperator"));
            }
        }
        public int? WorkYearsOnPost
        {
            get { return _entity.WorkYearsOnPost; }
            set
            {
                _entity.WorkYearsOnPost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WorkYearsOnPost"));
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Starts from a new, empty row that has no context attached.
        /// </summary>
        public IE_AnswerMatrixRecord()
            : base(EntitySetName)
        {
            _entity = new AnswerMatrixRecord();
        }
        public IE_AnswerMatrixRecord(int id)
            : base(EntitySetName, id)
        {

        }
        internal IE_AnswerMatrixRecord(AnswerMatrixRecord entity)
            : base(EntitySetName, entity)
        {

        }
        internal IE_AnswerMatrixRecord(AnswerMatrixRecord entity, IE_Context listContext)
            : base(EntitySetName, entity, listContext)
        {

        }

        #endregion

        #region Bind entity context
        /// <summary>
        /// Opens a new IE_Context on the shared _connect and keeps it, so the loaded row stays
        /// tracked by it; First throws if no row has this key rather than returning null.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = new IE_Context(_connect);
            _entity = _context.AnswerMatrixRecords.Where(item => item.IdMatrixRecord == id).First();
        }
        #endregion

        #region Additional methods

        public static ObservableCollection<IE_AnswerMatrixRecord> GetAnswerMatrix(IE_Answer answer)
        {
            ObservableCollection<IE_AnswerMatrixRecord> records = new ObservableCollection<IE_AnswerMatrixRecord>();
            using (var context = new IE_Context(_connect))
            {
                // The query runs inside the using block, so rows are materialized before the
                // context is disposed; an answer with Id 5 yields every row whose IdAnswer is 5,
                // or an empty collection if none match.
                foreach (AnswerMatrixRecord item in context.AnswerMatrixRecords.Where(item => item.IdAnswer == answer.Id))
                    records.Add(new IE_AnswerMatrixRecord(item));
            }
            return records;
        }
        #endregion
    }
}
