/*
 * Creates, for one ship, ship-level spare records from every material catalogue entry that the
 * ship does not yet use. The public method fetches the whole list once, cuts it into pages of
 * numberPerPage entries and hands each page to Prepare. Prepare adds that page's records inside
 * its own transaction and gives each record a Normal change info through setChangeInfoForEntity.
 * Pages commit independently, so a failure in a later page leaves the earlier pages saved.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Transactions;

using DBServices;
using DBServices.PMS;
using DBServices.UsualEntity;

namespace DBServices.EI.Export
{
    public static class PrepareExportManager
    {
        #region Prepare Spares

        public static void PrepareSparesFromMaterialCatalogueForExport(int idShip, int numberPerPage)
        {
            List<PMS_SpareLib> listAllOutsideMatCatalogue =
                PMS_SpareLib.GetAllFromCataloguesWhichNotUseInShip(idShip);

            int countAllOutsideMatCatalogue = listAllOutsideMatCatalogue.Count;
            if (countAllOutsideMatCatalogue == 0)
                return;

            int iCurrentPos = 0;
            while (iCurrentPos < countAllOutsideMatCatalogue)
            {
                // The last page takes only what is left: with 25 entries and numberPerPage 10,
                // GetRange receives (0,10), then (10,10), then (20,5).
                int countCurrent = Math.Min(countAllOutsideMatCatalogue - iCurrentPos, numberPerPage);
                List<PMS_SpareLib> listCurrentOutsideMatCatalogue =
                    listAllOutsideMatCatalogue.GetRange(iCurrentPos, countCurrent);

                Prepare(idShip, listCurrentOutsideMatCatalogue);

                iCurrentPos += numberPerPage;
            }
        }

        private static void Prepare(int idShip, List<PMS_SpareLib> sparesFromMCatalogNotUsedInShip)
        {
            using (TransactionScope ts = dbEntity.CreateTransaction())
            {
                //Используемые контексты.
                List<UsedContext> listUsedContext = new List<UsedContext>();
            
                // If any add throws, Complete is never reached, so disposing the scope rolls the
                // page back and AcceptAllChanges is skipped, while the finally block still
                // releases every context collected so far.
                try
                {
                    //Для каждой записи каталога ЗИП создаём на базовом уровне ассоциированный объект
                    //в списке запасных частей для данного SHIP.
                    PMS_Spare_Ship sparelink;

                    foreach (PMS_SpareLib spareLib in sparesFromMCatalogNotUsedInShip)
                    {
                        // setChangeInfoForEntity is passed as a delegate that takes a
                        // PMS_ChangingEntity, which is how each created record gets its change
                        // info.
                        sparelink = PMS_Spare_Ship.CreateSpareForShipFromSpareLib(spareLib, idShip, 
                            true, setChangeInfoForEntity);
                        sparelink.AddWithContentInTransact(ref listUsedContext);
                    }

                    //Успешное завершение транзакции.
                    ts.Complete();

                    //Принятие изменений в используемых контекстах.
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.Context.AcceptAllChanges();
                }

                finally
                {
                    //Закрытие используемых контекстов, если требуется.
                    foreach (UsedContext usedContext in listUsedContext)
                        usedContext.DisposeContextOnRequest();  
                }
            }
        }

        /// <summary>
        /// Builds a change info record without a state and then sets its state to Normal before
        /// attaching it to the entity.
        /// </summary>
        private static void setChangeInfoForEntity(PMS_ChangingEntity entity)
        {
            ChangeInfoRecord changeInfo = ChangingEntityManager.CreateChangeInfoWithOutState();
            changeInfo.State = EntityState.Normal;
            entity.ChangeInfo = changeInfo;
        }
        #endregion 
    }
}
