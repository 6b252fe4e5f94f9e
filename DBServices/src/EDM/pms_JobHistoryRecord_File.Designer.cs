using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DBServices.EDM
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_JobHistoryRecord_File")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class pms_JobHistoryRecord_File : EntityObject
    {
        #region Properties
    
        private Int32 _Id;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        private Int32 _IdJobHistoryRecord;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 IdJobHistoryRecord
        {
            get
            {
                return _IdJobHistoryRecord;
            }
            set
            {
                this.ReportPropertyChanging("IdJobHistoryRecord");
                _IdJobHistoryRecord = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdJobHistoryRecord");
            }
        }
        private Int32 _IdFile;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 IdFile
        {
            get
            {
                return _IdFile;
            }
            set
            {
                this.ReportPropertyChanging("IdFile");
                _IdFile = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdFile");
            }
        }

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryRecord_File_pms_JobHistoryRecord", "pms_JobHistoryRecord")]
        public pms_JobHistoryRecord pms_JobHistoryRecord
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobHistoryRecord>("ShipManager.FK_pms_JobHistoryRecord_File_pms_JobHistoryRecord", "pms_JobHistoryRecord").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobHistoryRecord>("ShipManager.FK_pms_JobHistoryRecord_File_pms_JobHistoryRecord", "pms_JobHistoryRecord").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_JobHistoryRecord> pms_JobHistoryRecordReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_JobHistoryRecord>("ShipManager.FK_pms_JobHistoryRecord_File_pms_JobHistoryRecord", "pms_JobHistoryRecord");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_JobHistoryRecord>("ShipManager.FK_pms_JobHistoryRecord_File_pms_JobHistoryRecord", "pms_JobHistoryRecord", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryRecord_File_pms_FileInfoManagedByShip", "pms_FileInfoManagedByShip")]
        public pms_FileInfoManagedByShip pms_FileInfoManagedByShip
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileInfoManagedByShip>("ShipManager.FK_pms_JobHistoryRecord_File_pms_FileInfoManagedByShip", "pms_FileInfoManagedByShip").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileInfoManagedByShip>("ShipManager.FK_pms_JobHistoryRecord_File_pms_FileInfoManagedByShip", "pms_FileInfoManagedByShip").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_FileInfoManagedByShip> pms_FileInfoManagedByShipReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileInfoManagedByShip>("ShipManager.FK_pms_JobHistoryRecord_File_pms_FileInfoManagedByShip", "pms_FileInfoManagedByShip");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_FileInfoManagedByShip>("ShipManager.FK_pms_JobHistoryRecord_File_pms_FileInfoManagedByShip", "pms_FileInfoManagedByShip", value);
                }
            }
        }

        #endregion
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_JobHistoryRecord_File object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idJobHistoryRecord">Initial value of the IdJobHistoryRecord property.</param>
        /// <param name="idFile">Initial value of the IdFile property.</param>
        public static pms_JobHistoryRecord_File Createpms_JobHistoryRecord_File(global::System.Int32 id, global::System.Int32 idJobHistoryRecord, global::System.Int32 idFile)
        {
            pms_JobHistoryRecord_File pms_JobHistoryRecord_File = new pms_JobHistoryRecord_File();
            pms_JobHistoryRecord_File.Id = id;
            pms_JobHistoryRecord_File.IdJobHistoryRecord = idJobHistoryRecord;
            pms_JobHistoryRecord_File.IdFile = idFile;
            return pms_JobHistoryRecord_File;
        }

        #endregion

    }
    
    #endregion
    
}
