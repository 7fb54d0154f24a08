namespace Calvetix.BELRARO.CBM20A.Oven.ValDat {
    /// <summary>
    ///   Method properties of the CTO-20A/20AC/30AS class ovens.
    /// </summary>
    internal class CTO20AC_Method {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.ValDat.CTO20AC_Method", typeof(CTO20AC_Method).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
