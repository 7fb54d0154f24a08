namespace Calvetix.LCDriver.LC2030.Oven.ValDat {
    /// <summary>
    ///   StatusData property descriptions.
    /// </summary>
    internal class OvenStatus {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Oven.ValDat.OvenStatus", typeof(OvenStatus).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
