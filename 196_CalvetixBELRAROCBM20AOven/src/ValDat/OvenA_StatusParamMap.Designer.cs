namespace Calvetix.BELRARO.CBM20A.Oven.ValDat {
    /// <summary>
    ///   StatusData values read from the controller for oven A (file, type, index, command).
    /// </summary>
    internal class OvenA_StatusParamMap {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.ValDat.OvenA_StatusParamMap", typeof(OvenA_StatusParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
