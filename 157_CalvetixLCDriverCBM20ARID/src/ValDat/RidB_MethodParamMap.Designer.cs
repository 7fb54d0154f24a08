namespace Calvetix.LCDriver.CBM20A.RID.ValDat {
    /// <summary>
    ///   Controller parameters of the method on detector port B.
    /// </summary>
    internal class RidB_MethodParamMap {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.RID.ValDat.RidB_MethodParamMap", typeof(RidB_MethodParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
