using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DBServices.PMS
{
    /// <version>16.12.2013</version>
    public static class PMS_RefSpareManager
    {
        #region These methods use when create IRefSpare (loading from C_spareLibrary)

        /// <summary>
        /// Create spare Object and catalog spare as <paramref name="newCatalogSpareLib"/> and add object to context
        /// </summary>
        /// <param name="owner">Owner for spare (TObject, TJob, Object, Job)</param>
        /// <param name="setChangeInfoMethod">how to set changer properties</param>
        /// <param name="newCatalogSpareLib">if not null to existance changed on this object</param>
        /// <returns>catalog spare defined as TObject, TJob, Object or Job</returns>
        public static PMS_IRefSpare CreateSpareForOwner(PMS_ChangingEntity owner,
                 PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod, PMS_SpareLib newCatalogSpareLib=null)
        {
            // These overloads keep no pending lists of their own, so they start at null and
            // whatever the full overload builds into them is dropped on return.
            List<PMS_Spare_Ship> loadingOrgoingToAddSpares = null;
            List<PMS_FileInfo_Ship> loadingOrgoingToAddFiles = null;
            return CreateSpareForOwner(owner, setChangeInfoMethod,
                                       ref loadingOrgoingToAddSpares, ref loadingOrgoingToAddFiles, newCatalogSpareLib);
        }

        /// <summary>
        /// Create spare as TSpare, and create new PMS_SpareLib only with Id (<paramref name="spareLibId"/>)
        /// </summary>
        /// <param name="owner">Owner for spare (TObject, TJob, Object, Job)</param>
        /// <param name="setChangeInfoMethod">how to set changer properties</param>
        /// <param name="spareLibId">Id (ENGINE_PARTS_ID) loading spare for this</param>
        /// <returns>catalog spare defined by TObject, TJob, Object or Job</returns>
        public static PMS_IRefSpare CreateSpareForOwner(PMS_ChangingEntity owner,
                 PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod, int spareLibId)
        {
            // Same as the overload above: null pending lists go in and are dropped afterwards;
            // only the catalog spare is built from the given id.
            List<PMS_Spare_Ship> loadingOrgoingToAddSpares = null;
            List<PMS_FileInfo_Ship> loadingOrgoingToAddFiles = null;
            return CreateSpareForOwner(owner, setChangeInfoMethod,
                                       ref loadingOrgoingToAddSpares, ref loadingOrgoingToAddFiles,
                                       new PMS_SpareLib { Id = spareLibId });
        }

        /// <summary>
        /// Create spare Object and catalog spare as <paramref name="newCatalogSpareLib"/> and add object to context
        /// </summary>
        /// <param name="owner">Owner for spare (TObject, TJob, Object, Job)</param>
        /// <param name="setChangeInfoMethod">how to set changer properties</param>
        /// <param name="loadingOrgoingToAddSpares">link to list which add in context after call this method (ObjState, JobState)</param>
        /// <param name="loadingOrgoingToAddFiles">link to list which add in context after call this method (Catalog files)</param>
        /// <param name="newCatalogSpareLib">if not null to existance changed on this object</param>
        /// <returns>catalog spare defined by TObject, TJob, Object or Job</returns>
        public static PMS_IRefSpare CreateSpareForOwner(PMS_ChangingEntity owner,
                 PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod,
                 ref List<PMS_Spare_Ship> loadingOrgoingToAddSpares,
                 ref List<PMS_FileInfo_Ship> loadingOrgoingToAddFiles, PMS_SpareLib newCatalogSpareLib = null)
        {
            // The owner's concrete type decides the link class; an owner that is not TObject,
            // TJob, Object or Job yields null, and nothing else is built.
            PMS_IRefSpare spare = createRefSpareWithChangeInfo(owner, setChangeInfoMethod);
            if (spare == null) return null;

            // A passed catalog spare is used as it is, without change info; only a freshly made
            // one is stamped and marked active.
            spare.SpareLib = newCatalogSpareLib != null
                                 ? newCatalogSpareLib
                                 : createSpareLibWithChangeInfo(setChangeInfoMethod);

            // This has to run after SpareLib is set, because it completes that catalog spare and
            // may fill the pending lists for the caller to add to the context.
            spare.ComplateSpareLibBeforAdding(setChangeInfoMethod, ref loadingOrgoingToAddSpares,
                                              ref loadingOrgoingToAddFiles);

            return spare;
        }

        /// <summary>
        /// Create spare as TSpare, and create new PMS_SpareLib only with Id (<paramref name="spareLibId"/>)
        /// </summary>
        /// <param name="owner">Owner for spare (TObject, TJob, Object, Job)</param>
        /// <param name="setChangeInfoMethod">how to set changer properties</param>
        /// <param name="loadingOrgoingToAddSpares">link to list which add in context after call this method (ObjState, JobState)</param>
        /// <param name="loadingOrgoingToAddFiles">link to list which add in context after call this method (Catalog files)</param>
        /// <param name="spareLibId">Id (ENGINE_PARTS_ID) loading spare for this</param>
        /// <returns>catalog spare defined by TObject, TJob, Object or Job</returns>
        public static PMS_IRefSpare CreateSpareForOwner(PMS_ChangingEntity owner,
                 PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod,
                 ref List<PMS_Spare_Ship> loadingOrgoingToAddSpares,
                 ref List<PMS_FileInfo_Ship> loadingOrgoingToAddFiles, int spareLibId)
        {
            // Only the id is set on the new catalog spare; the rest of its data is left for
            // completion before adding.
            return CreateSpareForOwner(owner, setChangeInfoMethod,
                       ref loadingOrgoingToAddSpares, ref loadingOrgoingToAddFiles, new PMS_SpareLib { Id = spareLibId });
        }

        #endregion

        /// <summary>
        /// Depending on type <paramref name="spareSource"/> call ReloadSpare in appropriate class(TSpare, Spare) and return result
        /// </summary>
        /// <param name="spareSource">Any spare which to reload</param>
        /// <returns>Object: Spare if spareSource is Spare or TSpare if spareSource is TSpare</returns>
        public static PMS_IRefSpare ReloadSpareFrom(PMS_IRefSpare spareSource)
        {
            // Object and Job links are PMS_Entity_Spare, TObject and TJob links are
            // PMS_TEntity_Spare; any other implementation gives null.
            if (spareSource is PMS_Entity_Spare)
                return PMS_Entity_Spare.ReloadSpare(spareSource as PMS_Entity_Spare);
            if (spareSource is PMS_TEntity_Spare)
                return PMS_TEntity_Spare.ReloadSpare(spareSource as PMS_TEntity_Spare);

            return null;
        }

        /// <summary>
        /// Get all spare for owner as ObservableCollection of PMS_IRefSpare
        /// <para>Method set owner for every loading spare</para>
        /// </summary>
        /// <param name="owner">PMS_TObject, PMS_TJob, PMS_Object, PMS_Job</param>
        /// <param name="onlyWithConfirmStates">if object or job then load spare only in confirm states (if true)</param>
        /// <param name="LoadSpareWithCatalogInfo">load spare data with spare catalog data or only id</param>
        /// <returns>Object spare for owner</returns>
        public static ObservableCollection<PMS_IRefSpare> GetAllForOwner(PMS_ChangingEntity owner, bool onlyWithConfirmStates, bool LoadSpareWithCatalogInfo)
        {
            // Stays null when the owner is none of the four types, and the method then returns
            // null rather than an empty collection.
            ObservableCollection<PMS_IRefSpare> allSpareForOwner = null;

            if (owner is PMS_TObject)
                allSpareForOwner = PMS_TObject_Spare.GetAllForTObjectWithSpareLibInfo((PMS_TObject)owner, LoadSpareWithCatalogInfo);

            if (owner is PMS_TJob)
                allSpareForOwner = PMS_TJob_Spare.GetAllForTJobWithSpareLibInfo((PMS_TJob)owner, LoadSpareWithCatalogInfo);

            if (owner is PMS_Object)
                allSpareForOwner = PMS_Object_Spare.GetAllForObjectWithSpareLibInfo((PMS_Object)owner, onlyWithConfirmStates, LoadSpareWithCatalogInfo);

            if (owner is PMS_Job)
                allSpareForOwner = PMS_Job_Spare.GetAllForJobWithSpareLibInfo((PMS_Job)owner, onlyWithConfirmStates, LoadSpareWithCatalogInfo);

            if (allSpareForOwner == null) return null;

            // Loaded spares come back without an owner reference, so it is set here; callers rely
            // on Owner being the passed owner.
            foreach (var spare in allSpareForOwner)
                spare.Owner = owner;

            return allSpareForOwner;
        }

        /// <summary>
        /// Get all available catalog spare (PMS_SpareLib) for <paramref name="owner"/>
        /// <para>Method return all catalog spares for owner tobject, restrict spare library for tobject joblevel states only active and in
        /// </para>
        /// <para>confirm states for object job level states and objectstate</para>
        ///  </summary>
        /// <param name="owner">PMS_TObject, PMS_TJob, PMS_Object, PMS_Job</param>
        /// <param name="onlyWithConfirmStates">if object or job then load spare only in confirm states (if true)</param>
        /// <returns>Object spare for every owner</returns>
        public static ObservableCollection<PMS_SpareLib> GetAllSpareLibForOwner(IChangingEntity owner, bool onlyWithConfirmStates)
        {
            // onlyWithConfirmStates matters only for Object and Job owners; template owners always
            // get the full catalog list.
            if (owner is PMS_TObject)
                return PMS_TObject_Spare.GetAllSpareLibForTObject((PMS_TObject)owner);

            if (owner is PMS_TJob)
                return PMS_TJob_Spare.GetAllSpareLibForTJob((PMS_TJob)owner);

            if (owner is PMS_Object)
                return PMS_Object_Spare.GetAllSpareLibForObject((PMS_Object)owner, onlyWithConfirmStates);

            if (owner is PMS_Job)
                return PMS_Job_Spare.GetAllSpareLibForJob((PMS_Job)owner, onlyWithConfirmStates);

            return null;
        }

        /// <summary>
        /// Check exist ref for  owner and catalog spare
        /// </summary>
        /// <param name="owner">PMS_TEntity, PMS_Entity what can has Spare (TObject, TJob, Object,Job)</param>
        /// <param name="spare">PMS_SpareLib, PMS_Spare_Ship or PMS_Spare_Obj</param>
        /// <returns>true if owner has ref with spare on it</returns>
        public static bool IsAlreadyOwnerHasSpare(PMS_ChangingEntity owner, PMS_SpareLib spare)
        {
            // An unknown owner type reports no existing link, so a duplicate check never blocks
            // it.
            if (owner is PMS_TObject)
                return PMS_TObject_Spare.IsAlreadyExistRelationWithSpare((PMS_TObject)owner, spare);

            if (owner is PMS_TJob)
                return PMS_TJob_Spare.IsAlreadyExistRelationWithSpare((PMS_TJob)owner, spare);

            if (owner is PMS_Object)
                return PMS_Object_Spare.IsAlreadyExistRelationWithSpare((PMS_Object)owner, spare);

            if (owner is PMS_Job)
                return PMS_Job_Spare.IsAlreadyExistRelationWithSpare((PMS_Job)owner, spare);

            return false;
        }

        #region Private methods of creating Refrence on Spare

        private static PMS_IRefSpare createRefSpareWithChangeInfo(PMS_ChangingEntity owner,
                 PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod)
        {
            PMS_IRefSpare refSpare = createNewSpareRefForOwner(owner);

            if (refSpare != null)
            {
                // Owner id is set now so the link points at its owner before saving; the comment
                // marks it as temporary, to be fully assigned later.
                refSpare.IdSpareOwner = owner.Id; // временное присвоение, потом  присваивается полностью
                refSpare.Owner = owner;

                // Change info is applied after owner fields are set, so it sees the complete link.
                refSpare.SetChangeInfo(setChangeInfoMethod);
            }

            return refSpare;
        }

        private static PMS_IRefSpare createNewSpareRefForOwner(PMS_ChangingEntity owner)
        {
            // PMS_TEntity_Spare
            if (owner is PMS_TObject) return new PMS_TObject_Spare();
            if (owner is PMS_TJob) return new PMS_TJob_Spare();

            // PMS_Entity_Spare
            if (owner is PMS_Object) return new PMS_Object_Spare();
            if (owner is PMS_Job) return new PMS_Job_Spare();

            return null;
        }

        private static PMS_SpareLib createSpareLibWithChangeInfo(PMS_ChangingEntity.SetChangeInfoForEntity setChangeInfoMethod)
        {
            // A new catalog spare starts active, which permits jobs to be run from it.
            var newSpareLib = new PMS_SpareLib();

            // установка значения разрешения на выполнение задания из спарелиба
            newSpareLib.IsActive = true;

            setChangeInfoMethod(newSpareLib);
            
            return newSpareLib;
        }

        #endregion

        #region Internal methods to specific classes work with spare


        /// <summary>
        /// Get owners whic used TOwner,
        /// NOTE: Only for TObject and TJob now!
        /// </summary>
        /// <param name="tOwner">Owner TObject, TJob</param>
        /// <returns>List whith classes MobileObject or MobileJob</returns>
        internal static List<PMS_ChangingEntity> GetOwnersUsedTOwner(PMS_TEntity tOwner)
        {
            // Returns null for any template that is neither TObject nor TJob.
            List<PMS_ChangingEntity> ownersList = null;

            if (tOwner is PMS_TObject)
                ownersList = PMS_Object.GetObjectsUsedThisTObj(tOwner as PMS_TObject, false, false, false).ToList<PMS_ChangingEntity>();

            if (tOwner is PMS_TJob)
                ownersList = PMS_Job.GetJobsUsedThisTJob(tOwner as PMS_TJob, false, false).ToList<PMS_ChangingEntity>();

            return ownersList;
        }

        public static void PasteCopyTo(PMS_IRefFile refFile, object owner)
        {
            // owner must be a MainEntity, otherwise the cast throws InvalidCastException.
            refFile.IdFileOwner = ((MainEntity)owner).Id;
        }

        #endregion
    }
}
