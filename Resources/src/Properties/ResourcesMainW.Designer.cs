namespace Resources.Properties {
    
    
    /// <summary>
    ///   Класс ресурса со строгим типом для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ResourcesMainW {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourcesMainW() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, использованного этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.Properties.ResourcesMainW", typeof(ResourcesMainW).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгим типом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string fAboutForm {
            get {
                return ResourceManager.GetString("fAboutForm", resourceCulture);
            }
        }
        
        public static string mCloseApplication {
            get {
                return ResourceManager.GetString("mCloseApplication", resourceCulture);
            }
        }
        
        public static string txtAboutAutoCompanyModule {
            get {
                return ResourceManager.GetString("txtAboutAutoCompanyModule", resourceCulture);
            }
        }
        
        public static string txtAboutAutoShipModule {
            get {
                return ResourceManager.GetString("txtAboutAutoShipModule", resourceCulture);
            }
        }
        
        public static string txtAboutCompany {
            get {
                return ResourceManager.GetString("txtAboutCompany", resourceCulture);
            }
        }
        
        public static string txtAboutCompanyModule {
            get {
                return ResourceManager.GetString("txtAboutCompanyModule", resourceCulture);
            }
        }
        
        public static string txtAboutComplex {
            get {
                return ResourceManager.GetString("txtAboutComplex", resourceCulture);
            }
        }
        
        public static string txtAboutContact {
            get {
                return ResourceManager.GetString("txtAboutContact", resourceCulture);
            }
        }
        
        public static string txtAboutEmail {
            get {
                return ResourceManager.GetString("txtAboutEmail", resourceCulture);
            }
        }
        
        public static string txtAboutFrom {
            get {
                return ResourceManager.GetString("txtAboutFrom", resourceCulture);
            }
        }
        
        public static string txtAboutShipModule {
            get {
                return ResourceManager.GetString("txtAboutShipModule", resourceCulture);
            }
        }
        
        public static string txtAboutSkype {
            get {
                return ResourceManager.GetString("txtAboutSkype", resourceCulture);
            }
        }
        
        public static string txtAboutTel {
            get {
                return ResourceManager.GetString("txtAboutTel", resourceCulture);
            }
        }
        
        public static string txtAboutTerminalModule {
            get {
                return ResourceManager.GetString("txtAboutTerminalModule", resourceCulture);
            }
        }
        
        public static string txtAboutWeb {
            get {
                return ResourceManager.GetString("txtAboutWeb", resourceCulture);
            }
        }
        
        public static string txtAvailableNextVersion {
            get {
                return ResourceManager.GetString("txtAvailableNextVersion", resourceCulture);
            }
        }
        
        public static string txtMenuAbout {
            get {
                return ResourceManager.GetString("txtMenuAbout", resourceCulture);
            }
        }
        
        public static string txtMenuCompanyDirectories {
            get {
                return ResourceManager.GetString("txtMenuCompanyDirectories", resourceCulture);
            }
        }
        
        public static string txtMenuConnectionSettings {
            get {
                return ResourceManager.GetString("txtMenuConnectionSettings", resourceCulture);
            }
        }
        
        public static string txtMenuDataExchange {
            get {
                return ResourceManager.GetString("txtMenuDataExchange", resourceCulture);
            }
        }
        
        public static string txtMenuDirectories {
            get {
                return ResourceManager.GetString("txtMenuDirectories", resourceCulture);
            }
        }
        
        public static string txtMenuExport {
            get {
                return ResourceManager.GetString("txtMenuExport", resourceCulture);
            }
        }
        
        public static string txtMenuExportJournal {
            get {
                return ResourceManager.GetString("txtMenuExportJournal", resourceCulture);
            }
        }
        
        public static string txtMenuHelp {
            get {
                return ResourceManager.GetString("txtMenuHelp", resourceCulture);
            }
        }
        
        public static string txtMenuImport {
            get {
                return ResourceManager.GetString("txtMenuImport", resourceCulture);
            }
        }
        
        public static string txtMenuImportJournal {
            get {
                return ResourceManager.GetString("txtMenuImportJournal", resourceCulture);
            }
        }
        
        public static string txtMenuLanguage {
            get {
                return ResourceManager.GetString("txtMenuLanguage", resourceCulture);
            }
        }
        
        public static string txtMenuManageDB {
            get {
                return ResourceManager.GetString("txtMenuManageDB", resourceCulture);
            }
        }
        
        public static string txtMenuSettings {
            get {
                return ResourceManager.GetString("txtMenuSettings", resourceCulture);
            }
        }
        
        public static string txtMenuUpdateDB {
            get {
                return ResourceManager.GetString("txtMenuUpdateDB", resourceCulture);
            }
        }
        
        public static string txtMenuUserGuide {
            get {
                return ResourceManager.GetString("txtMenuUserGuide", resourceCulture);
            }
        }
        
        public static string txtProjNameEQUIPAGE {
            get {
                return ResourceManager.GetString("txtProjNameEQUIPAGE", resourceCulture);
            }
        }
        
        public static string txtProjNameNORREZA {
            get {
                return ResourceManager.GetString("txtProjNameNORREZA", resourceCulture);
            }
        }
        
        public static string txtProjNameFENLATIA {
            get {
                return ResourceManager.GetString("txtProjNameFENLATIA", resourceCulture);
            }
        }
        
        public static string txtProjNamePMS {
            get {
                return ResourceManager.GetString("txtProjNamePMS", resourceCulture);
            }
        }
        
        public static string txtProjNameSPTS {
            get {
                return ResourceManager.GetString("txtProjNameSPTS", resourceCulture);
            }
        }
        
        public static string txtUserManagement {
            get {
                return ResourceManager.GetString("txtUserManagement", resourceCulture);
            }
        }
    }
}
