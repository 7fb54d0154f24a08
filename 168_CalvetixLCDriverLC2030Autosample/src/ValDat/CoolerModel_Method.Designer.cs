namespace Calvetix.LCDriver.LC2030.Autosampler.ValDat {
    /// <summary>
    ///   Method property descriptions of the models with a sample cooler.
    /// </summary>
    internal class CoolerModel_Method {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Autosampler.ValDat.CoolerModel_Method", typeof(CoolerModel_Method).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
