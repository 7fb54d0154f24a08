namespace Calvetix.GCGenericAuditTrail {
    /// <summary>
    ///   監査証跡の書式 (DefaultAuditTrailFormat.resx) を読むリソース クラスです。
    ///   Added/Changed/Deleted/Moved は OperationEnum の名前で ResourceManager から直接読まれます。
    /// </summary>
    internal class DefaultAuditTrailFormat {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal DefaultAuditTrailFormat() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.GCGenericAuditTrail.DefaultAuditTrailFormat", typeof(DefaultAuditTrailFormat).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string CollectionName {
            get {
                return ResourceManager.GetString("CollectionName", resourceCulture);
            }
        }
        
        internal static string CollectionSeparator {
            get {
                return ResourceManager.GetString("CollectionSeparator", resourceCulture);
            }
        }
        
        internal static string CollectionValue {
            get {
                return ResourceManager.GetString("CollectionValue", resourceCulture);
            }
        }
        
        internal static string NameWithParent {
            get {
                return ResourceManager.GetString("NameWithParent", resourceCulture);
            }
        }
    }
}
