namespace Calvetix.LCDriver.CBM20A.RID.ValDat {
    /// <summary>
    ///   Status property descriptions.
    /// </summary>
    internal class RidStatus {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.RID.ValDat.RidStatus", typeof(RidStatus).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
