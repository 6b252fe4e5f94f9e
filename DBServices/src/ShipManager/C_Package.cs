/*
 * Entity Framework ObjectContext entity for the ShipManager model's C_Package type, with an
 * integer key IdPackage, a required byte array Data, and navigation collections to C_ExportInfo
 * and C_ImportInfo records. Property setters raise the change-tracking notifications that
 * EntityObject relies on, with partial Changing/Changed hooks around them that other parts of the
 * partial class may implement.
 */
using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace DBServices.ShipManager
{
[EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="C_Package")]
[Serializable()]
[DataContractAttribute(IsReference=true)]
internal partial class C_Package : EntityObject
{
#region Factory Method
    
    /// <summary>
    /// Create a new C_Package object.
    /// </summary>
    /// <param name="idPackage">Initial value of the IdPackage property.</param>
    /// <param name="data">Initial value of the Data property.</param>
    public static C_Package CreateC_Package(int idPackage, global::System.Byte[] data)
    {
        // The factory sets only the key and the required Data and leaves related records to the
        // relationship manager.
        C_Package c_Package = new C_Package();
        c_Package.IdPackage = idPackage;
        c_Package.Data = data;
        return c_Package;
    }
    #endregion
    #region Primitive Properties
    
    [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [DataMemberAttribute()]
    public int IdPackage
    {
        get
        {
            return _IdPackage;
        }
        set
        {
            // The key setter notifies only on a real change, so assigning the same id leaves the
            // entity's tracked state untouched.
            if (_IdPackage != value)
            {
                OnIdPackageChanging(value);
                ReportPropertyChanging("IdPackage");
                _IdPackage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdPackage");
                OnIdPackageChanged();
            }
        }
    }
    private int _IdPackage;
    partial void OnIdPackageChanging(int value);
    partial void OnIdPackageChanged();
    
    [DataMemberAttribute()]
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    public global::System.Byte[] Data
    {
        get
        {
            return StructuralObject.GetValidValue(_Data);
        }
        set
        {
            // Unlike the key, Data has no equality check: any assignment, even of the same array,
            // reports a change and can mark a tracked entity as modified.
            OnDataChanging(value);
            ReportPropertyChanging("Data");
            // Passing false as isNullable makes SetValidValue reject a null array with an
            // exception, matching IsNullable=false in the attribute.
            _Data = StructuralObject.SetValidValue(value, false);
            ReportPropertyChanged("Data");
            OnDataChanged();
        }
    }
    private global::System.Byte[] _Data;
    partial void OnDataChanging(global::System.Byte[] value);
    partial void OnDataChanged();
    #endregion
    #region Navigation Properties
    
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ExportInfo_Package", "C_ExportInfo")]
    public EntityCollection<C_ExportInfo> C_ExportInfos
    {
        get
        {
            // The collection is fetched from the relationship manager by relationship and role
            // name, so it holds whatever related records the context has loaded or attached for
            // this package.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<C_ExportInfo>("ShipManager.FK_ExportInfo_Package", "C_ExportInfo");
        }
        set
        {
            // A null assignment is ignored rather than clearing the relationship.
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<C_ExportInfo>("ShipManager.FK_ExportInfo_Package", "C_ExportInfo", value);
            }
        }
    }
    
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ImportInfo_Package", "C_ImportInfo")]
    public EntityCollection<C_ImportInfo> C_ImportInfos
    {
        get
        {
            // Same pattern as C_ExportInfos, using the FK_ImportInfo_Package relationship.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<C_ImportInfo>("ShipManager.FK_ImportInfo_Package", "C_ImportInfo");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<C_ImportInfo>("ShipManager.FK_ImportInfo_Package", "C_ImportInfo", value);
            }
        }
    }
    #endregion

}

}
