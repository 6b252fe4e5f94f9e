namespace BaseApplicationClasses.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ResourcesMsg {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourcesMsg() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BaseApplicationClasses.Properties.ResourcesMsg", typeof(ResourcesMsg).Assembly);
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
        
        public static string mErBadLicense {
            get {
                return ResourceManager.GetString("mErBadLicense", resourceCulture);
            }
        }
        
        public static string mErCreateRequest {
            get {
                return ResourceManager.GetString("mErCreateRequest", resourceCulture);
            }
        }
        
        public static string mErFailedLoad {
            get {
                return ResourceManager.GetString("mErFailedLoad", resourceCulture);
            }
        }
        
        public static string mErLicHasExpired {
            get {
                return ResourceManager.GetString("mErLicHasExpired", resourceCulture);
            }
        }
        
        public static string mErReStartService {
            get {
                return ResourceManager.GetString("mErReStartService", resourceCulture);
            }
        }
        
        public static string mWantUpdateFromLicense {
            get {
                return ResourceManager.GetString("mWantUpdateFromLicense", resourceCulture);
            }
        }
    }
}
