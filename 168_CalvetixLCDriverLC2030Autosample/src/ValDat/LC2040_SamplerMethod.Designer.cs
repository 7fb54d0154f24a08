namespace Calvetix.LCDriver.LC2030.Autosampler.ValDat {
    /// <summary>
    ///   Method property descriptions of the LC2040 group.
    /// </summary>
    internal class LC2040_SamplerMethod {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Autosampler.ValDat.LC2040_SamplerMethod", typeof(LC2040_SamplerMethod).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
