namespace Calvetix.BELRARO.CBM20A.Subcontroller.ValDat {
    /// <summary>
    ///   StatusData values read from the controller for the A-type sub-controller (file, type, index).
    /// </summary>
    internal class SubconA_StatusParamMap {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Subcontroller.ValDat.SubconA_StatusParamMap", typeof(SubconA_StatusParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
