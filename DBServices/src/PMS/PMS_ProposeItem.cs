/*
 * Wraps one EDM pms_ProposeItem record as a MainEntity, with setters that write straight through
 * to the record and raise PropertyChanged under the property's own name. A proposal points at
 * another record through the pair EntityType plus IdEntity, and carries a kind (on create or on
 * modify), proposal texts, answer data and a result. Instances are built new around a fresh
 * record, by id through the base class, or around a record already loaded, either alone or
 * together with the caller's context. Two static queries return the proposals for one entity pair:
 * all of them, or only the OnModify ones.
 */
using DBServices.UsualEntity;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.ObjectModel;
using System.Data.Objects;
using System.ComponentModel;

namespace DBServices.PMS
{
    public class PMS_ProposeItem : MainEntity
    {
        #region Fields

        internal static string EntitySetName { get { return "pms_ProposeItems"; } }
        internal static string EntityName { get { return "pms_ProposeItem"; } }

        /// <summary>
        /// The typed record is kept in the base field _entityObj, and this property only casts it,
        /// so a record of another type in that field makes every property throw on the cast.
        /// </summary>
        private EDM.pms_ProposeItem _entity
        {
            get { return (EDM.pms_ProposeItem)_entityObj; }
            set { _entityObj = value; }
        }

        /// <summary>
        /// The setter discards its value, so the id comes only from the stored record.
        /// </summary>
        public override int Id
        {
            get { return _entity.Id; }
            set {}
        }

        public int? IdShip
        {
            get { return _entity.IdShip; }
            set 
            { 
                _entity.IdShip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdShip"));
            }
        }

        /// <summary>
        /// Stored as a plain int and cast back, so a stored number with no matching member is
        /// returned as an unnamed enum value instead of failing.
        /// </summary>
        public EntityTypeVariant EntityType
        {
            get { return (EntityTypeVariant)_entity.EntityType; }
            set
            {
                _entity.EntityType = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("EntityType"));
            }
        }

        public int IdEntity
        {
            get { return _entity.IdEntity; }
            set 
            { 
                _entity.IdEntity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdEntity"));
            }
        }

