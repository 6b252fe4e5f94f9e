/*
 * Extends IChangingEntityBase with a read-only Specificity, a settable change-info transformer,
 * and three bool checks of export and import history, one of them for a given Ship.
 */
using BaseLib;
using DBServices.EDM;
using DBServices.EDM.MainDB;
using DBServices.EDM.MainDB.Entyties;
using DBServices.UsualEntity;
using System.Collections.Generic;
using System.Linq;

namespace DBServices
{
    public interface IChangingEntityExpansion : IChangingEntityBase
    {
        ChangingEntitySpecificity Specificity { get;}
        TransformerChangeInfo ChangeInfoTransformer { get; set; }
        bool WasEverExported();
        bool WasEverImported();
        bool WasEverExportedToShip(Ship ship);
        /// <summary>
        /// Returns a list of queries over IC_LogRecordWithChangeInfo, built against the MainContext
        /// the caller passes in.
        /// </summary>
        List<IQueryable<IC_LogRecordWithChangeInfo>> GetQueriesForEntitiesForCreatingViewTransformerChangeInfo(MainContext context);
    }
}
