namespace Calvetix.GCDriver.HS10 {
    /// <summary>
    ///   HS10 レポートの文字列リソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ReportResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ReportResource() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.GCDriver.HS10.ReportResource", typeof(ReportResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ModuleDisplayName {
            get {
                return ResourceManager.GetString("ModuleDisplayName", resourceCulture);
            }
        }
        
        internal static string ModuleType {
            get {
                return ResourceManager.GetString("ModuleType", resourceCulture);
            }
        }
        
        internal static string Title_Config {
            get {
                return ResourceManager.GetString("Title_Config", resourceCulture);
            }
        }
        
        internal static string Title_Method {
            get {
                return ResourceManager.GetString("Title_Method", resourceCulture);
            }
        }
        
        internal static string Title_NotUsing {
            get {
                return ResourceManager.GetString("Title_NotUsing", resourceCulture);
            }
        }
    }
}
