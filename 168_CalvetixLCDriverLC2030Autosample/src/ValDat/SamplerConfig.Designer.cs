namespace Calvetix.LCDriver.LC2030.Autosampler.ValDat {
    /// <summary>
    ///   Configuration property descriptions common to every model.
    /// </summary>
    internal class SamplerConfig {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Autosampler.ValDat.SamplerConfig", typeof(SamplerConfig).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
