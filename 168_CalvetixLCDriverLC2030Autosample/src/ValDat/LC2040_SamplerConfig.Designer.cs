namespace Calvetix.LCDriver.LC2030.Autosampler.ValDat {
    /// <summary>
    ///   Configuration property descriptions of the LC2040 group.
    /// </summary>
    internal class LC2040_SamplerConfig {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Autosampler.ValDat.LC2040_SamplerConfig", typeof(LC2040_SamplerConfig).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
