namespace Calvetix.BELRARO.CBM20A.Analog.Resources {
    /// <summary>
    ///   Activity log texts of the direct commands.
    /// </summary>
    internal class ActivityLog {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Analog.Resources.ActivityLog", typeof(ActivityLog).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
