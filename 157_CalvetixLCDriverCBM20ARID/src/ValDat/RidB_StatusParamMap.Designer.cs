namespace Calvetix.LCDriver.CBM20A.RID.ValDat {
    /// <summary>
    ///   Controller parameters and monitor values of the status on detector port B.
    /// </summary>
    internal class RidB_StatusParamMap {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.RID.ValDat.RidB_StatusParamMap", typeof(RidB_StatusParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
