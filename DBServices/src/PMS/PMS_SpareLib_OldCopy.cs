/*
 * Wraps a stored row that keeps the earlier values of a spare-part library record and exposes each
 * column as a property that raises a change notification. An instance is made blank for a spare,
 * loaded by id, or found by spare id through GetOldCopy, which uses a short-lived context. Each
 * Set_ method compares an incoming value with the owner's current value. Only when they differ
 * does it store the owner's current value in the copy, so the copy keeps what was there before an
 * edit. Owner must be set by a spare-taking constructor before any Set_ call.
 */
namespace DBServices.PMS
{
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using BaseLib;
    using DBServices.EDM;
    using DBServices.UsualEntity;


    /// <summary>
    /// Основной класс для работы с предыдущими записями таблицы PMS_SpareLib
    /// </summary>
    public class PMS_SpareLib_OldCopy : PMS_EntityOldCopy
    {
        /// <summary>
        ///  Возвращает имя EntitySet-а в контексте отнозящегося к этому контексту
        /// </summary>
        internal static string EntitySetName { get { return "pms_SpareLib_OldCopies"; } }

        /// <summary>
        /// Возвращает имя таблицы в базе данных, к которой отнозится сущность
        /// </summary>
        internal static string EntityName { get { return "pms_SpareLib_OldCopy"; } }

        /// <summary>
        /// Typed view over the base class's untyped entity object; every property below reads and
        /// writes through it.
        /// </summary>
        private pms_SpareLib_OldCopy _entity
        {
            get { return (pms_SpareLib_OldCopy)_entityObj; }
            set { _entityObj = value; }
        }

        #region Поля записи

        /// <summary>
        /// Id записи в таблице
        /// </summary>
        public override int Id
        {
            get { return _entity.Id; }
            // Assignments are ignored, so the id only ever comes from the wrapped row.
            set { }
        }
        /// <summary>
        /// айдишник записи о запчасти
        /// </summary>
        public int IdSpareLib
        {
            get { return _entity.IdSpareLib; }
            set
            {
                _entity.IdSpareLib = value;
                // Every setter writes to the row first and then raises PropertyChanged with the
                // property name, so listeners see the new value.
                OnPropertyChanged(new PropertyChangedEventArgs("IdSpareLib"));
            }
        }
        /// <summary>
        /// Название  запчасти (краткое)
        /// </summary>
        public string Name
        {
            get { return _entity.Name; }
            set
            {
                _entity.Name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }
        /// <summary>
        /// каталожный номер (при его наличии)  запчасти
        /// </summary>
        public string CatalogueNumber
        {
            get { return _entity.CatalogueNumber; }
            set
            {
                _entity.CatalogueNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CatalogueNumber"));
            }
        }
        /// <summary>
        /// массо-габаритные и прочие параметры  запчасти
        /// </summary>
        public string Parameters
        {
            get { return _entity.Parameters; }
            set
            {
                _entity.Parameters = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Parameters"));
            }
        }
        /// <summary>
        /// единица измерения  запчасти
        /// </summary>
        public int? Unit
        {
            get { return _entity.Unit; }
            set
            {
                _entity.Unit = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Unit"));
            }
        }
        /// <summary>
        /// доп. информация  запчасти (при необходимости)
        /// </summary>
        public string AdditionalInfo
        {
            get { return _entity.AdditionalInfo; }
            set
            {
                _entity.AdditionalInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AdditionalInfo"));
            }
        }
        /// <summary>
        /// Идентификатор раздела каталога материалов в котором находится  запчасть
        /// </summary>
        public int? IdMCatalogSection
        {
            get { return _entity.IdMCatalogSection; }
            set
            {
                _entity.IdMCatalogSection = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IdMCatalogSection"));
            }
        }
        /// <summary>
        /// Plain auto-property not backed by the row; GetOldCopy fills it only when the copy refers
        /// to a catalogue section.
        /// </summary>
        public PMS_MaterialCatalogueSection Section
        {
            get;
            set;
        }
        public UnitValue? UnitValue
        {
            // Returns null when Unit is null; otherwise the stored integer is cast to the
            // UnitValue enum.
            get { return Unit == null || Unit == null ? (UnitValue?)null : (UnitValue)Unit; }
        }

        #endregion

        /// <summary>
        /// The live spare-part record whose current values the Set_ methods copy from.
        /// </summary>
        private PMS_SpareLib Owner { get; set; }

        #region constructor's

        /// <summary>
        /// Used only by GetNewMainEntityObject; it gives a fresh empty row with Owner left unset.
        /// </summary>
        private PMS_SpareLib_OldCopy()
            : base(EntitySetName)
        {
            _entity = new pms_SpareLib_OldCopy();
        }

        /// <summary>
        /// Creates new <see cref="PMS_SpareLib_OldCopy"/> notifier for <paramref name="spare"/>
        /// </summary>
        /// <param name="spare"></param>
        public PMS_SpareLib_OldCopy(PMS_SpareLib spare)
            : base(EntitySetName)
        {
            _entity = new pms_SpareLib_OldCopy();
            Owner = spare;
            // Links the new copy to its spare by id, and this also raises a PropertyChanged for
            // IdSpareLib.
            IdSpareLib = spare.Id;
        }

        /// <summary>
        /// Создает новый экземпляр и пытается взять из репозитория данные по идентификатору записи
        /// </summary>
        /// <param name="id"></param>
        public PMS_SpareLib_OldCopy(int id)
            : base(EntitySetName, id)
        {            
        }

        internal PMS_SpareLib_OldCopy(pms_SpareLib_OldCopy entity, PMS_SpareLib spare)
            : base(EntitySetName, entity)
        {
            Owner = spare;
        }

        #endregion

        #region Переопределение методов

        #region Полиморфизм

        /// <summary>
        /// Метод создания нового контекста и привязки к нему <see cref="MainEntity._contextObj"/> и <see cref="MainEntity._entityObj"/>
        /// </summary>
        /// <param name="id">Id создаваемой сущности</param>
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();
            // First throws if no row has this id; the context stays in _context so the loaded row
            // remains attached to it.
            _entity = _context.pms_SpareLib_OldCopies.Where(item => item.Id == id).First();
        }

