namespace Calvetix.BELRARO.CBM20A.Subcontroller.ValDat {
    /// <summary>
    ///   MethodDataB values sent to the controller for the B-type sub-controller (file, type, index, command).
    /// </summary>
    internal class SubconB_MethodParamMap {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Subcontroller.ValDat.SubconB_MethodParamMap", typeof(SubconB_MethodParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
