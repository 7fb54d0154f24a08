namespace Calvetix.BELRARO.CBM20A.Oven.ValDat {
    /// <summary>
    ///   Configuration properties of every oven model (type, id, label, ..., access).
    /// </summary>
    internal class OvenConfig {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.ValDat.OvenConfig", typeof(OvenConfig).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