        internal override MainEntity GetNewMainEntityObject()
        {
            return new PMS_SpareLib_OldCopy();
        }

        #endregion

        #region Setter's

        /// <summary>
        /// Returns true and stores the owner's current name when the new name differs from it. For
        /// example, owner "Pump" and new value "Valve" give Name "Pump" and true, while "Pump" and
        /// "Pump" leave the copy unchanged and give false.
        /// </summary>
        public bool Set_Name(string newValue)
        {
            string lastValue = Owner.Name;

            if (!OldCopyManager.IsEqual(newValue, lastValue))
            {
                this.Name = OldCopyManager.SetValueToCopy(lastValue);
                return true;
            }
            else
                return false;
        }

        public bool Set_CatalogueNumber(string newValue)
        {
            string lastValue = Owner.CatalogueNumber;

            if (!OldCopyManager.IsEqual(newValue, lastValue))
            {
                this.CatalogueNumber = OldCopyManager.SetValueToCopy(lastValue);
                return true;
            }
            else
                return false;
        }

        public bool Set_Parameters(string newValue)
        {
            string lastValue = Owner.Parameters;

            if (!OldCopyManager.IsEqual(newValue, lastValue))
            {
                this.Parameters = OldCopyManager.SetValueToCopy(lastValue);
                return true;
            }
            else
                return false;
        }

        public bool Set_Unit(int newValue)
        {
            // Unlike the string setters, the previous value is assigned directly without going
            // through SetValueToCopy.
            int lastValue = (int)Owner.Unit;

            if (!OldCopyManager.IsEqual(newValue, lastValue))
            {
                this.Unit = lastValue;
                return true;
            }
            else
                return false;
        }

        public bool Set_AdditionalInfo(string newValue)
        {
            string lastValue = Owner.AdditionalInfo;

            if (!OldCopyManager.IsEqual(newValue, lastValue))
            {
                this.AdditionalInfo = OldCopyManager.SetValueToCopy(lastValue);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Uses the owner's IdMaterialCatalogSection, which fills this copy's IdMCatalogSection
        /// column.
        /// </summary>
        public bool Set_IdMaterialCatalogSection(int? newValue)
        {
            int? lastValue = Owner.IdMaterialCatalogSection;

            if (!OldCopyManager.IsEqual(newValue, lastValue))
            {
                this.IdMCatalogSection = OldCopyManager.SetValueToCopy(lastValue);
                return true;
            }
            else
                return false;
        }

        #endregion

        #endregion

        #region static methods

        public static PMS_SpareLib_OldCopy GetOldCopy(PMS_SpareLib spare)
        {
            PMS_SpareLib_OldCopy oldCopy = null;
            // The context is only for this lookup and is disposed in the finally block, even when
            // the query throws.
            MainContext context = MainEntity.CreateCurrentContext();

            try
            {
                // First throws if the spare has no stored old copy, so callers get an exception
                // rather than null in that case.
                pms_SpareLib_OldCopy entity = context.pms_SpareLib_OldCopies.Where(item => item.IdSpareLib == spare.Id).First();

                oldCopy = new PMS_SpareLib_OldCopy(entity, spare);

                // A null section id compares as not greater than 0, so the section lookup runs
                // only for positive ids.
                if (oldCopy.IdMCatalogSection > 0)
                    oldCopy.Section = PMS_MaterialCatalogueSection.GetMaterialCatalogueSectionById(oldCopy.IdMCatalogSection.Value);
            }
            finally
            {
                context.Dispose();
            }

            return oldCopy;
        }
        #endregion

        /// <summary>
        /// Nulls every copied field, each raising its own change notification; IdSpareLib is kept,
        /// so the copy stays linked to its spare.
        /// </summary>
        public override void Clear()
        {
            this.Name  = null;
            this.CatalogueNumber = null;
            this.Parameters = null;
            this.Unit = null;
            this.AdditionalInfo = null;
            this.IdMCatalogSection = null;
        }

        public override string ToString()
        {
            // Can return null when no previous name has been stored.
            return this.Name;
        }
    }
}
