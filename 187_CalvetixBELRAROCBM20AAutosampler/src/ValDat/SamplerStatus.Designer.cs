namespace Calvetix.BELRARO.CBM20A.Autosampler.ValDat {
    /// <summary>
    ///   Property description table read by name.
    /// </summary>
    internal class SamplerStatus {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Autosampler.ValDat.SamplerStatus", typeof(SamplerStatus).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
