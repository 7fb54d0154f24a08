namespace Calvetix.LCDriver.LC2030.Oven.ValDat {
    /// <summary>
    ///   MethodData property descriptions (type, name, unit, decimals, increment, min, max, default, access).
    /// </summary>
    internal class OvenMethod_Plus {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Oven.ValDat.OvenMethod_Plus", typeof(OvenMethod_Plus).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
