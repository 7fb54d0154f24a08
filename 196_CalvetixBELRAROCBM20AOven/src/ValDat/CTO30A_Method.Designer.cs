namespace Calvetix.BELRARO.CBM20A.Oven.ValDat {
    /// <summary>
    ///   Method properties of the CTO-30A (higher temperatures, flow-path heat compensation).
    /// </summary>
    internal class CTO30A_Method {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.ValDat.CTO30A_Method", typeof(CTO30A_Method).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
