#pragma warning disable 1591

namespace DBServices.EDM
{
	#region Entities
	
	[global::System.Serializable]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="ch_PersonTerm")]
	public partial class ch_PersonTerm : global::System.Data.Objects.DataClasses.EntityObject, IC_EntityWithChangeInfo, IC_LogRecordWithChangeInfo
	{
		public static ch_PersonTerm Createch_PersonTerm(global::System.Int32 id, global::System.Int32 idPerson, global::System.DateTime dateFrom, global::System.Int32 idChangeInfo)
		{
			ch_PersonTerm ch_PersonTerm = new ch_PersonTerm();
			ch_PersonTerm.Id = id;
			ch_PersonTerm.IdPerson = idPerson;
			ch_PersonTerm.DateFrom = dateFrom;
			ch_PersonTerm.IdChangeInfo = idChangeInfo;
			return ch_PersonTerm;
		}
		#region Primitive Properties
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Int32 IdPerson
		{
			get
			{
				return _IdPerson;
			}
			set
			{
				OnIdPersonChanging(value);
				ReportPropertyChanging("IdPerson");
				_IdPerson = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IdPerson");
				OnIdPersonChanged();
			}
		}
		private global::System.Int32 _IdPerson;
		partial void OnIdPersonChanging(global::System.Int32 value);
		partial void OnIdPersonChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.DateTime DateFrom
		{
			get
			{
				return _DateFrom;
			}
			set
			{
				OnDateFromChanging(value);
				ReportPropertyChanging("DateFrom");
				_DateFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("DateFrom");
				OnDateFromChanged();
			}
		}
		private global::System.DateTime _DateFrom;
		partial void OnDateFromChanging(global::System.DateTime value);
		partial void OnDateFromChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.Nullable<global::System.DateTime> DateTo
		{
			get
			{
				return _DateTo;
			}
			set
			{
				OnDateToChanging(value);
				ReportPropertyChanging("DateTo");
				_DateTo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("DateTo");
				OnDateToChanged();
			}
		}
		private global::System.Nullable<global::System.DateTime> _DateTo;
		partial void OnDateToChanging(global::System.Nullable<global::System.DateTime> value);
		partial void OnDateToChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public global::System.Nullable<global::System.Int32> IDOuter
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
		private global::System.Nullable<global::System.Int32> _IDOuter;
		partial void OnIDOuterChanging(global::System.Nullable<global::System.Int32> value);
		partial void OnIDOuterChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Int32 IdChangeInfo
		{
			get
			{
				return _IdChangeInfo;
			}
			set
			{
				OnIdChangeInfoChanging(value);
				ReportPropertyChanging("IdChangeInfo");
				_IdChangeInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IdChangeInfo");
				OnIdChangeInfoChanged();
			}
		}
		private global::System.Int32 _IdChangeInfo;
		partial void OnIdChangeInfoChanging(global::System.Int32 value);
		partial void OnIdChangeInfoChanged();

		#endregion

	
		#region Navigation Properties
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_PersonTerm__ChangeInfo", "C_ChangeInfo")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		public C_ChangeInfo C_ChangeInfo
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_ch_PersonTerm__ChangeInfo", "C_ChangeInfo").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_ch_PersonTerm__ChangeInfo", "C_ChangeInfo").Value = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<C_ChangeInfo> C_ChangeInfoReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_ch_PersonTerm__ChangeInfo", "C_ChangeInfo");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_ch_PersonTerm__ChangeInfo", "C_ChangeInfo", value);
				}
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_PersonTerm__Person", "C_Person")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		public C_Person C_Person
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Person>("ShipManager.FK_ch_PersonTerm__Person", "C_Person").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Person>("ShipManager.FK_ch_PersonTerm__Person", "C_Person").Value = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<C_Person> C_PersonReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Person>("ShipManager.FK_ch_PersonTerm__Person", "C_Person");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_Person>("ShipManager.FK_ch_PersonTerm__Person", "C_Person", value);
				}
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_PersonGraph_ch_PersonTerm", "ch_PersonGraph")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<ch_PersonGraph> ch_PersonGraphs
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ch_PersonGraph>("ShipManager.FK_ch_PersonGraph_ch_PersonTerm", "ch_PersonGraph");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ch_PersonGraph>("ShipManager.FK_ch_PersonGraph_ch_PersonTerm", "ch_PersonGraph", value);
				}
			}
		}

		#endregion

	}
	
	[global::System.Serializable]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="ch_RankGraph")]
	public partial class ch_RankGraph : global::System.Data.Objects.DataClasses.EntityObject
	{
		public static ch_RankGraph Createch_RankGraph(global::System.Int32 id, global::System.Int32 idRankShedule, global::System.Int32 idMode, global::System.String value)
		{
			ch_RankGraph ch_RankGraph = new ch_RankGraph();
			ch_RankGraph.Id = id;
			ch_RankGraph.IdRankShedule = idRankShedule;
			ch_RankGraph.IdMode = idMode;
			ch_RankGraph.Value = value;
			return ch_RankGraph;
		}
		#region Primitive Properties
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Int32 IdRankShedule
		{
			get
			{
				return _IdRankShedule;
			}
			set
			{
				OnIdRankSheduleChanging(value);
				ReportPropertyChanging("IdRankShedule");
				_IdRankShedule = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IdRankShedule");
				OnIdRankSheduleChanged();
			}
		}
		private global::System.Int32 _IdRankShedule;
		partial void OnIdRankSheduleChanging(global::System.Int32 value);
		partial void OnIdRankSheduleChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Int32 IdMode
		{
			get
			{
				return _IdMode;
			}
			set
			{
				OnIdModeChanging(value);
				ReportPropertyChanging("IdMode");
				_IdMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IdMode");
				OnIdModeChanged();
			}
		}
		private global::System.Int32 _IdMode;
		partial void OnIdModeChanging(global::System.Int32 value);
		partial void OnIdModeChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.String Value
		{
			get
			{
				return _Value;
			}
			set
			{
				OnValueChanging(value);
				ReportPropertyChanging("Value");
				_Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Value");
				OnValueChanged();
			}
		}
		private global::System.String _Value;
		partial void OnValueChanging(global::System.String value);
		partial void OnValueChanged();

		#endregion

	
		#region Navigation Properties
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_RankGraph_ch_Mode", "ch_Mode")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		public ch_Mode ch_Mode
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ch_Mode>("ShipManager.FK_ch_RankGraph_ch_Mode", "ch_Mode").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ch_Mode>("ShipManager.FK_ch_RankGraph_ch_Mode", "ch_Mode").Value = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<ch_Mode> ch_ModeReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ch_Mode>("ShipManager.FK_ch_RankGraph_ch_Mode", "ch_Mode");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ch_Mode>("ShipManager.FK_ch_RankGraph_ch_Mode", "ch_Mode", value);
				}
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_RankGraph_ch_RankShedule", "ch_RankShedule")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		public ch_RankShedule ch_RankShedule
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ch_RankShedule>("ShipManager.FK_ch_RankGraph_ch_RankShedule", "ch_RankShedule").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ch_RankShedule>("ShipManager.FK_ch_RankGraph_ch_RankShedule", "ch_RankShedule").Value = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<ch_RankShedule> ch_RankSheduleReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ch_RankShedule>("ShipManager.FK_ch_RankGraph_ch_RankShedule", "ch_RankShedule");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ch_RankShedule>("ShipManager.FK_ch_RankGraph_ch_RankShedule", "ch_RankShedule", value);
				}
			}
		}

		#endregion

	}
	
	[global::System.Serializable]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="ch_RankShedule")]
	public partial class ch_RankShedule : global::System.Data.Objects.DataClasses.EntityObject
	{
		public static ch_RankShedule Createch_RankShedule(global::System.Int32 id, global::System.String name, global::System.Int32 idRank)
		{
			ch_RankShedule ch_RankShedule = new ch_RankShedule();
			ch_RankShedule.Id = id;
			ch_RankShedule.Name = name;
			ch_RankShedule.IdRank = idRank;
			return ch_RankShedule;
		}
		#region Primitive Properties
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				OnNameChanging(value);
				ReportPropertyChanging("Name");
				_Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Name");
				OnNameChanged();
			}
		}
		private global::System.String _Name;
		partial void OnNameChanging(global::System.String value);
		partial void OnNameChanged();
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		public global::System.Int32 IdRank
		{
			get
			{
				return _IdRank;
			}
			set
			{
				OnIdRankChanging(value);
				ReportPropertyChanging("IdRank");
				_IdRank = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IdRank");
				OnIdRankChanged();
			}
		}
		private global::System.Int32 _IdRank;
		partial void OnIdRankChanging(global::System.Int32 value);
		partial void OnIdRankChanged();

		#endregion

	
		#region Navigation Properties
	
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_RankShedule__Rank", "C_Rank")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		public C_Rank C_Rank
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Rank>("ShipManager.FK_ch_RankShedule__Rank", "C_Rank").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Rank>("ShipManager.FK_ch_RankShedule__Rank", "C_Rank").Value = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<C_Rank> C_RankReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_Rank>("ShipManager.FK_ch_RankShedule__Rank", "C_Rank");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_Rank>("ShipManager.FK_ch_RankShedule__Rank", "C_Rank", value);
				}
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_ch_RankGraph_ch_RankShedule", "ch_RankGraph")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<ch_RankGraph> ch_RankGraphs
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ch_RankGraph>("ShipManager.FK_ch_RankGraph_ch_RankShedule", "ch_RankGraph");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ch_RankGraph>("ShipManager.FK_ch_RankGraph_ch_RankShedule", "ch_RankGraph", value);
				}
			}
		}
	
		#endregion

	}

	#endregion

	
}
