namespace Calvetix.BELRARO.CBM20A.Oven.ValDat {
    /// <summary>
    ///   Method properties of every oven model.
    /// </summary>
    internal class OvenMethod {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.ValDat.OvenMethod", typeof(OvenMethod).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
