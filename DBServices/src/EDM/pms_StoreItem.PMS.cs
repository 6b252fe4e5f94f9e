/*
 * Exposes a store item's reserves as a navigation collection, read and set through the entity's
 * relationship manager on the ShipManager association that links pms_StoreReserve to
 * pms_StoreItem.
 */
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DBServices.EDM
{
    public partial class pms_StoreItem
    {
        #region Navigation Properties

        /// <summary>
        /// The collection is left out of XML and SOAP serialization but included in data contract
        /// serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_StoreReserve_pms_StoreItem", "pms_StoreReserve")]
        public EntityCollection<pms_StoreReserve> pms_StoreReserves
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_StoreReserve>("ShipManager.FK_pms_StoreReserve_pms_StoreItem", "pms_StoreReserve");
            }
            set
            {
                // A null value is ignored, so the current collection stays; any other value is
                // attached as the reserves end of the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_StoreReserve>("ShipManager.FK_pms_StoreReserve_pms_StoreItem", "pms_StoreReserve", value);
                }
            }
        }

        #endregion
    }
}
