namespace Calvetix.GCDriver.HS10 {
    /// <summary>
    ///   HS10 EMP レポートの節タイトルの文字列リソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class EMPReportResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal EMPReportResource() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.GCDriver.HS10.EMPReportResource", typeof(EMPReportResource).Assembly);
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
    }
}
