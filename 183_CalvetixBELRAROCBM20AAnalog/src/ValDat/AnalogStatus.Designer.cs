namespace Calvetix.BELRARO.CBM20A.Analog.ValDat {
    /// <summary>
    ///   Property descriptions of StatusData.
    /// </summary>
    internal class AnalogStatus {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Analog.ValDat.AnalogStatus", typeof(AnalogStatus).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
