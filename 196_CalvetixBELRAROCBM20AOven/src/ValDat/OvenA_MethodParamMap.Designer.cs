namespace Calvetix.BELRARO.CBM20A.Oven.ValDat {
    /// <summary>
    ///   MethodData values sent to the controller for oven A (file, type, index, command).
    /// </summary>
    internal class OvenA_MethodParamMap {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.ValDat.OvenA_MethodParamMap", typeof(OvenA_MethodParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
