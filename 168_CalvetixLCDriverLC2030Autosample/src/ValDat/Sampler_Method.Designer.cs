namespace Calvetix.LCDriver.LC2030.Autosampler.ValDat {
    /// <summary>
    ///   Method property descriptions common to every model.
    /// </summary>
    internal class Sampler_Method {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Autosampler.ValDat.Sampler_Method", typeof(Sampler_Method).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
