namespace Calvetix.GCDriver.GCUIControl {
    /// <summary>
    ///   Strongly typed access to the strings of GCUIResource.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class GCUIResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GCUIControl.GCUIResource", typeof(GCUIResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string DefaultSettingDialogCaption {
            get {
                return ResourceManager.GetString("DefaultSettingDialogCaption");
            }
        }
        
        internal static string Button_OK {
            get {
                return ResourceManager.GetString("Button_OK");
            }
        }
        
        internal static string Button_Cancel {
            get {
                return ResourceManager.GetString("Button_Cancel");
            }
        }
        
        internal static string Button_Close {
            get {
                return ResourceManager.GetString("Button_Close");
            }
        }
        
        internal static string LineNo {
            get {
                return ResourceManager.GetString("LineNo");
            }
        }
    }
}
