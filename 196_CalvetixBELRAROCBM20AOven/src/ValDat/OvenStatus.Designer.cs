namespace Calvetix.BELRARO.CBM20A.Oven.ValDat {
    /// <summary>
    ///   Status properties of the oven.
    /// </summary>
    internal class OvenStatus {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.ValDat.OvenStatus", typeof(OvenStatus).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
