/*
 * Maps a shipboard emission-source record: the optional ship id, the source's text, four boolean
 * flags and a level-of-uncertainty string. Every setter except Id raises a property-changed
 * notification. The entity is managed by the company with one-way export and import. GetForShip
 * lists the records sorted by source text. It either gives the wrappers the open context for later
 * editing or disposes that context once the wrappers are built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;

namespace DBServices.MRV
{
    public class MRV_Report_EmissionSource : ChangingEntity<mrv_Report_EmissionSource>
    {
        #region Параметры
        internal static String EntitySetName { get { return "mrv_Report_EmissionSources"; } }
        internal static String EntityName { get { return "mrv_Report_EmissionSource"; } }
        #endregion

        #region Данные

        /// <summary>
        /// The Id setter, unlike the other setters, raises no change notification.
        /// </summary>
        public override Int32 Id
        {
            get { return _entity.Id; }
            set
            {
                _entity.Id = value;
            }
        }
        
        /// <summary>
        /// Nullable, so a record may belong to no ship.
        /// </summary>
        public Int32? IdShip
        {
            get { return _entity.IdShip; }
            set
            {
                _entity.IdShip = value;
                RaisePropertyChanged(() => IdShip);
            }
        }

        public String EmissionSource
        {
            get { return _entity.EmissionSource; }
            set
            {
                _entity.EmissionSource = value;
                RaisePropertyChanged(() => EmissionSource);
            }
        }

        public Boolean A
        {
            get { return _entity.A; }
            set
            {
                _entity.A = value;
                RaisePropertyChanged(() => A);
            }
        }

        public Boolean B
        {
            get { return _entity.B; }
            set
            {
                _entity.B = value;
                RaisePropertyChanged(() => B);
            }
        }

        public Boolean C
        {
            get { return _entity.C; }
            set
            {
                _entity.C = value;
                RaisePropertyChanged(() => C);
            }
        }


        public Boolean D
        {
            get { return _entity.D; }
            set
            {
                _entity.D = value;
                RaisePropertyChanged(() => D);
            }
        }

        public String LevelOfUncert
        {
            get { return _entity.LevelOfUncert; }
            set
            {
                _entity.LevelOfUncert = value;
                RaisePropertyChanged(() => LevelOfUncert);
            }
        }
        #endregion

        #region Поведение

        #region Системное
        public override ChangingEntitySpecificity Specificity { get { return new ChangingEntitySpecificity(ChangingEntitySpecificity.Manager.Company, ChangingEntitySpecificity.ExportImportType.OneWay, true); } }
        public override EntityTypeVariant EntityType { get { return EntityTypeVariant.mrv_Report_EmissionSource; } }

        public MRV_Report_EmissionSource() : base() { }
        public MRV_Report_EmissionSource(Int32 id) : base(id) { }
        internal MRV_Report_EmissionSource(mrv_Report_EmissionSource entity) : base(entity) { }
        /// <summary>
        /// Passes only the record to the base and assigns _context afterwards, so the wrapper works
        /// on the caller's context instead of creating its own.
        /// </summary>
        internal MRV_Report_EmissionSource(mrv_Report_EmissionSource entity, MainContext context) : base(entity) { _context = context; }
        protected override void loadEntityById(Int32 id)
        {
            // Single throws if no row, or more than one row, has this id.
            _entity = _context
                .mrv_Report_EmissionSources
                .Single(item => item.Id == id);
        }
        internal override ChangingEntity<mrv_Report_EmissionSource> GetNewChangingIC_EntityObject()
        {
            return new MRV_Report_EmissionSource();
        }
        #endregion

        #region Список

        /// <summary>
        /// When IsShip is true, IdShip is ignored and every record is returned; when it is false,
        /// only records whose IdShip equals the argument are returned, sorted by EmissionSource in
        /// both cases.
        /// </summary>
        public static List<MRV_Report_EmissionSource> GetForShip(Int32? IdShip, Boolean IsShip, Boolean forEdit)
        {
            List<MRV_Report_EmissionSource> entities = new List<MRV_Report_EmissionSource>();
            // The context is created outside a using block because, in edit mode, the returned
            // wrappers take ownership of it.
            var context = MainContext.CreateCurrentContext();
            var list = (IsShip) 
                ? context.mrv_Report_EmissionSources
                    .OrderBy(i => i.EmissionSource).ToList()
                : context.mrv_Report_EmissionSources.Where(i => i.IdShip == IdShip)
                    .OrderBy(i => i.EmissionSource).ToList();
            // In edit mode every wrapper shares this one open context, so changes made through
            // them can be saved together; the caller decides when it ends.
            if (forEdit)
            {
                foreach (mrv_Report_EmissionSource en in list)
                    entities.Add(new MRV_Report_EmissionSource(en, context));
            }
            else
            {
                foreach (mrv_Report_EmissionSource en in list)
                    entities.Add(new MRV_Report_EmissionSource(en));
                // In read-only mode the wrappers hold no context, so it is disposed here once they
                // are built.
                context.Dispose();
            }
            return entities;
        }

        #endregion
                #endregion
    }

}
