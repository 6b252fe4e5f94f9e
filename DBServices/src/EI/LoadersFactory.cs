/*
 * Maps an entity type to the loader object that moves that entity in and out of the database
 * during export and import. The type argument selects the branch. Each method compares
 * typeof(ChEntity) with a fixed set of entity classes and returns a newly created loader for the
 * matching type, cast to ILoader<ChEntity>. GetEntityLoader covers the rank, person, PMS, DMS and
 * requisition entities. GetEntityFileDataLoader covers only the three file-info types and gives
 * them separate loaders for file content.
 */
using System;

using DBServices.EI.EntityLoaders;
using DBServices.EI.EntityLoaders.UsualEntity;
using DBServices.EI.EntityLoaders.PMS;
using DBServices.EI.EntityLoaders.PMS.LogRecord;
using DBServices.EI.EntityLoaders.DMS;

using DBServices.PMS;
using DBServices.DMS;
using DBServices.PMS.Job;
using DBServices.PMS.Requisition;

using DBServices.UsualEntity;

namespace DBServices.EI
{
    /// <summary>
    /// It is static and generic, so the type to dispatch on comes from the type argument rather
    /// than from a parameter. It holds no state, and each call builds a new loader.
    /// </summary>
    internal static class LoadersFactory<ChEntity>
        where ChEntity : IChangingEntity
    {
        // see CorrectCrossEntityDependencies
        internal static ILoader<ChEntity> GetEntityLoader()
        {
            // Types are compared by exact equality, so a class derived from one of these entities
            // matches no branch and reaches the exception. The `as` cast returns null instead of
            // throwing if a created loader does not implement ILoader<ChEntity> for this type
            // argument. The listed types are distinct, so at most one branch can match, and the
            // order of branches only affects how many comparisons run first. An entity added to
            // export and import needs a branch here, or the call fails with the generic exception
            // below.
            if (typeof(ChEntity) == typeof(Rank)) return new RankLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(Person)) return new PersonLoader() as ILoader<ChEntity>;

            else if (typeof(ChEntity) == typeof(PMS_Partition)) return new PMS_PartitionLoader() as ILoader<ChEntity>;

            else if (typeof(ChEntity) == typeof(PMS_JobType)) return new PMS_JobTypeLoader() as ILoader<ChEntity>;
            
            else if (typeof(ChEntity) == typeof(PMS_CounterType)) return new PMS_CounterTypeLoader() as ILoader<ChEntity>;

            else if (typeof(ChEntity) == typeof(PMS_MaterialCatalogue)) return new PMS_MaterialCatalogueLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(PMS_MaterialCatalogueSection)) return new PMS_MaterialCatalogueSectionLoader() as ILoader<ChEntity>;
            
            else if (typeof(ChEntity) == typeof(PMS_Object)) return new PMS_ObjectLoader() as ILoader<ChEntity>;
            
            else if (typeof(ChEntity) == typeof(PMS_Job)) return new PMS_JobLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(PMS_JobPeriod)) return new PMS_JobPeriodLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(PMS_JobPlan)) return new PMS_JobPlanLoader() as ILoader<ChEntity>;

            else if (typeof(ChEntity) == typeof(PMS_StoreLocation)) return new PMS_StoreLocationLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(PMS_StoreSection)) return new PMS_StoreSectionLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(PMS_StoreItem)) return new PMS_StoreItemLoader() as ILoader<ChEntity>;

            else if (typeof(ChEntity) == typeof(PMS_Spare_Ship)) return new PMS_Spare_ShipLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(PMS_Object_Spare)) return new PMS_Object_SpareLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(PMS_Job_Spare)) return new PMS_Job_SpareLoader() as ILoader<ChEntity>;

            else if (typeof(ChEntity) == typeof(PMS_Counter)) return new PMS_CounterLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(PMS_Object_Counter)) return new PMS_Object_CounterLoader() as ILoader<ChEntity>;

            else if (typeof(ChEntity) == typeof(PMS_Object_File)) return new PMS_Object_FileLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(PMS_Job_File)) return new PMS_Job_FileLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(PMS_Spare_File)) return new PMS_Spare_FileLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(PMS_FileInfo_Ship)) return new PMS_FileInfo_ShipLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(PMS_FileInfoManagedByShip)) return new PMS_FileInfoManagedByShipLoader() as ILoader<ChEntity>;

            else if (typeof(ChEntity) == typeof(PMS_JobHistoryRecord)) return new PMS_JobHistoryRecordLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(PMS_JobStatisticSetting)) return new PMS_JobStatisticSettingLoader() as ILoader<ChEntity>;
            
            else if (typeof(ChEntity) == typeof(PMS_CounterLogRecord)) return new PMS_CounterLogRecordLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(PMS_StoreInventoryRecord)) return new PMS_StoreInventoryRecordLoader() as ILoader<ChEntity>;

            else if (typeof(ChEntity) == typeof(DMS_Partition)) return new DMS_PartitionLoader() as ILoader<ChEntity>;
            
            else if (typeof(ChEntity) == typeof(DMS_DocumentTitle)) return new DMS_DocumentTitleLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(DMS_Document)) return new DMS_DocumentLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(DMS_FileInfo)) return new DMS_FileInfoLoader() as ILoader<ChEntity>;

            else if (typeof(ChEntity) == typeof(PMS_RequisitionType)) return new PMS_RequisitionTypeLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(PMS_RequisitionDepartment)) return new PMS_RequisitionDepartmentLoader() as ILoader<ChEntity>;

            else if (typeof(ChEntity) == typeof(PMS_Requisition)) return new PMS_RequisitionLoader() as ILoader<ChEntity>;

            else if (typeof(ChEntity) == typeof(PMS_SpareOrderItem)) return new PMS_SpareOrderItemLoader() as ILoader<ChEntity>;

            else if (typeof(ChEntity) == typeof(PMS_JobOrderItem)) return new PMS_JobOrderItemLoader() as ILoader<ChEntity>;

            else throw new Exception("Inner error: couldn't get entity loader!");
        }

        /// <summary>
        /// Returns the loader for an entity's file content rather than its rows. Only
        /// PMS_FileInfo_Ship, PMS_FileInfoManagedByShip and DMS_FileInfo are handled. Each of these
        /// also has a different loader in GetEntityLoader, so a file-info type can be processed by
        /// two loaders. Any other type argument throws with the same text as GetEntityLoader, so
        /// the message does not tell which of the two lookups failed.
        /// </summary>
        internal static ILoader<ChEntity> GetEntityFileDataLoader()
        {
            if (typeof(ChEntity) == typeof(PMS_FileInfo_Ship)) return new PMS_FileDataLoader() as ILoader<ChEntity>;
            else if (typeof(ChEntity) == typeof(PMS_FileInfoManagedByShip)) return new PMS_FileDataManagedByShipLoader() as ILoader<ChEntity>;

            else if (typeof(ChEntity) == typeof(DMS_FileInfo)) return new DMS_FileDataLoader() as ILoader<ChEntity>;

            else throw new Exception("Inner error: couldn't get entity loader!");
        }
    }
}
