/*
 * Maps a pms_SpareLib_File row onto an EntityObject; the row relates one pms_SpareLib to one
 * pms_FileLibInfo and one C_ChangeInfo. Its four Int32 columns are all required and are written
 * through the same hook, report, store, report sequence as pms_SpareLib, with only Id comparing
 * before it writes. Navigation properties resolve through the RelationshipManager on each access.
 * The pms_SpareLib property names the same relationship as pms_SpareLib.pms_SpareLib_Files, so the
 * two describe one association from opposite ends.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace DBServices.EDM
{
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ShipManager", Name="pms_SpareLib_File")]
    public partial class pms_SpareLib_File : EntityObject
    {
        /// <summary>
        /// Create a new pms_SpareLib_File object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idSpareLib">Initial value of the IdSpareLib property.</param>
        /// <param name="idFileInfo">Initial value of the IdFileInfo property.</param>
        /// <param name="idChangeInfo">Initial value of the IdChangeInfo property.</param>
        public static pms_SpareLib_File Createpms_SpareLib_File(global::System.Int32 id, global::System.Int32 idSpareLib, global::System.Int32 idFileInfo, global::System.Int32 idChangeInfo)
        {
            // Every column of this entity is non-nullable, so the factory takes all four; it sets
            // only the Int32 keys and leaves the related objects unset.
            pms_SpareLib_File pms_SpareLib_File = new pms_SpareLib_File();
            // Passing id = 0 to a fresh object matches the default field value, so the guarded Id
            // setter does nothing and raises no events.
            pms_SpareLib_File.Id = id;
            // IdSpareLib and IdFileInfo are stored as plain integers; this class never loads or
            // checks the rows they point to.
            pms_SpareLib_File.IdSpareLib = idSpareLib;
            pms_SpareLib_File.IdFileInfo = idFileInfo;
            pms_SpareLib_File.IdChangeInfo = idChangeInfo;
            return pms_SpareLib_File;
        }
        #region Primitive Properties
    
        /// <summary>
        /// Id is the entity key, and its setter alone skips the write when the value is unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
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
                    IdChanging(value);
                    // The change reports must bracket the store: the tracker captures the original
                    // value on ReportPropertyChanging and marks Id modified on
                    // ReportPropertyChanged.
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    IdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        /// <summary>
        /// As in pms_SpareLib, the Id hooks are named without the On prefix; all hooks here do
        /// nothing unless another part of the class implements them.
        /// </summary>
        partial void IdChanging(global::System.Int32 value);
        partial void IdChanged();
    
        /// <summary>
        /// IdSpareLib is kept next to the pms_SpareLib navigation property, and this class copies
        /// nothing between them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdSpareLib
        {
            get
            {
                return _IdSpareLib;
            }
            set
            {
                // Unlike Id, this setter reports a change even when the new value equals the old
                // one.
                OnIdSpareLibChanging(value);
                ReportPropertyChanging("IdSpareLib");
                _IdSpareLib = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdSpareLib");
                OnIdSpareLibChanged();
            }
        }
        private global::System.Int32 _IdSpareLib;
        partial void OnIdSpareLibChanging(global::System.Int32 value);
        partial void OnIdSpareLibChanged();
    
        /// <summary>
        /// IdFileInfo pairs with the pms_FileLibInfo property; as an Int32 it cannot be null and is
        /// 0 on a new object.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdFileInfo
        {
            get
            {
                return _IdFileInfo;
            }
            set
            {
                OnIdFileInfoChanging(value);
                ReportPropertyChanging("IdFileInfo");
                _IdFileInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdFileInfo");
                OnIdFileInfoChanged();
            }
        }
        private global::System.Int32 _IdFileInfo;
        partial void OnIdFileInfoChanging(global::System.Int32 value);
        partial void OnIdFileInfoChanged();
    
        /// <summary>
        /// IdChangeInfo pairs with C_ChangeInfo, which is reached through a different relationship
        /// name from the one pms_SpareLib uses for its own C_ChangeInfo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IdChangeInfo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdChangeInfo");
                OnIdChangeInfoChanged();
            }
        }
        private global::System.Int32 _IdChangeInfo;
        partial void OnIdChangeInfoChanging(global::System.Int32 value);
        partial void OnIdChangeInfoChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// The DataMember plus XmlIgnore and SoapIgnore combination keeps related entities out of
        /// XML and SOAP output, while DataContract serialisation includes them.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_Spare_File_pms_CatalogueSpare_File", "pms_Spare_File")]
        public EntityCollection<pms_Spare_File> pms_Spare_Files
        {
            get
            {
                // Returns the collection end for this relationship; it is empty rather than null
                // when nothing is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<pms_Spare_File>("ShipManager.FK_pms_Spare_File_pms_CatalogueSpare_File", "pms_Spare_File");
            }
            set
            {
                // A null assignment is skipped; a non-null collection is passed to
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<pms_Spare_File>("ShipManager.FK_pms_Spare_File_pms_CatalogueSpare_File", "pms_Spare_File", value);
                }
            }
        }
    
        /// <summary>
        /// This reference shares the relationship name
        /// FK_pms_CatalogueSpare_File_pms_CatalogueSpare with pms_SpareLib.pms_SpareLib_Files,
        /// making the two properties opposite ends of one association.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_CatalogueSpare_File_pms_CatalogueSpare", "pms_SpareLib")]
        public pms_SpareLib pms_SpareLib
        {
            get
            {
                // Value is null until the related spare is loaded or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_CatalogueSpare_File_pms_CatalogueSpare", "pms_SpareLib").Value;
            }
            // Assigning null through Value clears the link to the spare.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_CatalogueSpare_File_pms_CatalogueSpare", "pms_SpareLib").Value = value;
            }
        }
        /// <summary>
        /// The EntityReference gives access to Load, IsLoaded and EntityKey; Browsable(false) hides
        /// it from designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public System.Data.Objects.DataClasses.EntityReference<pms_SpareLib> pms_SpareLibReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_SpareLib>("ShipManager.FK_pms_CatalogueSpare_File_pms_CatalogueSpare", "pms_SpareLib");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_SpareLib>("ShipManager.FK_pms_CatalogueSpare_File_pms_CatalogueSpare", "pms_SpareLib", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TSpare_File_pms_ChangeInfo1", "C_ChangeInfo")]
        public C_ChangeInfo C_ChangeInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TSpare_File_pms_ChangeInfo1", "C_ChangeInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TSpare_File_pms_ChangeInfo1", "C_ChangeInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public System.Data.Objects.DataClasses.EntityReference<C_ChangeInfo> C_ChangeInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TSpare_File_pms_ChangeInfo1", "C_ChangeInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<C_ChangeInfo>("ShipManager.FK_pms_TSpare_File_pms_ChangeInfo1", "C_ChangeInfo", value);
                }
            }
        }
    
        /// <summary>
        /// pms_FileLibInfo follows the same reference pattern as C_ChangeInfo above, with its own
        /// relationship name and role string that must match the model.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ShipManager", "FK_pms_TSpare_File__FileInfo1", "pms_FileLibInfo")]
        public pms_FileLibInfo pms_FileLibInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileLibInfo>("ShipManager.FK_pms_TSpare_File__FileInfo1", "pms_FileLibInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileLibInfo>("ShipManager.FK_pms_TSpare_File__FileInfo1", "pms_FileLibInfo").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public System.Data.Objects.DataClasses.EntityReference<pms_FileLibInfo> pms_FileLibInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<pms_FileLibInfo>("ShipManager.FK_pms_TSpare_File__FileInfo1", "pms_FileLibInfo");
            }
            set
            {
                // Null is ignored, so the existing file reference is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<pms_FileLibInfo>("ShipManager.FK_pms_TSpare_File__FileInfo1", "pms_FileLibInfo", value);
                }
            }
        }

        #endregion

    }
}
