namespace DBServices.FENLATIA {
    using System;
    using System.Data.EntityClient;
    using System.Data.Metadata.Edm;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="FENLATIA", Name="ShipType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    internal class ShipType : EntityObject {

        #region Factory Method

        public static ShipType CreateShipType(int idShipType, string type) {
            ShipType shipType = new ShipType();
            shipType.IdShipType = idShipType;
            shipType.Type = type;
            return shipType;
        }

        #endregion
        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int IdShipType {
            get {
              return _IdShipType;
            }
            set {
                if (_IdShipType != value) {
                    ReportPropertyChanging("IdShipType");
                    _IdShipType = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdShipType");
                }
            }
        }
        private int _IdShipType;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Type {
            get {
              return _Type;
            }
            set {
              ReportPropertyChanging("Type");
              _Type = StructuralObject.SetValidValue(value, false);
              ReportPropertyChanged("Type");
            }
        }
        private string _Type;
    
        #endregion

        #region Navigation Properties

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FENLATIA", "FK_Inspection_ShipType", "Inspection")]
        public EntityCollection<Inspection> Inspections {
            get
            {
              return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inspection>("FENLATIA.FK_Inspection_ShipType", "Inspection");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inspection>("FENLATIA.FK_Inspection_ShipType", "Inspection", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FENLATIA", "FK_Questionnaire_ShipType", "Questionnaire")]
        public EntityCollection<Questionnaire> Questionnaires {
            get
            {
              return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Questionnaire>("FENLATIA.FK_Questionnaire_ShipType", "Questionnaire");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Questionnaire>("FENLATIA.FK_Questionnaire_ShipType", "Questionnaire", value);
                }
            }
        }

        #endregion
    }
}
