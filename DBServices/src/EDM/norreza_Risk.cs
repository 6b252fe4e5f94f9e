#pragma warning disable 1591

namespace DBServices.EDM
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Entity mapped to the ShipManager model type norreza_Risk. IsReference=true makes the data
    /// contract serializer keep object identity, so a risk reached twice through its answer
    /// collections is written once instead of looping.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="norreza_Risk")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class norreza_Risk : EntityObject
    {
        /// <summary>
        /// Sets only the two non-nullable scalars, so the name check runs at creation. The object
        /// comes back detached, and it is saved only after the caller adds it to a context.
        /// </summary>
        public static norreza_Risk Createiaa_Risk(int idRisk, string name)
        {
            norreza_Risk norreza_Risk = new norreza_Risk();
            norreza_Risk.IdRisk = idRisk;
            norreza_Risk.Name = name;
            return norreza_Risk;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdRisk
        {
            get
            {
                return _IdRisk;
            }
            set
            {
                // The equality guard keeps a rewrite of the same id, for example 5 over 5, from
                // reaching the change tracker as a key edit. A real change, such as 5 to 6, is
                // still reported.
                if (_IdRisk != value)
                {
                    ReportPropertyChanging("IdRisk");
                    _IdRisk = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdRisk");
                }
            }
        }
        private int _IdRisk;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Unlike the key, this setter reports on every assignment, even when the new
                // string equals the old one.
                ReportPropertyChanging("Name");
                // The false argument marks the value as non-nullable, so SetValidValue throws on
                // null and _Name keeps its old value, although ReportPropertyChanging has already
                // run.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
        /// <summary>
        /// XmlIgnore and SoapIgnore drop this collection from XML and SOAP serialization.
        /// DataMember still sends it through the data contract serializer.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerComp_Risk", "norreza_AnswerCompany")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<norreza_AnswerCompany> norreza_AnswerCompanies
        {
            get
            {
                // The qualified association name and the role name must match the model exactly,
                // or resolving the collection fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_AnswerCompany>("ShipManager.FK_AnswerComp_Risk", "norreza_AnswerCompany");
            }
            set
            {
                // A null assignment is ignored, so the collection already held by the relationship
                // manager stays. A non-null collection, such as one rebuilt by a deserializer, is
                // handed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_AnswerCompany>("ShipManager.FK_AnswerComp_Risk", "norreza_AnswerCompany", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerFlotInner_Risk", "norreza_AnswerFlotInner")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<norreza_AnswerFlotInner> norreza_AnswerFlotInners
        {
            get
            {
                // Follows the same pattern as norreza_AnswerCompanies, but through the
                // FK_AnswerFlotInner_Risk association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_AnswerFlotInner>("ShipManager.FK_AnswerFlotInner_Risk", "norreza_AnswerFlotInner");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_AnswerFlotInner>("ShipManager.FK_AnswerFlotInner_Risk", "norreza_AnswerFlotInner", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_AnswerFlotOuter_Risk", "norreza_AnswerFlotOuter")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<norreza_AnswerFlotOuter> norreza_AnswerFlotOuters
        {
            get
            {
                // Follows the same pattern again, through the FK_AnswerFlotOuter_Risk association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<norreza_AnswerFlotOuter>("ShipManager.FK_AnswerFlotOuter_Risk", "norreza_AnswerFlotOuter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<norreza_AnswerFlotOuter>("ShipManager.FK_AnswerFlotOuter_Risk", "norreza_AnswerFlotOuter", value);
                }
            }
        }
    }
}

#pragma warning restore 1591
