namespace Calvetix.BELRARO.CBM20A.Subcontroller.ValDat {
    /// <summary>
    ///   StatusData values read from the controller for the B-type sub-controller (file, type, index).
    /// </summary>
    internal class SubconB_StatusParamMap {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Subcontroller.ValDat.SubconB_StatusParamMap", typeof(SubconB_StatusParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
