namespace Calvetix.GCDriver.GCUIControl.TileStatusUI {
    /// <summary>
    ///   Strongly typed access to the strings of TileViewResource.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class TileViewResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GCUIControl.TileStatusUI.TileViewResource", typeof(TileViewResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string ToolTip_NextInstrument {
            get {
                return ResourceManager.GetString("ToolTip_NextInstrument");
            }
        }
        
        internal static string ToolTip_ShowDetail {
            get {
                return ResourceManager.GetString("ToolTip_ShowDetail");
            }
        }
        
        internal static string ToolTip_ShowNormal {
            get {
                return ResourceManager.GetString("ToolTip_ShowNormal");
            }
        }
    }
}
