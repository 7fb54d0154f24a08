namespace Calvetix.LCDriver.CBM20A.RID.Resources {
    /// <summary>
    ///   Property labels and list choice names of the RID properties.
    /// </summary>
    internal class NamedStrings {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.RID.Resources.NamedStrings", typeof(NamedStrings).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
