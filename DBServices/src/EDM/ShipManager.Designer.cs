namespace DBServices.EDM {
        
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="ch_Mode")]
    public partial class ch_Mode : global::System.Data.Objects.DataClasses.EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo {
        /// <summary>
        /// Имя набора сущностей в контексте
        /// </summary>
        public static string EntitySetName { get { return "ch_Modes"; } }
        /// <summary>
        /// Имя сущности (для Include)
        /// </summary>
        public static string EntityName { get { return "ch_Mode"; } }
        /// <summary>
        /// Create a new ch_Mode object.
        /// </summary>
        public static ch_Mode Createch_Mode(int id, int idChangeInfo, int num, string name_en, string name_ru) {
            ch_Mode ch_Mode = new ch_Mode();
            ch_Mode.Id = id;
            ch_Mode.IdChangeInfo = idChangeInfo;
            ch_Mode.Num = num;
            ch_Mode.Name_en = name_en;
            ch_Mode.Name_ru = name_ru;
            return ch_Mode;
        }

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return _Id;
            }
            set {
                if (_Id != value) {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private int _Id;
        partial void OnIdChanging(int value);
        partial void OnIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> IDOuter {
            get {
                return _IDOuter;
            }
            set {
                OnIDOuterChanging(value);
                ReportPropertyChanging("IDOuter");
                _IDOuter = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private global::System.Nullable<int> _IDOuter;
        partial void OnIDOuterChanging(global::System.Nullable<int> value);
        partial void OnIDOuterChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IdChangeInfo {
            get {
                return _IdChangeInfo;
            }
            set {
                OnIdChangeInfoChanging(value);
                ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private int _IdChangeInfo;
        partial void OnIdChangeInfoChanging(int value);
        partial void OnIdChangeInfoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Num {
            get {
                return _Num;
            }
            set {
                OnNumChanging(value);
                ReportPropertyChanging("Num");
                _Num = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Num");
                OnNumChanged();
            }
        }
        private int _Num;
        partial void OnNumChanging(int value);
        partial void OnNumChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name_en {
            get {
                return _Name_en;
            }
            set {
                OnName_enChanging(value);
                ReportPropertyChanging("Name_en");
                _Name_en = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name_en");
                OnName_enChanged();
            }
        }
        private string _Name_en;
        partial void OnName_enChanging(string value);
        partial void OnName_enChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name_ru {
            get {
                return _Name_ru;
            }
            set {
                OnName_ruChanging(value);
                ReportPropertyChanging("Name_ru");
                _Name_ru = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name_ru");
                OnName_ruChanged();
            }
        }
        private string _Name_ru;
        partial void OnName_ruChanging(string value);
        partial void OnName_ruChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_Mode__ChangeInfo", "C_ChangeInfo")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public C_ChangeInfo C_ChangeInfo {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_ch_Mode__ChangeInfo", "C_ChangeInfo").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_ch_Mode__ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<C_ChangeInfo> C_ChangeInfoReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_ch_Mode__ChangeInfo", "C_ChangeInfo");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_ch_Mode__ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_ModeUsedInDay_ch_Mode", "ch_ModeUsedInDay")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ch_ModeUsedInDay> ch_ModeUsedInDays {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ch_ModeUsedInDay>("ShipManager.FK_ch_ModeUsedInDay_ch_Mode", "ch_ModeUsedInDay");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ch_ModeUsedInDay>("ShipManager.FK_ch_ModeUsedInDay_ch_Mode", "ch_ModeUsedInDay", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_PersonGraph_ch_Mode", "ch_PersonGraph")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ch_PersonGraph> ch_PersonGraph {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ch_PersonGraph>("ShipManager.FK_ch_PersonGraph_ch_Mode", "ch_PersonGraph");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ch_PersonGraph>("ShipManager.FK_ch_PersonGraph_ch_Mode", "ch_PersonGraph", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_RankGraph_ch_Mode", "ch_RankGraph")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ch_RankGraph> ch_RankGraph {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ch_RankGraph>("ShipManager.FK_ch_RankGraph_ch_Mode", "ch_RankGraph");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ch_RankGraph>("ShipManager.FK_ch_RankGraph_ch_Mode", "ch_RankGraph", value);
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="ch_ModeUsedInDay")]
    public partial class ch_ModeUsedInDay : global::System.Data.Objects.DataClasses.EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo {
        /// <summary>
        /// Create a new ch_ModeUsedInDay object.
        /// </summary>
        public static ch_ModeUsedInDay Createch_ModeUsedInDay(int id, global::System.DateTime day, int idChangeInfo) {
            ch_ModeUsedInDay ch_ModeUsedInDay = new ch_ModeUsedInDay();
            ch_ModeUsedInDay.Id = id;
            ch_ModeUsedInDay.Day = day;
            ch_ModeUsedInDay.IdChangeInfo = idChangeInfo;
            return ch_ModeUsedInDay;
        }

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return _Id;
            }
            set {
                if (_Id != value) {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private int _Id;
        partial void OnIdChanging(int value);
        partial void OnIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> IdShip {
            get {
                return _IdShip;
            }
            set {
                OnIdShipChanging(value);
                ReportPropertyChanging("IdShip");
                _IdShip = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShip");
                OnIdShipChanged();
            }
        }
        private global::System.Nullable<int> _IdShip;
        partial void OnIdShipChanging(global::System.Nullable<int> value);
        partial void OnIdShipChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> IdMode {
            get {
                return _IdMode;
            }
            set {
                OnIdModeChanging(value);
                ReportPropertyChanging("IdMode");
                _IdMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdMode");
                OnIdModeChanged();
            }
        }
        private global::System.Nullable<int> _IdMode;
        partial void OnIdModeChanging(global::System.Nullable<int> value);
        partial void OnIdModeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Day {
            get {
                return _Day;
            }
            set {
                OnDayChanging(value);
                ReportPropertyChanging("Day");
                _Day = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Day");
                OnDayChanged();
            }
        }
        private global::System.DateTime _Day;
        partial void OnDayChanging(global::System.DateTime value);
        partial void OnDayChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> IDOuter {
            get {
                return _IDOuter;
            }
            set {
                OnIDOuterChanging(value);
                ReportPropertyChanging("IDOuter");
                _IDOuter = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private global::System.Nullable<int> _IDOuter;
        partial void OnIDOuterChanging(global::System.Nullable<int> value);
        partial void OnIDOuterChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IdChangeInfo {
            get {
                return _IdChangeInfo;
            }
            set {
                OnIdChangeInfoChanging(value);
                ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private int _IdChangeInfo;
        partial void OnIdChangeInfoChanging(int value);
        partial void OnIdChangeInfoChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_ModeUsedInDay__ChangeInfo", "C_ChangeInfo")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public C_ChangeInfo C_ChangeInfo {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_ch_ModeUsedInDay__ChangeInfo", "C_ChangeInfo").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_ch_ModeUsedInDay__ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<C_ChangeInfo> C_ChangeInfoReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_ch_ModeUsedInDay__ChangeInfo", "C_ChangeInfo");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_ch_ModeUsedInDay__ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_ModeUsedInDay_ch_Mode", "ch_Mode")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ch_Mode ch_Mode {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ch_Mode>("ShipManager.FK_ch_ModeUsedInDay_ch_Mode", "ch_Mode").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ch_Mode>("ShipManager.FK_ch_ModeUsedInDay_ch_Mode", "ch_Mode").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ch_Mode> ch_ModeReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ch_Mode>("ShipManager.FK_ch_ModeUsedInDay_ch_Mode", "ch_Mode");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ch_Mode>("ShipManager.FK_ch_ModeUsedInDay_ch_Mode", "ch_Mode", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="ch_PersonGraph")]
    public partial class ch_PersonGraph : global::System.Data.Objects.DataClasses.EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo {
        /// <summary>
        /// Create a new ch_PersonGraph object.
        /// </summary>
        public static ch_PersonGraph Createch_PersonGraph(int id, int idPersonTerm, int idMode, string value, int idChangeInfo) {
            ch_PersonGraph ch_PersonGraph = new ch_PersonGraph();
            ch_PersonGraph.Id = id;
            ch_PersonGraph.IdPersonTerm = idPersonTerm;
            ch_PersonGraph.IdMode = idMode;
            ch_PersonGraph.Value = value;
            ch_PersonGraph.IdChangeInfo = idChangeInfo;
            return ch_PersonGraph;
        }

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return _Id;
            }
            set {
                if (_Id != value) {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private int _Id;
        partial void OnIdChanging(int value);
        partial void OnIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IdPersonTerm {
            get {
                return _IdPersonTerm;
            }
            set {
                OnIdPersonTermChanging(value);
                ReportPropertyChanging("IdPersonTerm");
                _IdPersonTerm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdPersonTerm");
                OnIdPersonTermChanged();
            }
        }
        private int _IdPersonTerm;
        partial void OnIdPersonTermChanging(int value);
        partial void OnIdPersonTermChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IdMode {
            get {
                return _IdMode;
            }
            set {
                OnIdModeChanging(value);
                ReportPropertyChanging("IdMode");
                _IdMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdMode");
                OnIdModeChanged();
            }
        }
        private int _IdMode;
        partial void OnIdModeChanging(int value);
        partial void OnIdModeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return _Value;
            }
            set {
                OnValueChanging(value);
                ReportPropertyChanging("Value");
                _Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Value");
                OnValueChanged();
            }
        }
        private string _Value;
        partial void OnValueChanging(string value);
        partial void OnValueChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> IDOuter {
            get {
                return _IDOuter;
            }
            set {
                OnIDOuterChanging(value);
                ReportPropertyChanging("IDOuter");
                _IDOuter = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private global::System.Nullable<int> _IDOuter;
        partial void OnIDOuterChanging(global::System.Nullable<int> value);
        partial void OnIDOuterChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IdChangeInfo {
            get {
                return _IdChangeInfo;
            }
            set {
                OnIdChangeInfoChanging(value);
                ReportPropertyChanging("IdChangeInfo");
                _IdChangeInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private int _IdChangeInfo;
        partial void OnIdChangeInfoChanging(int value);
        partial void OnIdChangeInfoChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_PersonGraph__ChangeInfo", "C_ChangeInfo")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public C_ChangeInfo C_ChangeInfo {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_ch_PersonGraph__ChangeInfo", "C_ChangeInfo").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_ch_PersonGraph__ChangeInfo", "C_ChangeInfo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<C_ChangeInfo> C_ChangeInfoReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_ch_PersonGraph__ChangeInfo", "C_ChangeInfo");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_ch_PersonGraph__ChangeInfo", "C_ChangeInfo", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_PersonGraph_ch_Mode", "ch_Mode")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ch_Mode ch_Mode {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ch_Mode>("ShipManager.FK_ch_PersonGraph_ch_Mode", "ch_Mode").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ch_Mode>("ShipManager.FK_ch_PersonGraph_ch_Mode", "ch_Mode").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ch_Mode> ch_ModeReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ch_Mode>("ShipManager.FK_ch_PersonGraph_ch_Mode", "ch_Mode");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ch_Mode>("ShipManager.FK_ch_PersonGraph_ch_Mode", "ch_Mode", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_PersonGraph_ch_PersonTerm", "ch_PersonTerm")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ch_PersonTerm ch_PersonTerm {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ch_PersonTerm>("ShipManager.FK_ch_PersonGraph_ch_PersonTerm", "ch_PersonTerm").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ch_PersonTerm>("ShipManager.FK_ch_PersonGraph_ch_PersonTerm", "ch_PersonTerm").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ch_PersonTerm> ch_PersonTermReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ch_PersonTerm>("ShipManager.FK_ch_PersonGraph_ch_PersonTerm", "ch_PersonTerm");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ch_PersonTerm>("ShipManager.FK_ch_PersonGraph_ch_PersonTerm", "ch_PersonTerm", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
