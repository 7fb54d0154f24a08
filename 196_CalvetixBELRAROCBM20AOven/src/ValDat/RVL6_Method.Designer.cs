namespace Calvetix.BELRARO.CBM20A.Oven.ValDat {
    /// <summary>
    ///   Position of a six-position valve L (1 to 6).
    /// </summary>
    internal class RVL6_Method {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.ValDat.RVL6_Method", typeof(RVL6_Method).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
