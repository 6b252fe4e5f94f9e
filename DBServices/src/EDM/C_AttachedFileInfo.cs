/*
 * Represents one attached file's metadata as an Entity Framework entity: a required name, optional
 * description, size and extension, and an integer IdFile. Two navigation properties link the row
 * to one C_AttachedFile and to many C_Ship_File rows. Scalar setters wrap each write in change
 * notifications. Navigation members go through the RelationshipManager using association names
 * that must match the model. CreateC_AttachedFileInfo sets the three non-nullable scalars.
 */
namespace DBServices.EDM
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <Summary>
    /// No Metadata Documentation available.
    /// </Summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityType(NamespaceName="UsualEntity", Name="C_AttachedFileInfo")]
    public class C_AttachedFileInfo : EntityObject
    {
        #region Фабричный метод
    
        /// <Summary>
        /// Создание нового объекта C_AttachedFileInfo.
        /// </Summary>
        /// <param name="id">Исходное значение свойства Id.</param>
        /// <param name="fileName">Исходное значение свойства FileName.</param>
        /// <param name="idFile">Исходное значение свойства IdFile.</param>
        public static C_AttachedFileInfo CreateC_AttachedFileInfo(int id, string fileName, int idFile)
        {
            // FileName goes through its setter, which rejects null. A factory call with a null
            // fileName therefore throws and returns no object.
            C_AttachedFileInfo c_AttachedFileInfo = new C_AttachedFileInfo();
            c_AttachedFileInfo.Id = id;
            c_AttachedFileInfo.FileName = fileName;
            c_AttachedFileInfo.IdFile = idFile;
            return c_AttachedFileInfo;
        }

        #endregion
        #region Свойства-примитивы

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Only the key skips notification when the value is unchanged. A different Id on a
                // tracked entity is refused by the Entity Framework at ReportPropertyChanging.
                if (_Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        private int _Id;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                this.ReportPropertyChanging("FileName");
                // The argument false makes SetValidValue throw a ConstraintException for null.
                // That happens after ReportPropertyChanging has run, so ReportPropertyChanged is
                // not reached and the old name stays in the field.
                _FileName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("FileName");
            }
        }
        private string _FileName;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                // Description accepts null, unlike FileName, which matches the IsNullable flags on
                // the two attributes.
                _Description = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> FileSize
        {
            get
            {
                return _FileSize;
            }
            set
            {
                this.ReportPropertyChanging("FileSize");
                // As a nullable int, the size is either null or at most Int32.MaxValue. This class
                // does not reject negative values.
                _FileSize = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FileSize");
            }
        }
        private Nullable<int> _FileSize;
        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int IdFile
        {
            get
            {
                return _IdFile;
            }
            set
            {
                this.ReportPropertyChanging("IdFile");
                // IdFile is an ordinary int scalar. This class does not check it against any
                // C_AttachedFile row.
                _IdFile = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IdFile");
            }
        }
        private int _IdFile;

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string FileExtension
        {
            get
            {
                return _FileExtension;
            }
            set
            {
                this.ReportPropertyChanging("FileExtension");
                // The extension string is stored as passed, with no leading-dot or case handling.
                _FileExtension = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FileExtension");
            }
        }
        private string _FileExtension;

        #endregion
        #region Свойства навигации
    
        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("UsualEntity", "FK__AttachedFileInfo__AttachedFile", "C_AttachedFile")]
        public DBServices.EDM.C_AttachedFile C_AttachedFile
        {
            get
            {
                // The association name and role strings must match the model exactly, or the
                // lookup fails. Value is null when the reference holds no related C_AttachedFile.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DBServices.EDM.C_AttachedFile>("UsualEntity.FK__AttachedFileInfo__AttachedFile", "C_AttachedFile").Value;
            }
            // Assigning Value sets the single related C_AttachedFile, and assigning null clears
            // the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DBServices.EDM.C_AttachedFile>("UsualEntity.FK__AttachedFileInfo__AttachedFile", "C_AttachedFile").Value = value;
            }
        }

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [Browsable(false)]
        [DataMember()]
        public EntityReference<DBServices.EDM.C_AttachedFile> C_AttachedFileReference
        {
            get
            {
                // This returns the EntityReference itself, not the related object. Callers use it
                // to work with the relationship, for example to load it or read its key.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DBServices.EDM.C_AttachedFile>("UsualEntity.FK__AttachedFileInfo__AttachedFile", "C_AttachedFile");
            }
            set
            {
                // A null assignment is ignored, which leaves the existing reference in place. A
                // non-null reference is passed to InitializeRelatedReference under the same
                // association name as above.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DBServices.EDM.C_AttachedFile>("UsualEntity.FK__AttachedFileInfo__AttachedFile", "C_AttachedFile", value);
                }
            }
        }

        /// <Summary>
        /// No Metadata Documentation available.
        /// </Summary>

        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("UsualEntity", "FK__Ship_File__AttachedFileInfo", "C_Ship_File")]
        public EntityCollection<DBServices.EDM.C_Ship_File> C_Ship_Files
        {
            get
            {
                // GetRelatedCollection returns an EntityCollection, which is empty when no
                // C_Ship_File rows are related, so callers can enumerate it without a null check.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DBServices.EDM.C_Ship_File>("UsualEntity.FK__Ship_File__AttachedFileInfo", "C_Ship_File");
            }
            set
            {
                // As with the reference above, null is ignored. Any other collection is passed to
                // InitializeRelatedCollection for the FK__Ship_File__AttachedFileInfo association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DBServices.EDM.C_Ship_File>("UsualEntity.FK__Ship_File__AttachedFileInfo", "C_Ship_File", value);
                }
            }
        }

        #endregion
    }
}
