namespace Calvetix.LCDriver.LC2030.CbmNet.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class VPReport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal VPReport() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.CbmNet.Resources.VPReport", typeof(VPReport).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static string WaveCheck_DataTitle_D2 {
            get { return ResourceManager.GetString("WaveCheck_DataTitle_D2", resourceCulture); }
        }
        
        internal static string WaveCheck_DataTitle_Ho {
            get { return ResourceManager.GetString("WaveCheck_DataTitle_Ho", resourceCulture); }
        }
        
        internal static string WaveCheck_DataUnit {
            get { return ResourceManager.GetString("WaveCheck_DataUnit", resourceCulture); }
        }
        
        internal static string WaveCheck_DataUnit_Abs {
            get { return ResourceManager.GetString("WaveCheck_DataUnit_Abs", resourceCulture); }
        }
    }
}
