namespace Calvetix.BELRARO.CBM20A.LCBase.ValDat {
    /// <summary>
    ///   Column oven temperatures of the CTO-30A and CTO-30AS (TimeProgramHandler loads every entry of TP_CTO30A.resx as a key description).
    /// </summary>
    internal class TP_CTO30A {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.LCBase.ValDat.TP_CTO30A", typeof(TP_CTO30A).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
