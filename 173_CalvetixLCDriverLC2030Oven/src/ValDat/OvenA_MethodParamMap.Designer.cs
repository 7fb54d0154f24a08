namespace Calvetix.LCDriver.LC2030.Oven.ValDat {
    /// <summary>
    ///   MethodData values sent to the controller (file, type, index, command).
    /// </summary>
    internal class OvenA_MethodParamMap {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Oven.ValDat.OvenA_MethodParamMap", typeof(OvenA_MethodParamMap).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
