using System;

namespace DBServices.EDM
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_ProposeItem")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class pms_ProposeItem : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_ProposeItem object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idEntity">Initial value of the IdEntity property.</param>
        /// <param name="entityType">Initial value of the EntityType property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="proposeDate">Initial value of the ProposeDate property.</param>
        public static pms_ProposeItem Createpms_ProposeItem(global::System.Int32 id, global::System.Int32 idEntity, global::System.Int32 entityType, global::System.Int32 type, global::System.DateTime proposeDate)
        {
            pms_ProposeItem pms_ProposeItem = new pms_ProposeItem();
            pms_ProposeItem.Id = id;
            pms_ProposeItem.IdEntity = idEntity;
            pms_ProposeItem.EntityType = entityType;
            pms_ProposeItem.Type = type;
            pms_ProposeItem.ProposeDate = proposeDate;
            return pms_ProposeItem;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IDOuter
        {
            get
            {
                return _IDOuter;
            }
            set
            {
                OnIDOuterChanging(value);
                ReportPropertyChanging("IDOuter");
                _IDOuter = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDOuter");
                OnIDOuterChanged();
            }
        }
        private Nullable<global::System.Int32> _IDOuter;
        partial void OnIDOuterChanging(Nullable<global::System.Int32> value);
        partial void OnIDOuterChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdEntity
        {
            get
            {
                return _IdEntity;
            }
            set
            {
                OnIdEntityChanging(value);
                ReportPropertyChanging("IdEntity");
                _IdEntity = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdEntity");
                OnIdEntityChanged();
            }
        }
        private global::System.Int32 _IdEntity;
        partial void OnIdEntityChanging(global::System.Int32 value);
        partial void OnIdEntityChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 EntityType
        {
            get
            {
                return _EntityType;
            }
            set
            {
                OnEntityTypeChanging(value);
                ReportPropertyChanging("EntityType");
                _EntityType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EntityType");
                OnEntityTypeChanged();
            }
        }
        private global::System.Int32 _EntityType;
        partial void OnEntityTypeChanging(global::System.Int32 value);
        partial void OnEntityTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Type
        {
            get
            {
                return _Type;
            }
            set
            {
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                _Type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private global::System.Int32 _Type;
        partial void OnTypeChanging(global::System.Int32 value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> Result
        {
            get
            {
                return _Result;
            }
            set
            {
                OnResultChanging(value);
                ReportPropertyChanging("Result");
                _Result = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Result");
                OnResultChanged();
            }
        }
        private Nullable<global::System.Int32> _Result;
        partial void OnResultChanging(Nullable<global::System.Int32> value);
        partial void OnResultChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IdShip
        {
            get
            {
                return _IdShip;
            }
            set
            {
                OnIdShipChanging(value);
                ReportPropertyChanging("IdShip");
                _IdShip = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdShip");
                OnIdShipChanged();
            }
        }
        private Nullable<global::System.Int32> _IdShip;
        partial void OnIdShipChanging(Nullable<global::System.Int32> value);
        partial void OnIdShipChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IdUser
        {
            get
            {
                return _IdUser;
            }
            set
            {
                OnIdUserChanging(value);
                ReportPropertyChanging("IdUser");
                _IdUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdUser");
                OnIdUserChanged();
            }
        }
        private Nullable<global::System.Int32> _IdUser;
        partial void OnIdUserChanging(Nullable<global::System.Int32> value);
        partial void OnIdUserChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ProposeDate
        {
            get
            {
                return _ProposeDate;
            }
            set
            {
                OnProposeDateChanging(value);
                ReportPropertyChanging("ProposeDate");
                _ProposeDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProposeDate");
                OnProposeDateChanged();
            }
        }
        private global::System.DateTime _ProposeDate;
        partial void OnProposeDateChanging(global::System.DateTime value);
        partial void OnProposeDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> AnswerDate
        {
            get
            {
                return _AnswerDate;
            }
            set
            {
                OnAnswerDateChanging(value);
                ReportPropertyChanging("AnswerDate");
                _AnswerDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AnswerDate");
                OnAnswerDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _AnswerDate;
        partial void OnAnswerDateChanging(Nullable<global::System.DateTime> value);
        partial void OnAnswerDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PropositionText
        {
            get
            {
                return _PropositionText;
            }
            set
            {
                OnPropositionTextChanging(value);
                ReportPropertyChanging("PropositionText");
                _PropositionText = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PropositionText");
                OnPropositionTextChanged();
            }
        }
        private global::System.String _PropositionText;
        partial void OnPropositionTextChanging(global::System.String value);
        partial void OnPropositionTextChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AnswerText
        {
            get
            {
                return _AnswerText;
            }
            set
            {
                OnAnswerTextChanging(value);
                ReportPropertyChanging("AnswerText");
                _AnswerText = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AnswerText");
                OnAnswerTextChanged();
            }
        }
        private global::System.String _AnswerText;
        partial void OnAnswerTextChanging(global::System.String value);
        partial void OnAnswerTextChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserPropositionText
        {
            get
            {
                return _UserPropositionText;
            }
            set
            {
                OnUserPropositionTextChanging(value);
                ReportPropertyChanging("UserPropositionText");
                _UserPropositionText = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserPropositionText");
                OnUserPropositionTextChanged();
            }
        }
        private global::System.String _UserPropositionText;
        partial void OnUserPropositionTextChanging(global::System.String value);
        partial void OnUserPropositionTextChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserOuter
        {
            get
            {
                return _UserOuter;
            }
            set
            {
                OnUserOuterChanging(value);
                ReportPropertyChanging("UserOuter");
                _UserOuter = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserOuter");
                OnUserOuterChanged();
            }
        }
        private global::System.String _UserOuter;
        partial void OnUserOuterChanging(global::System.String value);
        partial void OnUserOuterChanged();
    
        #endregion

        #region Navigation Properties
    
        #endregion
    }

    #endregion
}
