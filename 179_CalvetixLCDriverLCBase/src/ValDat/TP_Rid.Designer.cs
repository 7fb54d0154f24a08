namespace Calvetix.LCDriver.LCBase.ValDat {
    /// <summary>
    ///   Refractive index detector time program commands (TimeProgramHandler loads every entry of TP_Rid.resx as a key description).
    /// </summary>
    internal class TP_Rid {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LCBase.ValDat.TP_Rid", typeof(TP_Rid).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
