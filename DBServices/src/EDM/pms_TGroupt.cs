/*
 * Maps the pms_TGroup entity of the ShipManager model onto an Entity Framework EntityObject. It
 * holds an integer key, a required name and the pms_Template entities related through
 * FK_pms_Template_pms_TGroup. Each scalar setter wraps its field write in ReportPropertyChanging
 * and ReportPropertyChanged so the change tracker sees it. The template collection keeps no field
 * and reads through the RelationshipManager.
 */
namespace DBServices.EDM
{
    using System;
    
    [Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_TGroup")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class pms_TGroup : System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Имя набора сущностей в контексте
        /// </summary>
        public static string EntitySetName { get { return "pms_TGroups"; } }
        /// <summary>
        /// Имя сущности (для Include)
        /// </summary>
        public static string EntityName { get { return "pms_TGroup"; } }
        /// <summary>
        /// Create a new pms_TGroup object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static pms_TGroup Createpms_TGroup(int id, string name)
        {
            // Uses the public setters, so the new object gets the same checks as any later
            // assignment, and a null name throws here.
            pms_TGroup pms_TGroup = new pms_TGroup();
            pms_TGroup.Id = id;
            pms_TGroup.Name = name;
            return pms_TGroup;
        }
        /// <summary>
        /// Id
        /// </summary>
        private int _Id;
        /// <summary>
        /// Entity key; the setter compares first, so assigning the value already held, such as 0 on
        /// a fresh object, raises no notification.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if (this._Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    this._Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Name
        /// </summary>
        private string _Name;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // With isNullable false, SetValidValue throws a ConstraintException for null after
                // ReportPropertyChanging has already run; with no equality check, reassigning the
                // same name still reports a change.
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// DataMember keeps the templates in data-contract serialization, where IsReference=true
        /// lets a group and its templates point back at each other; XmlIgnore and SoapIgnore drop
        /// the property from XML and SOAP output.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Template_pms_TGroup", "pms_Template")]
        public global::System.Data.Objects.DataClasses.EntityCollection<pms_Template> pms_Template
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<pms_Template>("ShipManager.FK_pms_Template_pms_TGroup", "pms_Template");
            }
            set
            {
                // Null is ignored, so this setter can install a collection but never clear one.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<pms_Template>("ShipManager.FK_pms_Template_pms_TGroup", "pms_Template", value);
                }
            }
        }
    }
}
