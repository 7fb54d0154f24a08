namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver.Properties {
    /// <summary>
    ///   Strongly-typed and parameterized string resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonLCDriver.LCiSeries.Driver.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string DDKPolarityStateNegative {
            get {
                return ResourceManager.GetString("DDKPolarityStateNegative", resourceCulture);
            }
        }
        
        internal static string DDKPolarityStatePositive {
            get {
                return ResourceManager.GetString("DDKPolarityStatePositive", resourceCulture);
            }
        }
        
        internal static string DefaultFalseLabel {
            get {
                return ResourceManager.GetString("DefaultFalseLabel", resourceCulture);
            }
        }
        
        internal static string DefaultTrueLabel {
            get {
                return ResourceManager.GetString("DefaultTrueLabel", resourceCulture);
            }
        }
        
        internal static string DefaultRunStateFalse {
            get {
                return ResourceManager.GetString("DefaultRunStateFalse", resourceCulture);
            }
        }
        
        internal static string DefaultRunStateTrue {
            get {
                return ResourceManager.GetString("DefaultRunStateTrue", resourceCulture);
            }
        }
        
        internal static string DefaultWaitSignalStateFalse {
            get {
                return ResourceManager.GetString("DefaultWaitSignalStateFalse", resourceCulture);
            }
        }
        
        internal static string DefaultWaitSignalStateTrue {
            get {
                return ResourceManager.GetString("DefaultWaitSignalStateTrue", resourceCulture);
            }
        }
        
        internal static string UnitDegree {
            get {
                return ResourceManager.GetString("UnitDegree", resourceCulture);
            }
        }
        
        internal static string UnitMin {
            get {
                return ResourceManager.GetString("UnitMin", resourceCulture);
            }
        }
        
        internal static string UnitMs {
            get {
                return ResourceManager.GetString("UnitMs", resourceCulture);
            }
        }
        
        internal static string UnitSec {
            get {
                return ResourceManager.GetString("UnitSec", resourceCulture);
            }
        }
        
        internal static string UnituRIU {
            get {
                return ResourceManager.GetString("UnituRIU", resourceCulture);
            }
        }
    }
}