        /// <summary>
        /// Kept in the Type column by ordinal: OnCreate is 0 and OnModify is 1, so reordering the
        /// members changes the meaning of rows already stored.
        /// </summary>
        public enum ProposeType
        {
            OnCreate,
            OnModify
        }
        public ProposeType Type
        {
            get { return (ProposeType)_entity.Type; }
            set
            {
                _entity.Type = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("Type"));
            }
        }

        public DateTime ProposeDate
        {
            get { return _entity.ProposeDate; }
            set 
            {
                _entity.ProposeDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProposeDate"));
            }
        }

        public string PropositionText
        {
            get { return _entity.PropositionText; }
            set 
            {
                _entity.PropositionText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PropositionText"));
            }
        }

        public string UserPropositionText
        {
            get { return _entity.UserPropositionText; }
            set
            {
                _entity.UserPropositionText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UserPropositionText"));
            }
        }

        public DateTime? AnswerDate
        {
            get { return _entity.AnswerDate; }
            set 
            {
                _entity.AnswerDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AnswerDate"));
            }
        }

        /// <summary>
        /// Stored by ordinal in a nullable column: None 0, Accept 1, AcceptWithAmendments 2, Reject
        /// 3, Executed 4.
        /// </summary>
        public enum ProposeResult
        {
            None,
            Accept,
            AcceptWithAmendments,
            Reject,
            Executed
        }
        /// <summary>
        /// A null column reads as None (0). Writing None stores 0 rather than null, so the column
        /// stays non-null after any write.
        /// </summary>
        public ProposeResult Result
        {
            get { return (ProposeResult)(_entity.Result.HasValue ? _entity.Result.Value : 0); }
            set 
            {
                _entity.Result = (int)value;
                OnPropertyChanged(new PropertyChangedEventArgs("Result"));
            }
        }

        public string AnswerText
        {
            get { return _entity.AnswerText; }
            set 
            {
                _entity.AnswerText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AnswerText"));
            }
        }

        public int? IdUser
        {
            get { return _entity.IdUser; }
            set 
            {
                _entity.IdUser = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdUser"));
            }
        }

        public string UserOuter
        {
            get { return _entity.UserOuter; }
            set
            {
                _entity.UserOuter = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UserOuter"));
            }
        }

        public int? IDOuter
        {
            get { return _entity.IDOuter; }
            set
            {
                _entity.IDOuter = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IDOuter"));
            }
        }

        /// <summary>
        /// The escaped backslash puts the two characters backslash and n between the texts, not a
        /// line break: "A" and "B" give the seven characters A\nB. Null texts format as empty.
        /// </summary>
        public string Proposition
        {
            get { return String.Format("{0}\\n{1}", PropositionText, UserPropositionText); }
        }
        #endregion
        #region ClassConstructors
        /// <summary>
        /// The new record is not yet stored, so Id reads 0 until it is saved.
        /// </summary>
        public PMS_ProposeItem() : base(EntitySetName) 
        {
            _entity = new EDM.pms_ProposeItem();
        }

        public PMS_ProposeItem(int id) : base(EntitySetName, id)
        {
        }

        internal PMS_ProposeItem(EDM.pms_ProposeItem entity) : base(EntitySetName, entity)
        {
        }

        internal PMS_ProposeItem(EDM.pms_ProposeItem entity, EDM.MainContext context) : base(EntitySetName, entity, context, false)
        {
        }

        /// <summary>
        /// Unlike the public id constructor, this loads the record into the caller's context, so it
        /// is tracked together with the caller's other objects.
        /// </summary>
        internal PMS_ProposeItem(int id, EDM.MainContext context) : base(EntitySetName)
        {
            createContextAndEntity(id, context);
        }
        #endregion
        #region AbstractMethodRealization
        /// <summary>
        /// First throws when no row has this id.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            _entity = _context.pms_ProposeItems.Where(item => item.Id == id).First();
        }
        /// <summary>
        /// The same lookup in a supplied context, which is kept in _context rather than replaced
        /// with a new one.
        /// </summary>
        protected void createContextAndEntity(int id, EDM.MainContext context)
        {
            _context = context;
            _entity = _context.pms_ProposeItems.Where(item => item.Id == id).First();
        }
        internal override MainEntity GetNewMainEntityObject()
        {
            return new PMS_ProposeItem();
        }

        #endregion

        /// <summary>
        /// The context is disposed before returning, so the wrappers hold records whose context is
        /// already gone. No match gives an empty collection.
        /// </summary>
        public static ObservableCollection<PMS_ProposeItem> GetAllForEntity(int id, EntityTypeVariant type)
        {
            var output = new ObservableCollection<PMS_ProposeItem>();
            using (var context = MainEntity.CreateCurrentContext())
            {
                foreach(EDM.pms_ProposeItem item in context.pms_ProposeItems.Where(item => item.EntityType == (int)type && item.IdEntity == id))
                    output.Add(new PMS_ProposeItem(item));
            }
            return output;
        }

        /// <summary>
        /// Filters on the entity pair and Type equal to OnModify (1). With a context given, each
        /// wrapper is bound to it; without one, a temporary context is used and the wrappers take
        /// only the record.
        /// </summary>
        public static ObservableCollection<PMS_ProposeItem> GetOnModifyForEntity(int id, EntityTypeVariant type, EDM.MainContext context = null)
        {
            var output = new ObservableCollection<PMS_ProposeItem>();
            var thisContext = context != null ? context : MainEntity.CreateCurrentContext();
            foreach (EDM.pms_ProposeItem item in thisContext.pms_ProposeItems.Where(item => item.EntityType == (int)type && item.IdEntity == id).Where(item => item.Type == (int)ProposeType.OnModify))
            {
                var pmsPr = context != null ? new PMS_ProposeItem(item, context) : new PMS_ProposeItem(item);
                output.Add(pmsPr);
            }
            // Disposes only the context created here; a caller's context stays open for the
            // wrappers bound to it.
            if(context == null)
                thisContext.Dispose();
            return output;
        }
    }
}
