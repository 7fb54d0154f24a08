namespace Calvetix.BELRARO.CBM20A.Oven.ValDat {
    /// <summary>
    ///   Position of a six-position valve R (1 to 6).
    /// </summary>
    internal class RVR6_Method {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.ValDat.RVR6_Method", typeof(RVR6_Method).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
