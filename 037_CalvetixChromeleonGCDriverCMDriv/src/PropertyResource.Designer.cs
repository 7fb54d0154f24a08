namespace Calvetix.ChromeleonGCDriver.CMDriverDevice {
    using System;
    
    
    /// <summary>
    ///   Labels and help texts of the device symbols this part creates (boolean named values, AbortRun command).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PropertyResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal PropertyResource() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonGCDriver.CMDriverDevice.PropertyResource", typeof(PropertyResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static string AbortRun_Help {
            get {
                return ResourceManager.GetString("AbortRun_Help", resourceCulture);
            }
        }
        
        internal static string FalseLabelNo {
            get {
                return ResourceManager.GetString("FalseLabelNo", resourceCulture);
            }
        }
        
        internal static string TrueLabelYes {
            get {
                return ResourceManager.GetString("TrueLabelYes", resourceCulture);
            }
        }
    }
}
