/*
 * Wraps the settings row of a ship: registration data, engine and tonnage figures, owner, company
 * and contact details, and links to a country and a ship type. Lookups go through getForShip,
 * which loads the ship type, country and change-info record together with the row, so the Country
 * and Type properties can wrap them later without another query. GetForShip decides who owns the
 * database context: when the object is fetched for editing, the context stays inside it for a
 * later save; otherwise the context is disposed at once.
 */
using System;
using DBServices.EDM;
using System.Linq;
using DBServices.PERSONAL;

namespace DBServices.UsualEntity
{
    /// <summary>Класс, работающий с объектом "Настройки судна"</summary>
    public class ShipSetting : ChangingEntity<C_ShipSetting>
    {
        #region Поля
        /// <summary>
        /// Wrappers built lazily from the loaded navigation entities and cached. Country is built
        /// only when IdCountry is set and C_Country was loaded, and Type works the same way.
        /// Setting either property replaces only the cached wrapper and leaves IdCountry or
        /// IdShipType unchanged.
        /// </summary>
        private Country _Country;
        private ShipType _Type;

        #endregion Поля

        #region Внутренние свойства
        internal static string EntitySetName { get { return "C_ShipSettings"; } }
        internal static string EntityName { get { return "C_ShipSetting"; } }
        #endregion Внутренние свойства

        #region Свойства
        /// <summary>
        /// Unlike the other properties, setting Id raises no change notification.
        /// </summary>
        public override int Id { get { return _entity.Id; } set { _entity.Id = value; } }

        /// <summary>ИД судна, к которому относятся настройки</summary>
        public int? IdShip { get { return _entity.IdShip; } set { _entity.IdShip = value; RaisePropertyChanged(() => IdShip); } }

        /// <summary>Приставка (префикс), которая хранится в записях судового журнала и соответствует данному кораблю</summary>
        public string Prefix { get { return _entity.Prefix; } set { _entity.Prefix = string.IsNullOrEmpty(value) ? null : value; RaisePropertyChanged(() => Prefix); } }

        /// <summary>Единица измерения массы перевозимых грузов</summary>
        public UnitOfCargoValue UnitOfCargo { get { return (UnitOfCargoValue) _entity.UnitOfCargo; } 
            // Stored as an int; reading casts it back to UnitOfCargoValue, and C# allows that cast
            // even for numbers that match no member of the enum.
            set { _entity.UnitOfCargo = (int)value; RaisePropertyChanged(() => UnitOfCargo); } }

        /// <summary>Корабельный позывной</summary>
        public string CallSign { get { return _entity.Callsign; } set { _entity.Callsign = value; RaisePropertyChanged(() => CallSign); } }

        /// <summary>Флаг/гражданство (страна)</summary>
        public int? IdCountry { get { return _entity.IdCountry; } set { _entity.IdCountry = value; RaisePropertyChanged(() => IdCountry); } }

        /// <summary>Мощность вспомогательных двигателей</summary>
        public decimal? AuxEngine { get { return _entity.AuxiliaryEnginesPower; } set { _entity.AuxiliaryEnginesPower = value; RaisePropertyChanged(() => AuxEngine); } }

        /// <summary>Мощность двигателей</summary>
        public decimal? PowerMainEngine { get { return _entity.MainEnginesPower; } set { _entity.MainEnginesPower = value; RaisePropertyChanged(() => PowerMainEngine); } }

        /// <summary>Рег. вместимость судна</summary>
        public decimal? NetCapacity { get { return _entity.NetCapacity; } set { _entity.NetCapacity = value; RaisePropertyChanged(() => NetCapacity); } }

        /// <summary>Рег. валовая вместимость судна</summary>
        public decimal? GrossTonnage { get { return _entity.GrossTonnage; } set { _entity.GrossTonnage = value; RaisePropertyChanged(() => GrossTonnage); } }

        /// <summary>Дедвейт судна</summary>
        public decimal? DWT { get { return _entity.DWT; } set { _entity.DWT = value; RaisePropertyChanged(() => DWT); } }

        /// <summary>EIV</summary>
        public decimal? EIV { get { return _entity.EIV; } set { _entity.EIV = value; RaisePropertyChanged(() => EIV); } }

        /// <summary>EEDI</summary>
        public decimal? EEDI { get { return _entity.EEDI; } set { _entity.EEDI = value; RaisePropertyChanged(() => EEDI); } }

        /// <summary>Полное имя судовладельца</summary>
        public string ShipownerName { get { return _entity.ShipOwnerName; } set { _entity.ShipOwnerName = value; RaisePropertyChanged(() => ShipownerName); } }

        /// <summary>Адрес судовладельца</summary>
        public string ShipownerAddress { get { return _entity.ShipOwnerAddress; } set { _entity.ShipOwnerAddress = value; RaisePropertyChanged(() => ShipownerAddress); } }

        /// <summary>Название компании</summary>
        public string CompanyName { get { return _entity.CompanyName; } set { _entity.CompanyName = value; RaisePropertyChanged(() => CompanyName); } }

        /// <summary>Адрес компании</summary>
        public string CompanyAddress { get { return _entity.CompanyAddress; } set { _entity.CompanyAddress = value; RaisePropertyChanged(() => CompanyAddress); } }

        /// <summary>Имя контактного лица</summary>
        public string ContactName { get { return _entity.ContactName; } set { _entity.ContactName = value; RaisePropertyChanged(() => ContactName); } }

