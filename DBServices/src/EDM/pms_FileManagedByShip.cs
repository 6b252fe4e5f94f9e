/*
 * Defines an Entity Framework entity for the ShipManager model's pms_FileManagedByShip type: an
 * integer key, a GUID and an optional byte array, plus a collection of related
 * pms_FileInfoManagedByShip entities. Each scalar setter brackets its assignment with
 * ReportPropertyChanging and ReportPropertyChanged so the entity's change tracking sees the edit.
 * The navigation property has no field of its own; it reads and initializes its collection through
 * the entity's RelationshipManager.
 */
namespace DBServices.EDM
{

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_FileManagedByShip")]
    public class pms_FileManagedByShip : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new pms_FileManagedByShip object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idUniq">Initial value of the IdUniq property.</param>
        public static pms_FileManagedByShip Createpms_FileManagedByShip(int id, global::System.Guid idUniq)
        {
            // The factory sets only the two non-nullable properties, so Data starts as null, which
            // its IsNullable=true mapping allows.
            pms_FileManagedByShip pms_FileManagedByShip = new pms_FileManagedByShip();
            pms_FileManagedByShip.Id = id;
            pms_FileManagedByShip.IdUniq = idUniq;
            return pms_FileManagedByShip;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Because of this equality check, assigning the key its current value raises no
                // change notifications, so the entity is not marked as changed.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it is written only through the Id setter so that every
        /// change is reported.
        /// </summary>
        private int _Id;
        private global::System.Guid _IdUniq;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid IdUniq
        {
            get
            {
                return _IdUniq;
            }
            set
            {
                // Unlike Id, there is no equality check here, so assigning the same GUID again
                // still reports a change.
                ReportPropertyChanging("IdUniq");
                _IdUniq = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdUniq");
            }
        }
        /// <summary>
        /// Backing field for the optional binary payload; it is null until Data is set.
        /// </summary>
        private byte[] _Data;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Data
        {
            get
            {
                // The getter reads the backing field through GetValidValue rather than returning
                // it directly, and may return null.
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(_Data);
            }
            set
            {
                ReportPropertyChanging("Data");
                // The second argument marks the value as nullable, so assigning null is accepted
                // and clears the payload.
                _Data = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Data");
            }
        }

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_FileInfoManagedByShip_pms_FileManagedByShip", "pms_FileInfoManagedByShip")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<pms_FileInfoManagedByShip> pms_FileInfoManagedByShips
        {
            get
            {
                // The related collection is looked up by the relationship name and the target role
                // name, which must match the EdmRelationshipNavigationProperty attribute above.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_FileInfoManagedByShip>("ShipManager.FK_pms_FileInfoManagedByShip_pms_FileManagedByShip", "pms_FileInfoManagedByShip");
            }
            set
            {
                // A null assignment is ignored, which leaves any existing collection in place; a
                // non-null collection is handed to InitializeRelatedCollection under the same
                // relationship and role names.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_FileInfoManagedByShip>("ShipManager.FK_pms_FileInfoManagedByShip_pms_FileManagedByShip", "pms_FileInfoManagedByShip", value);
                }
            }
        }

        #endregion

    
    }

}
