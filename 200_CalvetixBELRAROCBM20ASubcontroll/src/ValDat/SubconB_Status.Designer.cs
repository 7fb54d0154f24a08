namespace Calvetix.BELRARO.CBM20A.Subcontroller.ValDat {
    /// <summary>
    ///   StatusData values of the B-type sub-controller (type, label, unit, format, access).
    /// </summary>
    internal class SubconB_Status {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Subcontroller.ValDat.SubconB_Status", typeof(SubconB_Status).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
