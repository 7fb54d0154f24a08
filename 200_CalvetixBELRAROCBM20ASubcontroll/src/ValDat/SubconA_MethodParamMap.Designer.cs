namespace Calvetix.BELRARO.CBM20A.Subcontroller.ValDat {
    /// <summary>
    ///   MethodData values sent to the controller for the A-type sub-controller (file, type, index, command).
    /// </summary>
    internal class SubconA_MethodParamMap {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Subcontroller.ValDat.SubconA_MethodParamMap", typeof(SubconA_MethodParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
