namespace Calvetix.LCDriver.CBM20A.RID.ValDat {
    /// <summary>
    ///   Configuration property descriptions.
    /// </summary>
    internal class RidConfig {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.RID.ValDat.RidConfig", typeof(RidConfig).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
