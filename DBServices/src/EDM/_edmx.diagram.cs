/*
 * Two Entity Framework entity classes, norreza_InspFlotInner and norreza_InspFlotOuter, carry
 * inspection records of the ShipManager model between the database, the object context's change
 * tracker and serializers. Each scalar property keeps its value in a private backing field. Every
 * write is wrapped in ReportPropertyChanging and ReportPropertyChanged, so an attached entity's
 * state entry sees the old value before it is replaced. Navigation properties hold no fields of
 * their own; they fetch the related end from the RelationshipManager by an association name that
 * must match the model. The static factories fill only the non-nullable scalars and leave nullable
 * columns null and every navigation end empty. The inner record is keyed on IdInsp alone, the
 * outer one on IdShip and IdInsp together.
 */
using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.ComponentModel;

namespace DBServices.EDM
{
    /// <summary>
    /// Maps to entity type norreza_InspFlotInner in the ShipManager conceptual model. The attribute's
    /// namespace and name must match the model exactly, or Entity Framework cannot bind this class
    /// when it loads metadata. IsReference = true makes the data contract serializer keep object
    /// identity. That way the cycle between an inspection and its answers is written once rather
    /// than recursed without end.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName = "ShipManager", Name = "norreza_InspFlotInner")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Serializable()]
    public class norreza_InspFlotInner : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Builds a detached instance with every required scalar set. FactDate, Notice, Port,
        /// CompanyComment, IdQuestionnaire, ExportDate and ImportDate stay null, and no related
        /// inspection name, inspector, questionnaire or answers are attached. The object still has
        /// to be added to a context before it can be saved.
        /// </summary>
        public static norreza_InspFlotInner Createiaa_InspFlotInner(global::System.Int32 idInsp, global::System.Int32 idInspName, global::System.DateTime planDate, global::System.Int32 notifyDays, global::System.Int32 idInspector, global::System.Boolean closed, global::System.Int32 idShip, global::System.Boolean needExport)
        {
            // The class declares no constructor, so the implicit one leaves every field at its
            // default (IdInsp 0, PlanDate DateTime.MinValue, Closed false) until the assignments
            // below run.
            norreza_InspFlotInner norreza_InspFlotInner = new norreza_InspFlotInner();
            // Assigning through the properties rather than the fields fires the change
            // notifications for each value. On a detached object no state entry records them, so
            // the order of these assignments has no effect.
            norreza_InspFlotInner.IdInsp = idInsp;
            norreza_InspFlotInner.IdInspName = idInspName;
            norreza_InspFlotInner.PlanDate = planDate;
            norreza_InspFlotInner.NotifyDays = notifyDays;
            norreza_InspFlotInner.IdInspector = idInspector;
            norreza_InspFlotInner.Closed = closed;
            norreza_InspFlotInner.IdShip = idShip;
            norreza_InspFlotInner.NeedExport = needExport;
            return norreza_InspFlotInner;
        }
        /// <summary>
        /// Sole entity key of the inner record. The setter skips an unchanged value because Entity
        /// Framework throws when a key property reports a change on an entity the context is
        /// tracking. With the guard, code can reassign the same key without hitting that error.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdInsp
        {
            get
            {
                return _IdInsp;
            }
            set
            {
                // Example: with _IdInsp at 5, assigning 5 does nothing and raises no events.
                // Assigning 6 runs the three lines below, and that throws if the entity is already
                // attached.
                if (_IdInsp != value)
                {
                    // Must come before the write so the state entry can capture the original
                    // value. Entity Framework throws if ReportPropertyChanged arrives for a member
                    // without a matching ReportPropertyChanging first.
                    this.ReportPropertyChanging("IdInsp");
                    // For an Int32, SetValidValue returns the value unchanged. Only the string
                    // overloads further down add a null check.
                    _IdInsp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Closes the pair opened above. For an attached entity the property now counts
                    // as modified, and PropertyChanged is raised for any data-bound listener.
                    this.ReportPropertyChanged("IdInsp");
                }
            }
        }
        private global::System.Int32 _IdInsp;
    
        /// <summary>
        /// Unlike the key setters, this one and every non-key setter after it has no equality
        /// guard. Assigning the value already held still raises both change notifications.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdInspName
        {
            get
            {
                return _IdInspName;
            }
            set
            {
                this.ReportPropertyChanging("IdInspName");
                _IdInspName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdInspName");
            }
        }
        private global::System.Int32 _IdInspName;
    
