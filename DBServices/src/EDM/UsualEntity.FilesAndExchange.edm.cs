/*
 * Five Entity Framework entity classes map rows of the UsualEntity model to .NET objects: attached
 * files, ship-to-file links, remove commands, export/import records and block data. Each property
 * setter follows the same sequence: a partial "changing" hook, a report to the change tracker, the
 * field write through StructuralObject.SetValidValue, a "changed" report, and then a partial
 * "changed" hook. Navigation properties hold no fields of their own. They read and write related
 * entities through the RelationshipManager, using the relationship name and the target role.
 * DataContract attributes with IsReference=true let WCF-style serializers keep shared references
 * and cycles between related entities. XmlIgnore and SoapIgnore keep XML and SOAP serializers from
 * following those links.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DBServices.EDM
{
    [EdmEntityTypeAttribute(NamespaceName="UsualEntity", Name="C_AttachedFile")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class C_AttachedFile : EntityObject, IC_FileData
    {
        #region Primitive Properties
    
        /// <summary>
        /// C_AttachedFile stores a file's bytes under an integer key and is also exposed through
        /// IC_FileData. EntityKeyProperty=true makes Id the identity the object context uses to
        /// track the entity. A new instance has Id 0 until it is assigned or filled in when the
        /// entity is loaded or saved.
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
                // The equality check skips the whole notification sequence when the value does not
                // change. For example, assigning 5 when _Id is already 5 does nothing. The change
                // tracker rejects key changes on an entity it tracks in a state other than Added,
                // so the check lets code re-assign the current key without hitting that rejection.
                if (_Id != value)
                {
                    // The order matters. The hook runs first, then ReportPropertyChanging, which
                    // lets the tracker record the original value before the field is overwritten.
                    // ReportPropertyChanged marks the property modified so SaveChanges includes
                    // it. If the field write moved before ReportPropertyChanging, the tracker
                    // could not capture the old value.
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    // For an Int32, SetValidValue returns the value unchanged, so the field always
                    // ends up equal to the assigned number.
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        /// <summary>
        /// Writing this field directly, rather than through the property, bypasses the change
        /// tracker, so SaveChanges would not see the new value.
        /// </summary>
        private global::System.Int32 _Id;
        /// <summary>
        /// These are partial methods. If no part of the class implements them, the language removes
        /// the calls, so the setter costs nothing extra.
        /// </summary>
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// Holds the file content as a nullable binary column. A null here means no bytes are
        /// stored; it is not an empty array.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] Data
        {
            get
            {
                return _Data;
            }
            set
            {
                // This setter has no equality check, unlike the key. Every assignment, even of the
                // same array, runs both hooks and reports a change, so the property is marked
                // modified.
                OnDataChanging(value);
                ReportPropertyChanging("Data");
                // The second argument, true, tells SetValidValue that null is allowed. With false,
                // assigning null would be rejected with an exception.
                _Data = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Data");
                OnDataChanged();
            }
        }
        private global::System.Byte[] _Data;
        partial void OnDataChanging(global::System.Byte[] value);
        partial void OnDataChanged();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// This collection holds the C_AttachedFileInfo entities related through
        /// FK__AttachedFileInfo__AttachedFile, from this file's side. XmlIgnore and SoapIgnore keep
        /// XML and SOAP serialization from walking into the related entities. DataMember includes
        /// the collection in DataContract serialization, where IsReference=true handles
        /// back-references.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__AttachedFileInfo__AttachedFile", "C_AttachedFileInfo")]
        public EntityCollection<C_AttachedFileInfo> C_AttachedFileInfos
        {
            get
            {
                // The getter asks the RelationshipManager for the collection tied to this
                // relationship and role. Its contents are only what has been loaded or attached to
                // the context, not necessarily every related row in the database.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<C_AttachedFileInfo>("UsualEntity.FK__AttachedFileInfo__AttachedFile", "C_AttachedFileInfo");
            }
            set
            {
                // A null assignment is ignored, so the existing collection stays in place. A
                // non-null collection is installed through InitializeRelatedCollection, which is
                // how a deserializer restores the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<C_AttachedFileInfo>("UsualEntity.FK__AttachedFileInfo__AttachedFile", "C_AttachedFileInfo", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="UsualEntity", Name="C_Ship_File")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class C_Ship_File : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// C_Ship_File links a ship to an attached-file info record. It holds both sides as plain
        /// integer ids (IdShip, IdAttachedFileInfo) and as navigation properties over two separate
        /// relationships. The Id key setter uses the same equality guard as the other entities in
        /// this file.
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
                // The guard makes assigning the current key a no-op. For example, setting Id = 12
                // on an entity whose Id is 12 raises no notifications and leaves the entry's state
                // unchanged.
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// IdShip is a non-nullable Int32. A new object holds 0 until the property is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdShip
        {
            get
            {
                return _IdShip;
            }
            set
            {
                // There is no equality check, so every assignment reports a change, even when the
                // value is the same.
                OnIdShipChanging(value);
                ReportPropertyChanging("IdShip");
                _IdShip = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShip");
                OnIdShipChanged();
            }
        }
        private global::System.Int32 _IdShip;
        partial void OnIdShipChanging(global::System.Int32 value);
        partial void OnIdShipChanged();
    
        /// <summary>
        /// IdAttachedFileInfo is also a non-nullable Int32. No check ties it to the entity reached
        /// through C_AttachedFileInfo; both are stored and reported independently.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdAttachedFileInfo
        {
            get
            {
                return _IdAttachedFileInfo;
            }
            set
            {
                OnIdAttachedFileInfoChanging(value);
                ReportPropertyChanging("IdAttachedFileInfo");
                _IdAttachedFileInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdAttachedFileInfo");
                OnIdAttachedFileInfoChanged();
            }
        }
        private global::System.Int32 _IdAttachedFileInfo;
        partial void OnIdAttachedFileInfoChanging(global::System.Int32 value);
        partial void OnIdAttachedFileInfoChanged();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Reads the related C_Ship through the relationship FK_Ship_File__Ship. Value is null when
        /// no ship is attached or when the reference has not been loaded.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK_Ship_File__Ship", "C_Ship")]
        public C_Ship C_Ship
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Ship>("UsualEntity.FK_Ship_File__Ship", "C_Ship").Value;
            }
            // Assigning to Value attaches the given ship to this relationship, and assigning null
            // clears it. Neither assignment touches the scalar IdShip field in this class.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Ship>("UsualEntity.FK_Ship_File__Ship", "C_Ship").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, which gives access to Load, IsLoaded and the related
        /// EntityKey. Browsable(false) hides it from designers and property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_Ship> C_ShipReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Ship>("UsualEntity.FK_Ship_File__Ship", "C_Ship");
            }
            set
            {
                // A null assignment is ignored. A non-null reference is installed with
                // InitializeRelatedReference, which lets a deserializer restore the link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_Ship>("UsualEntity.FK_Ship_File__Ship", "C_Ship", value);
                }
            }
        }
    
        /// <summary>
        /// Reaches the C_AttachedFileInfo side of the link through FK__Ship_File__AttachedFileInfo.
        /// It behaves like C_Ship: Value is null when nothing is related or loaded.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__Ship_File__AttachedFileInfo", "C_AttachedFileInfo")]
        public C_AttachedFileInfo C_AttachedFileInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_AttachedFileInfo>("UsualEntity.FK__Ship_File__AttachedFileInfo", "C_AttachedFileInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_AttachedFileInfo>("UsualEntity.FK__Ship_File__AttachedFileInfo", "C_AttachedFileInfo").Value = value;
            }
        }
        /// <summary>
        /// This is the EntityReference for the file-info relationship. Call Load on it to fetch the
        /// related entity explicitly when it has not been loaded.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_AttachedFileInfo> C_AttachedFileInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_AttachedFileInfo>("UsualEntity.FK__Ship_File__AttachedFileInfo", "C_AttachedFileInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_AttachedFileInfo>("UsualEntity.FK__Ship_File__AttachedFileInfo", "C_AttachedFileInfo", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="UsualEntity", Name="C_RemoveCommand")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class C_RemoveCommand : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// C_RemoveCommand records a command with a date, an optional ship, an EntityType code, two
        /// optional entity ids, a reject flag and three version numbers. Its only navigation
        /// property is the optional C_Ship.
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
                // The equality guard on the key works as in the other entities: an unchanged key
                // raises nothing.
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// IdShip is nullable here, unlike in C_Ship_File, so a command can exist without a ship.
        /// Assigning null is accepted by the nullable SetValidValue overload.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdShip
        {
            get
            {
                return _IdShip;
            }
            set
            {
                OnIdShipChanging(value);
                ReportPropertyChanging("IdShip");
                _IdShip = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShip");
                OnIdShipChanged();
            }
        }
        private Nullable<global::System.Int32> _IdShip;
        partial void OnIdShipChanging(Nullable<global::System.Int32> value);
        partial void OnIdShipChanged();
    
        /// <summary>
        /// EntityType is a plain Int32 with no range check. The setter stores any value, including
        /// 0 or negative numbers.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EntityType
        {
            get
            {
                return _EntityType;
            }
            set
            {
                OnEntityTypeChanging(value);
                ReportPropertyChanging("EntityType");
                _EntityType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EntityType");
                OnEntityTypeChanged();
            }
        }
        private global::System.Int32 _EntityType;
        partial void OnEntityTypeChanging(global::System.Int32 value);
        partial void OnEntityTypeChanged();
    
        /// <summary>
        /// IdEntity is optional. Null and 0 are distinct values; null is stored as a database null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdEntity
        {
            get
            {
                return _IdEntity;
            }
            set
            {
                OnIdEntityChanging(value);
                ReportPropertyChanging("IdEntity");
                _IdEntity = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdEntity");
                OnIdEntityChanged();
            }
        }
        private Nullable<global::System.Int32> _IdEntity;
        partial void OnIdEntityChanging(Nullable<global::System.Int32> value);
        partial void OnIdEntityChanged();
    
        /// <summary>
        /// IDEntityOuter is another optional integer, kept separate from IdEntity. The setter does
        /// not relate the two in any way.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IDEntityOuter
        {
            get
            {
                return _IDEntityOuter;
            }
            set
            {
                OnIDEntityOuterChanging(value);
                ReportPropertyChanging("IDEntityOuter");
                _IDEntityOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDEntityOuter");
                OnIDEntityOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDEntityOuter;
        partial void OnIDEntityOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDEntityOuterChanged();
    
        /// <summary>
        /// CommandDate cannot be null. A new object holds DateTime.MinValue, the language default,
        /// until a date is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CommandDate
        {
            get
            {
                return _CommandDate;
            }
            set
            {
                OnCommandDateChanging(value);
                ReportPropertyChanging("CommandDate");
                _CommandDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CommandDate");
                OnCommandDateChanged();
            }
        }
        private global::System.DateTime _CommandDate;
        partial void OnCommandDateChanging(global::System.DateTime value);
        partial void OnCommandDateChanged();
    
        /// <summary>
        /// IsReject is a non-nullable flag that defaults to false on a new object.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsReject
        {
            get
            {
                return _IsReject;
            }
            set
            {
                OnIsRejectChanging(value);
                ReportPropertyChanging("IsReject");
                _IsReject = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsReject");
                OnIsRejectChanged();
            }
        }
        private global::System.Boolean _IsReject;
        partial void OnIsRejectChanging(global::System.Boolean value);
        partial void OnIsRejectChanged();
    
        /// <summary>
        /// ProgramVersion_1, _2 and _3 are three independent non-nullable integers. Nothing in
        /// these setters checks them against each other, so each is stored as assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ProgramVersion_1
        {
            get
            {
                return _ProgramVersion_1;
            }
            set
            {
                // As with the other non-key properties, every assignment notifies the tracker,
                // even when the value is unchanged.
                OnProgramVersion_1Changing(value);
                ReportPropertyChanging("ProgramVersion_1");
                _ProgramVersion_1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProgramVersion_1");
                OnProgramVersion_1Changed();
            }
        }
        private global::System.Int32 _ProgramVersion_1;
        partial void OnProgramVersion_1Changing(global::System.Int32 value);
        partial void OnProgramVersion_1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ProgramVersion_2
        {
            get
            {
                return _ProgramVersion_2;
            }
            set
            {
                OnProgramVersion_2Changing(value);
                ReportPropertyChanging("ProgramVersion_2");
                _ProgramVersion_2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProgramVersion_2");
                OnProgramVersion_2Changed();
            }
        }
        private global::System.Int32 _ProgramVersion_2;
        partial void OnProgramVersion_2Changing(global::System.Int32 value);
        partial void OnProgramVersion_2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ProgramVersion_3
        {
            get
            {
                return _ProgramVersion_3;
            }
            set
            {
                OnProgramVersion_3Changing(value);
                ReportPropertyChanging("ProgramVersion_3");
                _ProgramVersion_3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProgramVersion_3");
                OnProgramVersion_3Changed();
            }
        }
        private global::System.Int32 _ProgramVersion_3;
        partial void OnProgramVersion_3Changing(global::System.Int32 value);
        partial void OnProgramVersion_3Changed();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Reaches the optional ship through FK__RemoveCommand__Ship. Value is null when the
        /// command has no ship or the reference is not loaded.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__RemoveCommand__Ship", "C_Ship")]
        public C_Ship C_Ship
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Ship>("UsualEntity.FK__RemoveCommand__Ship", "C_Ship").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Ship>("UsualEntity.FK__RemoveCommand__Ship", "C_Ship").Value = value;
            }
        }
        /// <summary>
        /// Gives access to the EntityReference for the ship. A null assignment to this property is
        /// ignored rather than clearing the link.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_Ship> C_ShipReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Ship>("UsualEntity.FK__RemoveCommand__Ship", "C_Ship");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_Ship>("UsualEntity.FK__RemoveCommand__Ship", "C_Ship", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="UsualEntity", Name="C_ExportImportInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class C_ExportImportInfo : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// C_ExportImportInfo tracks one export or import run. It records its direction, dates,
        /// creating and loading users, package, progress fields and version numbers. It links to a
        /// ship, a package, two users and a collection of step statistics.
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
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// Number is a required integer. The setter enforces no uniqueness or range.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Number
        {
            get
            {
                return _Number;
            }
            set
            {
                OnNumberChanging(value);
                ReportPropertyChanging("Number");
                _Number = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Number");
                OnNumberChanged();
            }
        }
        private global::System.Int32 _Number;
        partial void OnNumberChanging(global::System.Int32 value);
        partial void OnNumberChanged();
    
        /// <summary>
        /// IdShip is optional, so an export/import record may carry no ship.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdShip
        {
            get
            {
                return _IdShip;
            }
            set
            {
                OnIdShipChanging(value);
                ReportPropertyChanging("IdShip");
                _IdShip = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShip");
                OnIdShipChanged();
            }
        }
        private Nullable<global::System.Int32> _IdShip;
        partial void OnIdShipChanging(Nullable<global::System.Int32> value);
        partial void OnIdShipChanged();
    
        /// <summary>
        /// IsExport holds the direction flag. A new object defaults to false until it is set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsExport
        {
            get
            {
                return _IsExport;
            }
            set
            {
                OnIsExportChanging(value);
                ReportPropertyChanging("IsExport");
                _IsExport = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsExport");
                OnIsExportChanged();
            }
        }
        private global::System.Boolean _IsExport;
        partial void OnIsExportChanging(global::System.Boolean value);
        partial void OnIsExportChanged();
    
        /// <summary>
        /// CreateDate is required. A new object holds DateTime.MinValue until it is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                OnCreateDateChanging(value);
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
                OnCreateDateChanged();
            }
        }
        private global::System.DateTime _CreateDate;
        partial void OnCreateDateChanging(global::System.DateTime value);
        partial void OnCreateDateChanged();
    
        /// <summary>
        /// LoadDate is nullable, so it stays null until a date is assigned. Null is a valid stored
        /// state.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LoadDate
        {
            get
            {
                return _LoadDate;
            }
            set
            {
                OnLoadDateChanging(value);
                ReportPropertyChanging("LoadDate");
                _LoadDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LoadDate");
                OnLoadDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _LoadDate;
        partial void OnLoadDateChanging(Nullable<global::System.DateTime> value);
        partial void OnLoadDateChanged();
    
        /// <summary>
        /// IdUserCreator is optional. C_User_Creator navigates a separate relationship to the same
        /// C_User type, and the setter does not keep the two in step.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdUserCreator
        {
            get
            {
                return _IdUserCreator;
            }
            set
            {
                OnIdUserCreatorChanging(value);
                ReportPropertyChanging("IdUserCreator");
                _IdUserCreator = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdUserCreator");
                OnIdUserCreatorChanged();
            }
        }
        private Nullable<global::System.Int32> _IdUserCreator;
        partial void OnIdUserCreatorChanging(Nullable<global::System.Int32> value);
        partial void OnIdUserCreatorChanged();
    
        /// <summary>
        /// IdUserLoader is an optional user id, independent of IdUserCreator. Both may name the
        /// same user or be null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IdUserLoader
        {
            get
            {
                return _IdUserLoader;
            }
            set
            {
                OnIdUserLoaderChanging(value);
                ReportPropertyChanging("IdUserLoader");
                _IdUserLoader = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdUserLoader");
                OnIdUserLoaderChanged();
            }
        }
        private Nullable<global::System.Int32> _IdUserLoader;
        partial void OnIdUserLoaderChanging(Nullable<global::System.Int32> value);
        partial void OnIdUserLoaderChanged();
    
        /// <summary>
        /// UserOuterCreator is a nullable string. Null and an empty string are different stored
        /// values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UserOuterCreator
        {
            get
            {
                return _UserOuterCreator;
            }
            set
            {
                OnUserOuterCreatorChanging(value);
                ReportPropertyChanging("UserOuterCreator");
                // Passing true allows null through. With false, a null string would be rejected
                // with an exception.
                _UserOuterCreator = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserOuterCreator");
                OnUserOuterCreatorChanged();
            }
        }
        private global::System.String _UserOuterCreator;
        partial void OnUserOuterCreatorChanging(global::System.String value);
        partial void OnUserOuterCreatorChanged();
    
        /// <summary>
        /// IdPackage is a required integer, defaulting to 0 on a new object. The related package
        /// entity is reached separately through C_ExportImportPackage.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdPackage
        {
            get
            {
                return _IdPackage;
            }
            set
            {
                OnIdPackageChanging(value);
                ReportPropertyChanging("IdPackage");
                _IdPackage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdPackage");
                OnIdPackageChanged();
            }
        }
        private global::System.Int32 _IdPackage;
        partial void OnIdPackageChanging(global::System.Int32 value);
        partial void OnIdPackageChanged();
    
        /// <summary>
        /// PackageSize is a required integer. The setter does not check it against any other field.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PackageSize
        {
            get
            {
                return _PackageSize;
            }
            set
            {
                OnPackageSizeChanging(value);
                ReportPropertyChanging("PackageSize");
                _PackageSize = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PackageSize");
                OnPackageSizeChanged();
            }
        }
        private global::System.Int32 _PackageSize;
        partial void OnPackageSizeChanging(global::System.Int32 value);
        partial void OnPackageSizeChanged();
    
        /// <summary>
        /// ExecutedPercent is stored as assigned, with no range check. For example, 150 or -1 would
        /// be saved as-is, so any bounds must be enforced by whoever sets it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ExecutedPercent
        {
            get
            {
                return _ExecutedPercent;
            }
            set
            {
                OnExecutedPercentChanging(value);
                ReportPropertyChanging("ExecutedPercent");
                _ExecutedPercent = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExecutedPercent");
                OnExecutedPercentChanged();
            }
        }
        private global::System.Int32 _ExecutedPercent;
        partial void OnExecutedPercentChanging(global::System.Int32 value);
        partial void OnExecutedPercentChanged();
    
        /// <summary>
        /// HasFiles is a required flag, stored independently of any related data.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean HasFiles
        {
            get
            {
                return _HasFiles;
            }
            set
            {
                OnHasFilesChanging(value);
                ReportPropertyChanging("HasFiles");
                _HasFiles = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasFiles");
                OnHasFilesChanged();
            }
        }
        private global::System.Boolean _HasFiles;
        partial void OnHasFilesChanging(global::System.Boolean value);
        partial void OnHasFilesChanged();
    
        /// <summary>
        /// LastExecutedStep is nullable, so null means no step value is recorded. It is distinct
        /// from step 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> LastExecutedStep
        {
            get
            {
                return _LastExecutedStep;
            }
            set
            {
                OnLastExecutedStepChanging(value);
                ReportPropertyChanging("LastExecutedStep");
                _LastExecutedStep = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastExecutedStep");
                OnLastExecutedStepChanged();
            }
        }
        private Nullable<global::System.Int32> _LastExecutedStep;
        partial void OnLastExecutedStepChanging(Nullable<global::System.Int32> value);
        partial void OnLastExecutedStepChanged();
    
        /// <summary>
        /// These three version fields mirror the ones in C_RemoveCommand. They are separate
        /// required integers with no cross-check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ProgramVersion_1
        {
            get
            {
                return _ProgramVersion_1;
            }
            set
            {
                OnProgramVersion_1Changing(value);
                ReportPropertyChanging("ProgramVersion_1");
                _ProgramVersion_1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProgramVersion_1");
                OnProgramVersion_1Changed();
            }
        }
        private global::System.Int32 _ProgramVersion_1;
        partial void OnProgramVersion_1Changing(global::System.Int32 value);
        partial void OnProgramVersion_1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ProgramVersion_2
        {
            get
            {
                return _ProgramVersion_2;
            }
            set
            {
                OnProgramVersion_2Changing(value);
                ReportPropertyChanging("ProgramVersion_2");
                _ProgramVersion_2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProgramVersion_2");
                OnProgramVersion_2Changed();
            }
        }
        private global::System.Int32 _ProgramVersion_2;
        partial void OnProgramVersion_2Changing(global::System.Int32 value);
        partial void OnProgramVersion_2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ProgramVersion_3
        {
            get
            {
                return _ProgramVersion_3;
            }
            set
            {
                OnProgramVersion_3Changing(value);
                ReportPropertyChanging("ProgramVersion_3");
                _ProgramVersion_3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProgramVersion_3");
                OnProgramVersion_3Changed();
            }
        }
        private global::System.Int32 _ProgramVersion_3;
        partial void OnProgramVersion_3Changing(global::System.Int32 value);
        partial void OnProgramVersion_3Changed();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Reaches the optional ship through FK__ExportImportInfo__Ship. Value is null when none is
        /// related or loaded.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__ExportImportInfo__Ship", "C_Ship")]
        public C_Ship C_Ship
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Ship>("UsualEntity.FK__ExportImportInfo__Ship", "C_Ship").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Ship>("UsualEntity.FK__ExportImportInfo__Ship", "C_Ship").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_Ship> C_ShipReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Ship>("UsualEntity.FK__ExportImportInfo__Ship", "C_Ship");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_Ship>("UsualEntity.FK__ExportImportInfo__Ship", "C_Ship", value);
                }
            }
        }
    
        /// <summary>
        /// Reaches the package through FK__ExportImportInfo__ExportImportPackage. Setting Value to
        /// null detaches the package from this record in the context.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__ExportImportInfo__ExportImportPackage", "C_ExportImportPackage")]
        public C_ExportImportPackage C_ExportImportPackage
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ExportImportPackage>("UsualEntity.FK__ExportImportInfo__ExportImportPackage", "C_ExportImportPackage").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ExportImportPackage>("UsualEntity.FK__ExportImportInfo__ExportImportPackage", "C_ExportImportPackage").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ExportImportPackage> C_ExportImportPackageReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ExportImportPackage>("UsualEntity.FK__ExportImportInfo__ExportImportPackage", "C_ExportImportPackage");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ExportImportPackage>("UsualEntity.FK__ExportImportInfo__ExportImportPackage", "C_ExportImportPackage", value);
                }
            }
        }
    
        /// <summary>
        /// C_User_Creator and C_User_Loader both target C_User under the same role name. They are
        /// told apart only by their relationship names, so the relationship strings must stay
        /// distinct.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__ExportImportInfo__UserCreator", "C_User")]
        public C_User C_User_Creator
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_User>("UsualEntity.FK__ExportImportInfo__UserCreator", "C_User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_User>("UsualEntity.FK__ExportImportInfo__UserCreator", "C_User").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_User> C_User_CreatorReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_User>("UsualEntity.FK__ExportImportInfo__UserCreator", "C_User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_User>("UsualEntity.FK__ExportImportInfo__UserCreator", "C_User", value);
                }
            }
        }
    
        /// <summary>
        /// Reaches the loading user through FK__ExportImportInfo__UserLoader. It is independent of
        /// the creator relationship even when both point to one user.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__ExportImportInfo__UserLoader", "C_User")]
        public C_User C_User_Loader
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_User>("UsualEntity.FK__ExportImportInfo__UserLoader", "C_User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_User>("UsualEntity.FK__ExportImportInfo__UserLoader", "C_User").Value = value;
            }
        }
        /// <summary>
        /// This is the EntityReference for the loader relationship. Load on it fetches the user
        /// when the user has not been loaded.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_User> C_User_LoaderReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_User>("UsualEntity.FK__ExportImportInfo__UserLoader", "C_User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_User>("UsualEntity.FK__ExportImportInfo__UserLoader", "C_User", value);
                }
            }
        }
    
        /// <summary>
        /// Holds the C_ExportImportStepStatistic entities related to this record. Like the other
        /// collections, it contains only what has been loaded or attached.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__ExportImportStepStatistic__ExportImportInfo", "C_ExportImportStepStatistic")]
        public EntityCollection<C_ExportImportStepStatistic> C_ExportImportStepStatistics
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<C_ExportImportStepStatistic>("UsualEntity.FK__ExportImportStepStatistic__ExportImportInfo", "C_ExportImportStepStatistic");
            }
            set
            {
                // A null assignment leaves the current collection in place. A non-null collection
                // is installed for deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<C_ExportImportStepStatistic>("UsualEntity.FK__ExportImportStepStatistic__ExportImportInfo", "C_ExportImportStepStatistic", value);
                }
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="UsualEntity", Name="C_BlockData")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class C_BlockData : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// C_BlockData holds three scalar columns: the key, an Operation code and an IsWorkStopped
        /// flag. It has no navigation properties, so it is not linked to other entities through
        /// this class.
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
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// Operation is a plain required integer with no range check. Any Int32 is stored as
        /// assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Operation
        {
            get
            {
                return _Operation;
            }
            set
            {
                OnOperationChanging(value);
                ReportPropertyChanging("Operation");
                _Operation = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Operation");
                OnOperationChanged();
            }
        }
        private global::System.Int32 _Operation;
        partial void OnOperationChanging(global::System.Int32 value);
        partial void OnOperationChanged();
    
        /// <summary>
        /// IsWorkStopped defaults to false on a new object.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsWorkStopped
        {
            get
            {
                return _IsWorkStopped;
            }
            set
            {
                // Without an equality check, re-assigning the same flag still runs both hooks and
                // marks the property modified.
                OnIsWorkStoppedChanging(value);
                ReportPropertyChanging("IsWorkStopped");
                _IsWorkStopped = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsWorkStopped");
                OnIsWorkStoppedChanged();
            }
        }
        private global::System.Boolean _IsWorkStopped;
        partial void OnIsWorkStoppedChanging(global::System.Boolean value);
        partial void OnIsWorkStoppedChanged();

        #endregion
    }
}
