/*
 * Wraps one row of the norreza_Risks set: Id is read from IdRisk, and Name reads and writes the
 * row's Name directly. An instance is made blank, by id (createContextAndEntity opens a context
 * and loads the row by IdRisk), or around a row already read, as GetAll does for every row in the
 * set.
 */
namespace DBServices.NORREZA
{
    using System.Collections.ObjectModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Linq.Expressions;
    using DBServices.EDM;

    public class NORREZA_Risk : MainEntity
    {
        internal const string EntitySetName = "norreza_Risks";
        internal const string EntityName = "norreza_Risk";

        new private norreza_Risk _entity
        {
            get { return (norreza_Risk) _entityObj; }
            set { _entityObj = value; }
        }

        public override int Id
        {
            get { return _entity.IdRisk; }
            // The setter is empty, so assigning Id has no effect.
            set { }
        }

        public string Name
        {
            // Unlike the inspection type wrapper, there is no null check here, so reading or
            // setting Name throws if no row is wrapped.
            get { return _entity.Name; }
            set { _entity.Name = value; }
        }

        #region Создание и удаление строк связей

        public NORREZA_Risk()
            : base(EntitySetName)
        {
            _entity = new norreza_Risk();
        }

        public NORREZA_Risk(int id)
            : base(EntitySetName, id)
        {
        }

        internal NORREZA_Risk(norreza_Risk entity)
            : base(EntitySetName, entity)
        {
        }

        protected override void createContextAndEntity(int id)
        {
            _context = CreateCurrentContext();
            // First throws when no row has this IdRisk; the opened context is kept in _context.
            _entity = _context.norreza_Risks.Where(item => item.IdRisk == id).First();
        }

        internal override MainEntity GetNewMainEntityObject()
        {
            return new NORREZA_Risk();
        }

        #endregion

        public static ObservableCollection<NORREZA_Risk> GetAll()
        {
            var result = new ObservableCollection<NORREZA_Risk>();

            using (var context = CreateCurrentContext())
            {
                // The context is disposed once all rows are wrapped.
                foreach (var item in context.norreza_Risks)
                    result.Add(new NORREZA_Risk(item));
            }
            return result;
        }

        public override string ToString()
        {
            // Can return null when the row's Name is null.
            return Name;
        }
    }
}
