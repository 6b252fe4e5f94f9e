/*
 * Wraps a ch_ModeUsedInDay entity that ties a day, a ship and a mode together, and exposes them as
 * properties that raise change notifications. An instance can be loaded by id in a fresh context,
 * built around an entity that is already loaded, or created in bulk by GetForShipByPeriod, which
 * loads rows with their mode in one shared context. AddComplex saves a new record inside a
 * transaction. It accepts changes on each context the save used only after the scope is marked
 * complete.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DBServices.EDM;
using System.Data.SqlClient;
using System.Data;
using DBServices.UsualEntity;
using System.Transactions;

namespace DBServices.CrewHours
{
    public class CH_ModeUsedInDay : ChangingEntity<ch_ModeUsedInDay>
    {
        /// <summary>
        /// Cached wrapper of the related mode, filled lazily by the Mode getter or set directly.
        /// </summary>
        private CH_Mode _Mode;

        #region Overrided members

        // Переменные класса:
        internal static string EntitySetName { get { return "ch_ModeUsedInDays"; } }
        internal static string EntityName { get { return "ch_ModeUsedInDay"; } }

        // Конструкторы:
        public CH_ModeUsedInDay() : base(EntitySetName) { }

        public CH_ModeUsedInDay(int id) : base(EntitySetName, id) { }

        internal CH_ModeUsedInDay(ch_ModeUsedInDay entity) : base(EntitySetName, entity) { }

        internal CH_ModeUsedInDay(ch_ModeUsedInDay entity, MainContext context) : base(EntitySetName, entity, context) { }

        // Методы:
        protected override void createContextAndEntity(int id)
        {
            _context = MainEntity.CreateCurrentContext();

            // First throws when no row has the given id; the change-info record is included so it
            // loads together with the entity.
            _entity = _context.ch_ModeUsedInDays
                .Include(ChangeInfoRecord.EntityName)
                .Where(item => item.Id == id).First();
        }

        internal override ChangingEntity<ch_ModeUsedInDay> GetNewChangingIC_EntityObject()
        {
            return new CH_ModeUsedInDay();
        }

        internal override ChangingEntitySpecificity Specificity
        {
            get
            {
                return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Ship, ChangingEntitySpecificity.ExportImportType.OneWay, true);
            }
        }

        public override EntityTypeVariant EntityType
        {
            get { return EntityTypeVariant.ModeUsedInDay; }
        }
        #endregion

        // Свойства:
        public DateTime Day
        {
            set
            {
                _entity.Day = value;
                RaisePropertyChanged(() => Day);
            }
            get { return _entity.Day; }
        }

        public int? IdMode
        {
            set
            {
                _entity.IdMode = value;
                RaisePropertyChanged(() => IdMode);
            }
            get
            {
                return _entity.IdMode;
            }
        }

        public int? IdShip
        {
            set
            {
                _entity.IdShip = value;
                RaisePropertyChanged(() => IdShip);
            }
            get { return _entity.IdShip; }
        }

        public CH_Mode Mode
        {
            set
            {
                _Mode = value;
                RaisePropertyChanged(() => Mode);
            }
            get
            {
                // The wrapper is built only when the related mode row is already loaded, for
                // example by the Include in GetForShipByPeriod. Otherwise it stays null even when
                // IdMode is set. The setter replaces the cached wrapper without changing IdMode.
                if (_Mode == null && IdMode != null && _entity.ch_ModeReference.IsLoaded)
                {
                    _Mode = new CH_Mode(_entity.ch_Mode);
                }
                return _Mode;
            }
        }

        // Методы:
        public static ObservableCollection<CH_ModeUsedInDay> GetForShipByPeriod(int? shipId, DateTime dateFrom, DateTime dateTo)
        {
            ObservableCollection<CH_ModeUsedInDay> modes = new ObservableCollection<CH_ModeUsedInDay>();
            MainContext context = MainEntity.CreateCurrentContext();
            IQueryable<ch_ModeUsedInDay> v = context.ch_ModeUsedInDays.Include(CH_Mode.EntityName);
            // A null shipId skips the ship filter, so records of every ship are returned.
            if (shipId != null)
                v = v.Where(item => item.IdShip == shipId);
            // Both bounds are inclusive and compare full DateTime values, so a dateTo of midnight
            // leaves out rows later on that day.
            v = v.Where(item => item.Day >= dateFrom && item.Day <= dateTo);
            foreach (var vItem in v.OrderByDescending(item => item.Day))
                modes.Add(new CH_ModeUsedInDay(vItem, context));
            return modes;
        }

        public override void AddComplex()
        {
            using (var scope = dbEntity.CreateTransaction())
            {
                List<UsedContext> usedContextList = new List<UsedContext>();
                try
                {
                    // AddInTransact collects every context it writes to, and changes are accepted
                    // on them only after the scope is marked complete.
                    AddInTransact(ref usedContextList);
                    scope.Complete();
                    foreach (var context in usedContextList)
                    {
                        context.Context.AcceptAllChanges();
                    }
                }
                catch (Exception ex)
                {
                    // On failure each collected context is disposed on request before the
                    // exception is rethrown.
                    foreach (var context in usedContextList)
                    {
                        context.DisposeContextOnRequest();
                    }
                    throw ex;
                }
                // Reached only on success, because the catch rethrows.
                ChangeInfo.AttachEntityToNewContext(_currentContext);
            }
        }
    }
}
