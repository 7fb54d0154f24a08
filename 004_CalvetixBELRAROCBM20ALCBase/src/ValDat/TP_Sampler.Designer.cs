namespace Calvetix.BELRARO.CBM20A.LCBase.ValDat {
    /// <summary>
    ///   Autosampler time program commands (TimeProgramHandler loads every entry of TP_Sampler.resx as a key description).
    /// </summary>
    internal class TP_Sampler {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.LCBase.ValDat.TP_Sampler", typeof(TP_Sampler).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
