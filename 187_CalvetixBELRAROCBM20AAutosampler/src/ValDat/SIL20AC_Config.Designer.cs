namespace Calvetix.BELRARO.CBM20A.Autosampler.ValDat {
    /// <summary>
    ///   Property description table read by name.
    /// </summary>
    internal class SIL20AC_Config {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Autosampler.ValDat.SIL20AC_Config", typeof(SIL20AC_Config).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
