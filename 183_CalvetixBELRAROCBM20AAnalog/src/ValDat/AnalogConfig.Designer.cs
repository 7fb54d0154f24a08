namespace Calvetix.BELRARO.CBM20A.Analog.ValDat {
    /// <summary>
    ///   Property descriptions of ConfigData.
    /// </summary>
    internal class AnalogConfig {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Analog.ValDat.AnalogConfig", typeof(AnalogConfig).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
