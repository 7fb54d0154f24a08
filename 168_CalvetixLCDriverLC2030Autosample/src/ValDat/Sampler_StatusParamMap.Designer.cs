namespace Calvetix.LCDriver.LC2030.Autosampler.ValDat {
    /// <summary>
    ///   Status parameter map: status property name to monitor block index and type.
    /// </summary>
    internal class Sampler_StatusParamMap {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Autosampler.ValDat.Sampler_StatusParamMap", typeof(Sampler_StatusParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
