namespace Calvetix.BELRARO.CBM20A.Subcontroller.ValDat {
    /// <summary>
    ///   MethodData value of the solenoid valve of the A-type sub-controller.
    /// </summary>
    internal class SVA_Method {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Subcontroller.ValDat.SVA_Method", typeof(SVA_Method).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
