namespace Calvetix.LCDriver.CBM20A.Subcontroller.ValDat {
    /// <summary>
    ///   Config values of the A-type sub-controller only (degassing unit, solenoid valve).
    /// </summary>
    internal class SubconA_Config {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.Subcontroller.ValDat.SubconA_Config", typeof(SubconA_Config).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
