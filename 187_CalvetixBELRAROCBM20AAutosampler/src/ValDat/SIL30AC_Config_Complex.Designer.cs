namespace Calvetix.BELRARO.CBM20A.Autosampler.ValDat {
    /// <summary>
    ///   Property description table read by name.
    /// </summary>
    internal class SIL30AC_Config_Complex {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Autosampler.ValDat.SIL30AC_Config_Complex", typeof(SIL30AC_Config_Complex).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
