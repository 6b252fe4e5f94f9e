namespace BaseApplicationClasses.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BaseApplicationClasses.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string erFailedProgramUpdate {
            get {
                return ResourceManager.GetString("erFailedProgramUpdate", resourceCulture);
            }
        }
        
        public static string fLicence {
            get {
                return ResourceManager.GetString("fLicence", resourceCulture);
            }
        }
        
        public static string fLicenseRequest {
            get {
                return ResourceManager.GetString("fLicenseRequest", resourceCulture);
            }
        }
        
        public static string txtBusyPort {
            get {
                return ResourceManager.GetString("txtBusyPort", resourceCulture);
            }
        }
        
        public static string txtCantUpdate {
            get {
                return ResourceManager.GetString("txtCantUpdate", resourceCulture);
            }
        }
        
        public static string txtCompany {
            get {
                return ResourceManager.GetString("txtCompany", resourceCulture);
            }
        }
        
        public static string txtCompName {
            get {
                return ResourceManager.GetString("txtCompName", resourceCulture);
            }
        }
        
        public static string txtCurrentLicense {
            get {
                return ResourceManager.GetString("txtCurrentLicense", resourceCulture);
            }
        }
        
        public static string txtDEMO {
            get {
                return ResourceManager.GetString("txtDEMO", resourceCulture);
            }
        }
        
        public static string txtDemoInfo {
            get {
                return ResourceManager.GetString("txtDemoInfo", resourceCulture);
            }
        }
        
        public static string txtFlag {
            get {
                return ResourceManager.GetString("txtFlag", resourceCulture);
            }
        }
        
        public static string txtFolderForUpdates {
            get {
                return ResourceManager.GetString("txtFolderForUpdates", resourceCulture);
            }
        }
        
        public static string txtForApplicationNeedLic {
            get {
                return ResourceManager.GetString("txtForApplicationNeedLic", resourceCulture);
            }
        }
        
        public static string txtForGetLicEnterData {
            get {
                return ResourceManager.GetString("txtForGetLicEnterData", resourceCulture);
            }
        }
        
        public static string txtForGetLicGenerateRequest {
            get {
                return ResourceManager.GetString("txtForGetLicGenerateRequest", resourceCulture);
            }
        }
        
        public static string txtForLoadLic {
            get {
                return ResourceManager.GetString("txtForLoadLic", resourceCulture);
            }
        }
        
        public static string txtFormRequest {
            get {
                return ResourceManager.GetString("txtFormRequest", resourceCulture);
            }
        }
        
        public static string txtGenerateRequestLic {
            get {
                return ResourceManager.GetString("txtGenerateRequestLic", resourceCulture);
            }
        }
        
        public static string txtHasUpdates {
            get {
                return ResourceManager.GetString("txtHasUpdates", resourceCulture);
            }
        }
        
        public static string txtHasUpdatesText {
            get {
                return ResourceManager.GetString("txtHasUpdatesText", resourceCulture);
            }
        }
        
        public static string txtLicenseValidUntil {
            get {
                return ResourceManager.GetString("txtLicenseValidUntil", resourceCulture);
            }
        }
        
        public static string txtLicHasExpired {
            get {
                return ResourceManager.GetString("txtLicHasExpired", resourceCulture);
            }
        }
        
        public static string txtLoadLic {
            get {
                return ResourceManager.GetString("txtLoadLic", resourceCulture);
            }
        }
        
        public static string txtNoAvailableUpdates {
            get {
                return ResourceManager.GetString("txtNoAvailableUpdates", resourceCulture);
            }
        }
        
        public static string txtNoLic {
            get {
                return ResourceManager.GetString("txtNoLic", resourceCulture);
            }
        }
        
        public static string txtOpenFolderForUpdates {
            get {
                return ResourceManager.GetString("txtOpenFolderForUpdates", resourceCulture);
            }
        }
        
        public static string txtPortForUpdates {
            get {
                return ResourceManager.GetString("txtPortForUpdates", resourceCulture);
            }
        }
        
        public static string txtProgramUpdate {
            get {
                return ResourceManager.GetString("txtProgramUpdate", resourceCulture);
            }
        }
        
        public static string txtProgramUpdateSettings {
            get {
                return ResourceManager.GetString("txtProgramUpdateSettings", resourceCulture);
            }
        }
        
        public static string txtRemainDays {
            get {
                return ResourceManager.GetString("txtRemainDays", resourceCulture);
            }
        }
        
        public static string txtSearchUpdates {
            get {
                return ResourceManager.GetString("txtSearchUpdates", resourceCulture);
            }
        }
        
        public static string txtServiceStatus {
            get {
                return ResourceManager.GetString("txtServiceStatus", resourceCulture);
            }
        }
        
        public static string txtServiceStatusRunning {
            get {
                return ResourceManager.GetString("txtServiceStatusRunning", resourceCulture);
            }
        }
        
        public static string txtServiceStatusStopped {
            get {
                return ResourceManager.GetString("txtServiceStatusStopped", resourceCulture);
            }
        }
        
        public static string txtSettingsForAllApplications {
            get {
                return ResourceManager.GetString("txtSettingsForAllApplications", resourceCulture);
            }
        }
        
        public static string txtToSearchUpdates {
            get {
                return ResourceManager.GetString("txtToSearchUpdates", resourceCulture);
            }
        }
        
        public static string txtUpdateProgramVersion {
            get {
                return ResourceManager.GetString("txtUpdateProgramVersion", resourceCulture);
            }
        }
        
        public static string txtUserName {
            get {
                return ResourceManager.GetString("txtUserName", resourceCulture);
            }
        }
        
        public static string txtVersion {
            get {
                return ResourceManager.GetString("txtVersion", resourceCulture);
            }
        }
        
        public static string txtWantUpdate {
            get {
                return ResourceManager.GetString("txtWantUpdate", resourceCulture);
            }
        }
        
        public static string txtYouHasVersion {
            get {
                return ResourceManager.GetString("txtYouHasVersion", resourceCulture);
            }
        }
        
        public static string txtYourComp {
            get {
                return ResourceManager.GetString("txtYourComp", resourceCulture);
            }
        }
    }
}
