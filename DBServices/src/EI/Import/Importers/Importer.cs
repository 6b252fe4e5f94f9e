using System.Collections.Generic;
using System.Data.Objects;

using DBServices.EDM;
using DBServices.EI.EntityLoaders;
using DBServices.UsualEntity;

namespace DBServices.EI.Import.Importers
{
    // There are entity level operations with DB.

    // Pay attention to cross-entity dependencies.
    // For example: if certain entity (or its type) depends on other entities
    // then dependencies must be "processed" into matchHandler in ImportDataSet.
    public class Importer<ChEntity>
        where ChEntity : IChangingEntity
    {
        private ILoader<ChEntity> _Loader
        {
            get;
            set;
        }

        private ExportImportPackage _Package
        {
            get;
            set;
        }

        private EIArgs _Args
        {
            get;
            set;
        }

        /// <summary>
        /// The loader, package and args are fixed for the importer's whole lifetime and are passed
        /// on to each call unchanged.
        /// </summary>
        internal Importer(ILoader<ChEntity> loader, ExportImportPackage package, EIArgs args)
        {
            _Loader = loader;
            _Package = package;
            _Args = args;
        }

        public void AddByImport(ImportDataSet<ChEntity> dataSet)
        {
            // Adds and saves are separate calls, so the caller decides their order across entity
            // types.
            _Loader.AddByImport(dataSet, _Package);
        }

        public void SaveByImport(ImportDataSet<ChEntity> dataSet)
        {
            _Loader.SaveByImport(dataSet, _Package);
        }

        /// <summary>
        /// Only remove commands also receive the args.
        /// </summary>
        public void ExecuteRemoveCommands(List<RemoveCommand> commands)
        {
            _Loader.ExecuteRemoveCommands(commands, _Args, _Package);
        }
    }
}
