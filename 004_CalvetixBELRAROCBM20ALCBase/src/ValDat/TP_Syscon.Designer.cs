namespace Calvetix.BELRARO.CBM20A.LCBase.ValDat {
    /// <summary>
    ///   System controller time program commands (TimeProgramHandler loads every entry of TP_Syscon.resx as a key description).
    /// </summary>
    internal class TP_Syscon {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.LCBase.ValDat.TP_Syscon", typeof(TP_Syscon).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
