/*
 * Loads per-ship settings, which move only from company to ship. Company export throws. Ship
 * export reads settings with their ship type and change info. Unless recovering, it keeps settings
 * never exported or changed since export, limited to args.IdShip when set. Lookups by id or
 * IDOuter are limited to that ship as well.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using DBServices.EDM;
using DBServices.EI.EntityLoaders.ILoaders;
using DBServices.EI.Services;
using DBServices.UsualEntity;

namespace DBServices.EI.EntityLoaders.UsualEntity
{
    /// <summary> Ship Props Loader </summary>
    class ShipSettingLoader : IEntityOwnedByShipLoader<ShipSetting, C_ShipSetting>
    {
        #region Export //////////////////////////////////////////////////

        /// <summary>
        /// Any company export that reaches this query throws a plain Exception, not the
        /// NotSupportedException used in the base classes.
        /// </summary>
        protected override IQueryable<C_ShipSetting> GetForExportToCompany(MainContext context, EIArgs args)
        {
            throw new Exception("Forbidden action!");
        }

        /// <summary>
        /// Both the ShipType and the change-info navigations are loaded with each setting.
        /// </summary>
        protected override IQueryable<C_ShipSetting> GetForExportToShip(MainContext context, EIArgs args)
        {
            return context.C_ShipSettings.Include(ShipType.EntityName)
                                         .Include(ChangeInfoRecord.EntityName);
        }

        /// <summary>
        /// Example: not recovering with IdShip 3 yields two conditions, one that the setting is
        /// unexported or modified after export, and one that IdShip equals 3.
        /// </summary>
        protected override List<Expression<Func<C_ShipSetting, bool>>> GetConditionsForExportToShip(EIArgs args)
        {
            var conditions = base.GetConditionsForExportToShip(args);

            // Without IdShip, settings of every ship pass this step.
            if (args.IdShip.HasValue)
                conditions.Add(item => item.IdShip == args.IdShip.Value);

            return conditions;
        }

        #endregion //////////////////////////////////////////////////

        #region Import //////////////////////////////////////////////////

        protected override IQueryable<C_ShipSetting> GetAllForLoadingByIdOrIDOuter(MainContext context, bool loadWithReferences)
        {
            DbQuery<C_ShipSetting> result = context.C_ShipSettings;

            // Only change info is included here; export additionally includes ShipType.
            if(loadWithReferences)
                result = result.Include(ChangeInfoRecord.EntityName);

            return result;
        }

        protected override List<Expression<Func<C_ShipSetting, bool>>> GetConditionsForLoadEntityByIDOuter(EIArgs args)
        {
            var conditions = new List<Expression<Func<C_ShipSetting, bool>>>();


            // With IdShip 3, an IDOuter lookup matches only settings of ship 3; with no ship the
            // list is empty.
            if (args.IdShip.HasValue)
                conditions.Add(item => item.IdShip == args.IdShip.Value);

            return conditions;
        }


        #endregion //////////////////////////////////////////////////

        #region Common

        /// <summary>
        /// Builds the export entity from the container only.
        /// </summary>
        protected override ShipSetting CreateEntity(C_ShipSetting c_entity)
        {
            return new ShipSetting(c_entity);
        }

        /// <summary>
        /// Passes along the context the setting was loaded through.
        /// </summary>
        protected override ShipSetting CreateEntityLoadedByIdOrIDOuter(C_ShipSetting c_entity, MainContext context)
        {
            return new ShipSetting(c_entity, context);
        }
        #endregion
    }
}
