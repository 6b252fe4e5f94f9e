/*
 * Wraps a stored pms_StoreLocation record as a storage place for spare parts, either on a ship or
 * on the company side. Name and IdShip are forwarded to the underlying entity, and each change
 * raises a notification. The static loaders open a short-lived context, filter locations by ship
 * (or by no ship for the company side), and return them sorted by name. An instance loaded by id
 * keeps its own context and eagerly includes the change-info record. HasStoreItems checks in a
 * fresh context whether any active store item points at this location.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;

namespace DBServices.PMS
{
    /// <summary>
    /// Место хранения запасной части
    /// </summary>
    public class PMS_StoreLocation : ChangingEntity<DBServices.EDM.pms_StoreLocation>, PMS_INotRequiredAcceptByCompany, PMS_IIsOwnedByShip, PMS_ICanExportToCompany
    {
        private DBServices.UsualEntity.ChangeInfoRecord _ChangeInfo;

        #region ChangingEntity stuff

        /// <summary>
        /// Passed to every base constructor here to name the entity set that this wrapper reads and
        /// writes.
        /// </summary>
        internal static new string EntitySetName { get { return "pms_StoreLocations"; } }

        internal static new string EntityName { get { return "pms_StoreLocation"; } }

        #endregion

        public string Name
        {
            get { return _entity.Name; }
            set
            {
                _entity.Name = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Name"));
            }
        }

        public int? IdShip
        {
            get { return _entity.IdShip; }
            set
            {
                _entity.IdShip = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdShip"));
            }
        }

        #region ChangingEntity overrides

        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.StoreLocation; } }

        /// <summary>
        /// Owned and managed by a ship, exported one way.
        /// </summary>
        internal override ChangingEntitySpecificity Specificity { get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Ship, ChangingEntitySpecificity.ExportImportType.OneWay, isOwnedByShip: true); } }

        #endregion

        public PMS_StoreLocation()
            : base(EntitySetName)
        {
            _entity = new DBServices.EDM.pms_StoreLocation();
        }

        public PMS_StoreLocation(int id)
            : base(EntitySetName, id)
        {
        }

        internal PMS_StoreLocation(DBServices.EDM.pms_StoreLocation entity) : base(EntitySetName, entity) { }

        internal PMS_StoreLocation(DBServices.EDM.pms_StoreLocation entity, DBServices.EDM.MainContext context) : base(EntitySetName, entity, context) { }

        /// <summary>
        /// The base calls this when the object is constructed with an id. The context is kept in
        /// the _context field, not in a using block. Single throws when the id matches no row or
        /// several rows.
        /// </summary>
        protected override void createContextAndEntity(int id)
        {
            _context = DBServices.MainEntity.CreateCurrentContext();
            _entity = _context.pms_StoreLocations.Include(DBServices.UsualEntity.ChangeInfoRecord.EntityName).Single(item => item.Id == id);
        }

        /// <summary>
        /// Returns a new, unsaved location backed by a fresh empty entity.
        /// </summary>
        internal override ChangingEntity<DBServices.EDM.pms_StoreLocation> GetNewChangingIC_EntityObject()
        {
            return new PMS_StoreLocation();
        }

        public static ObservableCollection<PMS_StoreLocation> GetAllForShipStore(int? shipId)
        {
            var storesData = new ObservableCollection<PMS_StoreLocation>();
            using (var context = DBServices.MainEntity.CreateCurrentContext())
            {
                // A null shipId adds no filter, so locations of every ship and of the company side
                // are returned together. GetAllForCompanyStore returns only the company-side ones.
                var queryRecords = shipId.HasValue
                    ? context.pms_StoreLocations.Where(item => item.IdShip == shipId)
                    : context.pms_StoreLocations;

                // Ordering happens in the query, and each row is wrapped inside the using block
                // while the context is still open.
                foreach (DBServices.EDM.pms_StoreLocation storageLocation in queryRecords.OrderBy(item => item.Name))
                    storesData.Add(new PMS_StoreLocation(storageLocation));
            }
            return storesData;
        }


        public static ObservableCollection<PMS_StoreLocation> GetAllForCompanyStore()
        {
            var storesData = new ObservableCollection<PMS_StoreLocation>();
            using (var context = DBServices.MainEntity.CreateCurrentContext())
            {
                // IdShip == null selects the locations that belong to no ship.
                foreach (DBServices.EDM.pms_StoreLocation storageLocation in context.pms_StoreLocations.Where(item => item.IdShip == null).OrderBy(item => item.Name))
                    storesData.Add(new PMS_StoreLocation(storageLocation));
            }
            return storesData;
        }

        public bool HasStoreItems()
        {
            using (var context = DBServices.MainEntity.CreateCurrentContext())
            {
                // Only active store items count: inactive items that reference this location do
                // not make it report true. The check runs in its own context against the current
                // Id.
                return context.pms_StoreItems.Where(item => item.IsActive).Where(item => item.IdLocation == Id).Any();
            }
        }

        public override string ToString()
        {
            // Returns Name, so a bound list shows the location by its name. The result is null
            // when Name is unset.
            return Name;
        }
    }
}
