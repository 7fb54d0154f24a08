namespace Calvetix.BELRARO.CBM20A.Oven.ValDat {
    /// <summary>
    ///   MethodData values sent to the controller for oven D (file, type, index, command).
    /// </summary>
    internal class OvenD_MethodParamMap {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.ValDat.OvenD_MethodParamMap", typeof(OvenD_MethodParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
