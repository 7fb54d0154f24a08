namespace Calvetix.BELRARO.CBM20A.LCBase.ValDat {
    /// <summary>
    ///   Column oven temperatures of the CTO-20A and CTO-20AC (TimeProgramHandler loads every entry of TP_CTO20AC.resx as a key description).
    /// </summary>
    internal class TP_CTO20AC {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.LCBase.ValDat.TP_CTO20AC", typeof(TP_CTO20AC).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
