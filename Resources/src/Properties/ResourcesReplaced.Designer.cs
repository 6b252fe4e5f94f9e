namespace Resources.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class ResourcesReplaced {
        #region Supporting code
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourcesReplaced() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.Properties.ResourcesReplaced", typeof(ResourcesReplaced).Assembly);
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
        #endregion
        
        /// <summary>
        ///   Looks up a localized string similar to Fleet monitor.
        /// </summary>
        public static string fFleetMonitor {
            get {
                return ResourceManager.GetString("fFleetMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The document is deleted for all the vessels. Continue?.
        /// </summary>
        public static string mConfirmDelDocumentsAtAllVessels {
            get {
                return ResourceManager.GetString("mConfirmDelDocumentsAtAllVessels", resourceCulture);
            }
        }
        
        public static string mConfirmDelShip {
            get {
                return ResourceManager.GetString("mConfirmDelShip", resourceCulture);
            }
        }
        
        public static string mConfirmDelShipType {
            get {
                return ResourceManager.GetString("mConfirmDelShipType", resourceCulture);
            }
        }
        
        public static string mNotDelShipTypeBecauseHasShips {
            get {
                return ResourceManager.GetString("mNotDelShipTypeBecauseHasShips", resourceCulture);
            }
        }

        public static string txtChangesAllShips {
            get {
                return ResourceManager.GetString("txtChangesAllShips", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Comment for vessel.
        /// </summary>
        public static string txtCommentForShip {
            get {
                return ResourceManager.GetString("txtCommentForShip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} created on vessel {1}.
        /// </summary>
        public static string txtCreatedByVessel {
            get {
                return ResourceManager.GetString("txtCreatedByVessel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} edited on vessel {1}.
        /// </summary>
        public static string txtEditedByVessel {
            get {
                return ResourceManager.GetString("txtEditedByVessel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fleet.
        /// </summary>
        public static string txtFleet {
            get {
                return ResourceManager.GetString("txtFleet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fleet management.
        /// </summary>
        public static string txtFleetManagement {
            get {
                return ResourceManager.GetString("txtFleetManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to for viewing data for vessel.
        /// </summary>
        public static string txtForViewingDataForVessel {
            get {
                return ResourceManager.GetString("txtForViewingDataForVessel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMO.
        /// </summary>
        public static string txtIMO {
            get {
                return ResourceManager.GetString("txtIMO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date of last export from vessel.
        /// </summary>
        public static string txtLastVesselExportDate {
            get {
                return ResourceManager.GetString("txtLastVesselExportDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Captain name.
        /// </summary>
        public static string txtMasterName {
            get {
                return ResourceManager.GetString("txtMasterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Captain's signature.
        /// </summary>
        public static string txtMasterSignature {
            get {
                return ResourceManager.GetString("txtMasterSignature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fleet directories.
        /// </summary>
        public static string txtMenuFleetDirectories {
            get {
                return ResourceManager.GetString("txtMenuFleetDirectories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vessel directories.
        /// </summary>
        public static string txtMenuVesselDirectories {
            get {
                return ResourceManager.GetString("txtMenuVesselDirectories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orders for vessels.
        /// </summary>
        public static string txtOrdersForVessels {
            get {
                return ResourceManager.GetString("txtOrdersForVessels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Reserved Count:.
        /// </summary>
        public static string txtReportStatisticTotal1 {
            get {
                return ResourceManager.GetString("txtReportStatisticTotal1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ship to Distribute:.
        /// </summary>
        public static string txtReportStatisticTotal2 {
            get {
                return ResourceManager.GetString("txtReportStatisticTotal2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undistributional vessels:.
        /// </summary>
        public static string txtReportStatisticTotal3 {
            get {
                return ResourceManager.GetString("txtReportStatisticTotal3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The registered component will inray to requisition request.
        /// </summary>
        public static string txtRequisitionItemsToolTip {
            get {
                return ResourceManager.GetString("txtRequisitionItemsToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returned for vessel.
        /// </summary>
        public static string txtReservedForVessel {
            get {
                return ResourceManager.GetString("txtReservedForVessel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The order applies to vessels:.
        /// </summary>
        public static string txtReserverForVessels {
            get {
                return ResourceManager.GetString("txtReserverForVessels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manager catalogue ship's spare parts.
        /// </summary>
        public static string txtRolePMSShipCatalogueManager {
            get {
                return ResourceManager.GetString("txtRolePMSShipCatalogueManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select vessel.
        /// </summary>
        public static string txtSelectVessel {
            get {
                return ResourceManager.GetString("txtSelectVessel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You may select or add a vessel.
        /// </summary>
        public static string txtSelectVesselMess {
            get {
                return ResourceManager.GetString("txtSelectVesselMess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ship&apos;s group.
        /// </summary>
        public static string txtShipGroup {
            get {
                return ResourceManager.GetString("txtShipGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vessels&apos; group.
        /// </summary>
        public static string txtShipsGroup {
            get {
                return ResourceManager.GetString("txtShipsGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vessels&apos; groups.
        /// </summary>
        public static string txtShipsGroups {
            get {
                return ResourceManager.GetString("txtShipsGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vessel catalogue.
        /// </summary>
        public static string txtSpareLibTabVesselCat {
            get {
                return ResourceManager.GetString("txtSpareLibTabVesselCat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vessel.
        /// </summary>
        public static string txtVessel {
            get {
                return ResourceManager.GetString("txtVessel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vessel catalogue.
        /// </summary>
        public static string txtVesselCatalogue {
            get {
                return ResourceManager.GetString("txtVesselCatalogue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document management.
        /// </summary>
        public static string txtVesselDocManagement {
            get {
                return ResourceManager.GetString("txtVesselDocManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date of sending to vessel.
        /// </summary>
        public static string txtVesselExportDate {
            get {
                return ResourceManager.GetString("txtVesselExportDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vessel name.
        /// </summary>
        public static string txtVesselName {
            get {
                return ResourceManager.GetString("txtVesselName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vessels:.
        /// </summary>
        public static string txtVesselNameLic {
            get {
                return ResourceManager.GetString("txtVesselNameLic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vessel type.
        /// </summary>
        public static string txtVesselType {
            get {
                return ResourceManager.GetString("txtVesselType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vessel.
        /// </summary>
        public static string txtVesselTypeData {
            get {
                return ResourceManager.GetString("txtVesselTypeData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vessel type.
        /// </summary>
        public static string txtVesselTypeName {
            get {
                return ResourceManager.GetString("txtVesselTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vessel types.
        /// </summary>
        public static string txtVesselTypes {
            get {
                return ResourceManager.GetString("txtVesselTypes", resourceCulture);
            }
        }
    }
}
