namespace Calvetix.BELRARO.CBM20A.LCBase.ValDat {
    /// <summary>
    ///   Sub-controller time program commands (TimeProgramHandler loads every entry of TP_Subcon.resx as a key description).
    /// </summary>
    internal class TP_Subcon {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.LCBase.ValDat.TP_Subcon", typeof(TP_Subcon).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
