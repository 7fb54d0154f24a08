namespace Calvetix.BELRARO.CBM20A.Subcontroller.ValDat {
    /// <summary>
    ///   MethodData values of the A-type sub-controller only (degassing unit mode).
    /// </summary>
    internal class SubconA_Method {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Subcontroller.ValDat.SubconA_Method", typeof(SubconA_Method).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
