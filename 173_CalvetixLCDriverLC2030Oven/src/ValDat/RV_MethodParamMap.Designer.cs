namespace Calvetix.LCDriver.LC2030.Oven.ValDat {
    /// <summary>
    ///   Valve MethodData values sent to the controller (file, type, index, command).
    /// </summary>
    internal class RV_MethodParamMap {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Oven.ValDat.RV_MethodParamMap", typeof(RV_MethodParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
