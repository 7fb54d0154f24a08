namespace Calvetix.GCDriver.GC2030UI.Status.Common {
    
    /// <summary>
    ///   Confirmation messages of the system status commands.
    /// </summary>
    internal class CMDMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GC2030UI.Status.Common.CMDMessage", typeof(CMDMessage).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static string Msg_Disconnect {
            get { return ResourceManager.GetString("Msg_Disconnect", resourceCulture); }
        }
        
        internal static string Msg_PowerOff {
            get { return ResourceManager.GetString("Msg_PowerOff", resourceCulture); }
        }
    }
}
