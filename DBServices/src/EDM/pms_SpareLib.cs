/*
 * Maps one row of the ShipManager entity pms_SpareLib onto an EntityObject so that Entity
 * Framework can track, save and serialise it. Scalar properties keep the row's columns in private
 * fields, and each write passes through a fixed sequence: partial hook, change report, validated
 * store, change report, partial hook. Navigation properties hold no fields of their own. Each one
 * looks up its relationship end in the RelationshipManager by a relationship name and role string
 * that must match the model, and pms_SpareLib_File names the same file relationship from its side.
 * Createpms_SpareLib builds a new instance with exactly the columns that cannot be null filled in.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace DBServices.EDM
{
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_SpareLib")]
    public partial class pms_SpareLib : EntityObject
    {
        /// <summary>
        /// Create a new pms_SpareLib object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="catalogueNumber">Initial value of the CatalogueNumber property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="parameters">Initial value of the Parameters property.</param>
        /// <param name="unit">Initial value of the Unit property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static pms_SpareLib Createpms_SpareLib(global::System.Int32 id, global::System.String catalogueNumber, global::System.String name, global::System.String parameters, global::System.Int32 unit, global::System.Int32 idChangeInfo, global::System.Boolean isActive)
        {
            // Builds a new object that is not attached to any context; AdditionalInfo,
            // IdMCatalogSection, IDLib and Ref1C are not parameters, so they stay null until a
            // caller sets them.
            pms_SpareLib pms_SpareLib = new pms_SpareLib();
            // Id goes through its guarded setter: a fresh object already holds 0, so passing id =
            // 0 raises no change events and leaves the field at 0, while any other value runs the
            // full notification sequence.
            pms_SpareLib.Id = id;
            // CatalogueNumber, Name and Parameters reject null through SetValidValue with
            // isNullable false, so a null argument makes the factory throw before it returns an
            // object.
            pms_SpareLib.CatalogueNumber = catalogueNumber;
            pms_SpareLib.Name = name;
            pms_SpareLib.Parameters = parameters;
            pms_SpareLib.Unit = unit;
            pms_SpareLib.IdChangeInfo = idChangeInfo;
            pms_SpareLib.IsActive = isActive;
            return pms_SpareLib;
        }
        #region Primitive Properties
    
        /// <summary>
        /// Id is the only property marked EntityKeyProperty=true, so it is the value the context
        /// uses to identify this object and match it to its row.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Only Id compares before writing: assigning the current value skips both hooks
                // and both reports, whereas every other setter in this class reports a change even
                // when the value is the same.
                if (_Id != value)
                {
                    // The Id hooks are named IdChanging and IdChanged without the On prefix the
                    // other hooks use; an implementation in another part of the class must use
                    // these exact names to be called.
                    IdChanging(value);
                    // ReportPropertyChanging has to run before the field changes so the change
                    // tracker can capture the original value; ReportPropertyChanged afterwards
                    // marks the property modified and raises PropertyChanged.
                    ReportPropertyChanging("Id");
                    // For a non-nullable Int32, SetValidValue hands the value straight back; the
                    // call keeps this write on the same path as the validating string overload.
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    IdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        /// <summary>
        /// Partial method declarations: when no other part of the class implements them, calls to
        /// them do nothing and their arguments are not evaluated, so they act as hooks for
        /// validation or side effects.
        /// </summary>
        partial void IdChanging(global::System.Int32 value);
        partial void IdChanged();
    
        /// <summary>
        /// CatalogueNumber is required: the attribute says IsNullable=false and the setter enforces
        /// it at write time.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CatalogueNumber
        {
            get
            {
                return _CatalogueNumber;
            }
            set
            {
                // The Changing hook runs first, so an implementation that throws stops the write
                // before anything is reported or stored.
                OnCatalogueNumberChanging(value);
                ReportPropertyChanging("CatalogueNumber");
                // With isNullable false, SetValidValue throws on null and _CatalogueNumber keeps
                // its old value; an empty string passes, since only null is checked.
                _CatalogueNumber = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CatalogueNumber");
                OnCatalogueNumberChanged();
            }
        }
        private global::System.String _CatalogueNumber;
        partial void OnCatalogueNumberChanging(global::System.String value);
        partial void OnCatalogueNumberChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Name follows the same null rule as CatalogueNumber; no length or content check
                // is made here.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Parameters
        {
            get
            {
                return _Parameters;
            }
            set
            {
                OnParametersChanging(value);
                ReportPropertyChanging("Parameters");
                // Parameters is a required string like Name, so the factory must be given a
                // non-null value for it.
                _Parameters = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Parameters");
                OnParametersChanged();
            }
        }
        private global::System.String _Parameters;
        partial void OnParametersChanging(global::System.String value);
        partial void OnParametersChanged();
    
        /// <summary>
        /// Unit is a plain Int32 column rather than a navigation property; this class gives its
        /// number no meaning.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Unit
        {
            get
            {
                return _Unit;
            }
            set
            {
                OnUnitChanging(value);
                ReportPropertyChanging("Unit");
                _Unit = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Unit");
                OnUnitChanged();
            }
        }
        private global::System.Int32 _Unit;
        partial void OnUnitChanging(global::System.Int32 value);
        partial void OnUnitChanged();
    
        /// <summary>
        /// AdditionalInfo is optional: IsNullable=true in the attribute and true passed to
        /// SetValidValue, so null is stored as it is.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AdditionalInfo
        {
            get
            {
                return _AdditionalInfo;
            }
            set
            {
                OnAdditionalInfoChanging(value);
                ReportPropertyChanging("AdditionalInfo");
                _AdditionalInfo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AdditionalInfo");
                OnAdditionalInfoChanged();
            }
        }
        private global::System.String _AdditionalInfo;
        partial void OnAdditionalInfoChanging(global::System.String value);
        partial void OnAdditionalInfoChanged();
    
        /// <summary>
        /// IdMCatalogSection is a nullable Int32 kept next to the pms_MaterialCatalogueSection
        /// navigation property; this class copies nothing between the two.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> IdMCatalogSection
        {
            get
            {
                return _IdMCatalogSection;
            }
            set
            {
                OnIdMCatalogSectionChanging(value);
                ReportPropertyChanging("IdMCatalogSection");
                _IdMCatalogSection = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdMCatalogSection");
                OnIdMCatalogSectionChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _IdMCatalogSection;
        partial void OnIdMCatalogSectionChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnIdMCatalogSectionChanged();
    
        /// <summary>
        /// IdChangeInfo is required, unlike IdMCatalogSection, and sits beside the C_ChangeInfo
        /// navigation property further down.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdChangeInfo
        {
            get
            {
                return _IdChangeInfo;
            }
            set
            {
                OnIdChangeInfoChanging(value);
                ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();
    
        /// <summary>
        /// IDLib is a nullable Int32 with no navigation property in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> IDLib
        {
            get
            {
                return _IDLib;
            }
            set
            {
                OnIDLibChanging(value);
                ReportPropertyChanging("IDLib");
                _IDLib = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDLib");
                OnIDLibChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _IDLib;
        partial void OnIDLibChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnIDLibChanged();
    
        /// <summary>
        /// IsActive is required and the factory takes it explicitly; an object made with new
        /// instead of the factory starts as false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                OnIsActiveChanging(value);
                ReportPropertyChanging("IsActive");
                _IsActive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
                OnIsActiveChanged();
            }
        }
        private global::System.Boolean _IsActive;
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();
    
        /// <summary>
        /// Ref1C is an optional string that stays null when unset.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Ref1C
        {
            get
            {
                return _Ref1C;
            }
            set
            {
                OnRef1CChanging(value);
                ReportPropertyChanging("Ref1C");
                _Ref1C = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Ref1C");
                OnRef1CChanged();
            }
        }
        private global::System.String _Ref1C;
        partial void OnRef1CChanging(global::System.String value);
        partial void OnRef1CChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Navigation properties are XmlIgnore and SoapIgnore but still DataMember. XmlSerializer
        /// and SOAP output therefore carry only scalar columns, while DataContract serialisation
        /// also carries related entities. IsReference=true on the class writes each object once, so
        /// cycles such as a spare and its files do not recurse.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_CatalogueSpare_pms_MaterialCatalogueSection", "pms_MaterialCatalogueSection")]
        public pms_MaterialCatalogueSection pms_MaterialCatalogueSection
        {
            get
            {
                // Each read asks the RelationshipManager for the reference end and returns its
                // Value, which is null when no related section is loaded or set; nothing is cached
                // in this class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_MaterialCatalogueSection>("ShipManager.FK_pms_CatalogueSpare_pms_MaterialCatalogueSection", "pms_MaterialCatalogueSection").Value;
            }
            // Assigning Value on the same reference end changes the relationship, and assigning
            // null clears it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_MaterialCatalogueSection>("ShipManager.FK_pms_CatalogueSpare_pms_MaterialCatalogueSection", "pms_MaterialCatalogueSection").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for Load, IsLoaded or EntityKey; Browsable(false)
        /// hides it from designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public System.Data.Objects.DataClasses.EntityReference<pms_MaterialCatalogueSection> pms_MaterialCatalogueSectionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_MaterialCatalogueSection>("ShipManager.FK_pms_CatalogueSpare_pms_MaterialCatalogueSection", "pms_MaterialCatalogueSection");
            }
            set
            {
                // A null assignment is ignored and leaves the existing reference in place; a
                // non-null value is handed to InitializeRelatedReference under the same
                // relationship name and role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_MaterialCatalogueSection>("ShipManager.FK_pms_CatalogueSpare_pms_MaterialCatalogueSection", "pms_MaterialCatalogueSection", value);
                }
            }
        }
    
        /// <summary>
        /// This relationship name is the one pms_SpareLib_File uses for its pms_SpareLib property,
        /// so this collection and that reference are the two ends of one association.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_CatalogueSpare_File_pms_CatalogueSpare", "pms_SpareLib_File")]
        public EntityCollection<pms_SpareLib_File> pms_SpareLib_Files
        {
            get
            {
                // GetRelatedCollection returns the collection end for this relationship; it is
                // empty, not null, until related files are loaded or added.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_SpareLib_File>("ShipManager.FK_pms_CatalogueSpare_File_pms_CatalogueSpare", "pms_SpareLib_File");
            }
            set
            {
                // As with the reference setters, null is skipped and only a non-null collection is
                // passed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_SpareLib_File>("ShipManager.FK_pms_CatalogueSpare_File_pms_CatalogueSpare", "pms_SpareLib_File", value);
                }
            }
        }
    
        /// <summary>
        /// pms_Spare_Ships, pms_StoreItems, pms_TObject_Spares, pms_TJob_Spares and
        /// pms_SpareLib_OldCopies repeat this collection pattern and differ only in element type,
        /// relationship name and role string; each string must match the model exactly.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Spare_pms_SpareLib", "pms_Spare_Ship")]
        public EntityCollection<pms_Spare_Ship> pms_Spare_Ships
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Spare_Ship>("ShipManager.FK_pms_Spare_pms_SpareLib", "pms_Spare_Ship");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Spare_Ship>("ShipManager.FK_pms_Spare_pms_SpareLib", "pms_Spare_Ship", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreItem_pms_SpareLib", "pms_StoreItem")]
        public EntityCollection<pms_StoreItem> pms_StoreItems
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_StoreItem>("ShipManager.FK_pms_StoreItem_pms_SpareLib", "pms_StoreItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_StoreItem>("ShipManager.FK_pms_StoreItem_pms_SpareLib", "pms_StoreItem", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TObjectSpare_pms_CatalogueSpare", "pms_TObject_Spare")]
        public EntityCollection<pms_TObject_Spare> pms_TObject_Spares
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TObject_Spare>("ShipManager.FK_pms_TObjectSpare_pms_CatalogueSpare", "pms_TObject_Spare");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TObject_Spare>("ShipManager.FK_pms_TObjectSpare_pms_CatalogueSpare", "pms_TObject_Spare", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TJobSpare_pms_CatalogueSpare", "pms_TJob_Spare")]
        public EntityCollection<pms_TJob_Spare> pms_TJob_Spares
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_TJob_Spare>("ShipManager.FK_pms_TJobSpare_pms_CatalogueSpare", "pms_TJob_Spare");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_TJob_Spare>("ShipManager.FK_pms_TJobSpare_pms_CatalogueSpare", "pms_TJob_Spare", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_CatalogueSpare_OldCopy_pms_CatalogueSpare", "pms_SpareLib_OldCopy")]
        public EntityCollection<pms_SpareLib_OldCopy> pms_SpareLib_OldCopies
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_SpareLib_OldCopy>("ShipManager.FK_pms_CatalogueSpare_OldCopy_pms_CatalogueSpare", "pms_SpareLib_OldCopy");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_SpareLib_OldCopy>("ShipManager.FK_pms_CatalogueSpare_OldCopy_pms_CatalogueSpare", "pms_SpareLib_OldCopy", value);
                }
            }
        }
    
        /// <summary>
        /// C_ChangeInfo resolves through the RelationshipManager on each access, like the section
        /// reference, and pairs with the IdChangeInfo column.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_CatalogueSpare_pms_ChangeInfo", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_CatalogueSpare_pms_ChangeInfo", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_CatalogueSpare_pms_ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public System.Data.Objects.DataClasses.EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_CatalogueSpare_pms_ChangeInfo", "C_ChangeInfo");
            }
            set
            {
                // Null is ignored here too, so the reference end stays as it was.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_CatalogueSpare_pms_ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }

        #endregion

    }
}
