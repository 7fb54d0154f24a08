namespace Calvetix.BELRARO.CBM20A.Analog.ValDat {
    /// <summary>
    ///   StatusData values read from the controller for channel 2 (file, type, index).
    /// </summary>
    internal class AD2_StatusParamMap {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Analog.ValDat.AD2_StatusParamMap", typeof(AD2_StatusParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