        /// <summary>
        /// Required DateTime. A freshly constructed object that did not come from the factory holds
        /// DateTime.MinValue here until it is set.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime PlanDate
        {
            get
            {
                return _PlanDate;
            }
            set
            {
                this.ReportPropertyChanging("PlanDate");
                _PlanDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PlanDate");
            }
        }
        private global::System.DateTime _PlanDate;
    
        /// <summary>
        /// The setter performs no range check, so zero or negative counts are stored as given.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 NotifyDays
        {
            get
            {
                return _NotifyDays;
            }
            set
            {
                this.ReportPropertyChanging("NotifyDays");
                _NotifyDays = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NotifyDays");
            }
        }
        private global::System.Int32 _NotifyDays;
    
        /// <summary>
        /// Required integer held next to the norreza_Inspector navigation below. The navigation
        /// reads its entity from the RelationshipManager, not from this field.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdInspector
        {
            get
            {
                return _IdInspector;
            }
            set
            {
                this.ReportPropertyChanging("IdInspector");
                _IdInspector = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdInspector");
            }
        }
        private global::System.Int32 _IdInspector;
    
        /// <summary>
        /// Nullable column. The Nullable&lt;DateTime&gt; overload of SetValidValue passes null
        /// through, so assigning null clears the date.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> FactDate
        {
            get
            {
                return _FactDate;
            }
            set
            {
                this.ReportPropertyChanging("FactDate");
                _FactDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FactDate");
            }
        }
        private Nullable<global::System.DateTime> _FactDate;
    
        /// <summary>
        /// Required flag. The factory sets it, and a new object built without the factory starts at
        /// false.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Closed
        {
            get
            {
                return _Closed;
            }
            set
            {
                this.ReportPropertyChanging("Closed");
                _Closed = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Closed");
            }
        }
        private global::System.Boolean _Closed;
    
        /// <summary>
        /// Optional text column. It is not set by the factory, so it starts null.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Notice
        {
            get
            {
                return _Notice;
            }
            set
            {
                this.ReportPropertyChanging("Notice");
                // The second argument true tells SetValidValue that null is allowed. The outer
                // class's Insp and InspName pass false, which makes a null assignment throw a
                // ConstraintException.
                _Notice = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Notice");
            }
        }
        private global::System.String _Notice;
    
        /// <summary>
        /// Here IdShip is an ordinary required column, not part of the key. Two inner records with
        /// different IdInsp values can therefore carry the same IdShip.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdShip
        {
            get
            {
                return _IdShip;
            }
            set
            {
                this.ReportPropertyChanging("IdShip");
                _IdShip = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdShip");
            }
        }
        private global::System.Int32 _IdShip;
    
        /// <summary>
        /// Optional text. Null passes through because SetValidValue is called with true.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Port
        {
            get
            {
                return _Port;
            }
            set
            {
                this.ReportPropertyChanging("Port");
                _Port = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Port");
            }
        }
        private global::System.String _Port;
    
        /// <summary>
        /// Required flag with no guard. Every assignment, even of the current value, reports a
        /// change.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean NeedExport
        {
            get
            {
                return _NeedExport;
            }
            set
            {
                this.ReportPropertyChanging("NeedExport");
                _NeedExport = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NeedExport");
            }
        }
        private global::System.Boolean _NeedExport;
    
        /// <summary>
        /// Optional text with the same null handling as Notice and Port.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CompanyComment
        {
            get
            {
                return _CompanyComment;
            }
            set
            {
                this.ReportPropertyChanging("CompanyComment");
                _CompanyComment = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CompanyComment");
            }
        }
        private global::System.String _CompanyComment;
    
        /// <summary>
        /// Nullable, so an inspection may have no questionnaire. The norreza_Questionnaire navigation
        /// is then null.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IdQuestionnaire
        {
            get
            {
                return _IdQuestionnaire;
            }
            set
            {
                this.ReportPropertyChanging("IdQuestionnaire");
                _IdQuestionnaire = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdQuestionnaire");
            }
        }
        private Nullable<global::System.Int32> _IdQuestionnaire;
    
        /// <summary>
        /// Optional date that the factory leaves null. Null is accepted and stored as is.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> ExportDate
        {
            get
            {
                return _ExportDate;
            }
            set
            {
                this.ReportPropertyChanging("ExportDate");
                _ExportDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExportDate");
            }
        }
        private Nullable<global::System.DateTime> _ExportDate;
    
