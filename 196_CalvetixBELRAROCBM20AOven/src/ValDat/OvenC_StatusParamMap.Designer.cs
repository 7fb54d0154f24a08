namespace Calvetix.BELRARO.CBM20A.Oven.ValDat {
    /// <summary>
    ///   StatusData values read from the controller for oven C (file, type, index, command).
    /// </summary>
    internal class OvenC_StatusParamMap {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.ValDat.OvenC_StatusParamMap", typeof(OvenC_StatusParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
