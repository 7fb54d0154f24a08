namespace Calvetix.LCDriver.CBM20A.RID.ValDat {
    /// <summary>
    ///   Method property descriptions (the recycle valve ones are in RecycleValve_Method).
    /// </summary>
    internal class RidMethod {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.RID.ValDat.RidMethod", typeof(RidMethod).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
