/*
 * Keeps a saved copy of a PMS_Object's earlier field values in a row of pms_Object_OldCopies. Each
 * Set_ method compares an incoming value with the Owner's current value. When they differ, it
 * stores the owner's current value in the copy and returns true. Owner is set only by the
 * constructors that take a PMS_Object, and GetOldCopy uses one of them, so the Set_ methods need
 * an instance built that way. Clear nulls every copied field while keeping the link to the object.
 */
using System;
using System.Linq;
using DBServices.EDM;
using System.ComponentModel;

namespace DBServices.PMS
{
    public class PMS_Object_OldCopy: PMS_EntityOldCopy
    {
        /// <summary>
        /// This hides the base's static name and is passed to every base constructor here to select
        /// the entity set.
        /// </summary>
        internal new static string EntitySetName
        {
            get { return "pms_Object_OldCopies"; }
        }


        internal new static string EntityName
        {
            get { return "pms_Object_OldCopy"; }
        }


        /// <summary>
        /// This gives a typed view of the base's _entityObj, and all properties below read and
        /// write through it.
        /// </summary>
        private pms_Object_OldCopy _entity
        {
            get { return (pms_Object_OldCopy)_entityObj; }
            set { _entityObj = value; }
        }


        #region Свойства
        public override int Id
        {
            get { return _entity.Id; }
            // The setter ignores its value, so Id always comes from the stored row.
            set { }
        }

        /// <summary>
        /// IdObject links the copy to its object's Id. It is the only copied field with a public
        /// setter.
        /// </summary>
        public int IdObject
        {
            get { return _entity.IdObject; }
            set { _entity.IdObject = value; OnPropertyChanged(new PropertyChangedEventArgs("IdObject")); }
        }

        public string Name
        {
            get { return _entity.Name; }
            private set { _entity.Name = value; OnPropertyChanged(new PropertyChangedEventArgs("Name")); }
        }

        public string Producer
        {
            get { return _entity.Producer; }
            private set { _entity.Producer = value; OnPropertyChanged(new PropertyChangedEventArgs("Producer")); }
        }

        public string Type
        {
            get { return _entity.Type; }
            private set { _entity.Type = value; OnPropertyChanged(new PropertyChangedEventArgs("Type")); }
        }

        public string SerialNumber
        {
            get { return _entity.SerialNumber; }
            private set { _entity.SerialNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber")); }
        }

        public bool? IsCritical
        {
            get { return _entity.IsCritical; }
            private set{ _entity.IsCritical = value; OnPropertyChanged(new PropertyChangedEventArgs("IsCritical")); }
        }

        public bool? IsSystem
        {
            get { return _entity.IsSystem; }
            private set{ _entity.IsSystem = value; OnPropertyChanged(new PropertyChangedEventArgs("IsSystem")); }
        }


        /// <summary>
        /// Owner is the object whose current values the Set_ methods read. It is private and
        /// assigned only in the constructors taking a PMS_Object.
        /// </summary>
        PMS_Object Owner { get; set; }
        #endregion

        

        #region Контруктор, геттер копии

        /// <summary>
        /// GetNewMainEntityObject uses this constructor to get a blank instance backed by a fresh,
        /// unsaved row.
        /// </summary>
        private PMS_Object_OldCopy()
            : base(EntitySetName)
        {
            _entity = new pms_Object_OldCopy();
        }

        public PMS_Object_OldCopy(PMS_Object obj)
            : base(EntitySetName)
        {
            _entity = new pms_Object_OldCopy();
            Owner = obj;
            IdObject = obj.Id;
        }

        /// <summary>
        /// Owner is not assigned here, so the Set_ methods cannot be used on this instance.
        /// </summary>
        public PMS_Object_OldCopy(int id)
            : base(EntitySetName, id)
        { }

        internal PMS_Object_OldCopy(pms_Object_OldCopy entity, PMS_Object obj)
            : base(EntitySetName, entity)
        {
            Owner = obj;
        }
        
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // First throws InvalidOperationException when no row has this Id.
            _entity = _context.pms_Object_OldCopies.Where(item => item.Id == id).First();
        }
        #endregion

        internal override MainEntity GetNewMainEntityObject()
        {
            return new PMS_Object_OldCopy();
        }



        #region Установка свойств

        /// <summary>
        /// Example: if Owner.Name is "Pump" and newValue is "Pump2", they differ, so the copy
        /// stores "Pump" and the method returns true. If they are equal, the copy is untouched and
        /// the method returns false. The method must be called before the owner takes the new
        /// value, or it will find them equal.
        /// </summary>
        public bool Set_Name(string newValue)
        {
            var val = Owner.Name;
            if (!OldCopyManager.IsEqual(newValue, val))
            {
                Name = OldCopyManager.SetValueToCopy(val);
                return true;
            }
            else
                return false;
        }

        public bool Set_Producer(string newValue)
        {
            var val = Owner.Producer;
            if (!OldCopyManager.IsEqual(newValue, val))
            {
                Producer = OldCopyManager.SetValueToCopy(val);
                return true;
            }
            else
                return false;
        }

        public bool Set_Type(string newValue)
        {
            var val = Owner.Type;
            if (!OldCopyManager.IsEqual(newValue, val))
            {
                Type = OldCopyManager.SetValueToCopy(val);
                return true;
            }
            else
                return false;
        }

        public bool Set_SerialNumber(string newValue)
        {
            var val = Owner.SerialNumber;
            if (!OldCopyManager.IsEqual(newValue, val))
            {
                SerialNumber = OldCopyManager.SetValueToCopy(val);
                return true;
            }
            else
                return false;
        }

        public bool Set_IsCritical(bool newValue)
        {
            // .Value throws InvalidOperationException if the owner's flag is null. Unlike the
            // string setters, the value is stored directly without SetValueToCopy.
            var val = Owner.IsCritical.Value;
            if (!OldCopyManager.IsEqual(newValue, val))
            {
                IsCritical = val;
                return true;
            }
            else
                return false;
        }

        public bool Set_IsSystem(bool newValue)
        {
            var val = Owner.IsSystem.Value;
            if (!OldCopyManager.IsEqual(newValue, val))
            {
                IsSystem = val;
                return true;
            }
            else
                return false;
        }
        #endregion
        public static PMS_Object_OldCopy GetOldCopy(PMS_Object obj)
        {
            // The context is disposed on return. The entity row is wrapped with obj as Owner, and
            // First throws if no copy has IdObject equal to obj.Id.
            using (MainContext context = MainEntity.CreateCurrentContext())
            {
                var entity = context.pms_Object_OldCopies.Where(item => item.IdObject == obj.Id).First();
                return new PMS_Object_OldCopy(entity, obj);
            }
        }



        /// <summary>
        /// Each assignment raises PropertyChanged. Id and IdObject are kept, so the copy stays
        /// linked to its object.
        /// </summary>
        public override void Clear()
        {
            Name = null;
            Producer = null;
            SerialNumber = null;
            Type = null;
            IsCritical = null;
            IsSystem = null;
        }

        public override string ToString()
        {
            // This may return null, for example after Clear.
            return Name;
        }
    }
}
