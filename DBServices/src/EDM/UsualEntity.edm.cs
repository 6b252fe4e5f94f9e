/*
 * Defines Entity Framework entity classes for ships, ship groups and ship properties, each
 * deriving from EntityObject so that an ObjectContext can track and save them. Scalar properties
 * keep their values in private fields, and each write is wrapped in ReportPropertyChanging and
 * ReportPropertyChanged so the change tracker records the edit. String writes also go through
 * SetValidValue, which enforces the column's nullability. Navigation properties have no fields of
 * their own: they ask the entity's RelationshipManager for the reference or collection named by an
 * association and a role, so both ends of an association such as FK__Ship__ShipGroup show the same
 * link. Each static Create method fills exactly the non-nullable scalar properties of its class.
 */
namespace DBServices.EDM {
    /// <summary>
    /// There are no comments for DBServices.EDM.C_Ship in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="UsualEntity", Name="C_Ship")]
    [global::System.Serializable()]
    public class C_Ship : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new C_Ship object.
        /// </summary>
        /// <param name="idShip">Initial value of the IdShip property.</param>
        /// <param name="number">Initial value of the Number property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="sortNumber">Initial value of the SortNumber property.</param>
        public static C_Ship CreateC_Ship(global::System.Int32 idShip, global::System.String number, global::System.String name, global::System.Int32 sortNumber) {
            // The object initializer runs the public setters in order (IdShip, Number, Name,
            // SortNumber), so validation and change reporting apply here too. A null number or
            // name makes SetValidValue throw, and no ship is returned; for example,
            // CreateC_Ship(1, "A1", null, 0) fails at Name. Nullable columns such as IssueDate,
            // Flag, IdShipType and IdShipGroup keep their defaults and must be set afterwards if
            // needed.
            return new C_Ship(){
                IdShip = idShip,
                Number = number,
                Name = name,
                SortNumber = sortNumber};
        }
        /// <summary>
        /// Backing field for the entity key; a new object starts at 0 until a key is assigned.
        /// </summary>
        private global::System.Int32 _IdShip;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 IdShip {
            // Plain read of the field; reading never involves the change tracker.
            get {
                return _IdShip;
            }
            // Unlike the non-key setters, this one first checks for equality. Assigning the same
            // id again therefore raises no change notification, which the change tracker would
            // otherwise see as an attempt to modify the key.
            set {
                if ((_IdShip != value)) {
                    // Changing must be reported before the field is written so that observers and
                    // the state entry can capture the old value; changed is reported after the
                    // write.
                    this.ReportPropertyChanging("IdShip");
                    // For Int32, SetValidValue has no null to reject and stores the value
                    // unchanged.
                    this._IdShip = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IdShip");
                }
            }
        }
        /// <summary>
        /// Backing field for the required Number column; it stays null until the factory or a
        /// caller sets it.
        /// </summary>
        private global::System.String _Number;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Number {
            // Returns the stored string as is, including null on an object that has not been
            // filled yet.
            get {
                return _Number;
            }
            // There is no equality check here, so assigning the current value still fires both
            // notifications.
            set {
                this.ReportPropertyChanging("Number");
                // The false argument marks the column as non-nullable: a null value makes
                // SetValidValue throw after ReportPropertyChanging has already run, and the old
                // value is kept.
                this._Number = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Number");
            }
        }
        /// <summary>
        /// Backing field for the required Name column of a ship.
        /// </summary>
        private global::System.String _Name;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Name {
            // Returns the stored name, which is null only before the first assignment.
            get {
                return _Name;
            }
            set {
                // The notification order is the same as for Number: changing, then write, then
                // changed.
                this.ReportPropertyChanging("Name");
                // Passing false rejects null, so a ship can never be given a null name through
                // this setter.
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Holds the optional issue date; null means no date is recorded.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _IssueDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> IssueDate {
            // Returns the stored value, including null when no date has been set.
            get {
                return _IssueDate;
            }
            set {
                this.ReportPropertyChanging("IssueDate");
                // The nullable DateTime overload of SetValidValue accepts null, so clearing the
                // date is allowed.
                this._IssueDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IssueDate");
            }
        }
        /// <summary>
        /// Scalar copy of the ship-type id; it is declared separately from the C_ShipType
        /// navigation property further down.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _IdShipType;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> IdShipType {
            // Returns the stored id, or null when the ship has no type id.
            get {
                return _IdShipType;
            }
            set {
                this.ReportPropertyChanging("IdShipType");
                // Null is accepted, because the column is declared IsNullable=true.
                this._IdShipType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdShipType");
            }
        }
        /// <summary>
        /// Optional string column; unlike Number and Name, it may hold null.
        /// </summary>
        private global::System.String _Flag;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Flag {
            // Returns the stored flag text, which may be null.
            get {
                return _Flag;
            }
            set {
                this.ReportPropertyChanging("Flag");
                // Passing true lets SetValidValue accept null, so assigning null clears the flag
                // without an exception.
                this._Flag = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Flag");
            }
        }
        /// <summary>
        /// Required integer used alongside the key; a new object starts at 0 until the factory sets
        /// it.
        /// </summary>
        private global::System.Int32 _SortNumber;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 SortNumber {
            // Plain read of the field.
            get {
                return _SortNumber;
            }
            set {
                // Each assignment is reported, even when the value is the same as before.
                this.ReportPropertyChanging("SortNumber");
                // For a non-nullable Int32 every value passes, so validation cannot fail here.
                this._SortNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SortNumber");
            }
        }
        /// <summary>
        /// Scalar copy of the group id; the C_ShipGroup navigation property uses the association
        /// FK__Ship__ShipGroup.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _IdShipGroup;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> IdShipGroup {
            // Returns the stored group id, or null when none is set.
            get {
                return _IdShipGroup;
            }
            set {
                this.ReportPropertyChanging("IdShipGroup");
                // Null is accepted, matching IsNullable=true on the attribute.
                this._IdShipGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdShipGroup");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__Ship__ShipType", "C_ShipType")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::DBServices.EDM.C_ShipType C_ShipType {
            // Finds the EntityReference for the role C_ShipType in FK__Ship__ShipType and returns
            // the entity it currently holds. Both strings must match the model exactly, or the
            // lookup fails.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ShipType>("UsualEntity.FK__Ship__ShipType", "C_ShipType").Value;
            }
            // Assigning to Value adds or replaces the link in the relationship manager; assigning
            // null removes the link.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ShipType>("UsualEntity.FK__Ship__ShipType", "C_ShipType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.C_ShipType> C_ShipTypeReference {
            // Exposes the EntityReference object itself, so callers can use its members directly
            // instead of only the related entity.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ShipType>("UsualEntity.FK__Ship__ShipType", "C_ShipType");
            }
            // This setter exists so serializers can restore the reference, since the property
            // carries DataMember.
            set {
                // A null value is ignored, so setting this property to null neither clears nor
                // replaces the relationship.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.C_ShipType>("UsualEntity.FK__Ship__ShipType", "C_ShipType", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__ShipPropertyValue__Ship", "C_ShipPropertyValue")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.C_ShipPropertyValue> C_ShipPropertyValues {
            // Returns the live collection of property values linked through
            // FK__ShipPropertyValue__Ship; changes to it change the relationship itself.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.C_ShipPropertyValue>("UsualEntity.FK__ShipPropertyValue__Ship", "C_ShipPropertyValue");
            }
            // Used when a serialized collection is restored; callers normally add to or remove
            // from the collection returned by the getter instead.
            set {
                // Null is ignored, so the existing collection is left in place.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.C_ShipPropertyValue>("UsualEntity.FK__ShipPropertyValue__Ship", "C_ShipPropertyValue", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK_Ship_File__Ship", "C_Ship_File")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.C_Ship_File> C_Ship_Files {
            // Returns the collection of ship-file entities linked to this ship by the association
            // FK_Ship_File__Ship.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.C_Ship_File>("UsualEntity.FK_Ship_File__Ship", "C_Ship_File");
            }
            // Adopts a supplied collection for this role through InitializeRelatedCollection.
            set {
                // A null value leaves the current collection unchanged.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.C_Ship_File>("UsualEntity.FK_Ship_File__Ship", "C_Ship_File", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__ExportImportInfo__Ship", "C_ExportImportInfo")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.C_ExportImportInfo> C_ExportImportInfo {
            // Returns the collection of export and import records linked to this ship by
            // FK__ExportImportInfo__Ship.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.C_ExportImportInfo>("UsualEntity.FK__ExportImportInfo__Ship", "C_ExportImportInfo");
            }
            // Like the other collection setters, it only initializes from a non-null value.
            set {
                // Null is skipped rather than clearing the records.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.C_ExportImportInfo>("UsualEntity.FK__ExportImportInfo__Ship", "C_ExportImportInfo", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__RemoveCommand__Ship", "C_RemoveCommand")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.C_RemoveCommand> C_RemoveCommands {
            // Returns the collection of remove-command entities linked to this ship by
            // FK__RemoveCommand__Ship.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.C_RemoveCommand>("UsualEntity.FK__RemoveCommand__Ship", "C_RemoveCommand");
            }
            // The setter passes a non-null collection to the relationship manager and does not
            // copy it.
            set {
                // Null is ignored.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.C_RemoveCommand>("UsualEntity.FK__RemoveCommand__Ship", "C_RemoveCommand", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__Ship__ShipGroup", "C_ShipGroup")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::DBServices.EDM.C_ShipGroup C_ShipGroup {
            // Reads the group through the same association that C_ShipGroup.C_Ships uses, so a
            // ship that appears in a group's C_Ships shows that group here once both are tracked.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ShipGroup>("UsualEntity.FK__Ship__ShipGroup", "C_ShipGroup").Value;
            }
            // Setting a group here links through the association FK__Ship__ShipGroup.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ShipGroup>("UsualEntity.FK__Ship__ShipGroup", "C_ShipGroup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.C_ShipGroup> C_ShipGroupReference {
            // Returns the EntityReference for the ship's group, giving access to its members
            // directly.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ShipGroup>("UsualEntity.FK__Ship__ShipGroup", "C_ShipGroup");
            }
            // Exists for serialization of the reference, like C_ShipTypeReference.
            set {
                // A null value is ignored, so this setter cannot detach the group.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.C_ShipGroup>("UsualEntity.FK__Ship__ShipGroup", "C_ShipGroup", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="UsualEntity", Name="C_ShipGroup")]
    [global::System.Serializable()]
    public class C_ShipGroup : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new C_ShipGroup object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static C_ShipGroup CreateC_ShipGroup(global::System.Int32 id, global::System.String name) {
            // Sets Id and then Name through their setters; a null name throws and no group is
            // returned.
            return new C_ShipGroup(){
                Id = id,
                Name = name};
        }
        /// <summary>
        /// Key field of the group; it is 0 until assigned.
        /// </summary>
        private global::System.Int32 _Id;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Id {
            // Plain read of the key field.
            get {
                return _Id;
            }
            // As with IdShip, reassigning an equal key is skipped, so no change is reported for
            // it.
            set {
                if ((_Id != value)) {
                    // Changing is reported before the write so that the old key value can still be
                    // seen.
                    this.ReportPropertyChanging("Id");
                    // For an int key, SetValidValue passes the value through.
                    this._Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Changed is reported after the field holds the new value.
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Required name of the group.
        /// </summary>
        private global::System.String _Name;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name {
            // Returns the stored name, which is null only before the first assignment.
            get {
                return _Name;
            }
            set {
                // Reported on every assignment, even when the text is the same.
                this.ReportPropertyChanging("Name");
                // False rejects null: assigning null throws, and the old name is kept.
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                // Only reached after validation succeeds, so a failed assignment leaves a changing
                // notification without a matching changed one.
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__Ship__ShipGroup", "C_Ship")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.C_Ship> C_Ships {
            // This is the many side of FK__Ship__ShipGroup. Adding a ship here links it to this
            // group, and its C_ShipGroup property then points back here.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.C_Ship>("UsualEntity.FK__Ship__ShipGroup", "C_Ship");
            }
            // Used to restore a serialized collection of ships.
            set {
                // A null value leaves the existing collection as it is.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.C_Ship>("UsualEntity.FK__Ship__ShipGroup", "C_Ship", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="UsualEntity", Name="C_ShipProperty")]
    [global::System.Serializable()]
    public class C_ShipProperty : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new C_ShipProperty object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static C_ShipProperty CreateC_ShipProperty(global::System.Int32 id, global::System.String name) {
            // Fills the two required columns, Id and Name; Description is left null.
            return new C_ShipProperty(){
                Id = id,
                Name = name};
        }
        /// <summary>
        /// Key field of the ship property definition.
        /// </summary>
        private global::System.Int32 _Id;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Id {
            // Plain read of the key field.
            get {
                return _Id;
            }
            // An equal value is skipped, so reassigning the same key raises no notification.
            set {
                if ((_Id != value)) {
                    // Reported before the write, as for the other key setters.
                    this.ReportPropertyChanging("Id");
                    // The int overload accepts every value.
                    this._Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Reported once the new key is stored.
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Required name of the property definition.
        /// </summary>
        private global::System.String _Name;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Name {
            // Returns the stored name.
            get {
                return _Name;
            }
            set {
                // No equality check is made, so every assignment is reported.
                this.ReportPropertyChanging("Name");
                // False makes a null name throw.
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                // Only runs if validation passed.
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Optional description text; null is a valid stored value.
        /// </summary>
        private global::System.String _Description;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Description {
            // Returns the description, which may be null.
            get {
                return _Description;
            }
            set {
                // Reported even when the description is unchanged.
                this.ReportPropertyChanging("Description");
                // True lets null through, so clearing the description is allowed.
                this._Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                // Reported after the field is updated.
                this.ReportPropertyChanged("Description");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__ShipPropertyValue__ShipProperty", "C_ShipPropertyValue")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.C_ShipPropertyValue> C_ShipPropertyValue {
            // Returns every property value linked to this definition through
            // FK__ShipPropertyValue__ShipProperty. The same C_ShipPropertyValue entities can also
            // appear in a ship's C_ShipPropertyValues through a different association.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.C_ShipPropertyValue>("UsualEntity.FK__ShipPropertyValue__ShipProperty", "C_ShipPropertyValue");
            }
            // Used to restore a serialized collection for this role.
            set {
                // A null value is ignored, and the current collection is kept.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.C_ShipPropertyValue>("UsualEntity.FK__ShipPropertyValue__ShipProperty", "C_ShipPropertyValue", value);
                }
            }
        }
    }
}