        /// <summary>Контактный телефон</summary>
        public string ContactPhone { get { return _entity.ContactPhone; } set { _entity.ContactPhone = value; RaisePropertyChanged(() => ContactPhone); } }

        /// <summary>Контактный адрес</summary>
        public string ContactAddress { get { return _entity.ContactAddress; } set { _entity.ContactAddress = value; RaisePropertyChanged(() => ContactAddress); } }

        /// <summary>Контактный электронный адрес</summary>
        public string ContactEmail { get { return _entity.ContactEmail; } set { _entity.ContactEmail = value; RaisePropertyChanged(() => ContactEmail); } }

        /// <summary>Орган управления по международной системе управления безопасностью</summary>
        public ControlMethodValue? ControlEFMethod { get { return (ControlMethodValue?)_entity.ControlEFMethod; } set { _entity.ControlEFMethod = (int?)value; RaisePropertyChanged(() => ControlEFMethod); } }

        /// <summary>Класс ледовой категории судна регистра</summary>
        public string IceClass { get { return _entity.IceClass; } set { _entity.IceClass = value; RaisePropertyChanged(() => IceClass); } }

        /// <summary>Техническая характеристика судна регистра</summary>
        public string TechPerformanceIndicator { get { return _entity.TechPerformanceIndicator; } set { _entity.TechPerformanceIndicator = value; RaisePropertyChanged(() => TechPerformanceIndicator); } }

        /// <summary>Порт приписки судна регистра</summary>
        public string PortRegistry { get { return _entity.PortRegistry; } set { _entity.PortRegistry = value; RaisePropertyChanged(() => PortRegistry); } }

        /// <summary>Флаг</summary>
        public Country Country { get { if (_Country == null && IdCountry != null && _entity.C_Country != null) _Country = new Country(_entity.C_Country); return _Country; } set { _Country = value; RaisePropertyChanged(() => Country); } }

        /// <summary>Тип судна</summary>
        public int? IdShipType { get { return _entity.IdShipType; } set { _entity.IdShipType = value; RaisePropertyChanged(() => IdShipType); } }

        /// <summary>Тип судна</summary>
        public ShipType Type { get { if (_Type == null && IdShipType != null && _entity.C_ShipType != null) _Type = new ShipType(_entity.C_ShipType); return _Type; } set { _Type = value; RaisePropertyChanged(() => Type); } }
        #endregion Свойства

        #region Переопределенные и перекрытые методы
        public override ChangingEntitySpecificity Specificity
        {
            // Marks the settings as handled on the company side, with one-way export/import.
            get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, true); }
        }

        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.ShipSetting; } }
        #endregion Переопределенные и перекрытые методы

        #region Конструкторы
        public ShipSetting() : base() { }
        public ShipSetting(int id) : base(id) { }
        internal ShipSetting (C_ShipSetting entity) : base (entity) { }
        /// <summary>
        /// Keeps the caller's context so that an object fetched for editing can later be saved
        /// through it; the base constructor receives only the entity.
        /// </summary>
        internal ShipSetting(C_ShipSetting entity, MainContext context) : base(entity) { _context = context; }
        #endregion Конструкторы

        #region Методы

        /// <summary>
        /// Opens a fresh current context on each load and keeps it in _context. Only the settings
        /// row is read here, without the Include calls that getForShip makes.
        /// </summary>
        protected override void loadEntityById(int id)
        {
            _context = MainContext.CreateCurrentContext();
            _entity = _context.C_ShipSettings.Single(item => item.Id == id);
        }

        /// <summary>
        /// A blank instance, given to the base class when it needs a new object of this type.
        /// </summary>
        internal override ChangingEntity<C_ShipSetting> GetNewChangingIC_EntityObject()
        {
            return new ShipSetting();
        }

        /// <summary>Получить сущность с учётом, что есть только одна сущность</summary>
        public static ShipSetting GetForShip(int? shipId, bool forEdit)
        {
            // The context is created before the lookup because, when forEdit is true, it must
            // outlive this method and is handed to the returned object. On every other path,
            // including when no row is found, it is disposed here. Without forEdit, the returned
            // object keeps an entity from a disposed context, with its ship type and country
            // already loaded.
            MainContext cnt = MainContext.CreateCurrentContext();
            var entity = getForShip(shipId, cnt);
            if (entity == null)
            {
                cnt.Dispose();
                return null;
            }

            if (forEdit)
                return new ShipSetting(entity, cnt);
            else
            {
                cnt.Dispose();
                return new ShipSetting(entity);
            }

        }

        /// <summary>
        /// Returns null both when the ship has no settings row and when its Prefix is null; the
        /// Prefix setter already stores empty strings as null.
        /// </summary>
        public static string GetPrefixForShip(int shipId)
        {
            using (var cnt = MainContext.CreateCurrentContext())
            {
                var entity = getForShip(shipId, cnt);

                return entity == null ? null : entity.Prefix;
            }


        }

        private static C_ShipSetting getForShip(int? shipId, MainContext context)
        {
            // The three Include calls load the ship type, the country and the change-info record
            // together with the row. With a null shipId no filter is applied and the first
            // settings row of any ship is taken, which suits a database that holds a single
            // settings record. FirstOrDefault returns null on an empty table.
            IQueryable<C_ShipSetting> allList = context.C_ShipSettings.Include(ShipType.EntityName).Include(Country.EntityName).Include(ChangeInfoRecord.EntityName);
            if (shipId != null) allList = allList.Where(item => item.IdShip == shipId);
            var entity = allList.FirstOrDefault();
            return entity;
        }

        #endregion Методы
    }
}
