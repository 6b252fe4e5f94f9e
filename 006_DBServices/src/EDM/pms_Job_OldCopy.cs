using System;

namespace DBServices.EDM
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_Job_OldCopy")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class pms_Job_OldCopy : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new pms_Job_OldCopy object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idJob">Initial value of the IdJob property.</param>
        public static pms_Job_OldCopy Createpms_Job_OldCopy(global::System.Int32 id, global::System.Int32 idJob)
        {
            pms_Job_OldCopy pms_Job_OldCopy = new pms_Job_OldCopy();
            pms_Job_OldCopy.Id = id;
            pms_Job_OldCopy.IdJob = idJob;
            return pms_Job_OldCopy;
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdJob
        {
            get
            {
                return _IdJob;
            }
            set
            {
                OnIdJobChanging(value);
                ReportPropertyChanging("IdJob");
                _IdJob = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJob");
                OnIdJobChanged();
            }
        }
        private global::System.Int32 _IdJob;
        partial void OnIdJobChanging(global::System.Int32 value);
        partial void OnIdJobChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Instruction
        {
            get
            {
                return _Instruction;
            }
            set
            {
                OnInstructionChanging(value);
                ReportPropertyChanging("Instruction");
                _Instruction = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Instruction");
                OnInstructionChanged();
            }
        }
        private global::System.String _Instruction;
        partial void OnInstructionChanging(global::System.String value);
        partial void OnInstructionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String InstructionRef
        {
            get
            {
                return _InstructionRef;
            }
            set
            {
                OnInstructionRefChanging(value);
                ReportPropertyChanging("InstructionRef");
                _InstructionRef = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("InstructionRef");
                OnInstructionRefChanged();
            }
        }
        private global::System.String _InstructionRef;
        partial void OnInstructionRefChanging(global::System.String value);
        partial void OnInstructionRefChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AdditionalInfo
        {
            get
            {
                return _AdditionalInfo;
            }
            set
            {
                OnAdditionalInfoChanging(value);
                ReportPropertyChanging("AdditionalInfo");
                _AdditionalInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AdditionalInfo");
                OnAdditionalInfoChanged();
            }
        }
        private global::System.String _AdditionalInfo;
        partial void OnAdditionalInfoChanging(global::System.String value);
        partial void OnAdditionalInfoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                OnNoteChanging(value);
                ReportPropertyChanging("Note");
                _Note = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
                OnNoteChanged();
            }
        }
        private global::System.String _Note;
        partial void OnNoteChanging(global::System.String value);
        partial void OnNoteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IdJobType
        {
            get
            {
                return _IdJobType;
            }
            set
            {
                OnIdJobTypeChanging(value);
                ReportPropertyChanging("IdJobType");
                _IdJobType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdJobType");
                OnIdJobTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _IdJobType;
        partial void OnIdJobTypeChanging(Nullable<global::System.Int32> value);
        partial void OnIdJobTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IdResponsible
        {
            get
            {
                return _IdResponsible;
            }
            set
            {
                OnIdResponsibleChanging(value);
                ReportPropertyChanging("IdResponsible");
                _IdResponsible = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdResponsible");
                OnIdResponsibleChanged();
            }
        }
        private Nullable<global::System.Int32> _IdResponsible;
        partial void OnIdResponsibleChanging(Nullable<global::System.Int32> value);
        partial void OnIdResponsibleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> IdResponsibleRank
        {
            get
            {
                return _IdResponsibleRank;
            }
            set
            {
                OnIdResponsibleRankChanging(value);
                ReportPropertyChanging("IdResponsibleRank");
                _IdResponsibleRank = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdResponsibleRank");
                OnIdResponsibleRankChanged();
            }
        }
        private Nullable<global::System.Int32> _IdResponsibleRank;
        partial void OnIdResponsibleRankChanging(Nullable<global::System.Int32> value);
        partial void OnIdResponsibleRankChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> NormPerformance
        {
            get
            {
                return _NormPerformance;
            }
            set
            {
                OnNormPerformanceChanging(value);
                ReportPropertyChanging("NormPerformance");
                _NormPerformance = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NormPerformance");
                OnNormPerformanceChanged();
            }
        }
        private Nullable<global::System.Int32> _NormPerformance;
        partial void OnNormPerformanceChanging(Nullable<global::System.Int32> value);
        partial void OnNormPerformanceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsOneTime
        {
            get
            {
                return _IsOneTime;
            }
            set
            {
                OnIsOneTimeChanging(value);
                ReportPropertyChanging("IsOneTime");
                _IsOneTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsOneTime");
                OnIsOneTimeChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsOneTime;
        partial void OnIsOneTimeChanging(Nullable<global::System.Boolean> value);
        partial void OnIsOneTimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsSupervised
        {
            get
            {
                return _IsSupervised;
            }
            set
            {
                OnIsSupervisedChanging(value);
                ReportPropertyChanging("IsSupervised");
                _IsSupervised = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSupervised");
                OnIsSupervisedChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsSupervised;
        partial void OnIsSupervisedChanging(Nullable<global::System.Boolean> value);
        partial void OnIsSupervisedChanged();
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Job_OldCopy_pms_Job", "pms_Job")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DBServices.EDM.pms_Job pms_Job
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Job>("ShipManager.FK_pms_Job_OldCopy_pms_Job", "pms_Job").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Job>("ShipManager.FK_pms_Job_OldCopy_pms_Job", "pms_Job").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.pms_Job> pms_JobReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.pms_Job>("ShipManager.FK_pms_Job_OldCopy_pms_Job", "pms_Job");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.pms_Job>("ShipManager.FK_pms_Job_OldCopy_pms_Job", "pms_Job", value);
                }
            }
        }
    
        #endregion
    }

    #endregion
}
