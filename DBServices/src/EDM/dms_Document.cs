/*
 * Maps the dms_Document entity of the ShipManager model onto an Entity Framework EntityObject.
 * Each scalar property keeps its value in a private field. Its setter runs a partial Changing
 * hook, then ReportPropertyChanging, then stores the value through StructuralObject.SetValidValue,
 * then ReportPropertyChanged, then the Changed hook, so a tracking context sees each assignment.
 * Navigation properties hold no fields of their own: they fetch references and collections from
 * the RelationshipManager by relationship name and role name. Createdms_Document builds an
 * instance with the four non-nullable scalars filled in.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DBServices.EDM
{
    #region Entities
    
    /// <summary>
    /// Нет документации к объекту ''dms_Document''.
    /// </summary>        
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="dms_Document")]
    [DataContract(IsReference=true)]
    public partial class dms_Document : EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new dms_Document object.
        /// </summary>
        /// <param name="id">Initial value of Id.</param>
        /// <param name="idDocumentTitle">Initial value of IdDocumentTitle.</param>
        /// <param name="idChangeInfo">Initial value of IdChangeInfo.</param>
        /// <param name="isActive">Initial value of IsActive.</param>
        public static dms_Document Createdms_Document(global::System.Int32 id, global::System.Int32 idDocumentTitle, global::System.Int32 idChangeInfo, global::System.Boolean isActive)
        {
            // Only the four non-nullable scalars are set here; IdShip, Note, the three dates,
            // Notification and IDOuter stay null, and no related entities are attached. Each
            // assignment below goes through the property setter, so the hooks and change reports
            // fire even on this fresh object.
            dms_Document dms_Document = new dms_Document();
            dms_Document.Id = id;
            dms_Document.IdDocumentTitle = idDocumentTitle;
            dms_Document.IdChangeInfo = idChangeInfo;
            dms_Document.IsActive = isActive;
            return dms_Document;
        }

        #endregion

        #region Primitive Properties
  
        /// <summary>
        /// Идентификатор документа.
        /// </summary>
        /// <remarks>
        /// Ключ.
        /// </remarks>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 Id
        {
            // Id carries EntityKeyProperty = true, so it is the value the context uses to identify
            // this entity.
            get
            {
                return _Id;
            }
            set
            {
                // Unlike every other setter in this class, this one returns silently when the new
                // value equals the current one. Assigning the same key again therefore raises no
                // hooks or change reports. For an entity a context already tracks, the framework
                // rejects a real key change during ReportPropertyChanging.
                if (_Id != value)
                {
                    // The Changing hook runs before the field is written, so an implementation
                    // sees the incoming value while _Id still holds the old one.
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    // For a non-nullable Int32, SetValidValue returns the value unchanged; the
                    // call keeps the same pattern as the other setters.
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        /// <summary>
        /// These partial methods have no body in this file; if no other part of the class
        /// implements them, the language drops both the declarations and every call to them.
        /// </summary>
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
  
        /// <summary>
        /// Вид документа.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 IdDocumentTitle
        {
            get
            {
                return _IdDocumentTitle;
            }
            set
            {
                // There is no equality check here. Assigning the current value again still calls
                // both hooks and both change reports; the same holds for every setter below except
                // Id's.
                OnIdDocumentTitleChanging(value);
                ReportPropertyChanging("IdDocumentTitle");
                _IdDocumentTitle = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdDocumentTitle");
                OnIdDocumentTitleChanged();
            }
        }
        private global::System.Int32 _IdDocumentTitle;
        partial void OnIdDocumentTitleChanging(global::System.Int32 value);
        partial void OnIdDocumentTitleChanged();
  
        /// <summary>
        /// Идентификатор судна.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Int32> IdShip
        {
            get
            {
                return _IdShip;
            }
            set
            {
                // IdShip is nullable (IsNullable = true), so null is a legal value and passes
                // straight through SetValidValue.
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
        /// Краткое примечание.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                OnNoteChanging(value);
                ReportPropertyChanging("Note");
                // The second argument true tells SetValidValue that null is allowed, so a null
                // Note is stored as null instead of being rejected; a non-null string is stored as
                // given.
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
                OnNoteChanged();
            }
        }
        private global::System.String _Note;
        partial void OnNoteChanging(global::System.String value);
        partial void OnNoteChanged();
  
        /// <summary>
        /// Дата документа.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.DateTime> DocumentDate
        {
            get
            {
                return _DocumentDate;
            }
            set
            {
                // DocumentDate, ExpUntilDate and ConfirmUntilDate are separate nullable DateTime
                // fields, and no code here ties them together. A value such as an expiry earlier
                // than the document date is stored without complaint.
                OnDocumentDateChanging(value);
                ReportPropertyChanging("DocumentDate");
                _DocumentDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DocumentDate");
                OnDocumentDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _DocumentDate;
        partial void OnDocumentDateChanging(Nullable<global::System.DateTime> value);
        partial void OnDocumentDateChanged();
  
        /// <summary>
        /// Срок действия документа.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.DateTime> ExpUntilDate
        {
            get
            {
                return _ExpUntilDate;
            }
            set
            {
                // Like DocumentDate, this setter checks nothing against the other dates; any
                // DateTime or null is kept as given.
                OnExpUntilDateChanging(value);
                ReportPropertyChanging("ExpUntilDate");
                _ExpUntilDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExpUntilDate");
                OnExpUntilDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ExpUntilDate;
        partial void OnExpUntilDateChanging(Nullable<global::System.DateTime> value);
        partial void OnExpUntilDateChanged();
  
        /// <summary>
        /// Конечный срок подтверждения.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.DateTime> ConfirmUntilDate
        {
            get
            {
                return _ConfirmUntilDate;
            }
            set
            {
                OnConfirmUntilDateChanging(value);
                ReportPropertyChanging("ConfirmUntilDate");
                _ConfirmUntilDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfirmUntilDate");
                OnConfirmUntilDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ConfirmUntilDate;
        partial void OnConfirmUntilDateChanging(Nullable<global::System.DateTime> value);
        partial void OnConfirmUntilDateChanged();
  
        /// <summary>
        /// Требуется ли оповещение.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Int32> Notification
        {
            get
            {
                return _Notification;
            }
            set
            {
                // Notification is a nullable Int32 and not a bool, so any integer or null is
                // accepted and stored.
                OnNotificationChanging(value);
                ReportPropertyChanging("Notification");
                _Notification = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Notification");
                OnNotificationChanged();
            }
        }
        private Nullable<global::System.Int32> _Notification;
        partial void OnNotificationChanging(Nullable<global::System.Int32> value);
        partial void OnNotificationChanged();
  
        /// <summary>
        /// Идентификатор в центральной базе.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Int32> IDOuter
        {
            get
            {
                return _IDOuter;
            }
            set
            {
                // IDOuter is nullable and is stored without any lookup or uniqueness check in this
                // class.
                OnIDOuterChanging(value);
                ReportPropertyChanging("IDOuter");
                _IDOuter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
  
        /// <summary>
        /// Ссылка на запись регистрации изменения данных.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 IdChangeInfo
        {
            get
            {
                return _IdChangeInfo;
            }
            set
            {
                // IdChangeInfo is non-nullable. If only the default constructor is used and this
                // is never assigned, it stays 0.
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
        /// Признак действия записи.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                // IsActive defaults to false on an object made with the plain constructor, since
                // only Createdms_Document assigns it a chosen value.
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

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Нет документации к объекту ''FK_dms_Document__ChangeInfo''.
        /// </summary>
        [XmlIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_Document__ChangeInfo", "C_ChangeInfo")]
        [SoapIgnore()]
        public DBServices.EDM.C_ChangeInfo C_ChangeInfo
        {
            get
            {
                // The getter reads Value from the relationship reference on each call. It is null
                // when no C_ChangeInfo is attached or loaded for this document.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DBServices.EDM.C_ChangeInfo>("ShipManager.FK_dms_Document__ChangeInfo", "C_ChangeInfo").Value;
            }
            // Setting this property sets the Value of that same reference, so the relationship
            // manager records the new related entity, or the removal of the old one when null is
            // passed.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DBServices.EDM.C_ChangeInfo>("ShipManager.FK_dms_Document__ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// Нет документации к объекту ''FK_dms_Document__ChangeInfo''.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DBServices.EDM.C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                // This returns the EntityReference object itself rather than the related entity.
                // Callers use it to work with the relationship directly, for example to load it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DBServices.EDM.C_ChangeInfo>("ShipManager.FK_dms_Document__ChangeInfo", "C_ChangeInfo");
            }
            set
            {
                // A null value is ignored and the current reference is kept. A non-null reference
                // is attached through InitializeRelatedReference, which lets a reference arriving
                // through data-contract deserialization be bound to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DBServices.EDM.C_ChangeInfo>("ShipManager.FK_dms_Document__ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }
        /// <summary>
        /// Нет документации к объекту ''FK_dms_Document_dms_DocumentTitle''.
        /// </summary>
        [XmlIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_Document_dms_DocumentTitle", "dms_DocumentTitle")]
        [SoapIgnore()]
        public DBServices.EDM.dms_DocumentTitle dms_DocumentTitle
        {
            get
            {
                // This works the same way as C_ChangeInfo but uses the
                // FK_dms_Document_dms_DocumentTitle relationship. It returns null when no title
                // entity is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DBServices.EDM.dms_DocumentTitle>("ShipManager.FK_dms_Document_dms_DocumentTitle", "dms_DocumentTitle").Value;
            }
            // Assigning here changes the related title through the relationship manager only. It
            // does not write IdDocumentTitle in this code.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DBServices.EDM.dms_DocumentTitle>("ShipManager.FK_dms_Document_dms_DocumentTitle", "dms_DocumentTitle").Value = value;
            }
        }
        /// <summary>
        /// Нет документации к объекту ''FK_dms_Document_dms_DocumentTitle''.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DBServices.EDM.dms_DocumentTitle> dms_DocumentTitleReference
        {
            get
            {
                // This returns the reference object for the document-title relationship, with the
                // same role name as the getter above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DBServices.EDM.dms_DocumentTitle>("ShipManager.FK_dms_Document_dms_DocumentTitle", "dms_DocumentTitle");
            }
            set
            {
                // As with C_ChangeInfoReference, null is ignored and a non-null reference is bound
                // through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DBServices.EDM.dms_DocumentTitle>("ShipManager.FK_dms_Document_dms_DocumentTitle", "dms_DocumentTitle", value);
                }
            }
        }
        /// <summary>
        /// Нет документации к объекту ''FK_dms_FileInfo_dms_Document''.
        /// </summary>
        [XmlIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_dms_FileInfo_dms_Document", "dms_FileInfo")]
        [SoapIgnore()]
        public EntityCollection<DBServices.EDM.dms_FileInfo> dms_FileInfos
        {
            get
            {
                // This is a one-to-many side: the collection holds the dms_FileInfo entities on
                // the dms_FileInfo role of FK_dms_FileInfo_dms_Document. It is empty until related
                // file records are added or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DBServices.EDM.dms_FileInfo>("ShipManager.FK_dms_FileInfo_dms_Document", "dms_FileInfo");
            }
            set
            {
                // Assigning null leaves the existing collection in place. A non-null collection is
                // bound to this entity through InitializeRelatedCollection, again for
                // deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DBServices.EDM.dms_FileInfo>("ShipManager.FK_dms_FileInfo_dms_Document", "dms_FileInfo", value);
                }
            }
        }

        #endregion

    }
    
    #endregion

}

#pragma warning restore 1591
