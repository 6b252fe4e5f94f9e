#pragma warning disable 1591

using System;
using System.Data.Objects.DataClasses;

namespace DBServices.EDM
{
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="UsualEntity", Name="C_ExportImportPackage")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	public partial class C_ExportImportPackage : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new C_ExportImportPackage object.
		/// </summary>
		/// <param name="id">Initial value of the Id property.</param>
		/// <param name="idUniq">Initial value of the IdUniq property.</param>
		public static C_ExportImportPackage CreateC_ExportImportPackage(global::System.Int32 id, global::System.Guid idUniq)
		{
			C_ExportImportPackage c_ExportImportPackage = new C_ExportImportPackage();
			c_ExportImportPackage.Id = id;
			c_ExportImportPackage.IdUniq = idUniq;
			return c_ExportImportPackage;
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
		public global::System.Guid IdUniq
		{
			get
			{
				return _IdUniq;
			}
			set
			{
				OnIdUniqChanging(value);
				ReportPropertyChanging("IdUniq");
				_IdUniq = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IdUniq");
				OnIdUniqChanged();
			}
		}
		private global::System.Guid _IdUniq;
		partial void OnIdUniqChanging(global::System.Guid value);
		partial void OnIdUniqChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Byte[] BaseData
		{
			get
			{
				return StructuralObject.GetValidValue(_BaseData);
			}
			set
			{
				OnBaseDataChanging(value);
				ReportPropertyChanging("BaseData");
				_BaseData = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("BaseData");
				OnBaseDataChanged();
			}
		}
		private global::System.Byte[] _BaseData;
		partial void OnBaseDataChanging(global::System.Byte[] value);
		partial void OnBaseDataChanged();

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__ExportImportInfo__ExportImportPackage", "C_ExportImportInfo")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<global::DBServices.EDM.C_ExportImportInfo> C_ExportImportInfos
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::DBServices.EDM.C_ExportImportInfo>("UsualEntity.FK__ExportImportInfo__ExportImportPackage", "C_ExportImportInfo");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::DBServices.EDM.C_ExportImportInfo>("UsualEntity.FK__ExportImportInfo__ExportImportPackage", "C_ExportImportInfo", value);
				}
			}
		}

        #endregion

    }
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="UsualEntity", Name="C_ExportImportStepStatistic")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	public partial class C_ExportImportStepStatistic : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new C_ExportImportStepStatistic object.
		/// </summary>
		/// <param name="id">Initial value of the Id property.</param>
		/// <param name="numberInPackage">Initial value of the NumberInPackage property.</param>
		/// <param name="idExportImportInfo">Initial value of the IdExportImportInfo property.</param>
		/// <param name="step">Initial value of the Step property.</param>
		public static C_ExportImportStepStatistic CreateC_ExportImportStepStatistic(global::System.Int32 id, global::System.Int32 numberInPackage, global::System.Int32 idExportImportInfo, global::System.Int32 step)
		{
			C_ExportImportStepStatistic c_ExportImportStepStatistic = new C_ExportImportStepStatistic();
			c_ExportImportStepStatistic.Id = id;
			c_ExportImportStepStatistic.NumberInPackage = numberInPackage;
			c_ExportImportStepStatistic.IdExportImportInfo = idExportImportInfo;
			c_ExportImportStepStatistic.Step = step;
			return c_ExportImportStepStatistic;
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
		public Nullable<global::System.Int32> NumberProcessed
		{
			get
			{
				return _NumberProcessed;
			}
			set
			{
				OnNumberProcessedChanging(value);
				ReportPropertyChanging("NumberProcessed");
				_NumberProcessed = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("NumberProcessed");
				OnNumberProcessedChanged();
			}
		}
		private Nullable<global::System.Int32> _NumberProcessed;
		partial void OnNumberProcessedChanging(Nullable<global::System.Int32> value);
		partial void OnNumberProcessedChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 NumberInPackage
		{
			get
			{
				return _NumberInPackage;
			}
			set
			{
				OnNumberInPackageChanging(value);
				ReportPropertyChanging("NumberInPackage");
				_NumberInPackage = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("NumberInPackage");
				OnNumberInPackageChanged();
			}
		}
		private global::System.Int32 _NumberInPackage;
		partial void OnNumberInPackageChanging(global::System.Int32 value);
		partial void OnNumberInPackageChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 IdExportImportInfo
		{
			get
			{
				return _IdExportImportInfo;
			}
			set
			{
				OnIdExportImportInfoChanging(value);
				ReportPropertyChanging("IdExportImportInfo");
				_IdExportImportInfo = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IdExportImportInfo");
				OnIdExportImportInfoChanged();
			}
		}
		private global::System.Int32 _IdExportImportInfo;
		partial void OnIdExportImportInfoChanging(global::System.Int32 value);
		partial void OnIdExportImportInfoChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 Step
		{
			get
			{
				return _Step;
			}
			set
			{
				OnStepChanging(value);
				ReportPropertyChanging("Step");
				_Step = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Step");
				OnStepChanged();
			}
		}
		private global::System.Int32 _Step;
		partial void OnStepChanging(global::System.Int32 value);
		partial void OnStepChanged();

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__ExportImportStepStatistic__ExportImportInfo", "C_ExportImportInfo")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::DBServices.EDM.C_ExportImportInfo C_ExportImportInfo
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ExportImportInfo>("UsualEntity.FK__ExportImportStepStatistic__ExportImportInfo", "C_ExportImportInfo").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ExportImportInfo>("UsualEntity.FK__ExportImportStepStatistic__ExportImportInfo", "C_ExportImportInfo").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityReference<global::DBServices.EDM.C_ExportImportInfo> C_ExportImportInfoReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::DBServices.EDM.C_ExportImportInfo>("UsualEntity.FK__ExportImportStepStatistic__ExportImportInfo", "C_ExportImportInfo");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::DBServices.EDM.C_ExportImportInfo>("UsualEntity.FK__ExportImportStepStatistic__ExportImportInfo", "C_ExportImportInfo", value);
				}
			}
		}

        #endregion

    }
}

#pragma warning restore 1591
