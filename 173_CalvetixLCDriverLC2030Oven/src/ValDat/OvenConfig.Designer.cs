namespace Calvetix.LCDriver.LC2030.Oven.ValDat {
    /// <summary>
    ///   ConfigData property descriptions (type, name, unit, default/limits, access).
    /// </summary>
    internal class OvenConfig {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Oven.ValDat.OvenConfig", typeof(OvenConfig).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
