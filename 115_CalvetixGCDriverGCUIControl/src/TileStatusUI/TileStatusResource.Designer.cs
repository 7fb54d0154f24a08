namespace Calvetix.GCDriver.GCUIControl.TileStatusUI {
    /// <summary>
    ///   Strongly typed access to the pictures of TileStatusResource.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class TileStatusResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GCUIControl.TileStatusUI.TileStatusResource", typeof(TileStatusResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap ChangeUnit {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ChangeUnit");
            }
        }
        
        internal static global::System.Drawing.Bitmap ChangeUnit_L {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ChangeUnit_L");
            }
        }
        
        internal static global::System.Drawing.Bitmap Detail {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Detail");
            }
        }
        
        internal static global::System.Drawing.Bitmap Detail_L {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Detail_L");
            }
        }
        
        internal static global::System.Drawing.Bitmap Normal {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Normal");
            }
        }
        
        internal static global::System.Drawing.Bitmap Normal_L {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Normal_L");
            }
        }
    }
}
