namespace Calvetix.LCDriver.LCBase.ValDat {
    /// <summary>
    ///   UV detector time program commands of every model (TimeProgramHandler loads every entry of TP_Uvd.resx as a key description).
    /// </summary>
    internal class TP_Uvd {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LCBase.ValDat.TP_Uvd", typeof(TP_Uvd).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
