/*
 * Pairs the entities to import with optional remove commands; the second list defaults to null,
 * and a default-constructed struct leaves both lists null, so readers must handle null before
 * iterating.
 */
using System.Collections.Generic;
using DBServices.UsualEntity;
using DBServices.EDM;
using DBServices.EI.Services;
using System.Data.Objects.DataClasses;
using System.Data.Objects;

namespace DBServices.EI.Import
{
    public struct ImportDataSet<ChEntity> where ChEntity : IChangingEntity
    {
        public List<ChEntity> ListForImport;
        public List<RemoveCommand> RemoveCommandListForAdding;

        public ImportDataSet(List<ChEntity> listForImport, List<RemoveCommand> removeCommandListForAdding = null)
        {
            ListForImport = listForImport;
            RemoveCommandListForAdding = removeCommandListForAdding;
        }
    }

}
