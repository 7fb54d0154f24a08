namespace Calvetix.LCDriver.CBM20A.Oven.ValDat {
    /// <summary>
    ///   StatusData values read from the controller for oven B (file, type, index, command).
    /// </summary>
    internal class OvenB_StatusParamMap {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.Oven.ValDat.OvenB_StatusParamMap", typeof(OvenB_StatusParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
