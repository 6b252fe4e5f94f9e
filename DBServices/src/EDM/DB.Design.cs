/*
 * Maps one row of the ShipManager model's pms_TJob_Spare entity onto an Entity Framework
 * EntityObject: a required decimal quantity plus links to a pms_TJob, a pms_SpareLib and a
 * C_ChangeInfo. Scalar values live in private fields. Each setter calls ReportPropertyChanging
 * before the write and ReportPropertyChanged after it, so the change tracker sees both sides of
 * every edit. Navigation properties hold no fields of their own; they reach related objects
 * through the RelationshipManager, using a relationship name and a target role. The scalar id
 * properties and the navigation properties are assigned separately here, so setting one does not
 * update the other in this class.
 */
namespace DBServices.EDM {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_TJob_Spare")]
    [global::System.Serializable()]
    public class pms_TJob_Spare : EntityObject {
        /// <summary>
        /// Create a new pms_TJob_Spare object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idTJob">Initial value of the IdTJob property.</param>
        /// <param name="requiredNumber">Initial value of the RequiredNumber property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        /// <param name="idSpareLib">Initial value of the IdSpareLib property.</param>
        public static pms_TJob_Spare Createpms_TJob_Spare(int id, int idTJob, decimal requiredNumber, int idChangeInfo, int idSpareLib) {
            // The factory fills only the five non-nullable properties and assigns them through the
            // public setters, so each one raises the same notifications as a later edit; the new
            // object is not attached to any context yet.
            pms_TJob_Spare pms_TJob_Spare = new pms_TJob_Spare();
            pms_TJob_Spare.Id = id;
            pms_TJob_Spare.IdTJob = idTJob;
            pms_TJob_Spare.RequiredNumber = requiredNumber;
            pms_TJob_Spare.IdChangeInfo = idChangeInfo;
            pms_TJob_Spare.IdSpareLib = idSpareLib;
            return pms_TJob_Spare;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id {
            get {
                return _Id;
            }
            set {
                // Only the key setter compares before writing. On a fresh object _Id is 0, so
                // Createpms_TJob_Spare(0, ...) passes the check as "unchanged" and returns without
                // raising any notification.
                if (_Id != value) {
                    ReportPropertyChanging("Id");
                    // For a non-nullable int, SetValidValue returns the value as given, so any int
                    // is accepted here.
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key (EntityKeyProperty=true); the object context identifies
        /// this row by it.
        /// </summary>
        private int _Id;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdTJob {
            get {
                return _IdTJob;
            }
            set {
                // Unlike Id, this setter reports a change even when the same value is written
                // again, so reassigning an identical IdTJob still goes through the change tracker.
                ReportPropertyChanging("IdTJob");
                // Stored independently of the pms_TJob navigation property below; nothing in this
                // class copies one into the other.
                _IdTJob = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdTJob");
            }
        }
        private int _IdTJob;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal RequiredNumber {
            get {
                return _RequiredNumber;
            }
            set {
                // RequiredNumber is a non-nullable decimal, so a missing quantity cannot be stored
                // as null; an object built with new holds 0 until a value is set.
                ReportPropertyChanging("RequiredNumber");
                _RequiredNumber = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequiredNumber");
            }
        }
        private decimal _RequiredNumber;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdChangeInfo {
            get {
                return _IdChangeInfo;
            }
            set {
                ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
            }
        }
        private int _IdChangeInfo;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdSpareLib {
            get {
                return _IdSpareLib;
            }
            set {
                // Pairs with the pms_SpareLib reference, whose relationship name is
                // FK_pms_TJobSpare_pms_CatalogueSpare; like IdTJob, it is kept apart from that
                // reference in this code.
                ReportPropertyChanging("IdSpareLib");
                _IdSpareLib = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdSpareLib");
            }
        }
        private int _IdSpareLib;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job_Spare_pms_TJob_Spare", "pms_Job_Spare")]
        [DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<pms_Job_Spare> pms_Job_Spares {
            // Returns the EntityCollection on the pms_Job_Spare side of
            // FK_pms_Job_Spare_pms_TJob_Spare. It never returns null, but it holds only rows
            // loaded into or added to the context, so an unloaded collection reads as empty.
            get {
                // XmlIgnore and SoapIgnore keep the XML and SOAP serializers away from this
                // property, while DataMember still lets DataContractSerializer carry it.
                // IsReference=true on the class lets cycles back to this object be written as
                // references.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Job_Spare>("ShipManager.FK_pms_Job_Spare_pms_TJob_Spare", "pms_Job_Spare");
            }
            set {
                // A null assignment is silently ignored. A non-null collection goes to
                // InitializeRelatedCollection, which is the route used to restore the collection
                // during deserialization.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Job_Spare>("ShipManager.FK_pms_Job_Spare_pms_TJob_Spare", "pms_Job_Spare", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJobSpare_pms_TJob", "pms_TJob")]
        [DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public pms_TJob pms_TJob {
            get {
                // Value is null both when no pms_TJob is related and when the related entity has
                // not been loaded yet. A null here therefore does not prove the link is absent;
                // pms_TJobReference exposes IsLoaded and Load to tell the two cases apart.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TJob>("ShipManager.FK_pms_TJobSpare_pms_TJob", "pms_TJob").Value;
            }
            // Assigning Value sets the relationship in the context, or removes it when given null;
            // this code does not write IdTJob.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TJob>("ShipManager.FK_pms_TJobSpare_pms_TJob", "pms_TJob").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_TJob> pms_TJobReference {
            get {
                // Returns the EntityReference itself rather than its Value. Browsable(false) keeps
                // it out of designer property grids, and it lacks XmlIgnore, unlike the navigation
                // properties.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TJob>("ShipManager.FK_pms_TJobSpare_pms_TJob", "pms_TJob");
            }
            set {
                // The same null guard as pms_Job_Spares: only a non-null reference reaches
                // InitializeRelatedReference.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_TJob>("ShipManager.FK_pms_TJobSpare_pms_TJob", "pms_TJob", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJobSpare_pms_CatalogueSpare", "pms_SpareLib")]
        [DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public pms_SpareLib pms_SpareLib {
            get {
                // Resolved through FK_pms_TJobSpare_pms_CatalogueSpare with target role
                // pms_SpareLib. Both strings must match the conceptual model exactly, or the
                // lookup fails at runtime.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_TJobSpare_pms_CatalogueSpare", "pms_SpareLib").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_TJobSpare_pms_CatalogueSpare", "pms_SpareLib").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<pms_SpareLib> pms_SpareLibReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_TJobSpare_pms_CatalogueSpare", "pms_SpareLib");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_SpareLib>("ShipManager.FK_pms_TJobSpare_pms_CatalogueSpare", "pms_SpareLib", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJob_Spare_pms_ChangeInfo1", "C_ChangeInfo")]
        [DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public C_ChangeInfo C_ChangeInfo {
            get {
                // The relationship name ends in ChangeInfo1 and must be written exactly that way.
                // IdChangeInfo is stored separately from this reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TJob_Spare_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TJob_Spare_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TJob_Spare_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set {
                // The guard ignores null, so this setter cannot be used to clear the reference;
                // assigning C_ChangeInfo = null is the way to remove the link.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TJob_Spare_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    }
}
