namespace Calvetix.BELRARO.CBM20A.Subcontroller.ValDat {
    /// <summary>
    ///   MethodData values shared by every sub-controller model (type, label, unit, format, access).
    /// </summary>
    internal class Subcon_Method {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Subcontroller.ValDat.Subcon_Method", typeof(Subcon_Method).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
