/*
 * Declares three Entity Framework entity classes for the ShipManager model: a row holding a binary
 * payload with a unique Guid, a descriptive record for a stored file, and a partition with names
 * in two languages. Every scalar setter follows one sequence: a Changing partial hook,
 * ReportPropertyChanging, StructuralObject.SetValidValue, ReportPropertyChanged and a Changed
 * hook, so the ObjectContext change tracker and property-change listeners see the assignment.
 * Navigation properties keep no fields; each call asks the RelationshipManager for one end of a
 * named association. The static Create methods fill only the non-nullable scalars, leaving
 * nullable columns and relationships to be set afterwards.
 */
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
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="dms_File")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class dms_File : EntityObject, IC_FileData
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new dms_File object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idUniq">Initial value of the IdUniq property.</param>
        public static dms_File Createdms_File(global::System.Int32 id, global::System.Guid idUniq)
        {
            // The object initializer runs each property setter, so hooks and change notifications
            // fire during creation, and Data is left null, which its nullable mapping allows.
            // Example: Createdms_File(0, g) skips the Id setter's body entirely, because 0 already
            // equals the field's default.
            return new dms_File
            {
                Id = id,
                IdUniq = idUniq,
            };
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                // Returns the backing field as is; this is the entity key the context uses to
                // identify the row.
                return _Id;
            }
            set
            {
                // Equality guard: assigning the key value it already holds does nothing, so no
                // hooks or notifications run and the key is reported to the tracker only when it
                // really changes.
                if (_Id != value)
                {
                    // The Changing hook receives the new value while _Id still holds the old one,
                    // so an implementation can compare the two or throw before anything is
                    // reported.
                    OnIdChanging(value);
                    // Must precede the assignment so the tracker can capture the original value,
                    // and the string must match the property name in the model.
                    ReportPropertyChanging("Id");
                    // For a non-nullable value type there is nothing to reject, so SetValidValue
                    // just returns the value to store.
                    _Id = StructuralObject.SetValidValue(value);
                    // Raised only after the field is updated, so listeners reading Id in response
                    // see the new key.
                    ReportPropertyChanged("Id");
                    // Runs last, after notifications have gone out, so an implementation here sees
                    // the entity in its final state.
                    OnIdChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the key; holds 0 until assigned.
        /// </summary>
        private global::System.Int32 _Id;
        /// <summary>
        /// Optional partial hooks: a call to a partial method with no body does nothing, so these
        /// add no work until one is given a body.
        /// </summary>
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid IdUniq
        {
            get
            {
                return _IdUniq;
            }
            set
            {
                // There is no equality guard here, unlike Id: assigning the same Guid again still
                // runs both hooks and both notifications.
                OnIdUniqChanging(value);
                ReportPropertyChanging("IdUniq");
                _IdUniq = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdUniq");
                OnIdUniqChanged();
            }
        }
        /// <summary>
        /// Backing field; entities built through Createdms_File start with the Guid passed to it.
        /// </summary>
        private global::System.Guid _IdUniq;
        partial void OnIdUniqChanging(global::System.Guid value);
        partial void OnIdUniqChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] Data
        {
            get
            {
                // Unlike the other getters, the array is read through GetValidValue. Editing the
                // returned array's elements never passes through the setter, so such edits are not
                // reported; assign a new array to record a change.
                return StructuralObject.GetValidValue(_Data);
            }
            set
            {
                OnDataChanging(value);
                ReportPropertyChanging("Data");
                // The true flag matches IsNullable=true in the mapping, so null is accepted and
                // clears the stored bytes.
                _Data = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Data");
                OnDataChanged();
            }
        }
        /// <summary>
        /// Null when no data has been assigned; the factory never sets it.
        /// </summary>
        private global::System.Byte[] _Data;
        partial void OnDataChanging(global::System.Byte[] value);
        partial void OnDataChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_FileInfo_dms_File", "dms_FileInfo")]
        public EntityCollection<dms_FileInfo> dms_FileInfos
        {
            get
            {
                // Returns the tracked collection on the many end of FK_dms_FileInfo_dms_File.
                // dms_FileInfo.dms_File reads the other end of the same association, so adding a
                // record here and setting that record's dms_File change the same link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dms_FileInfo>("ShipManager.FK_dms_FileInfo_dms_File", "dms_FileInfo");
            }
            set
            {
                // The setter exists so DataContract deserialization, which this class opts into,
                // can supply the collection; null is ignored and the current collection is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dms_FileInfo>("ShipManager.FK_dms_FileInfo_dms_File", "dms_FileInfo", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="dms_FileInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class dms_FileInfo : EntityObject, IC_FileInfoWithChangeInfoAndIDOuter, IC_FileInfoWithChangeInfo, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo, IC_FileInfo, IC_FileInfoWithChangeInfoFileData
    {
        /// <summary> Имя набора сущностей и имя сущности в модели </summary>
        internal const string DB_EntitySetName = "dms_FileInfos";
        /// <summary>
        /// Matches the Name in this class's EdmEntityTypeAttribute, so the two need to stay in step
        /// if the entity is renamed in the model.
        /// </summary>
        internal const string DB_EntityName = "dms_FileInfo";
        #region Factory Method
    
        /// <summary>
        /// Create a new dms_FileInfo object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="fileName">Initial value of the FileName property.</param>
        /// <param name="idFile">Initial value of the IdFile property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        /// <param name="idChangeInfoFileData">Initial value of the IdChangeInfoFileData property.</param>
        /// <param name="idDocument">Initial value of the IdDocument property.</param>
        public static dms_FileInfo Createdms_FileInfo(global::System.Int32 id, global::System.String fileName, global::System.Int32 idFile, global::System.Int32 idChangeInfo, global::System.Int32 idChangeInfoFileData, global::System.Int32 idDocument)
        {
            // Sets only the six non-nullable scalars; Description, FileSize, FileExtension and
            // IDOuter stay null and all four navigation references stay empty. A null fileName
            // reaches a setter marked non-nullable, so it fails here rather than at save time.
            return new dms_FileInfo
            {
                Id = id,
                FileName = fileName,
                IdFile = idFile,
                IdChangeInfo = idChangeInfo,
                IdChangeInfoFileData = idChangeInfoFileData,
                IdDocument = idDocument,
            };
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // Same guard as dms_File.Id: re-assigning the current key value raises nothing.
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FileName
        {
            get
            {
                // The getter returns the field unchecked; a freshly constructed entity that has
                // not gone through the factory holds null here despite the non-nullable mapping.
                return _FileName;
            }
            set
            {
                OnFileNameChanging(value);
                ReportPropertyChanging("FileName");
                // The false flag marks the column non-nullable, so SetValidValue refuses null
                // instead of storing it.
                _FileName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FileName");
                OnFileNameChanged();
            }
        }
        /// <summary>
        /// Holds the name given to the factory or the last accepted assignment.
        /// </summary>
        private global::System.String _FileName;
        partial void OnFileNameChanging(global::System.String value);
        partial void OnFileNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // The true flag permits null, matching IsNullable=true on the attribute.
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FileSize
        {
            get
            {
                // Nullable, so null means no size was recorded.
                return _FileSize;
            }
            set
            {
                OnFileSizeChanging(value);
                ReportPropertyChanging("FileSize");
                // Stores the number as given, with no range check; the setter does not read the
                // related dms_File.Data, so the size and the stored bytes are set independently.
                _FileSize = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FileSize");
                OnFileSizeChanged();
            }
        }
        private Nullable<global::System.Int32> _FileSize;
        partial void OnFileSizeChanging(Nullable<global::System.Int32> value);
        partial void OnFileSizeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdFile
        {
            get
            {
                return _IdFile;
            }
            set
            {
                OnIdFileChanging(value);
                ReportPropertyChanging("IdFile");
                // Stores only the integer key; the setter does not load or attach a dms_File
                // entity, which the dms_File navigation property reaches through the
                // RelationshipManager.
                _IdFile = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdFile");
                OnIdFileChanged();
            }
        }
        /// <summary>
        /// Not nullable, so a record always carries some integer here, 0 if never assigned.
        /// </summary>
        private global::System.Int32 _IdFile;
        partial void OnIdFileChanging(global::System.Int32 value);
        partial void OnIdFileChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // Integer key kept beside the C_ChangeInfo navigation property; assigning it does
                // not itself touch the RelationshipManager.
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        /// <summary>
        /// Required by the factory, so created records start with the caller's value.
        /// </summary>
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FileExtension
        {
            get
            {
                return _FileExtension;
            }
            set
            {
                OnFileExtensionChanging(value);
                ReportPropertyChanging("FileExtension");
                // Nullable string, so null is stored as is; the value is not compared with
                // FileName.
                _FileExtension = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileExtension");
                OnFileExtensionChanged();
            }
        }
        /// <summary>
        /// Backing field for the optional extension.
        /// </summary>
        private global::System.String _FileExtension;
        partial void OnFileExtensionChanging(global::System.String value);
        partial void OnFileExtensionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdChangeInfoFileData
        {
            get
            {
                return _IdChangeInfoFileData;
            }
            set
            {
                OnIdChangeInfoFileDataChanging(value);
                ReportPropertyChanging("IdChangeInfoFileData");
                // A second change-info key, separate from IdChangeInfo; the C_ChangeInfoFileData
                // navigation property is its counterpart.
                _IdChangeInfoFileData = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfoFileData");
                OnIdChangeInfoFileDataChanged();
            }
        }
        /// <summary>
        /// Required by the factory alongside IdChangeInfo, so both change-info keys are supplied at
        /// creation.
        /// </summary>
        private global::System.Int32 _IdChangeInfoFileData;
        partial void OnIdChangeInfoFileDataChanging(global::System.Int32 value);
        partial void OnIdChangeInfoFileDataChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IDOuter
        {
            get
            {
                return _IDOuter;
            }
            set
            {
                OnIDOuterChanging(value);
                ReportPropertyChanging("IDOuter");
                // Nullable integer with no validation, so null and any int value are stored
                // unchanged.
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        /// <summary>
        /// Null until assigned, since the factory does not set it.
        /// </summary>
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdDocument
        {
            get
            {
                return _IdDocument;
            }
            set
            {
                OnIdDocumentChanging(value);
                ReportPropertyChanging("IdDocument");
                // Integer key paired with the dms_Document navigation property below; assigning it
                // only records the number.
                _IdDocument = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdDocument");
                OnIdDocumentChanged();
            }
        }
        /// <summary>
        /// Required by the factory, so created records start with the caller's value.
        /// </summary>
        private global::System.Int32 _IdDocument;
        partial void OnIdDocumentChanging(global::System.Int32 value);
        partial void OnIdDocumentChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_FileInfo__ChangeInfo", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                // Each read asks the RelationshipManager for the reference and returns its Value;
                // nothing is cached in a field of this class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_dms_FileInfo__ChangeInfo", "C_ChangeInfo").Value;
            }
            // Assigning Value sets or replaces the related C_ChangeInfo through the same reference
            // object the getter reads.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_dms_FileInfo__ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                // Exposes the EntityReference itself, so callers can use its Load method or
                // IsLoaded flag before reading C_ChangeInfo.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_dms_FileInfo__ChangeInfo", "C_ChangeInfo");
            }
            set
            {
                // Null is ignored so deserialization cannot drop the reference; a non-null value
                // is handed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_dms_FileInfo__ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_FileInfo__ChangeInfoFileData", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfoFileData
        {
            get
            {
                // Targets the same C_ChangeInfo type and the same role name as C_ChangeInfo above;
                // only the relationship name FK_dms_FileInfo__ChangeInfoFileData tells them apart,
                // so a wrong string here would quietly read the other association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_dms_FileInfo__ChangeInfoFileData", "C_ChangeInfo").Value;
            }
            // Writing here changes only the FileData association; C_ChangeInfo keeps its own link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_dms_FileInfo__ChangeInfoFileData", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoFileDataReference
        {
            get
            {
                // Reference object for the FileData association, separate from
                // C_ChangeInfoReference even though both lead to C_ChangeInfo.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_dms_FileInfo__ChangeInfoFileData", "C_ChangeInfo");
            }
            set
            {
                // Same null rule as the other Reference setters: null leaves the existing
                // reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_dms_FileInfo__ChangeInfoFileData", "C_ChangeInfo", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_FileInfo_dms_File", "dms_File")]
        public dms_File dms_File
        {
            get
            {
                // Many-to-one end of FK_dms_FileInfo_dms_File, the association whose other end is
                // dms_File.dms_FileInfos.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dms_File>("ShipManager.FK_dms_FileInfo_dms_File", "dms_File").Value;
            }
            // Assigning a dms_File here changes the same association seen from the file's
            // dms_FileInfos collection.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dms_File>("ShipManager.FK_dms_FileInfo_dms_File", "dms_File").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dms_File> dms_FileReference
        {
            get
            {
                // Returns the reference object rather than the entity, for explicit loading or
                // inspection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dms_File>("ShipManager.FK_dms_FileInfo_dms_File", "dms_File");
            }
            set
            {
                // Null is ignored; only a non-null reference is passed to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dms_File>("ShipManager.FK_dms_FileInfo_dms_File", "dms_File", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_FileInfo_dms_Document", "dms_Document")]
        public dms_Document dms_Document
        {
            get
            {
                // Reads the related dms_Document through FK_dms_FileInfo_dms_Document, the
                // association that IdDocument pairs with by name.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dms_Document>("ShipManager.FK_dms_FileInfo_dms_Document", "dms_Document").Value;
            }
            // Sets or replaces the related dms_Document through the same reference object the
            // getter reads.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dms_Document>("ShipManager.FK_dms_FileInfo_dms_Document", "dms_Document").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dms_Document> dms_DocumentReference
        {
            get
            {
                // Reference object for the document association, exposed for loading or
                // inspection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dms_Document>("ShipManager.FK_dms_FileInfo_dms_Document", "dms_Document");
            }
            set
            {
                // A null assignment is discarded instead of clearing the reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dms_Document>("ShipManager.FK_dms_FileInfo_dms_Document", "dms_Document", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="dms_Partition")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class dms_Partition : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new dms_Partition object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="isForVesselDocumentation">Initial value of the IsForVesselDocumentation property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        /// <param name="name_rus">Initial value of the Name_rus property.</param>
        /// <param name="name_en">Initial value of the Name_en property.</param>
        /// <param name="number">Initial value of the Number property.</param>
        public static dms_Partition Createdms_Partition(global::System.Int32 id, global::System.Boolean isForVesselDocumentation, global::System.Int32 idChangeInfo, global::System.String name_rus, global::System.String name_en, global::System.Int32 number)
        {
            // Sets the six non-nullable scalars and leaves IDOuter null. Name_rus and Name_en go
            // through non-nullable setters, so a null name fails during creation.
            return new dms_Partition
            {
                Id = id,
                IsForVesselDocumentation = isForVesselDocumentation,
                IdChangeInfo = idChangeInfo,
                Name_rus = name_rus,
                Name_en = name_en,
                Number = number,
            };
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // Key guard again: assigning the current Id value does nothing.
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
        /// <summary>
        /// Entity key backing field, 0 until assigned.
        /// </summary>
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsForVesselDocumentation
        {
            get
            {
                return _IsForVesselDocumentation;
            }
            set
            {
                OnIsForVesselDocumentationChanging(value);
                ReportPropertyChanging("IsForVesselDocumentation");
                // A bool cannot be null, so SetValidValue simply returns it.
                _IsForVesselDocumentation = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsForVesselDocumentation");
                OnIsForVesselDocumentationChanged();
            }
        }
        /// <summary>
        /// False until assigned; the factory requires an explicit value.
        /// </summary>
        private global::System.Boolean _IsForVesselDocumentation;
        partial void OnIsForVesselDocumentationChanging(global::System.Boolean value);
        partial void OnIsForVesselDocumentationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IDOuter
        {
            get
            {
                return _IDOuter;
            }
            set
            {
                OnIDOuterChanging(value);
                ReportPropertyChanging("IDOuter");
                // Nullable integer, stored without validation.
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        /// <summary>
        /// Null unless assigned, since the factory does not set it.
        /// </summary>
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // Integer key paired by name with the C_ChangeInfo navigation property of this
                // class.
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        /// <summary>
        /// Required by the factory, so created partitions start with the caller's value.
        /// </summary>
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name_rus
        {
            get
            {
                return _Name_rus;
            }
            set
            {
                OnName_rusChanging(value);
                ReportPropertyChanging("Name_rus");
                // The false flag rejects null, matching IsNullable=false; Name_en follows the same
                // rule.
                _Name_rus = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name_rus");
                OnName_rusChanged();
            }
        }
        /// <summary>
        /// Backing field for one of the two required names.
        /// </summary>
        private global::System.String _Name_rus;
        partial void OnName_rusChanging(global::System.String value);
        partial void OnName_rusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name_en
        {
            get
            {
                return _Name_en;
            }
            set
            {
                OnName_enChanging(value);
                ReportPropertyChanging("Name_en");
                // Non-nullable, like Name_rus, so both names must be supplied for a valid
                // partition.
                _Name_en = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name_en");
                OnName_enChanged();
            }
        }
        /// <summary>
        /// Backing field for the second required name.
        /// </summary>
        private global::System.String _Name_en;
        partial void OnName_enChanging(global::System.String value);
        partial void OnName_enChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // Any int value is accepted, including 0 or negatives; nothing here checks that
                // numbers are unique among partitions.
                _Number = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Number");
                OnNumberChanged();
            }
        }
        /// <summary>
        /// Required by the factory, so created partitions start with the caller's number.
        /// </summary>
        private global::System.Int32 _Number;
        partial void OnNumberChanging(global::System.Int32 value);
        partial void OnNumberChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_Partition__ChangeInfo", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                // Reads the partition's change-info row through FK_dms_Partition__ChangeInfo, a
                // different association from the ones dms_FileInfo uses for the same target type.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_dms_Partition__ChangeInfo", "C_ChangeInfo").Value;
            }
            // Sets or replaces the related C_ChangeInfo for this partition through that
            // association.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_dms_Partition__ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                // Returns the reference object for FK_dms_Partition__ChangeInfo, for loading or
                // inspection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_dms_Partition__ChangeInfo", "C_ChangeInfo");
            }
            set
            {
                // A null assignment is ignored, leaving the current reference intact.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_dms_Partition__ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_DocumentTitle_dms_Partition", "dms_DocumentTitle")]
        public EntityCollection<dms_DocumentTitle> dms_DocumentTitles
        {
            get
            {
                // One-to-many end of FK_dms_DocumentTitle_dms_Partition, returning the tracked
                // collection of document titles related to this partition.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dms_DocumentTitle>("ShipManager.FK_dms_DocumentTitle_dms_Partition", "dms_DocumentTitle");
            }
            set
            {
                // As with dms_File.dms_FileInfos, null is ignored and a non-null collection is
                // attached with InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dms_DocumentTitle>("ShipManager.FK_dms_DocumentTitle_dms_Partition", "dms_DocumentTitle", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
