namespace Calvetix.ChromeleonGCDriver.HS20.Driver.Properties {
    /// <summary>
    /// Strongly typed resources of the HS20 driver (unit labels).
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.ChromeleonGCDriver.HS20.Driver.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Pressure unit shown in the system check report (kPa).
        /// </summary>
        internal static string UnitkPa {
            get {
                return ResourceManager.GetString("UnitkPa");
            }
        }
    }
}
