/*
 * Looks up a stored remove command for a given entity id and entity type. When the import
 * arguments name a ship, the lookup is limited to that ship. The first match is wrapped in a
 * RemoveCommand that is bound to the same context.
 */
using System.Linq;
using DBServices.EDM;
using DBServices.UsualEntity;

namespace DBServices.EI.Import.Importers
{
    internal class RemoveCommandImporter
    {   
        #region PROPERTIES
        private EIArgs _Args { get; set; }
        #endregion PROPERTIES

        #region CONSTRUCTOR
        public RemoveCommandImporter(EIArgs args)
        {
            _Args = args;
        }
        #endregion

        #region PRIVATE METHODS
        internal RemoveCommand GetByIdEntityAndEntityType(int idEntity, EntityTypeVariant typeEntity)
        {
            // The context is not disposed here; it is handed on to the returned RemoveCommand.
            C_Context context = C_Entity.CreateCurrentContext();
            IQueryable<C_RemoveCommand> query = context.C_RemoveCommands;
            if (_Args.IdShip.HasValue)
                query = query.Where(item => item.IdShip == _Args.IdShip.Value);
            // With no IdShip set, commands from all ships are searched. With no ordering,
            // FirstOrDefault may return any one of several matches.
            C_RemoveCommand removeCommand = query.Where(c => c.IdEntity == idEntity).Where(c => c.EntityType == (int)typeEntity).FirstOrDefault();
            if(removeCommand != null)
                return new RemoveCommand(removeCommand.Id, context);
            return null;
        }
        #endregion PRIVATE METHODS
    }
}
