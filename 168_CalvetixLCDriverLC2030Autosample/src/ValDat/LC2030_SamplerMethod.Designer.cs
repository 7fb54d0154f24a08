namespace Calvetix.LCDriver.LC2030.Autosampler.ValDat {
    /// <summary>
    ///   Method property descriptions of the LC2030 group.
    /// </summary>
    internal class LC2030_SamplerMethod {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Autosampler.ValDat.LC2030_SamplerMethod", typeof(LC2030_SamplerMethod).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
