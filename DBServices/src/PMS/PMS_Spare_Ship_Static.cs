/*
 * Static factories and queries for PMS_Spare_Ship. CreateSpareForShipFromSpareLib builds an
 * unsaved record for a library spare, stamps its change info, and can add file records made from
 * the library spare's files, with file infos gathered in a list that the caller passes by ref. The
 * lookups open their own context and return detached wrappers. GetAllBySpareLib and
 * GetSparesUsedThisSpareLib can instead bind the wrappers to a shared context that stays open.
 * LoadingFiles fills Files once, on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Objects;
using System.Transactions;
using DBServices.UsualEntity;
using DBServices.EDM;


namespace DBServices.PMS
{
    public partial class PMS_Spare_Ship
    {
        #region Другие статические методы

        /// <summary>
        /// Создает родовую деталь из проектной детали
        /// </summary>
        /// <param name="spareLib"></param>
        /// <param name="idShip"></param>
        /// <returns></returns>
        internal static PMS_Spare_Ship CreateSpareForShipFromSpareLib(PMS_SpareLib spareLib, int? idShip, bool withFiles,
            SetChangeInfoForEntity setChangeInfoMethod)
        {
            // This overload starts with no shared file info list, so a null list is passed on by
            // ref.
            List<PMS_FileInfo_Ship> loadList = null;

            return CreateSpareForShipFromSpareLib(spareLib, idShip, withFiles, 
                setChangeInfoMethod, ref loadList);
        }

        internal static PMS_Spare_Ship CreateSpareForShipFromSpareLib(PMS_SpareLib spareLib, int? idShip, bool withFiles,
            SetChangeInfoForEntity setChangeInfoMethod, ref List<PMS_FileInfo_Ship> loadingOrgoingToAddFiles)
        {
            PMS_Spare_Ship res = 
                new PMS_Spare_Ship()
                {
                    IdShip = idShip,
                    IdSpareLib = spareLib.Id,
                };
            // Change info is stamped on the new record before any file records are created for it
            // as owner.
            setChangeInfoMethod(res);

            #region Создаем записи о файлах
            
            // Without withFiles, Files is left null.
            if (withFiles)
            {
                res.Files = new List<PMS_Spare_File>();
                List<PMS_SpareLib_File> listOwnerFiles = PMS_SpareLib_File.GetAllForSpareLib(spareLib);
                foreach (PMS_SpareLib_File spFileLib in listOwnerFiles)
                {
                    // Each library file record gives one file record owned by the new spare, made
                    // from the same library file id.
                    PMS_Spare_File spFile =
                        PMS_RefFileManager.CreateFileForOwner(res, setChangeInfoMethod, ref loadingOrgoingToAddFiles, spFileLib.IdFileLib)
                        as PMS_Spare_File;
                    // Records the Id of the library file record that this file record was made
                    // from.
                    spFile.IdTEntity_File = spFileLib.Id; 
                	res.Files.Add(spFile);
                }
            }

            #endregion

            return res;
        }

        /// <summary>
        /// When IdShip is null the ship filter is skipped, so the first record for that library
        /// spare on any ship is returned. Null is returned when nothing matches.
        /// </summary>
        public static PMS_Spare_Ship GetForShipByCatalogueSpare(int? IdShip, PMS_SpareLib spare)
        {
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_Spare_Ship> iqShip =
                    from item in context.pms_Spare_Ships
                    where item.IdSpareLib == spare.Id
                    select item;

                if (IdShip != null)
                    iqShip = from item in iqShip
                             where item.IdShip == IdShip
                             select item;


                pms_Spare_Ship ship = iqShip.FirstOrDefault();
                return ship != null ? new PMS_Spare_Ship(ship) : null;
            }
        }

        public static int GetIdForShipByCatalogueSpare(int? IdShip, PMS_SpareLib spare)
        {
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_Spare_Ship> iqShip =
                    from item in context.pms_Spare_Ships
                    where item.IdSpareLib == spare.Id
                    select item;

                if (IdShip != null)
                    iqShip = from item in iqShip
                             where item.IdShip == IdShip
                             select item;


                // Only the Id is selected; with no match FirstOrDefault gives 0.
                return iqShip.Select(item => item.Id).FirstOrDefault();
            }
        }

        /// <summary>
        /// Возвращает записи этой детали, для настоящего момента создается основы для использования их в бригаде
        /// </summary>
        /// <param name="spare"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public static List<PMS_Spare_Ship> GetAllBySpareLib(PMS_SpareLib spare, bool onlyWithWaitingState, 
            EDM.MainContext context = null)
        {
            List<PMS_Spare_Ship> resList = new List<PMS_Spare_Ship>();

            // A supplied context is used and left open for the caller; otherwise a local one is
            // created and disposed after the loop.
            EDM.MainContext cont = context != null ? context : MainEntity.CreateCurrentContext();

            IQueryable<pms_Spare_Ship> iqShip =
                from item in cont.pms_Spare_Ships.Include(ChangeInfoRecord.EntityName)
                where item.IdSpareLib == spare.Id
                select item;

            // With the flag set, only records whose change state is Waiting are kept.
            if (onlyWithWaitingState)
                iqShip = from item in iqShip
                         where item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Waiting
                         select item;

            foreach (pms_Spare_Ship spareShip in iqShip)
            {
                // Wrappers are bound to the caller's context only when one was supplied; with the
                // local context they are built detached.
                PMS_Spare_Ship resShip = context != null ? new PMS_Spare_Ship(spareShip, cont) : new PMS_Spare_Ship(spareShip);

                resList.Add(resShip);
            }
            if (context == null)
                cont.Dispose();
            return resList;
        }

        public static List<PMS_Spare_Ship> GetAllForShip(int? shipId)
        {
            List<PMS_Spare_Ship> resList = new List<PMS_Spare_Ship>();

            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_Spare_Ship> iqShip =
                    from item in context.pms_Spare_Ships
                    select item;

                // A null shipId leaves the query unfiltered, so every record in the set is
                // returned.
                if (shipId != null)
                    iqShip = from item in iqShip
                             where item.IdShip == shipId
                             select item;

                foreach (pms_Spare_Ship spareShip in iqShip)
                    resList.Add(new PMS_Spare_Ship(spareShip));
            }
            return resList;
        }

        public static List<PMS_Spare_Ship> LoadById(List<int> idList, bool withNotComfirmState, 
            bool withOutLinks)
        {
            List<PMS_Spare_Ship> resList = new List<PMS_Spare_Ship>();

            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                // The id list becomes a Contains filter, and the library spare is included for
                // each row.
                IQueryable<pms_Spare_Ship> iqShip =
                    from item in context.pms_Spare_Ships.Include(PMS_SpareLib.EntityName)
                    where idList.Contains(item.Id)
                    select item;

                // Keeps records in Waiting or NormalOnlyEdit state. Both flags can apply together:
                // with both set, a record must be in one of those states and have no job or object
                // links.
                if (withNotComfirmState)
                    iqShip = from item in iqShip
                             where item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Waiting
                                   || item.C_ChangeInfo.State == (int)UsualEntity.EntityState.NormalOnlyEdit
                             select item;


                if (withOutLinks)
                    iqShip = from item in iqShip
                             where !item.pms_Job_Spares.Any() //бригады
                                   && !item.pms_Object_Spares.Any() //объекты
                             select item;

                foreach (pms_Spare_Ship spareShip in iqShip)
                    resList.Add(new PMS_Spare_Ship(spareShip));
            }
            return resList;
        }

        /// <summary>
        /// Same filters as the list version for one id. Null is returned if the row is missing or
        /// filtered out.
        /// </summary>
        public static PMS_Spare_Ship LoadById(int id, bool withNotComfirmState, bool withOutLinks)
        {
            using (EDM.MainContext context = MainEntity.CreateCurrentContext())
            {
                IQueryable<pms_Spare_Ship> iqShip =
                    from item in context.pms_Spare_Ships.Include(PMS_SpareLib.EntityName)
                    where item.Id == id
                    select item;

                if (withNotComfirmState)
                    iqShip = from item in iqShip
                             where item.C_ChangeInfo.State == (int)UsualEntity.EntityState.Waiting
                                   || item.C_ChangeInfo.State == (int)UsualEntity.EntityState.NormalOnlyEdit
                             select item;


                if (withOutLinks)
                    iqShip = from item in iqShip
                             where !item.pms_Job_Spares.Any() //бригады
                                   && !item.pms_Object_Spares.Any() //объекты
                             select item;


                pms_Spare_Ship spareShip = iqShip.FirstOrDefault();

                return spareShip != null ? new PMS_Spare_Ship(spareShip) : null;

            }
        }

        #endregion

        #region Работа с файлами


        public void LoadingFiles()
        {
            // Loads only when Files is null; an empty list that was already loaded is kept and not
            // queried again.
            if (Files == null)
                Files = PMS_Spare_File.GetAllForSpare(this).ToList();
        }

        #endregion

        #region Работа с таблицей пересечения Проектной детали и Родовой детали

        /// <summary>
        /// Возвращает список деталей использующих выбранную проектную деталь
        /// </summary>
        /// <param name="spareLib"></param>
        /// <param name="inCommonContext"></param>
        /// <returns></returns>
        public static List<PMS_Spare_Ship> GetSparesUsedThisSpareLib(
            PMS_SpareLib spareLib, bool inCommonContext)
        {
            List<PMS_Spare_Ship> resList = new List<PMS_Spare_Ship>();

            // The context is kept open when inCommonContext is true, so the returned wrappers can
            // keep using it; otherwise it is disposed before returning.
            EDM.MainContext context = MainEntity.CreateCurrentContext();

            ObjectQuery<pms_Spare_Ship> objQuery =
                context.pms_Spare_Ships.Include(ChangeInfoRecord.EntityName);

            // Same selection as GetAllBySpareLib without the state filter, with change info
            // included.
            foreach (pms_Spare_Ship spare in
                            from item in objQuery
                            where item.IdSpareLib == spareLib.Id
                            select item)
            {
                PMS_Spare_Ship newSpare =
                    inCommonContext ? new PMS_Spare_Ship(spare, context) : new PMS_Spare_Ship(spare);

                resList.Add(newSpare);
            }

            if (!inCommonContext)
                context.Dispose();

            return resList;
        }

        #endregion
    }
}
