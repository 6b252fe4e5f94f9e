/*
 * Entity Framework entity for a user account. It holds an integer key IdUser, required Login and
 * Password strings, an optional Name and three required flags for active, admin and system-admin
 * status. Every scalar setter wraps its write in change reports to the owning context. Two
 * collections list export/import records that reference the user, once as creator and once as
 * loader, each through its own relationship.
 */
#pragma warning disable 1591

namespace DBServices.EDM
{
    #region Сущности

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="UsualEntity", Name="C_User")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class C_User : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Фабричный метод
        /// <summary>
        /// Создать новый объект "C_User".
        /// </summary>
        /// <param name="idUser">Исходное значение свойства IdUser.</param>
        /// <param name="password">Исходное значение свойства Password.</param>
        /// <param name="login">Исходное значение свойства Login.</param>
        /// <param name="isActive">Исходное значение свойства IsActive.</param>
        /// <param name="isAdmin">Исходное значение свойства IsAdmin.</param>
        /// <param name="isSysAdmin">Исходное значение свойства IsSysAdmin.</param>
        public static C_User CreateC_User(global::System.Int32 idUser, global::System.String password, global::System.String login, global::System.Boolean isActive, global::System.Boolean isAdmin, global::System.Boolean isSysAdmin)
        {
            // The factory takes every non-nullable property. Name, the only nullable one, stays
            // null until it is set.
            C_User c_User = new C_User();
            c_User.IdUser = idUser;
            c_User.Password = password;
            c_User.Login = login;
            c_User.IsActive = isActive;
            c_User.IsAdmin = isAdmin;
            c_User.IsSysAdmin = isSysAdmin;
            return c_User;
        }
        #endregion

        #region Простые свойства
        /// <summary>
        /// Entity key; EntityKeyProperty=true marks it as the identity the context uses to track
        /// this user.
        /// </summary>
        private global::System.Int32 _IdUser;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IdUser
        {
            get
            {
                return this._IdUser;
            }
            set
            {
                // Only the key setter compares before writing, so reassigning the same IdUser
                // raises no change report. The other setters report even unchanged values.
                if (this._IdUser != value)
                {
                    this.ReportPropertyChanging("IdUser");
                    this._IdUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IdUser");
                }
            }
        }

        /// <summary>
        /// Nullable on both the attribute and the SetValidValue call, so a user may exist without a
        /// name.
        /// </summary>
        private global::System.String _Name;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }

        private global::System.String _Password;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Password
        {
            get
            {
                return this._Password;
            }
            set
            {
                this.ReportPropertyChanging("Password");
                // The argument false makes SetValidValue refuse a null password at assignment. The
                // string is stored exactly as given, with no transformation in this class.
                this._Password = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Password");
            }
        }

        private global::System.String _Login;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Login
        {
            get
            {
                return this._Login;
            }
            set
            {
                this.ReportPropertyChanging("Login");
                // Required like Password: null is rejected at assignment.
                this._Login = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Login");
            }
        }

        private global::System.Boolean _IsActive;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                // Boolean flags can't be null, so SetValidValue only passes the value through;
                // each assignment is still reported.
                this.ReportPropertyChanging("IsActive");
                this._IsActive = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsActive");
            }
        }

        private global::System.Boolean _IsAdmin;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsAdmin
        {
            get
            {
                return this._IsAdmin;
            }
            set
            {
                this.ReportPropertyChanging("IsAdmin");
                this._IsAdmin = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsAdmin");
            }
        }

        private global::System.Boolean _IsSysAdmin;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsSysAdmin
        {
            get
            {
                return this._IsSysAdmin;
            }
            set
            {
                // The three flags are independent columns; nothing in this class makes IsSysAdmin
                // imply IsAdmin or IsActive.
                this.ReportPropertyChanging("IsSysAdmin");
                this._IsSysAdmin = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsSysAdmin");
            }
        }

        #endregion

        #region Навигационные свойства

        /// <summary>
        /// XML and SOAP serialization skip this property, but data contracts keep it. It lists the
        /// records whose creator end of FK__ExportImportInfo__UserCreator points at this user.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__ExportImportInfo__UserCreator", "C_ExportImportInfo")]
        public global::System.Data.Objects.DataClasses.EntityCollection<C_ExportImportInfo> C_ExportImportInfo
        {
            get
            {
                // Returns the live related collection. Only entities already loaded or added
                // appear in it until Load is called.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<C_ExportImportInfo>("UsualEntity.FK__ExportImportInfo__UserCreator", "C_ExportImportInfo");
            }
            set
            {
                // A null assignment is ignored, so this setter can't clear the collection. A
                // non-null one is installed through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<C_ExportImportInfo>("UsualEntity.FK__ExportImportInfo__UserCreator", "C_ExportImportInfo", value);
                }
            }
        }

        /// <summary>
        /// Same target type as C_ExportImportInfo but a separate relationship,
        /// FK__ExportImportInfo__UserLoader. One record can therefore appear in one user's creator
        /// collection and in another user's loader collection. The suffix 1 only keeps the two
        /// property names distinct.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("UsualEntity", "FK__ExportImportInfo__UserLoader", "C_ExportImportInfo")]
        public global::System.Data.Objects.DataClasses.EntityCollection<C_ExportImportInfo> C_ExportImportInfo1
        {
            get
            {
                // Uses the loader relationship name; swapping it with the creator name would mix
                // the two lists.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<C_ExportImportInfo>("UsualEntity.FK__ExportImportInfo__UserLoader", "C_ExportImportInfo");
            }
            set
            {
                // Null is ignored here as well, leaving the existing collection untouched.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<C_ExportImportInfo>("UsualEntity.FK__ExportImportInfo__UserLoader", "C_ExportImportInfo", value);
                }
            }
        }

        #endregion

    }

    #endregion
}
#pragma warning restore 1591
