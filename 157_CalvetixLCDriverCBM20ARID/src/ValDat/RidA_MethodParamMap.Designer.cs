namespace Calvetix.LCDriver.CBM20A.RID.ValDat {
    /// <summary>
    ///   Controller parameters of the method on detector port A.
    /// </summary>
    internal class RidA_MethodParamMap {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.RID.ValDat.RidA_MethodParamMap", typeof(RidA_MethodParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
