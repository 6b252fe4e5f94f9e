/*
 * Routes file attachment work to the matching file link type for each kind of owner entity by
 * testing the owner's runtime type. CreateFileForOwner builds a new link stamped with change info
 * and attaches either a given file library record or a fresh one. It then lets the link complete
 * its file info, collecting entries in goingToAdd. The other members look up, reload or check
 * links per owner type, and list the owners that use a given TObject, TJob or spare library.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DBServices;
using BaseLib;


namespace DBServices.PMS 
{
    public static class PMS_RefFileManager
    {
        public static PMS_IRefFile CreateFileForOwner(PMS_ChangingEntity owner, PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod, PMS_FileLibInfo newFileLib = null)
        {
            // Passes a local null list, so whatever ComplateFileInfoBeforAdding puts in it is not
            // returned to the caller.
            List<PMS_FileInfo_Ship> goingToAdd = null;
            return CreateFileForOwner(owner, setChangeInfoMethod, ref goingToAdd, newFileLib);
        }
        public static PMS_IRefFile CreateFileForOwner(PMS_ChangingEntity owner, PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod, int fileLibId)
        {
            List<PMS_FileInfo_Ship> goingToAdd = null;
            // Only the Id of the library record is filled in, and no other file data is loaded
            // here.
            return CreateFileForOwner(owner, setChangeInfoMethod, ref goingToAdd, new PMS_FileLibInfo() { Id = fileLibId });
        }

        public static PMS_IRefFile CreateFileForOwner(PMS_ChangingEntity owner, PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod, ref List<PMS_FileInfo_Ship> goingToAdd, PMS_FileLibInfo fileLib = null)
        {
            PMS_IRefFile newRefFile = createRefFileWithChangeInfo(owner, setChangeInfoMethod);
            // Owner types with no matching link type give null, and no file library record is
            // created.
            if (newRefFile == null)
                return null;

            // Without a library record a new one is made, with its file change info in Confirm
            // state on the ship module and Draft otherwise.
            newRefFile.File = fileLib != null ? fileLib : createFileLibWithChangeInfo(setChangeInfoMethod);

            newRefFile.ComplateFileInfoBeforAdding(setChangeInfoMethod, ref goingToAdd);
            return newRefFile;
        }
        public static PMS_IRefFile CreateFileForOwner(PMS_ChangingEntity owner, PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod, ref List<PMS_FileInfo_Ship> goingToAdd, int fileLibId)
        {
            return CreateFileForOwner(owner, setChangeInfoMethod, ref goingToAdd, new PMS_FileLibInfo() { Id = fileLibId });
        }


        public static PMS_IRefFile ReloadFileFrom(PMS_IRefFile fileSource)
        {
            // Only the two file base types are handled. Anything else, null included, returns
            // null.
            if (fileSource is PMS_Entity_File)
                return PMS_Entity_File.ReloadFile(fileSource as PMS_Entity_File);
            else if (fileSource is PMS_TEntity_File)
                return PMS_TEntity_File.ReloadFile(fileSource as PMS_TEntity_File);
            return null;
        }


        public static ObservableCollection<PMS_IRefFile> GetAllForOwner(PMS_ChangingEntity owner, bool onlyWithConfirmStates)
        {
            ObservableCollection<PMS_IRefFile> files = null;
            // These are separate ifs rather than else-ifs, so if an owner matched several types
            // the last match wins. Spare owners on a ship are not covered and give null.
            if (owner is PMS_TObject)
                files = PMS_TObject_File.GetAllForTObject((owner as PMS_TObject), true);
            if (owner is PMS_TJob)
                files = PMS_TJob_File.GetAllForTJobWithFullInfo(owner as PMS_TJob);
            if (owner is PMS_SpareLib)
                files = PMS_SpareLib_File.GetAllForSpareLibWithFullInfo(owner as PMS_SpareLib);
            if (owner is PMS_Object)
                files = PMS_Object_File.GetAllForObjectWithFullInfo(owner as PMS_Object, onlyWithConfirmStates);
            if (owner is PMS_Job)
                files = PMS_Job_File.GetAllForJobWithFullInfo(owner as PMS_Job, onlyWithConfirmStates);
            
            if (files == null)
                return null;

            // Each returned link gets its Owner set to the instance passed in.
            foreach (var item in files)
                item.Owner = owner;

            return files;
        }



        /// <summary>
        /// Returns false for owner types not listed here, spare owners on a ship included.
        /// </summary>
        public static bool IsAlreadyOwnerHasFile(PMS_ChangingEntity owner, PMS_FileLibInfo file)
        {
            if (owner is PMS_TObject)
                return PMS_TObject_File.IsAlreadyExistRelationWithFile(owner as PMS_TObject, file);
            if (owner is PMS_TJob)
                return PMS_TJob_File.IsAlreadyExistRelationWithFile(owner as PMS_TJob, file);
            if (owner is PMS_SpareLib)
                return PMS_SpareLib_File.IsAlreadyExistRelationWithFile(owner as PMS_SpareLib, file);
            if (owner is PMS_Object)
                return PMS_Object_File.IsAlreadyExistRelationWithFile(owner as PMS_Object, file);
            if (owner is PMS_Job)
                return PMS_Job_File.IsAlreadyExistRelationWithFile(owner as PMS_Job, file);
            return false;
        }



        


        private static PMS_IRefFile createRefFileWithChangeInfo(PMS_ChangingEntity owner, PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod)
        {
            var newRefObj = createNewFileRefForOwner(owner);
            if (newRefObj != null)
            {
                // The owner is stored both by id and by reference, before the change info is
                // applied.
                newRefObj.IdFileOwner = owner.Id;
                newRefObj.Owner = owner;
                newRefObj.SetChangeInfo(setChangeInfoMethod);
            }
            return newRefObj;
        }

        private static PMS_IRefFile createNewFileRefForOwner(PMS_ChangingEntity owner)
        {
            if (owner is PMS_TObject)
                return new PMS_TObject_File();
            if (owner is PMS_TJob)
                return new PMS_TJob_File();
            if (owner is PMS_SpareLib)
                return new PMS_SpareLib_File();
            if (owner is PMS_Object)
                return new PMS_Object_File();
            if (owner is PMS_Job)
                return new PMS_Job_File();
            // Unlike the lookup methods, spare owners on a ship do get a link type here.
            if (owner is PMS_Spare_Ship)
                return new PMS_Spare_File();
            return null;
        }

        private static PMS_FileLibInfo createFileLibWithChangeInfo(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod)
        {
            PMS_FileLibInfo newFileLib = new PMS_FileLibInfo();
            // The caller's method stamps the library record first. A separate change info for its
            // file data is then created and given a state by module.
            setChangeInfoMethod(newFileLib);
            newFileLib.ChangeInfoFileData = ChangingEntityManager.CreateChangeInfo(newFileLib);
            newFileLib.ChangeInfoFileData.State = AppManager.CommonInfo.Module_IsShip ? UsualEntity.EntityState.Confirm : UsualEntity.EntityState.Draft;
            return newFileLib;
        }








        /// <summary>
        /// Returns null when tOwner is none of the three handled types.
        /// </summary>
        internal static List<PMS_ChangingEntity> GetOwnersUsedTOwner(PMS_ChangingEntity tOwner)
        {
            List<PMS_ChangingEntity> Owns = null;
            if (tOwner is PMS_TObject)
                Owns = PMS_Object.GetObjectsUsedThisTObj(tOwner as PMS_TObject, false, false, false).ToList<PMS_ChangingEntity>();
            if (tOwner is PMS_TJob)
                Owns = PMS_Job.GetJobsUsedThisTJob(tOwner as PMS_TJob, false, false).ToList<PMS_ChangingEntity>();
            if (tOwner is PMS_SpareLib)
                Owns = PMS_Spare_Ship.GetSparesUsedThisSpareLib(tOwner as PMS_SpareLib, false).ToList<PMS_ChangingEntity>();

            return Owns;
        }


        public static void PasteCopyTo(PMS_IRefFile refFile, object owner)
        {
            // Only the owner id is rewritten, and the Owner reference is left unchanged. The owner
            // must derive from MainEntity or the cast throws InvalidCastException.
            refFile.IdFileOwner = ((MainEntity)owner).Id;
        }


    }
}
