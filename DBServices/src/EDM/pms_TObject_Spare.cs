/*
 * Entity Framework object for the ShipManager entity pms_TObject_Spare. It holds five non-nullable
 * scalar columns, with Id as the entity key, and navigates to a collection of pms_Object_Spare and
 * to one pms_SpareLib, one pms_TObject and one C_ChangeInfo. Each scalar setter calls its partial
 * Changing hook, reports the change to the change tracker, stores the value, reports completion
 * and then calls its Changed hook, in that order. Navigation members keep no fields of their own:
 * they look up the relationship through RelationshipManager by model name and role name, so those
 * strings must match the model exactly. The static factory fills every scalar through these same
 * setters.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DBServices.EDM
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_TObject_Spare")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class pms_TObject_Spare : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_TObject_Spare object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idTObject">Initial value of the IdTObject property.</param>
        /// <param name="requiredNumber">Initial value of the RequiredNumber property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        /// <param name="idSpareLib">Initial value of the IdSpareLib property.</param>
        public static pms_TObject_Spare Createpms_TObject_Spare(global::System.Int32 id, global::System.Int32 idTObject, global::System.Decimal requiredNumber, global::System.Int32 idChangeInfo, global::System.Int32 idSpareLib)
        {
            // Created detached from any context, so nothing tracks it until a caller adds or
            // attaches it.
            pms_TObject_Spare pms_TObject_Spare = new pms_TObject_Spare();
            // Goes through the Id setter, whose guard skips the whole body when the value equals
            // the current one. With id 0 the field already holds 0, so no hooks or reports run.
            // With id 7, OnIdChanging(7) and both reports fire.
            pms_TObject_Spare.Id = id;
            // The other four setters have no such guard, so each of these assignments always runs
            // the full hook and report sequence, even for zero.
            pms_TObject_Spare.IdTObject = idTObject;
            pms_TObject_Spare.RequiredNumber = requiredNumber;
            pms_TObject_Spare.IdChangeInfo = idChangeInfo;
            pms_TObject_Spare.IdSpareLib = idSpareLib;
            return pms_TObject_Spare;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Id is the only property compared before writing, so assigning the key its
                // current value does nothing and no change to the key is reported.
                if (_Id != value)
                {
                    // The Changing hook runs before anything is stored, so an implementation still
                    // reads the old value from _Id and gets the new one as its argument.
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    // For an Int32, SetValidValue returns the value unchanged. The store sits
                    // between the two reports so listeners see the old state and then the new.
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it is 0 on a new object.
        /// </summary>
        private global::System.Int32 _Id;
        /// <summary>
        /// Partial hooks with no body here. If no other part of the partial class implements them,
        /// calls to them are removed along with the evaluation of their arguments.
        /// </summary>
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 IdTObject
        {
            get
            {
                return _IdTObject;
            }
            set
            {
                // Unlike Id, there is no equality check, so assigning the current value still runs
                // both hooks and both reports.
                OnIdTObjectChanging(value);
                ReportPropertyChanging("IdTObject");
                _IdTObject = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdTObject");
                OnIdTObjectChanged();
            }
        }
        /// <summary>
        /// Backing field, 0 until set.
        /// </summary>
        private global::System.Int32 _IdTObject;
        partial void OnIdTObjectChanging(global::System.Int32 value);
        partial void OnIdTObjectChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal RequiredNumber
        {
            get
            {
                return _RequiredNumber;
            }
            set
            {
                // Same unguarded sequence as IdTObject. Nothing here checks the range, so any
                // decimal is stored, including zero and negative values.
                OnRequiredNumberChanging(value);
                ReportPropertyChanging("RequiredNumber");
                // SetValidValue on a Decimal passes the value through unchanged.
                _RequiredNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequiredNumber");
                OnRequiredNumberChanged();
            }
        }
        private global::System.Decimal _RequiredNumber;
        partial void OnRequiredNumberChanging(global::System.Decimal value);
        partial void OnRequiredNumberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 IdChangeInfo
        {
            get
            {
                return _IdChangeInfo;
            }
            set
            {
                // Unguarded like the other non-key scalars. Here the value is only an integer;
                // nothing in this setter checks that a matching change-info row exists.
                OnIdChangeInfoChanging(value);
                ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 IdSpareLib
        {
            get
            {
                return _IdSpareLib;
            }
            set
            {
                // Unguarded setter with the same order as the others: Changing hook, changing
                // report, store, changed report, Changed hook.
                OnIdSpareLibChanging(value);
                ReportPropertyChanging("IdSpareLib");
                _IdSpareLib = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdSpareLib");
                OnIdSpareLibChanged();
            }
        }
        private global::System.Int32 _IdSpareLib;
        partial void OnIdSpareLibChanging(global::System.Int32 value);
        partial void OnIdSpareLibChanged();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_ObjectSpare_pms_TObjectSpare", "pms_Object_Spare")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<pms_Object_Spare> pms_Object_Spares
        {
            get
            {
                // Returns the related end of FK_pms_ObjectSpare_pms_TObjectSpare in the
                // pms_Object_Spare role. The collection comes from RelationshipManager and is tied
                // to this entity, not stored in a field here.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Object_Spare>("ShipManager.FK_pms_ObjectSpare_pms_TObjectSpare", "pms_Object_Spare");
            }
            set
            {
                // A null assignment is ignored and the current collection stays in place. A
                // non-null one goes to InitializeRelatedCollection, which links a collection built
                // elsewhere to this entity.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Object_Spare>("ShipManager.FK_pms_ObjectSpare_pms_TObjectSpare", "pms_Object_Spare", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObjectSpare_pms_CatalogueSpare", "pms_SpareLib")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public pms_SpareLib pms_SpareLib
        {
            get
            {
                // Reads Value from the EntityReference of FK_pms_TObjectSpare_pms_CatalogueSpare.
                // The result is whatever the reference holds right now and can be null when no
                // spare library entity is loaded or attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_TObjectSpare_pms_CatalogueSpare", "pms_SpareLib").Value;
            }
            // Writes straight through to the reference's Value, so assigning null here clears the
            // relationship instead of being skipped, as it is in the Reference property.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_TObjectSpare_pms_CatalogueSpare", "pms_SpareLib").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public global::System.Data.Objects.DataClasses.EntityReference<pms_SpareLib> pms_SpareLibReference
        {
            get
            {
                // Exposes the EntityReference itself, for callers that need Load or the EntityKey
                // rather than the entity. Browsable(false) keeps it out of property grids and
                // designers.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_TObjectSpare_pms_CatalogueSpare", "pms_SpareLib");
            }
            set
            {
                // Null is ignored; a non-null reference is bound to this entity through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_SpareLib>("ShipManager.FK_pms_TObjectSpare_pms_CatalogueSpare", "pms_SpareLib", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObjectSpare_pms_TObject", "pms_TObject")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public pms_TObject pms_TObject
        {
            get
            {
                // Same pattern for the pms_TObject role of FK_pms_TObjectSpare_pms_TObject: the
                // getter returns the reference's current Value, which may be null.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_TObjectSpare_pms_TObject", "pms_TObject").Value;
            }
            // Assigns the reference Value directly, so null clears the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_TObjectSpare_pms_TObject", "pms_TObject").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public global::System.Data.Objects.DataClasses.EntityReference<pms_TObject> pms_TObjectReference
        {
            get
            {
                // Returns the EntityReference object for the pms_TObject relationship.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_TObject>("ShipManager.FK_pms_TObjectSpare_pms_TObject", "pms_TObject");
            }
            set
            {
                // A null assignment does nothing; only a non-null reference is initialized.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_TObject>("ShipManager.FK_pms_TObjectSpare_pms_TObject", "pms_TObject", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObject_Spare_pms_ChangeInfo1", "C_ChangeInfo")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                // Resolves the C_ChangeInfo role of FK_pms_TObject_Spare_pms_ChangeInfo1. The
                // string must keep its exact spelling, including the trailing 1, or no matching
                // relationship is found.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TObject_Spare_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            // Setting null clears the change-info link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TObject_Spare_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public global::System.Data.Objects.DataClasses.EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                // Returns the underlying EntityReference for the change-info relationship.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TObject_Spare_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                // Skips null, as the other Reference setters do.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TObject_Spare_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }

        #endregion
    }
}
