namespace Calvetix.BELRARO.CBM20A.Analog.ValDat {
    /// <summary>
    ///   StatusData values read from the controller for channel 1 (file, type, index).
    /// </summary>
    internal class AD1_StatusParamMap {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Analog.ValDat.AD1_StatusParamMap", typeof(AD1_StatusParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
