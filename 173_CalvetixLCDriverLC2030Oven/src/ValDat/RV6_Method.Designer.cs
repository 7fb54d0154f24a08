namespace Calvetix.LCDriver.LC2030.Oven.ValDat {
    /// <summary>
    ///   Valve position description for a six-position valve.
    /// </summary>
    internal class RV6_Method {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Oven.ValDat.RV6_Method", typeof(RV6_Method).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
