/*
 * Wraps one row of the norreza_InspectionTypes set as a read-only object: Id comes from IdType,
 * Name from TypeName, and neither can be changed through it. An instance is made blank, by id
 * (createContextAndEntity then opens a context and loads the matching row), or around a row
 * already read, which is how GetAll builds its list.
 */
namespace DBServices.NORREZA
{
    using System.Collections.ObjectModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Linq.Expressions;
    using DBServices.EDM;

    public class NORREZA_InspectionType : MainEntity
    {
        internal const string EntitySetName = "norreza_InspectionTypes";
        internal const string EntityName = "norreza_InspectionType";

        /// <summary>
        /// The getter casts _entityObj to norreza_InspectionType, so it throws if the base holds
        /// some other kind of object.
        /// </summary>
        new private norreza_InspectionType _entity
        {
            get { return (norreza_InspectionType)_entityObj; }
            set { _entityObj = value; }
        }

        public override int Id
        {
            get { return _entity.IdType; }
            // The setter is empty, so assigning Id is silently ignored and the key always comes
            // from the wrapped row.
            set { }
        }

        public string Name
        {
            // Returns null when no row is wrapped, whereas Id reads IdType with no null check and
            // would throw in that case.
            get { return _entity != null ? _entity.TypeName : null; }
        }

        #region Создание и удаление строк связей

        public NORREZA_InspectionType()
            : base(EntitySetName)
        {
            _entity = new norreza_InspectionType();
        }

        public NORREZA_InspectionType(int id)
            : base(EntitySetName, id)
        {
        }

        internal NORREZA_InspectionType(norreza_InspectionType entity)
            : base(EntitySetName, entity)
        {
        }

        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // First throws InvalidOperationException when no row has this IdType; the context
            // stays in _context and is not disposed here.
            _entity = _context.norreza_InspectionTypes.Where(item => item.IdType == id).First();
        }

        internal override MainEntity GetNewMainEntityObject()
        {
            return new NORREZA_InspectionType();
        }

        #endregion

        public static ObservableCollection<NORREZA_InspectionType> GetAll()
        {
            var result = new ObservableCollection<NORREZA_InspectionType>();

            using (var context = CreateCurrentContext())
            {
                // Each row is wrapped as it is read, and the context is disposed as soon as the
                // loop ends.
                foreach (var item in context.norreza_InspectionTypes)
                    result.Add(new NORREZA_InspectionType(item));
            }
            return result;
        }

        public override string ToString()
        {
            // Can return null, since Name is null when no row is wrapped.
            return Name;
        }
    }
}
