namespace Calvetix.LCDriver.CBM20A.RID.Resources {
    /// <summary>
    ///   Report texts of the property values.
    /// </summary>
    internal class NamedValues {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.RID.Resources.NamedValues", typeof(NamedValues).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string PurgeEnd_1 {
            get { return ResourceManager.GetString("PurgeEnd_1"); }
        }

        internal static string Response_0 {
            get { return ResourceManager.GetString("Response_0"); }
        }
    }
}
