namespace Calvetix.BELRARO.CBM20A.Subcontroller.ValDat {
    /// <summary>
    ///   Config values shared by every sub-controller model (type, label, unit, format, access).
    /// </summary>
    internal class Subcon_Config {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Subcontroller.ValDat.Subcon_Config", typeof(Subcon_Config).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
