/*
 * Entity Framework entity for one value of a ship property, keyed by Id and tied to a ship and a
 * property definition through IdShip and IdShipProperty. Each scalar setter wraps its write in
 * ReportPropertyChanging and ReportPropertyChanged so the owning object context tracks the edit.
 * The navigation properties read and write related objects by relationship name through the
 * entity's RelationshipManager. The factory sets the three required integers, and Value may stay
 * null.
 */
#pragma warning disable 1591

namespace DBServices.EDM
{
    #region Сущности

    /// <summary>
    /// These attributes bind the class to the UsualEntity conceptual model. DataContract with
    /// IsReference keeps object identity when a graph with cycles, such as value to ship and back,
    /// is serialized.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="UsualEntity", Name="C_ShipPropertyValue")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class C_ShipPropertyValue : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Фабричный метод
        /// <summary>
        /// Создать новый объект "C_ShipPropertyValue".
        /// </summary>
        /// <param name="id">Исходное значение свойства Id.</param>
        /// <param name="idShip">Исходное значение свойства IdShip.</param>
        /// <param name="idShipProperty">Исходное значение свойства IdShipProperty.</param>
        public static C_ShipPropertyValue CreateC_ShipPropertyValue(global::System.Int32 id, global::System.Int32 idShip, global::System.Int32 idShipProperty)
        {
            // Value is left null because its column is nullable, and the navigation references
            // start unset.
            C_ShipPropertyValue c_ShipPropertyValue = new C_ShipPropertyValue();
            c_ShipPropertyValue.Id = id;
            c_ShipPropertyValue.IdShip = idShip;
            c_ShipPropertyValue.IdShipProperty = idShipProperty;
            return c_ShipPropertyValue;
        }
        #endregion

        #region Простые свойства
        private global::System.Int32 _Id;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Only the key setter skips equal values, so reassigning the same key raises no
                // change report. The other setters report every assignment, even of an unchanged
                // value.
                if (this._Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    // For an int, SetValidValue returns the value unchanged.
                    this._Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }

        private global::System.Int32 _IdShip;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdShip
        {
            get
            {
                return this._IdShip;
            }
            set
            {
                // IdShip holds the ship key as a plain column, while the C_Ship property exposes
                // the related ship object.
                this.ReportPropertyChanging("IdShip");
                this._IdShip = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdShip");
            }
        }

        private global::System.Int32 _IdShipProperty;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdShipProperty
        {
            get
            {
                return this._IdShipProperty;
            }
            set
            {
                this.ReportPropertyChanging("IdShipProperty");
                // Like IdShip, this is written and reported on every call without comparing to the
                // current value.
                this._IdShipProperty = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdShipProperty");
            }
        }

        private global::System.String _Value;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                this.ReportPropertyChanging("Value");
                // The second argument true allows null, matching IsNullable=true on the attribute,
                // so clearing Value is accepted.
                this._Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Value");
            }
        }

        #endregion

        #region Навигационные свойства

        /// <summary>
        /// XML and SOAP serializers skip this property, but data-contract serialization keeps it.
        /// The attribute binds it to the C_Ship end of the FK__ShipPropertyValue__Ship relationship
        /// in the UsualEntity model.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__ShipPropertyValue__Ship", "C_Ship")]
        public C_Ship C_Ship
        {
            get
            {
                // Reads the related ship from the reference object. The result is null while the
                // ship is neither loaded nor attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Ship>("UsualEntity.FK__ShipPropertyValue__Ship", "C_Ship").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Ship>("UsualEntity.FK__ShipPropertyValue__Ship", "C_Ship").Value = value;
            }
        }
        /// <summary>
        /// Параметр <see cref="C_Ship" />, представленный в виде EntityReference. Этот метод используется только в технологиях сериализации данных и не предназначен для непосредственного использования в вашем коде.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<C_Ship> C_ShipReference
        {
            get
            {
                // Returns the EntityReference itself, through which callers can Load the ship or
                // read its EntityKey without fetching the ship.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Ship>("UsualEntity.FK__ShipPropertyValue__Ship", "C_Ship");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null one is installed through InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_Ship>("UsualEntity.FK__ShipPropertyValue__Ship", "C_Ship", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__ShipPropertyValue__ShipProperty", "C_ShipProperty")]
        public C_ShipProperty C_ShipProperty
        {
            get
            {
                // Same pattern for the property definition this value belongs to, through
                // FK__ShipPropertyValue__ShipProperty. Assigning null through this setter clears
                // the relationship.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ShipProperty>("UsualEntity.FK__ShipPropertyValue__ShipProperty", "C_ShipProperty").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ShipProperty>("UsualEntity.FK__ShipPropertyValue__ShipProperty", "C_ShipProperty").Value = value;
            }
        }
        /// <summary>
        /// Параметр <see cref="C_ShipProperty" />, представленный в виде EntityReference. Этот метод используется только в технологиях сериализации данных и не предназначен для непосредственного использования в вашем коде.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<C_ShipProperty> C_ShipPropertyReference
        {
            get
            {
                // Exposes the reference object for loading or key lookup, the same way
                // C_ShipReference does.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ShipProperty>("UsualEntity.FK__ShipPropertyValue__ShipProperty", "C_ShipProperty");
            }
            set
            {
                // Null is ignored here too, unlike the C_ShipProperty setter, which passes null
                // through to the reference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ShipProperty>("UsualEntity.FK__ShipPropertyValue__ShipProperty", "C_ShipProperty", value);
                }
            }
        }

        #endregion

    }

    #endregion
}
#pragma warning restore 1591
