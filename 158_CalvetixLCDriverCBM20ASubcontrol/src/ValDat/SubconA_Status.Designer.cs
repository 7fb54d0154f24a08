namespace Calvetix.LCDriver.CBM20A.Subcontroller.ValDat {
    /// <summary>
    ///   StatusData values of the A-type sub-controller (type, label, unit, format, access).
    /// </summary>
    internal class SubconA_Status {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.Subcontroller.ValDat.SubconA_Status", typeof(SubconA_Status).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
