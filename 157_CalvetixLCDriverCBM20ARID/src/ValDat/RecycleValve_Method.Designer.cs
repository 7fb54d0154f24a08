namespace Calvetix.LCDriver.CBM20A.RID.ValDat {
    /// <summary>
    ///   Method property descriptions of the recycle valve.
    /// </summary>
    internal class RecycleValve_Method {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.RID.ValDat.RecycleValve_Method", typeof(RecycleValve_Method).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
