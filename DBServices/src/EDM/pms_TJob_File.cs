/*
 * Maps the pms_TJob_File entity of the ShipManager model onto an Entity Framework EntityObject. It
 * holds an integer key and three integer ids named after a job, a file info and a change info. Its
 * navigation properties are a collection of pms_Job_File and single references to pms_TJob,
 * C_ChangeInfo and pms_FileLibInfo. Scalar setters notify the change tracker around each write.
 * Navigation properties keep no fields: they go through the RelationshipManager, using association
 * and role strings that must match the model. Each single reference appears twice, once as the
 * related object and once as its EntityReference.
 */
namespace DBServices.EDM
{
    using System;
    
    
    [Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_TJob_File")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class pms_TJob_File : System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new pms_TJob_File object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idTJob">Initial value of the IdTJob property.</param>
        /// <param name="idFileInfo">Initial value of the IdFileInfo property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        public static pms_TJob_File Createpms_TJob_File(int id, int idTJob, int idFileInfo, int idChangeInfo)
        {
            // The object initializer runs every setter in turn. For Createpms_TJob_File(0, 5, 7,
            // 9), Id stays 0 with no notification because the key setter skips equal values, while
            // IdTJob, IdFileInfo and IdChangeInfo each report a change.
            return new pms_TJob_File { Id = id, IdTJob = idTJob, IdFileInfo = idFileInfo, IdChangeInfo = idChangeInfo };
        }
        /// <summary>
        /// Id
        /// </summary>
        private int _Id;
        /// <summary>
        /// Entity key; the inequality check lets only a real change reach ReportPropertyChanging.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if (this._Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    this._Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// IdTJob
        /// </summary>
        private int _IdTJob;
        /// <summary>
        /// Unlike Id, this setter and the two that follow report a change on every assignment, even
        /// one that repeats the current value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int IdTJob
        {
            get
            {
                return this._IdTJob;
            }
            set
            {
                this.ReportPropertyChanging("IdTJob");
                // For an int, SetValidValue has no null case to reject and stores the value as
                // given.
                this._IdTJob = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdTJob");
            }
        }
        /// <summary>
        /// IdFileInfo
        /// </summary>
        private int _IdFileInfo;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int IdFileInfo
        {
            get
            {
                return this._IdFileInfo;
            }
            set
            {
                this.ReportPropertyChanging("IdFileInfo");
                this._IdFileInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdFileInfo");
            }
        }
        /// <summary>
        /// IdChangeInfo
        /// </summary>
        private int _IdChangeInfo;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int IdChangeInfo
        {
            get
            {
                return this._IdChangeInfo;
            }
            set
            {
                this.ReportPropertyChanging("IdChangeInfo");
                this._IdChangeInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdChangeInfo");
            }
        }
        /// <summary>
        /// The pms_Job_File entities on the other side of FK_pms_Job_File_pms_TJob_File. They are
        /// written by the data-contract serializer but skipped by XML and SOAP serialization, and
        /// IsReference=true on the class stops back-references from repeating objects.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job_File_pms_TJob_File", "pms_Job_File")]
        public global::System.Data.Objects.DataClasses.EntityCollection<pms_Job_File> pms_Job_Files
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<pms_Job_File>("ShipManager.FK_pms_Job_File_pms_TJob_File", "pms_Job_File");
            }
            set
            {
                // Null is ignored, so the collection can be replaced through this setter but not
                // removed.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<pms_Job_File>("ShipManager.FK_pms_Job_File_pms_TJob_File", "pms_Job_File", value);
                }
            }
        }
        /// <summary>
        /// The single related job. The getter returns the Value of the same reference that
        /// pms_TJobReference exposes, which is null when no job is loaded or attached.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJob_File_pms_TJob", "pms_TJob")]
        public pms_TJob pms_TJob
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<pms_TJob>("ShipManager.FK_pms_TJob_File_pms_TJob", "pms_TJob").Value;
            }
            // Writes the reference's Value directly, so null is passed through and clears the
            // relationship, unlike pms_TJobReference, whose setter ignores null.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<pms_TJob>("ShipManager.FK_pms_TJob_File_pms_TJob", "pms_TJob").Value = value;
            }
        }
        /// <summary>
        /// Gives callers the EntityReference itself, for loading or inspecting the relationship
        /// beyond its Value; Browsable(false) hides it from designers and property grids.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<pms_TJob> pms_TJobReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<pms_TJob>("ShipManager.FK_pms_TJob_File_pms_TJob", "pms_TJob");
            }
            set
            {
                // Same null rule as the collection setter: only a non-null reference is handed to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<pms_TJob>("ShipManager.FK_pms_TJob_File_pms_TJob", "pms_TJob", value);
                }
            }
        }
        /// <summary>
        /// The related change info, reached through FK_pms_TJob_File_pms_ChangeInfo1 with role
        /// C_ChangeInfo. Reads and writes behave like pms_TJob, including a null read when nothing
        /// is loaded and a null write that clears the link.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJob_File_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TJob_File_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TJob_File_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// EntityReference behind C_ChangeInfo; it repeats the association and role strings used
        /// there, so renaming the association means changing both properties.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TJob_File_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TJob_File_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
        /// <summary>
        /// The related file library info through FK_pms_TJob_File__FileInfo1. Like the other single
        /// references, its setter writes Value directly and accepts null.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJob_File__FileInfo1", "pms_FileLibInfo")]
        public pms_FileLibInfo pms_FileLibInfo
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<pms_FileLibInfo>("ShipManager.FK_pms_TJob_File__FileInfo1", "pms_FileLibInfo").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<pms_FileLibInfo>("ShipManager.FK_pms_TJob_File__FileInfo1", "pms_FileLibInfo").Value = value;
            }
        }
        /// <summary>
        /// EntityReference for the file library info, built from the same association string as
        /// pms_FileLibInfo; a null assignment is ignored.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<pms_FileLibInfo> pms_FileLibInfoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<pms_FileLibInfo>("ShipManager.FK_pms_TJob_File__FileInfo1", "pms_FileLibInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<pms_FileLibInfo>("ShipManager.FK_pms_TJob_File__FileInfo1", "pms_FileLibInfo", value);
                }
            }
        }
    }
}
