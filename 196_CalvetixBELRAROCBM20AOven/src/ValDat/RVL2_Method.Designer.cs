namespace Calvetix.BELRARO.CBM20A.Oven.ValDat {
    /// <summary>
    ///   Position of a two-position valve L (0 or 1).
    /// </summary>
    internal class RVL2_Method {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.ValDat.RVL2_Method", typeof(RVL2_Method).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
