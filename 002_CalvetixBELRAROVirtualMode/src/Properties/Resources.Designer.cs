namespace Calvetix.BELRARO.VirtualMode.Properties {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.VirtualMode.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap delete {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("delete", resourceCulture))); }
        }

        internal static string ErrorMessage_InvalidAddress {
            get { return ResourceManager.GetString("ErrorMessage_InvalidAddress", resourceCulture); }
        }

        internal static string ErrorMessage_InvalidValue {
            get { return ResourceManager.GetString("ErrorMessage_InvalidValue", resourceCulture); }
        }

        internal static string InitializeOfflineSettingsMessage {
            get { return ResourceManager.GetString("InitializeOfflineSettingsMessage", resourceCulture); }
        }

        internal static string InvalidRange {
            get { return ResourceManager.GetString("InvalidRange", resourceCulture); }
        }

        internal static string MessageBox_Confirm {
            get { return ResourceManager.GetString("MessageBox_Confirm", resourceCulture); }
        }

        internal static string ModuleAddedUI_ModuleLabel {
            get { return ResourceManager.GetString("ModuleAddedUI_ModuleLabel", resourceCulture); }
        }
    }
}
