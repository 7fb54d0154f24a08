namespace Calvetix.LCDriver.CBM20A.RID.Resources {
    /// <summary>
    ///   Activity log entries of the direct commands.
    /// </summary>
    internal class ActivityLog {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.RID.Resources.ActivityLog", typeof(ActivityLog).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
