/*
 * Selects remove-command records that fall inside the package date window held in EIArgs, for
 * export either to a ship or to the company. The ship variants also narrow to one ship when IdShip
 * is set, while the company variants take every ship. Each method opens its own context and shares
 * the date filter built by getForExportWithCommonReference. The list methods turn rows into
 * RemoveCommand wrappers while that context is still open.
 */
using System.Collections.Generic;
using System.Linq;
using DBServices.EDM;
using DBServices;
using DBServices.UsualEntity;

namespace DBServices.EI.Export.Exporters
{
    internal class RemoveCommandExporter
    {
        /// <summary>
        /// Supplies the date window and the optional ship filter read by every query.
        /// </summary>
        private EIArgs _Args;

        public RemoveCommandExporter(EIArgs args)
        {
            this._Args = args;
        }

        /// <summary>
        /// получение всех записей для экспорта на борт
        /// </summary>
        internal List<RemoveCommand> GetForExportToShip()
        {
            // The query is enumerated inside the using block. Enumerating it after the context is
            // disposed would fail, so rows are wrapped before the block ends.
            List <RemoveCommand> listResult = new List<RemoveCommand>();
            IQueryable<C_RemoveCommand> query;
            using (C_Context context = C_Entity.CreateCurrentContext())
            {
                query = getForExportWithCommonReference(context);
                // A null IdShip means commands for all ships are exported.
                if (_Args.IdShip != null)
                    query = query.Where(item => item.IdShip == _Args.IdShip.Value);
                foreach (C_RemoveCommand item in query)
                    listResult.Add(new RemoveCommand(item));
            }
            return listResult;
        }

        /// <summary>
        /// существуют ли записи для экспорта на борт
        /// </summary>
        internal bool IsRemoveCommandsForExportToShipExisted()
        {
            IQueryable<C_RemoveCommand> query;
            using (C_Context context = C_Entity.CreateCurrentContext())
            {
                query = getForExportWithCommonReference(context);
                if (_Args.IdShip != null)
                    query = query.Where(item => item.IdShip == _Args.IdShip.Value);
                // Any lets the provider run an existence check instead of loading rows.
                return query.Any();
            }
        }

        /// <summary>
        /// получение всех записей для экспорта в компанию
        /// </summary>
        internal List<RemoveCommand> GetForExportToCompany()
        {
            List<RemoveCommand> listResult = new List<RemoveCommand>();
            using (C_Context context = C_Entity.CreateCurrentContext())
            {
                // There is no ship filter here: the company receives commands for every ship in
                // the window.
                IQueryable<C_RemoveCommand> query = getForExportWithCommonReference(context);
                foreach (C_RemoveCommand item in query)
                    listResult.Add(new RemoveCommand(item));
            }
            return listResult;
        }

        /// <summary>
        /// существуют ли записи для экспорта в компанию
        /// </summary>
        internal bool IsRemoveCommandsForExportToCompanyExisted()
        {
            using (C_Context context = C_Entity.CreateCurrentContext())
            {
                IQueryable<C_RemoveCommand> query = getForExportWithCommonReference(context);
                return query.Any();
            }
        }

        /// <summary>
        /// The window is exclusive at both ends: CommandDate must be strictly after LastPackageDate
        /// and strictly before CurrentPackageDate, so a command stamped exactly at either boundary
        /// is left out. With no LastPackageDate there is no lower bound, and every command before
        /// the current package date is taken.
        /// </summary>
        private IQueryable<C_RemoveCommand> getForExportWithCommonReference(C_Context context)
        {
            IQueryable<C_RemoveCommand> query = context.C_RemoveCommands;
            query = query.Where(item => item.CommandDate < _Args.CurrentPackageDate); // только те которые были созданы ДО текущей даты
            if (_Args.LastPackageDate != null)
                query = query.Where(item => item.CommandDate > _Args.LastPackageDate.Value); // только те которые были созданы после указанной даты
            return query;
        }
    }


}
