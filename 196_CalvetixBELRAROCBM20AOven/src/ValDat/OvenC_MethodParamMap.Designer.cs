namespace Calvetix.BELRARO.CBM20A.Oven.ValDat {
    /// <summary>
    ///   MethodData values sent to the controller for oven C (file, type, index, command).
    /// </summary>
    internal class OvenC_MethodParamMap {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.ValDat.OvenC_MethodParamMap", typeof(OvenC_MethodParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
