/*
 * Operations a changing entity exposes beyond IChangingEntity: preparing an edit copy, loading
 * change info at several levels of detail, and export and import checks. It also covers deletion
 * that queues removal commands for one ship, all ships or the company, and import-time add, save
 * and delete that run in a caller's transaction.
 */
using DBServices.EDM;
using DBServices.Base_Entity.ChEntities;
using System.Collections.Generic;
using DBServices.UsualEntity;

namespace DBServices
{
    public interface IChangingEntityExpansion : IChangingEntity
    {
        IChangingEntityExpansion CreateAndPrepareSelfImitatorForEdit();
        void LoadChangeInfo(bool loadUsersInfo, bool loadLastExImPackageInfo);
        void LoadFullChangeInfo(bool loadUsersInfo, bool loadLastExImPackageInfo);
        void LoadChangeInfoForView(bool loadUsersInfo, bool loadLastExImPackageInfo);
        void LoadActualState();
        bool WasEverExported();
        bool WasEverExportedToShip(Ship ship);
        bool WasEverImported();
        void DeleteAndCreateRemoveCommandForShip(int? idShip);
        void DeleteAndCreateRemoveCommandsForAllShips();
        void DeleteAndCreateRemoveCommandForCompany();
        void AddByImportInTransact(ref List<UsedContext> listUsedContext);
        bool SaveByImportInTransact(ref List<UsedContext> listUsedContext);
        void RemoveCommandExecuteInTransact(ref List<UsedContext> listUsedContext);
    }
}
