/*
 * Entity Framework entity for a ship type, holding an integer key Id and a required Name. It
 * exposes the ships of that type as a related collection. Setters report each change to the owning
 * context before and after the write. The collection is resolved by relationship name through the
 * RelationshipManager.
 */
#pragma warning disable 1591

namespace DBServices.EDM
{
    #region Сущности

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="UsualEntity", Name="C_ShipType")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class C_ShipType : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Фабричный метод
        /// <summary>
        /// Создать новый объект "C_ShipType".
        /// </summary>
        /// <param name="id">Исходное значение свойства Id.</param>
        /// <param name="name">Исходное значение свойства Name.</param>
        public static C_ShipType CreateC_ShipType(global::System.Int32 id, global::System.String name)
        {
            // The factory requires both Id and Name because Name is not nullable; passing null for
            // it fails in the Name setter.
            C_ShipType c_ShipType = new C_ShipType();
            c_ShipType.Id = id;
            c_ShipType.Name = name;
            return c_ShipType;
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
                // The key setter skips equal values, so only a real key change is reported to the
                // context.
                if (this._Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    this._Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }

        private global::System.String _Name;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The argument false marks the value as required, so SetValidValue rejects null
                // and Name can't be set to null.
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }

        #endregion

        #region Навигационные свойства

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__Ship__ShipType", "C_Ship")]
        public global::System.Data.Objects.DataClasses.EntityCollection<C_Ship> C_Ships
        {
            get
            {
                // This collection is the many side of FK__Ship__ShipType: each C_Ship in it refers
                // back to this type. It holds only ships already loaded or added, and Load fetches
                // the rest.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<C_Ship>("UsualEntity.FK__Ship__ShipType", "C_Ship");
            }
            set
            {
                // Null assignments are ignored. A non-null collection is installed through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<C_Ship>("UsualEntity.FK__Ship__ShipType", "C_Ship", value);
                }
            }
        }

        #endregion

    }

    #endregion
}
#pragma warning restore 1591