        /// <summary>
        /// Optional date with the same handling as ExportDate. It starts null on a factory-built
        /// object.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> ImportDate
        {
            get
            {
                return _ImportDate;
            }
            set
            {
                this.ReportPropertyChanging("ImportDate");
                _ImportDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ImportDate");
            }
        }
        private Nullable<global::System.DateTime> _ImportDate;

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the XML and SOAP serializers from walking into the
        /// answers. DataMember still includes them for the data contract serializer.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerFlotInner_InspFlotInner", "norreza_AnswerFlotInner")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<norreza_AnswerFlotInner> norreza_AnswerFlotInners
        {
            get
            {
                // Returns an EntityCollection from the RelationshipManager rather than a field. It
                // is empty, not null, until answers are added to it or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_AnswerFlotInner>("ShipManager.FK_AnswerFlotInner_InspFlotInner", "norreza_AnswerFlotInner");
            }
            set
            {
                // A null assignment is dropped, so setting this property to null never removes
                // answers. A non-null collection is handed to InitializeRelatedCollection, which
                // installs it as this end of FK_AnswerFlotInner_InspFlotInner.
                if((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_AnswerFlotInner>("ShipManager.FK_AnswerFlotInner_InspFlotInner", "norreza_AnswerFlotInner", value);
                }
            }
        }

        /// <summary>
        /// Entity-typed view of the link to norreza_InspectionName. The getter returns the
        /// reference's Value, which is null when no entity is related or the related one has not
        /// been loaded.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspFlotInner_InspName", "norreza_InspectionName")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public norreza_InspectionName norreza_InspectionName
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspectionName>("ShipManager.FK_InspFlotInner_InspName", "norreza_InspectionName").Value;
            }
            // Unlike the Reference setter below, null is not filtered here. Assigning null sets
            // Value to null and so removes the related inspection name from this end.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspectionName>("ShipManager.FK_InspFlotInner_InspName", "norreza_InspectionName").Value = value;
            }
        }
        /// <summary>
        /// BrowsableAttribute(false) hides the raw EntityReference from property grids and leaves
        /// the entity-typed property above visible. Callers use this object to Load the related row
        /// or to read and set its EntityKey without fetching the entity.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<norreza_InspectionName> norreza_InspectionNameReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspectionName>("ShipManager.FK_InspFlotInner_InspName", "norreza_InspectionName");
            }
            set
            {
                // Only a non-null reference is installed. Assigning null leaves the current
                // reference object in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_InspectionName>("ShipManager.FK_InspFlotInner_InspName", "norreza_InspectionName", value);
                }
            }
        }

        /// <summary>
        /// Uses association FK_InspFlotInner_Inspector. The getter yields null until an inspector
        /// is related or loaded.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspFlotInner_Inspector", "norreza_Inspector")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public norreza_Inspector norreza_Inspector
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Inspector>("ShipManager.FK_InspFlotInner_Inspector", "norreza_Inspector").Value;
            }
            // Assigning null clears the inspector link. A non-null entity replaces whatever was
            // related before.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Inspector>("ShipManager.FK_InspFlotInner_Inspector", "norreza_Inspector").Value = value;
            }
        }
        /// <summary>
        /// Hidden from designers like the other Reference properties. It exposes the same end as
        /// norreza_Inspector through its EntityReference, for Load or EntityKey access.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<norreza_Inspector> norreza_InspectorReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Inspector>("ShipManager.FK_InspFlotInner_Inspector", "norreza_Inspector");
            }
            set
            {
                // Null is ignored, so the existing EntityReference for the inspector is kept.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_Inspector>("ShipManager.FK_InspFlotInner_Inspector", "norreza_Inspector", value);
                }
            }
        }

        /// <summary>
        /// Association FK_InspFlotInner_Questionnaire is separate from the outer record's
        /// FK_InspFlotOuter_Questionnaire. Changing one does not touch the other.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspFlotInner_Questionnaire", "norreza_Questionnaire")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public norreza_Questionnaire norreza_Questionnaire
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Questionnaire>("ShipManager.FK_InspFlotInner_Questionnaire", "norreza_Questionnaire").Value;
            }
            // Assigning null detaches the questionnaire from this inspection. Reading it then
            // returns null.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Questionnaire>("ShipManager.FK_InspFlotInner_Questionnaire", "norreza_Questionnaire").Value = value;
            }
        }
        /// <summary>
        /// Reference form of the questionnaire link. It is kept out of property grids by
        /// BrowsableAttribute(false).
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<norreza_Questionnaire> norreza_QuestionnaireReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Questionnaire>("ShipManager.FK_InspFlotInner_Questionnaire", "norreza_Questionnaire");
            }
            set
            {
                // As with the other Reference setters, a null value is dropped and the current
                // reference stays.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_Questionnaire>("ShipManager.FK_InspFlotInner_Questionnaire", "norreza_Questionnaire", value);
                }
            }
        }
    }

    /// <summary>
    /// Entity type norreza_InspFlotOuter, bound by its EdmEntityType attribute in the same way as
    /// the inner class. It is keyed on IdShip and IdInsp together. It holds Insp and InspName as
    /// required strings plus IdInspType and an optional SireCompanyOther, and it links to
    /// norreza_InspectionType instead of norreza_InspectionName. Its answers, inspector and
    /// questionnaire links use their own FK_InspFlotOuter associations.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "ShipManager", Name = "norreza_InspFlotOuter")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Serializable()]
    public class norreza_InspFlotOuter : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Builds a detached outer record with both key parts and every required column set; all
        /// nullable columns stay null. Because the Insp and InspName setters pass false to
        /// SetValidValue, a null insp or inspName makes this factory throw a ConstraintException.
        /// Empty strings are accepted.
        /// </summary>
        public static norreza_InspFlotOuter Createiaa_InspFlotOuter(global::System.Int32 idShip, global::System.Int32 idInsp, global::System.String insp, global::System.Int32 idInspType, global::System.String inspName, global::System.DateTime planDate, global::System.Int32 notifyDays, global::System.Int32 idInspector, global::System.Boolean closed, global::System.Boolean needExport)
        {
            // The class declares no constructor, so the implicit one starts the key at (0, 0) and
            // both strings at null before the assignments below.
            norreza_InspFlotOuter norreza_InspFlotOuter = new norreza_InspFlotOuter();
            // Both key parts are set here. Without them, a new record would enter the context with
            // the key (IdShip 0, IdInsp 0).
            norreza_InspFlotOuter.IdShip = idShip;
            norreza_InspFlotOuter.IdInsp = idInsp;
            // The first assignment that can throw. A null insp stops the factory here, before
            // InspName and the later fields are set.
            norreza_InspFlotOuter.Insp = insp;
            norreza_InspFlotOuter.IdInspType = idInspType;
            norreza_InspFlotOuter.InspName = inspName;
            norreza_InspFlotOuter.PlanDate = planDate;
            norreza_InspFlotOuter.NotifyDays = notifyDays;
            norreza_InspFlotOuter.IdInspector = idInspector;
            norreza_InspFlotOuter.Closed = closed;
            norreza_InspFlotOuter.NeedExport = needExport;
            return norreza_InspFlotOuter;
        }
        /// <summary>
        /// First half of the composite key. Example: (IdShip 3, IdInsp 7) and (IdShip 4, IdInsp 7)
        /// are distinct records, so IdInsp alone does not identify an outer row.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdShip
        {
            get
            {
                return _IdShip;
            }
            set
            {
                // Same guard as the inner key. Reassigning the current value is a no-op, while a
                // real change on a tracked entity makes Entity Framework throw at
                // ReportPropertyChanging.
                if (_IdShip != value)
                {
                    this.ReportPropertyChanging("IdShip");
                    _IdShip = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IdShip");
                }
            }
        }
        private global::System.Int32 _IdShip;
    
        /// <summary>
        /// Second half of the composite key. It is guarded the same way as IdShip.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdInsp
        {
            get
            {
                return _IdInsp;
            }
            set
            {
                if (_IdInsp != value)
                {
                    this.ReportPropertyChanging("IdInsp");
                    _IdInsp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IdInsp");
                }
            }
        }
        private global::System.Int32 _IdInsp;
    
        /// <summary>
        /// Required string. SetValidValue(value, false) throws a ConstraintException on null.
        /// Neither length nor content is checked, so an empty string is stored.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Insp
        {
            get
            {
                return _Insp;
            }
            set
            {
                this.ReportPropertyChanging("Insp");
                _Insp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Insp");
            }
        }
        private global::System.String _Insp;
    
        /// <summary>
        /// Required integer kept beside the norreza_InspectionType navigation. The navigation reads
        /// its entity through the RelationshipManager, not from this field.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdInspType
        {
            get
            {
                return _IdInspType;
            }
            set
            {
                this.ReportPropertyChanging("IdInspType");
                _IdInspType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdInspType");
            }
        }
        private global::System.Int32 _IdInspType;
    
        /// <summary>
        /// Required string with the same null rule as Insp. Assigning null throws, and an empty
        /// string is accepted.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String InspName
        {
            get
            {
                return _InspName;
            }
            set
            {
                this.ReportPropertyChanging("InspName");
                // Passing false marks the column as non-nullable for SetValidValue. The exception
                // is thrown after ReportPropertyChanging has already run and before the field
                // changes.
                _InspName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("InspName");
            }
        }
        private global::System.String _InspName;
    
        /// <summary>
        /// Required date, as in the inner record. A new object built without the factory holds
        /// DateTime.MinValue here.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime PlanDate
        {
            get
            {
                return _PlanDate;
            }
            set
            {
                this.ReportPropertyChanging("PlanDate");
                _PlanDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PlanDate");
            }
        }
        private global::System.DateTime _PlanDate;
    
        /// <summary>
        /// Stored as given with no range check, the same as the inner record's NotifyDays.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 NotifyDays
        {
            get
            {
                return _NotifyDays;
            }
            set
            {
                this.ReportPropertyChanging("NotifyDays");
                _NotifyDays = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NotifyDays");
            }
        }
        private global::System.Int32 _NotifyDays;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdInspector
        {
            get
            {
                return _IdInspector;
            }
            set
            {
                this.ReportPropertyChanging("IdInspector");
                _IdInspector = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdInspector");
            }
        }
        private global::System.Int32 _IdInspector;
    
        /// <summary>
        /// Nullable date. Null clears it, and the factory leaves it null.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> FactDate
        {
            get
            {
                return _FactDate;
            }
            set
            {
                this.ReportPropertyChanging("FactDate");
                _FactDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FactDate");
            }
        }
        private Nullable<global::System.DateTime> _FactDate;
    
        /// <summary>
        /// Required flag set by the factory. It has no equality guard, so every assignment reports
        /// a change.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Closed
        {
            get
            {
                return _Closed;
            }
            set
            {
                this.ReportPropertyChanging("Closed");
                _Closed = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Closed");
            }
        }
        private global::System.Boolean _Closed;
    
        /// <summary>
        /// Optional text. The true passed to SetValidValue lets null through.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Notice
        {
            get
            {
                return _Notice;
            }
            set
            {
                this.ReportPropertyChanging("Notice");
                _Notice = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Notice");
            }
        }
        private global::System.String _Notice;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Port
        {
            get
            {
                return _Port;
            }
            set
            {
                this.ReportPropertyChanging("Port");
                _Port = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Port");
            }
        }
        private global::System.String _Port;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean NeedExport
        {
            get
            {
                return _NeedExport;
            }
            set
            {
                this.ReportPropertyChanging("NeedExport");
                _NeedExport = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NeedExport");
            }
        }
        private global::System.Boolean _NeedExport;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CompanyComment
        {
            get
            {
                return _CompanyComment;
            }
            set
            {
                this.ReportPropertyChanging("CompanyComment");
                _CompanyComment = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CompanyComment");
            }
        }
        private global::System.String _CompanyComment;
    
        /// <summary>
        /// Optional questionnaire id beside the norreza_Questionnaire navigation of association
        /// FK_InspFlotOuter_Questionnaire.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IdQuestionnaire
        {
            get
            {
                return _IdQuestionnaire;
            }
            set
            {
                this.ReportPropertyChanging("IdQuestionnaire");
                _IdQuestionnaire = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdQuestionnaire");
            }
        }
        private Nullable<global::System.Int32> _IdQuestionnaire;
    
        /// <summary>
        /// Optional dates that the factory leaves null. Both accept null as well as any DateTime.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> ExportDate
        {
            get
            {
                return _ExportDate;
            }
            set
            {
                this.ReportPropertyChanging("ExportDate");
                _ExportDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExportDate");
            }
        }
        private Nullable<global::System.DateTime> _ExportDate;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> ImportDate
        {
            get
            {
                return _ImportDate;
            }
            set
            {
                this.ReportPropertyChanging("ImportDate");
                _ImportDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ImportDate");
            }
        }
        private Nullable<global::System.DateTime> _ImportDate;
    
        /// <summary>
        /// Optional integer that only the outer record has. No navigation property in this class
        /// refers to it, and the factory never sets it.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> SireCompanyOther
        {
            get
            {
                return _SireCompanyOther;
            }
            set
            {
                this.ReportPropertyChanging("SireCompanyOther");
                _SireCompanyOther = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SireCompanyOther");
            }
        }
        private Nullable<global::System.Int32> _SireCompanyOther;

        /// <summary>
        /// Answers collection of the outer record, under FK_AnswerFlotOuter_InspFlotOuter. Like the
        /// inner collection, it is skipped by the XML and SOAP serializers but kept for the data
        /// contract serializer.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerFlotOuter_InspFlotOuter", "norreza_AnswerFlotOuter")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<norreza_AnswerFlotOuter> norreza_AnswerFlotOuters
        {
            get
            {
                // Returns an EntityCollection that is empty rather than null until answers are
                // added or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_AnswerFlotOuter>("ShipManager.FK_AnswerFlotOuter_InspFlotOuter", "norreza_AnswerFlotOuter");
            }
            set
            {
                // A null assignment is ignored, so this property cannot be used to clear the
                // answers.
                if((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_AnswerFlotOuter>("ShipManager.FK_AnswerFlotOuter_InspFlotOuter", "norreza_AnswerFlotOuter", value);
                }
            }
        }

        /// <summary>
        /// Entity-typed view of the inspection type link. It returns null until a type is related
        /// or loaded.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspFlotOuter_InspectionType", "norreza_InspectionType")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public norreza_InspectionType norreza_InspectionType
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspectionType>("ShipManager.FK_InspFlotOuter_InspectionType", "norreza_InspectionType").Value;
            }
            // Assigning null removes the related inspection type from this end. It does not change
            // the IdInspType column value.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspectionType>("ShipManager.FK_InspFlotOuter_InspectionType", "norreza_InspectionType").Value = value;
            }
        }
        /// <summary>
        /// Hidden from property grids. Use it to Load the inspection type or to work with its
        /// EntityKey directly.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<norreza_InspectionType> norreza_InspectionTypeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_InspectionType>("ShipManager.FK_InspFlotOuter_InspectionType", "norreza_InspectionType");
            }
            set
            {
                // Only a non-null reference is installed. Null leaves the existing one.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_InspectionType>("ShipManager.FK_InspFlotOuter_InspectionType", "norreza_InspectionType", value);
                }
            }
        }

        /// <summary>
        /// The relationship name differs from the inner record's (FK_InspFlotOuter_Inspector). Both
        /// classes link to norreza_Inspector through separate associations.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspFlotOuter_Inspector", "norreza_Inspector")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public norreza_Inspector norreza_Inspector
        {
            get
            {
                // Null when no inspector is related through FK_InspFlotOuter_Inspector or it has
                // not been loaded yet.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Inspector>("ShipManager.FK_InspFlotOuter_Inspector", "norreza_Inspector").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Inspector>("ShipManager.FK_InspFlotOuter_Inspector", "norreza_Inspector").Value = value;
            }
        }
        /// <summary>
        /// Reference form of the outer inspector link. Hidden from designers by
        /// BrowsableAttribute(false).
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<norreza_Inspector> norreza_InspectorReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Inspector>("ShipManager.FK_InspFlotOuter_Inspector", "norreza_Inspector");
            }
            set
            {
                // A null value is dropped, and the current inspector reference stays in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_Inspector>("ShipManager.FK_InspFlotOuter_Inspector", "norreza_Inspector", value);
                }
            }
        }

        /// <summary>
        /// Questionnaire link of the outer record. It returns null when none is related or it has
        /// not been loaded.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_InspFlotOuter_Questionnaire", "norreza_Questionnaire")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public norreza_Questionnaire norreza_Questionnaire
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Questionnaire>("ShipManager.FK_InspFlotOuter_Questionnaire", "norreza_Questionnaire").Value;
            }
            // Assigning null removes the questionnaire from this end. It does not change the
            // IdQuestionnaire column value.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Questionnaire>("ShipManager.FK_InspFlotOuter_Questionnaire", "norreza_Questionnaire").Value = value;
            }
        }
        /// <summary>
        /// Hidden from property grids. It gives Load and EntityKey access to the questionnaire end.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<norreza_Questionnaire> norreza_QuestionnaireReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<norreza_Questionnaire>("ShipManager.FK_InspFlotOuter_Questionnaire", "norreza_Questionnaire");
            }
            set
            {
                // As with every Reference setter in both classes, null is ignored rather than
                // clearing the reference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<norreza_Questionnaire>("ShipManager.FK_InspFlotOuter_Questionnaire", "norreza_Questionnaire", value);
                }
            }
        }
    }
}
