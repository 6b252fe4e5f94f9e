/*
 * Represents a reservation of a quantity of one store item, optionally tied to a ship, over a
 * pms_StoreReserve entity held in the base class's untyped _entityObj field. Property setters
 * write through to that entity and raise notifications, and Description is an alias for Reason.
 * The loaders query reserves by store item, either for one ship, for the company side, or across
 * all of them. DoReserve passes a change in the reserved quantity to a database routine, which
 * reports the resulting stock and reserve figures back through ObjectParameter outputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using System.Collections.ObjectModel;
using System.Data.Objects;
using System.Linq.Expressions;
using DBServices.UsualEntity;

namespace DBServices.PMS
{
    public class PMS_StoreReserve : PMS_IStoreReserve
    {
        private PMS_StoreItem _StoreItem;

        #region ChangingEntity stuff

        internal static new string EntitySetName { get { return "pms_StoreReserves"; } }

        internal static new string EntityName { get { return "pms_StoreReserve"; } }

        /// <summary>
        /// Gives typed access to the base field _entityObj and hides the base _entity. Every
        /// property in this class therefore reads and writes the pms_StoreReserve stored there.
        /// </summary>
        private new DBServices.EDM.pms_StoreReserve _entity
        {
            get { return (DBServices.EDM.pms_StoreReserve)_entityObj; }
            set { _entityObj = value; }
        }

        #endregion
        #region Overriden service properties

        public override int Id
        {
            get { return _entity.Id; }
            set { _entity.Id = value; }
        }

        public override int IdStoreItem
        {
            get { return _entity.IdStoreItem; }
            set
            {
                _entity.IdStoreItem = value;
                RaisePropertyChanged(() => IdStoreItem);
            }
        }

        public override int? IdShip
        {
            get { return _entity.IdShip; }
            set
            {
                _entity.IdShip = value;
                RaisePropertyChanged(() => IdShip);
            }
        }

        public override decimal Number
        {
            get { return _entity.Number; }
            set
            {
                _entity.Number = value;
                RaisePropertyChanged(() => Number);
            }
        }

        public string Reason
        {
            get { return _entity.Reason; }
            set
            {
                _entity.Reason = value;
                RaisePropertyChanged(() => Reason);
            }
        }

        /// <summary>
        /// Maps the base's Description onto Reason, so setting Description raises notifications for
        /// both Reason and Description.
        /// </summary>
        public override string Description
        {
            get { return Reason; }
            set
            {
                Reason = value;
                RaisePropertyChanged(() => Description);
            }
        }

        public override PMS_StoreItem StoreItem
        {
            get
            {
                // A value assigned through the setter wins. Otherwise the wrapper is built from
                // the navigation property only when that reference is already loaded; if it is not
                // loaded, null is returned and no query is run.
                if (_StoreItem == null && _entity.pms_StoreItemReference.IsLoaded)
                    _StoreItem = new PMS_StoreItem(_entity.pms_StoreItem);
                return _StoreItem;
            }
            set
            {
                _StoreItem = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StoreItem"));
            }
        }

        /// <summary>
        /// Not stored in the entity. GetAllByStoreItemForShip fills it with the ship it was asked
        /// for; otherwise it stays as a caller sets it.
        /// </summary>
        public override DBServices.UsualEntity.Ship Ship { get; set; }

        #endregion

        public PMS_StoreReserve()
            : base(EntitySetName)
        {
            _entity = new DBServices.EDM.pms_StoreReserve();
        }

        public PMS_StoreReserve(int id)
            : base(EntitySetName, id)
        {
        }

        internal PMS_StoreReserve(DBServices.EDM.pms_StoreReserve entity)
            : base(EntitySetName, entity)
        {
        }

        protected override void createContextAndEntity(int id)
        {
            _context = DBServices.MainEntity.CreateCurrentContext();
            // Eagerly loads the store item and its spare-library record, so StoreItem can be built
            // from loaded data. Single throws when the id matches no row or several rows.
            _entity = _context.pms_StoreReserves
                .Include(String.Format("{0}.{1}", PMS_StoreItem.EntityName, PMS_SpareLib.EntityName))
                .Single(item => item.Id == id);
        }

        internal override MainEntity GetNewMainEntityObject()
        {
            return new PMS_StoreReserve();
        }

        #region Static helpers

        public static ObservableCollection<PMS_StoreReserve> GetAllByStoreItemForShip(PMS_StoreItem storeItem, DBServices.UsualEntity.Ship ship)
        {
            var reservesData = new ObservableCollection<PMS_StoreReserve>();
            using (var context = DBServices.MainEntity.CreateCurrentContext())
            {
                var queryRecords = context.pms_StoreReserves
                    .Where(item => item.IdStoreItem == storeItem.Id);
                // A null ship selects company-side reserves (IdShip null). A ship without an ID
                // adds no ship filter, so reserves of every ship and of the company side are all
                // returned.
                if (ship == null)
                    queryRecords = queryRecords.Where(item => item.IdShip == null);
                else if (ship.ID.HasValue)
                    queryRecords = queryRecords.Where(item => item.IdShip == ship.ID);

                foreach (pms_StoreReserve reserve in queryRecords)
                {
                    var newReserve = new PMS_StoreReserve(reserve);
                    newReserve.StoreItem = storeItem; // фактически - заранее загружаем, чтобы обращения не вызывало дополнительного запроса
                    newReserve.Ship = ship;
                    reservesData.Add(newReserve);
                }
            }
            return reservesData;
        }

        /// <summary>
        /// Returns every reserve of the store item, whatever its ship. Unlike the ship variant, it
        /// does not preset StoreItem or Ship on the wrappers.
        /// </summary>
        public static List<PMS_StoreReserve> GetAllByStoreItem(PMS_StoreItem storeItem)
        {
            var reservesData = new List<PMS_StoreReserve>();
            using (var context = DBServices.MainEntity.CreateCurrentContext())
            {
                var queryRecords = context.pms_StoreReserves
                    .Where(item => item.IdStoreItem == storeItem.Id);

                foreach (pms_StoreReserve reserve in queryRecords)
                    reservesData.Add(new PMS_StoreReserve(reserve));
            }
            return reservesData;
        }

        #endregion

        /// <summary>
        /// incrementNum is the change applied to this reserve. The ref ObjectParameters are passed
        /// into DoStoreReserve, which is where the id, result and current stock and reserve figures
        /// are read back from. The routine takes them in a different order from this method:
        /// reserve, all-reserve, in-store, then result.
        /// </summary>
        internal override void DoReserve(decimal incrementNum, 
            ref ObjectParameter id, ref ObjectParameter result, 
            ref ObjectParameter currentNumberInStore, ref ObjectParameter currentNumberReserve, ref ObjectParameter currentNumberAllReserve)
        {
            // Opens a separate context just for the call. This object's current IdStoreItem,
            // IdShip and Reason are passed as plain values rather than through its entity.
            using (var context = DBServices.MainEntity.CreateCurrentContext())
            {
                context.DoStoreReserve(id, IdStoreItem, IdShip, Reason, incrementNum, currentNumberReserve, currentNumberAllReserve, currentNumberInStore, result);
            }
        }
    }
}
