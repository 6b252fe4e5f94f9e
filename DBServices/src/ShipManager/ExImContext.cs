namespace DBServices.ShipManager
{
  using System;
  using System.ComponentModel;
  using System.Data.EntityClient;
  using System.Data.Objects;
  using System.Data.Objects.DataClasses;
  using System.Runtime.Serialization;
  using System.Xml.Serialization;

  #region Contexts
  
  /// <summary>
  /// No Metadata Documentation available.
  /// </summary>
  public class ExImContext : ObjectContext
  {
    #region Constructors
    
    /// <summary>
    /// Initializes a new ExImContext object using the connection string found in the 'ExImContext' section of the application configuration file.
    /// </summary>
    public ExImContext() : base("name=ExImContext", "ExImContext")
    {
        // Every constructor turns lazy loading on, so navigation properties such as C_Package load
        // on first access while the context is alive.
        this.ContextOptions.LazyLoadingEnabled = true;
    }
    
    /// <summary>
    /// Initialize a new ExImContext object.
    /// </summary>
    public ExImContext(string connectionString) : base(connectionString, "ExImContext")
    {
        this.ContextOptions.LazyLoadingEnabled = true;
    }
    
    /// <summary>
    /// Initialize a new ExImContext object.
    /// </summary>
    public ExImContext(EntityConnection connection) : base(connection, "ExImContext")
    {
        this.ContextOptions.LazyLoadingEnabled = true;
    }

    #endregion

    #region ObjectSet Properties
    internal ObjectSet<C_ExportInfo> C_ExportInfos
    {
        // Each set is created on first use and then cached for the life of the context. The name
        // passed in must match the container's entity set name.
        get { return  _C_ExportInfos  ?? (_C_ExportInfos = CreateObjectSet<C_ExportInfo>("C_ExportInfos")); }
    }
    private ObjectSet<C_ExportInfo> _C_ExportInfos;

    internal ObjectSet<C_ImportInfo> C_ImportInfos
    {
        get { return  _C_ImportInfos  ?? (_C_ImportInfos = CreateObjectSet<C_ImportInfo>("C_ImportInfos")); }
    }
    private ObjectSet<C_ImportInfo> _C_ImportInfos;

    internal ObjectSet<C_Package> C_Packages
    {
        get { return  _C_Packages  ?? (_C_Packages = CreateObjectSet<C_Package>("C_Packages")); }
    }
    private ObjectSet<C_Package> _C_Packages;

    #endregion
    #region AddTo Methods
    
    /// <summary>
    /// Deprecated Method for adding a new object to the C_ExportInfos EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
    /// </summary>
    internal void AddToC_ExportInfos(C_ExportInfo c_ExportInfo)
    {
        // AddObject only attaches the object in Added state. Nothing is written until SaveChanges
        // runs on this context.
        base.AddObject("C_ExportInfos", c_ExportInfo);
    }
    
    /// <summary>
    /// Deprecated Method for adding a new object to the C_ImportInfos EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
    /// </summary>
    internal void AddToC_ImportInfos(C_ImportInfo c_ImportInfo)
    {
        base.AddObject("C_ImportInfos", c_ImportInfo);
    }
    
    /// <summary>
    /// Deprecated Method for adding a new object to the C_Packages EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
    /// </summary>
    internal void AddToC_Packages(C_Package c_Package)
    {
        base.AddObject("C_Packages", c_Package);
    }

    #endregion
  }

  #endregion

  #region Entities
  
  /// <summary>
  /// No Metadata Documentation available.
  /// </summary>
  [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="C_ExportInfo")]
  [Serializable()]
  [DataContractAttribute(IsReference=true)]
  internal class C_ExportInfo : EntityObject
  {
    #region Factory Method
    
    /// <summary>
    /// Create a new C_ExportInfo object.
    /// </summary>
    /// <param name="id">Initial value of Id.</param>
    /// <param name="date">Initial value of Date.</param>
    /// <param name="packageName">Initial value of PackageName.</param>
    /// <param name="idPackage">Initial value of IdPackage.</param>
    /// <param name="progModuleType">Initial value of ProgModuleType.</param>
    /// <param name="shipNumber">Initial value of ShipNumber.</param>
    /// <param name="shipName">Initial value of ShipName.</param>
    public static C_ExportInfo CreateC_ExportInfo(int id, DateTime date, string packageName, int idPackage, int progModuleType, string shipNumber, string shipName)
    {
        // The factory fills only the non-nullable scalars. PackageSize stays null and the
        // C_Package reference stays unset.
        return new C_ExportInfo
        {
            Id = id,
            Date = date,
            PackageName = packageName,
            IdPackage = idPackage,
            ProgModuleType = progModuleType,
            ShipNumber = shipNumber,
            ShipName = shipName
        };
    }

    #endregion

    private int _Id;
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [DataMemberAttribute()]
    public int Id
    {
        get
        {
            return _Id;
        }
        set
        {
            // Id is the entity key, so it is compared first and reported only when it really
            // changes. Changing the key of a tracked entity throws inside ReportPropertyChanging.
            if (_Id != value)
            {
                ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
            }
        }
    }
    
    private System.DateTime _Date;
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.DateTime Date
    {
        get
        {
            return _Date;
        }
        set
        {
            ReportPropertyChanging("Date");
            _Date = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("Date");
        }
    }
    
    private string _PackageName;
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public string PackageName
    {
        get
        {
            return _PackageName;
        }
        set
        {
            ReportPropertyChanging("PackageName");
            // Passing false means non-nullable, so assigning null throws here instead of failing
            // later at save time.
            _PackageName = StructuralObject.SetValidValue(value, false);
            ReportPropertyChanged("PackageName");
        }
    }
    
    private int _IdPackage;
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public int IdPackage
    {
        get
        {
            return _IdPackage;
        }
        set
        {
            ReportPropertyChanging("IdPackage");
            _IdPackage = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("IdPackage");
        }
    }
    
    private Nullable<int> _PackageSize;
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<int> PackageSize
    {
        get
        {
            return _PackageSize;
        }
        set
        {
            ReportPropertyChanging("PackageSize");
            // PackageSize is the only nullable scalar, and null is accepted as-is.
            _PackageSize = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("PackageSize");
        }
    }
    
    private int _ProgModuleType;
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public int ProgModuleType
    {
        get
        {
            return _ProgModuleType;
        }
        set
        {
            ReportPropertyChanging("ProgModuleType");
            _ProgModuleType = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("ProgModuleType");
        }
    }
    
    private string _ShipNumber;
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public string ShipNumber
    {
        get
        {
            return _ShipNumber;
        }
        set
        {
            ReportPropertyChanging("ShipNumber");
            _ShipNumber = StructuralObject.SetValidValue(value, false);
            ReportPropertyChanged("ShipNumber");
        }
    }
    
    private string _ShipName;
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public string ShipName
    {
        get
        {
            return _ShipName;
        }
        set
        {
            ReportPropertyChanging("ShipName");
            _ShipName = StructuralObject.SetValidValue(value, false);
            ReportPropertyChanged("ShipName");
        }
    }

    #region Navigation Properties
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ExportInfo_Package", "C_Package")]
    public C_Package C_Package
    {
        get
        {
            // Value is null when no package is related. With lazy loading on, reading it on an
            // attached entity may query the store.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Package>("ShipManager.FK_ExportInfo_Package", "C_Package").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Package>("ShipManager.FK_ExportInfo_Package", "C_Package").Value = value;
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<C_Package> C_PackageReference
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Package>("ShipManager.FK_ExportInfo_Package", "C_Package");
        }
        set
        {
            // A null assignment is ignored. The reference can be initialized only while the entity
            // is detached, or EF throws.
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_Package>("ShipManager.FK_ExportInfo_Package", "C_Package", value);
            }
        }
    }

    #endregion
  }
  
  /// <summary>
  /// No Metadata Documentation available.
  /// </summary>
  [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="C_ImportInfo")]
  [Serializable()]
  [DataContractAttribute(IsReference=true)]
  internal class C_ImportInfo : EntityObject
  {
    #region Factory Method
    
    /// <summary>
    /// Create a new C_ImportInfo object.
    /// </summary>
    /// <param name="id">Initial value of Id.</param>
    /// <param name="date">Initial value of Date.</param>
    /// <param name="packageName">Initial value of PackageName.</param>
    /// <param name="idPackage">Initial value of IdPackage.</param>
    /// <param name="progModuleType">Initial value of ProgModuleType.</param>
    /// <param name="shipNumber">Initial value of ShipNumber.</param>
    /// <param name="shipName">Initial value of ShipName.</param>
    public static C_ImportInfo CreateC_ImportInfo(int id, System.DateTime date, string packageName, int idPackage, int progModuleType, string shipNumber, string shipName)
    {
        // Same shape as the export factory. PackageSize is left null and no package is linked.
        return new C_ImportInfo
        {
            Id = id,
            Date = date,
            PackageName = packageName,
            IdPackage = idPackage,
            ProgModuleType = progModuleType,
            ShipNumber = shipNumber,
            ShipName = shipName
        };
    }

    #endregion

    private int _Id;
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [DataMemberAttribute()]
    public int Id
    {
        get
        {
            return _Id;
        }
        set
        {
            // Key property: a write with the same value makes no change and raises no
            // notification.
            if (_Id != value)
            {
                ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
            }
        }
    }
    
    private System.DateTime _Date;
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.DateTime Date
    {
        get
        {
            return _Date;
        }
        set
        {
            ReportPropertyChanging("Date");
            _Date = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("Date");
        }
    }
    
    private string _PackageName;
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public string PackageName
    {
        get
        {
            return _PackageName;
        }
        set
        {
            ReportPropertyChanging("PackageName");
            // A null package name throws, because the property is declared non-nullable.
            _PackageName = StructuralObject.SetValidValue(value, false);
            ReportPropertyChanged("PackageName");
        }
    }
    
    private int _IdPackage;
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public int IdPackage
    {
        get
        {
            return _IdPackage;
        }
        set
        {
            ReportPropertyChanging("IdPackage");
            _IdPackage = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("IdPackage");
        }
    }
    
    private Nullable<int> _PackageSize;
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<int> PackageSize
    {
        get
        {
            return _PackageSize;
        }
        set
        {
            ReportPropertyChanging("PackageSize");
            _PackageSize = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("PackageSize");
        }
    }
    
    private int _ProgModuleType;
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public int ProgModuleType
    {
        get
        {
            return _ProgModuleType;
        }
        set
        {
            ReportPropertyChanging("ProgModuleType");
            _ProgModuleType = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("ProgModuleType");
        }
    }
    
    private string _ShipNumber;
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public string ShipNumber
    {
        get
        {
            return _ShipNumber;
        }
        set
        {
            ReportPropertyChanging("ShipNumber");
            _ShipNumber = StructuralObject.SetValidValue(value, false);
            ReportPropertyChanged("ShipNumber");
        }
    }
    
    private string _ShipName;
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public string ShipName
    {
        get
        {
            return _ShipName;
        }
        set
        {
            ReportPropertyChanging("ShipName");
            _ShipName = StructuralObject.SetValidValue(value, false);
            ReportPropertyChanged("ShipName");
        }
    }

    #region Navigation Properties
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ImportInfo_Package", "C_Package")]
    public C_Package C_Package
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Package>("ShipManager.FK_ImportInfo_Package", "C_Package").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Package>("ShipManager.FK_ImportInfo_Package", "C_Package").Value = value;
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<C_Package> C_PackageReference
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Package>("ShipManager.FK_ImportInfo_Package", "C_Package");
        }
        set
        {
            // Null is ignored. Initializing an existing reference on an attached entity throws
            // inside the relationship manager.
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_Package>("ShipManager.FK_ImportInfo_Package", "C_Package", value);
            }
        }
    }

    #endregion
  }

  #endregion

}
