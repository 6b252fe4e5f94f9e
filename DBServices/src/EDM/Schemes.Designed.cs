/*
 * Defines entity classes for the ShipManager model in the Entity Framework ObjectContext style: a
 * person with a rank, a responsible party, and a settings row. Each class derives from
 * EntityObject and keeps its column values in private fields. Every scalar setter goes through the
 * ReportPropertyChanging, SetValidValue, ReportPropertyChanged sequence, so a context that tracks
 * the object learns of each edit. Navigation properties hold no state of their own. They ask the
 * object's RelationshipManager for a reference or collection by association name and role, so both
 * ends of an association stay in one place. DataContract with IsReference = true lets WCF-style
 * serializers keep shared references and cycles between entities, while XmlIgnore and SoapIgnore
 * on navigation properties keep XML serialization to scalar columns.
 */
namespace DBServices.EDM
{
    #region Сущности

    /// <summary>
    /// Нет метаданных документации для «ShipManager».
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "ShipManager", Name = "C_Person")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Serializable()]
    public class C_Person : global::System.Data.Objects.DataClasses.EntityObject , DBServices.EDM.IC_EntityWithChangeInfo , DBServices.EDM.IC_LogRecordWithChangeInfo 
    {
        /// <summary>
        /// Создавает новый объект "C_Person".
        /// </summary>
        /// <param name="id">Исходное значение свойства "Id".</param>
        /// <param name="name">Исходное значение свойства "Name".</param>
        /// <param name="idRank">Исходное значение свойства "IdRank".</param>
        /// <param name="isActive">Исходное значение свойства "IsActive".</param>
        /// <param name="idChangeInfo">Исходное значение свойства "IdChangeInfo".</param>
        /// <param name="isWatchkeeper">Исходное значение свойства "IsWatchkeeper".</param>
        public static C_Person CreateC_Person(int id, string name, int idRank, bool isActive, int idChangeInfo, bool isWatchkeeper)
        {
            // The factory fills every non-nullable column. IdShip and IDOuter stay null, and every
            // navigation property starts empty. Each assignment runs through the property setter,
            // not the field, so the usual change notifications and validation apply. For example,
            // passing a null name throws from the Name setter before the object is returned.
            C_Person c_Person = new C_Person();
            // A fresh object already has _Id equal to 0. Because the Id setter compares before
            // reporting, CreateC_Person(0, ...) raises no change notification for Id, and the key
            // simply stays 0.
            c_Person.Id = id;
            c_Person.Name = name;
            c_Person.IdRank = idRank;
            c_Person.IsActive = isActive;
            c_Person.IdChangeInfo = idChangeInfo;
            c_Person.IsWatchkeeper = isWatchkeeper;
            return c_Person;
        }
        /// <summary>
        /// Нет метаданных документации для свойства "Id".
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Only the key setter checks for equality. Assigning the current key again is a
                // no-op, so no change is reported for a key that has not actually moved. Entity
                // Framework does not allow a real key change on an object it is tracking.
                if (this._Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    // For a non-nullable int, SetValidValue returns the value unchanged. The call
                    // exists so every setter follows the same validate-then-store pattern.
                    this._Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        private int _Id;
    
        /// <summary>
        /// Нет метаданных документации для свойства "IdShip".
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> IdShip
        {
            get
            {
                return this._IdShip;
            }
            set
            {
                // Unlike Id, this setter has no equality check. Assigning the same value still
                // raises the changing/changed pair, which a tracking context can record as a
                // modification. A null value is accepted because the column is declared nullable.
                this.ReportPropertyChanging("IdShip");
                this._IdShip = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdShip");
            }
        }
        private global::System.Nullable<int> _IdShip;
    
        /// <summary>
        /// Нет метаданных документации для свойства "Name".
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The second argument, false, marks the column as not nullable. SetValidValue then
                // rejects null with a constraint exception instead of storing it. An empty string
                // is not null and passes.
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
        /// <summary>
        /// Нет метаданных документации для свойства "IdRank".
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IdRank
        {
            get
            {
                return this._IdRank;
            }
            set
            {
                // IdRank is a plain required integer here. The C_Rank navigation below reads the
                // related entity through the relationship manager, not through this field.
                this.ReportPropertyChanging("IdRank");
                this._IdRank = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdRank");
            }
        }
        private int _IdRank;
    
        /// <summary>
        /// Нет метаданных документации для свойства "IsActive".
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                this.ReportPropertyChanging("IsActive");
                this._IsActive = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsActive");
            }
        }
        private bool _IsActive;
    
        /// <summary>
        /// Нет метаданных документации для свойства "IDOuter".
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> IDOuter
        {
            get
            {
                return this._IDOuter;
            }
            set
            {
                // IDOuter is optional. Null is stored as is, and any integer value is kept without
                // range checks.
                this.ReportPropertyChanging("IDOuter");
                this._IDOuter = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IDOuter");
            }
        }
        private global::System.Nullable<int> _IDOuter;
    
        /// <summary>
        /// Нет метаданных документации для свойства "IdChangeInfo".
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IdChangeInfo
        {
            get
            {
                return this._IdChangeInfo;
            }
            set
            {
                // IdChangeInfo is required, so CreateC_Person demands it. The related C_ChangeInfo
                // entity is reached separately through the FK__Person_pms_ChangeInfo1 relationship
                // below.
                this.ReportPropertyChanging("IdChangeInfo");
                this._IdChangeInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdChangeInfo");
            }
        }
        private int _IdChangeInfo;
    
        /// <summary>
        /// Нет метаданных документации для свойства "IsWatchkeeper".
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsWatchkeeper
        {
            get
            {
                return this._IsWatchkeeper;
            }
            set
            {
                // Like IsActive, this flag has no default in the factory beyond what the caller
                // passes. A plain new C_Person() leaves it false.
                this.ReportPropertyChanging("IsWatchkeeper");
                this._IsWatchkeeper = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsWatchkeeper");
            }
        }
        private bool _IsWatchkeeper;
    
        #region Навигационные свойства
    
        /// <summary>
        /// Нет метаданных документации для свойства "C_Rank".
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK__Person__Rank", "C_Rank")]
        public DBServices.EDM.C_Rank C_Rank
        {
            get
            {
                // Returns the Value of the EntityReference for the Rank end. This is null when no
                // rank is related or none has been loaded into the context. Setting this property
                // replaces the related rank through the same reference object.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DBServices.EDM.C_Rank>("ShipManager.FK__Person__Rank", "C_Rank").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DBServices.EDM.C_Rank>("ShipManager.FK__Person__Rank", "C_Rank").Value = value;
            }
        }
        /// <summary>
        /// Нет метаданных документации для свойства "C_RankReference".
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DBServices.EDM.C_Rank> C_RankReference
        {
            get
            {
                // Exposes the EntityReference itself, not the related entity, so callers can check
                // or trigger loading and reach its key. It uses the same association name and role
                // strings as C_Rank, so both properties work on one relationship end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DBServices.EDM.C_Rank>("ShipManager.FK__Person__Rank", "C_Rank");
            }
            set
            {
                // A null assignment is silently ignored. A non-null reference is handed to
                // InitializeRelatedReference, which installs it as this object's reference for the
                // association; deserializers use this path.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DBServices.EDM.C_Rank>("ShipManager.FK__Person__Rank", "C_Rank", value);
                }
            }
        }
    
        /// <summary>
        /// Нет метаданных документации для свойства "pms_Jobs".
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job__Person", "pms_Job")]
        public global::System.Data.Objects.DataClasses.EntityCollection<DBServices.EDM.pms_Job> pms_Jobs
        {
            get
            {
                // Returns the live EntityCollection for this person's jobs. Adding or removing
                // items changes the relationship itself, not a detached copy.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DBServices.EDM.pms_Job>("ShipManager.FK_pms_Job__Person", "pms_Job");
            }
            set
            {
                // As with the reference setters, null is ignored and only a non-null collection is
                // installed through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DBServices.EDM.pms_Job>("ShipManager.FK_pms_Job__Person", "pms_Job", value);
                }
            }
        }
    
        /// <summary>
        /// Нет метаданных документации для свойства "pms_JobHistoryRecords".
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobHistoryRecord__Person", "pms_JobHistoryRecord")]
        public global::System.Data.Objects.DataClasses.EntityCollection<DBServices.EDM.pms_JobHistoryRecord> pms_JobHistoryRecords
        {
            get
            {
                // The association name "ShipManager.FK_pms_JobHistoryRecord__Person" and the role
                // "pms_JobHistoryRecord" must match the model's metadata exactly. A mismatch fails
                // only at runtime, when the relationship manager is first asked for this
                // collection.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DBServices.EDM.pms_JobHistoryRecord>("ShipManager.FK_pms_JobHistoryRecord__Person", "pms_JobHistoryRecord");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DBServices.EDM.pms_JobHistoryRecord>("ShipManager.FK_pms_JobHistoryRecord__Person", "pms_JobHistoryRecord", value);
                }
            }
        }
    
        /// <summary>
        /// Нет метаданных документации для свойства "pms_JobPlans".
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_JobPlan__Person", "pms_JobPlan")]
        public global::System.Data.Objects.DataClasses.EntityCollection<DBServices.EDM.pms_JobPlan> pms_JobPlans
        {
            get
            {
                // This works the same way as pms_Jobs but for plans. It is a separate association,
                // so a plan and a job linked to the same person are held in different collections.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DBServices.EDM.pms_JobPlan>("ShipManager.FK_pms_JobPlan__Person", "pms_JobPlan");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DBServices.EDM.pms_JobPlan>("ShipManager.FK_pms_JobPlan__Person", "pms_JobPlan", value);
                }
            }
        }
    
        /// <summary>
        /// Нет метаданных документации для свойства "pms_Accesses".
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Access__Person", "pms_Access")]
        public global::System.Data.Objects.DataClasses.EntityCollection<DBServices.EDM.pms_Access> pms_Accesses
        {
            get
            {
                // The access collection follows the same pattern. Its getter and setter must use
                // identical association and role strings, or the setter would initialize a
                // different end from the one the getter reads.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DBServices.EDM.pms_Access>("ShipManager.FK_pms_Access__Person", "pms_Access");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DBServices.EDM.pms_Access>("ShipManager.FK_pms_Access__Person", "pms_Access", value);
                }
            }
        }
    
        /// <summary>
        /// Нет метаданных документации для свойства "C_ChangeInfo".
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK__Person_pms_ChangeInfo1", "C_ChangeInfo")]
        public DBServices.EDM.C_ChangeInfo C_ChangeInfo
        {
            get
            {
                // The association name ends in "1", and the same string is repeated in
                // C_ChangeInfoReference below. Both must be kept identical for the two properties
                // to refer to one relationship.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DBServices.EDM.C_ChangeInfo>("ShipManager.FK__Person_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DBServices.EDM.C_ChangeInfo>("ShipManager.FK__Person_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// Нет метаданных документации для свойства "C_ChangeInfoReference".
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DBServices.EDM.C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DBServices.EDM.C_ChangeInfo>("ShipManager.FK__Person_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                // Null is ignored here as well, so a reference cannot be cleared through this
                // setter. Clearing goes through C_ChangeInfo or the returned reference's Value.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DBServices.EDM.C_ChangeInfo>("ShipManager.FK__Person_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    
        /// <summary>
        /// Нет метаданных документации для свойства "ch_HoursJournalRecord".
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_HoursJournalRecord__Person", "ch_HoursJournalRecord")]
        public global::System.Data.Objects.DataClasses.EntityCollection<DBServices.EDM.ch_HoursJournalRecord> ch_HoursJournalRecord
        {
            get
            {
                // The name is singular, but the property is a collection. Each person can have
                // many hours-journal records through this association.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DBServices.EDM.ch_HoursJournalRecord>("ShipManager.FK_ch_HoursJournalRecord__Person", "ch_HoursJournalRecord");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DBServices.EDM.ch_HoursJournalRecord>("ShipManager.FK_ch_HoursJournalRecord__Person", "ch_HoursJournalRecord", value);
                }
            }
        }
    
        /// <summary>
        /// Нет метаданных документации для свойства "ch_PersonTerm".
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_PersonTerm__Person", "ch_PersonTerm")]
        public global::System.Data.Objects.DataClasses.EntityCollection<DBServices.EDM.ch_PersonTerm> ch_PersonTerm
        {
            get
            {
                // This is also a collection despite the singular name, returned live from the
                // relationship manager like the other collections of this class.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DBServices.EDM.ch_PersonTerm>("ShipManager.FK_ch_PersonTerm__Person", "ch_PersonTerm");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DBServices.EDM.ch_PersonTerm>("ShipManager.FK_ch_PersonTerm__Person", "ch_PersonTerm", value);
                }
            }
        }
    
        #endregion
    }
    
    /// <summary>
    /// Нет метаданных документации для «ShipManager».
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "ShipManager", Name = "C_Responsible")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Serializable()]
    public class C_Responsible : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary> Имя набора сущностей и имя сущности в модели </summary>
        internal const string DB_EntitySetName = "C_Responsibles";
        /// <summary>
        /// The value equals the Name given in the class's EdmEntityTypeAttribute, and
        /// DB_EntitySetName gives the set name. Both must be changed together with the model if the
        /// entity or its set is renamed.
        /// </summary>
        internal const string DB_EntityName = "C_Responsible";
        /// <summary>
        /// Создавает новый объект "C_Responsible".
        /// </summary>
        /// <param name="idResponsible">Исходное значение свойства "IdResponsible".</param>
        /// <param name="name">Исходное значение свойства "Name".</param>
        /// <param name="post">Исходное значение свойства "Post".</param>
        public static C_Responsible CreateC_Responsible(int idResponsible, string name, string post)
        {
            // All three columns are non-nullable, so the factory takes them all. A null name or
            // post throws from the corresponding setter, as explained for C_Person.Name.
            C_Responsible c_Responsible = new C_Responsible();
            c_Responsible.IdResponsible = idResponsible;
            c_Responsible.Name = name;
            c_Responsible.Post = post;
            return c_Responsible;
        }
        /// <summary>
        /// Нет метаданных документации для свойства "IdResponsible".
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IdResponsible
        {
            get
            {
                return this._IdResponsible;
            }
            set
            {
                // The key is compared first, like C_Person.Id, so reassigning the same
                // IdResponsible reports nothing. A fresh object starts at 0, so
                // CreateC_Responsible(0, ...) also reports nothing for the key.
                if (this._IdResponsible != value)
                {
                    this.ReportPropertyChanging("IdResponsible");
                    this._IdResponsible = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IdResponsible");
                }
            }
        }
        private int _IdResponsible;
    
        /// <summary>
        /// Нет метаданных документации для свойства "Name".
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // Passing false to SetValidValue rejects null for this required column.
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
        /// <summary>
        /// Нет метаданных документации для свойства "Post".
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Post
        {
            get
            {
                return this._Post;
            }
            set
            {
                this.ReportPropertyChanging("Post");
                // Post follows the same rule: null is rejected, and any non-null string, including
                // an empty one, is stored.
                this._Post = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Post");
            }
        }
        private string _Post;
    
        #region Навигационные свойства
    
        /// <summary>
        /// Нет метаданных документации для свойства "norreza_AnswerCompanies".
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerComp_Responsible", "norreza_AnswerCompany")]
        public global::System.Data.Objects.DataClasses.EntityCollection<DBServices.EDM.norreza_AnswerCompany> norreza_AnswerCompanies
        {
            get
            {
                // Returns the live collection of company answers that refer to this responsible
                // party through FK_AnswerComp_Responsible.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DBServices.EDM.norreza_AnswerCompany>("ShipManager.FK_AnswerComp_Responsible", "norreza_AnswerCompany");
            }
            set
            {
                // A null collection is ignored, so the existing relationship collection stays in
                // place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DBServices.EDM.norreza_AnswerCompany>("ShipManager.FK_AnswerComp_Responsible", "norreza_AnswerCompany", value);
                }
            }
        }
    
        /// <summary>
        /// Нет метаданных документации для свойства "norreza_AnswerFlotInners".
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerFlotInner_Responsible", "norreza_AnswerFlotInner")]
        public global::System.Data.Objects.DataClasses.EntityCollection<DBServices.EDM.norreza_AnswerFlotInner> norreza_AnswerFlotInners
        {
            get
            {
                // This is a separate association, FK_AnswerFlotInner_Responsible. The two answer
                // collections are independent even when they reference the same responsible party.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DBServices.EDM.norreza_AnswerFlotInner>("ShipManager.FK_AnswerFlotInner_Responsible", "norreza_AnswerFlotInner");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DBServices.EDM.norreza_AnswerFlotInner>("ShipManager.FK_AnswerFlotInner_Responsible", "norreza_AnswerFlotInner", value);
                }
            }
        }
    
        #endregion
    }
    
    /// <summary>
    /// Нет метаданных документации для «ShipManager».
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "ShipManager", Name = "C_Setting")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Serializable()]
    public class C_Setting : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Создавает новый объект "C_Setting".
        /// </summary>
        /// <param name="id">Исходное значение свойства "Id".</param>
        public static C_Setting CreateC_Setting(int id)
        {
            // C_Setting requires only its key, because every other column is nullable. A setting
            // created here has norreza_ObservationClosedPeriod_Months set to null.
            C_Setting c_Setting = new C_Setting();
            // A new C_Setting already has Id 0, so CreateC_Setting(0) triggers no change
            // notification for the key, because the Id setter skips equal values.
            c_Setting.Id = id;
            return c_Setting;
        }
        /// <summary>
        /// Нет метаданных документации для свойства "Id".
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Reassigning the current key is a no-op, so nothing is reported for an unchanged
                // key.
                if (this._Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    this._Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        private int _Id;
    
        /// <summary>
        /// Нет метаданных документации для свойства "norreza_ObservationClosedPeriod_Months".
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> norreza_ObservationClosedPeriod_Months
        {
            get
            {
                return this._norreza_ObservationClosedPeriod_Months;
            }
            set
            {
                // The setting is nullable and unchecked. Null, zero and negative numbers are all
                // stored as given, and each assignment reports a change even when the value is the
                // same.
                this.ReportPropertyChanging("norreza_ObservationClosedPeriod_Months");
                this._norreza_ObservationClosedPeriod_Months = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("norreza_ObservationClosedPeriod_Months");
            }
        }
        private global::System.Nullable<int> _norreza_ObservationClosedPeriod_Months;
    }
    
    #endregion

}
