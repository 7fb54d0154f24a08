namespace Calvetix.BELRARO.CBM20A.Autosampler.Resources {
    /// <summary>
    ///   Activity log texts read by name.
    /// </summary>
    internal class ActivityLog {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Autosampler.Resources.ActivityLog", typeof(ActivityLog).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
