namespace Calvetix.BELRARO.CBM20A.LCBase.ValDat {
    /// <summary>
    ///   Left 2-position valve of the column oven (TimeProgramHandler loads every entry of TP_RVL2.resx as a key description).
    /// </summary>
    internal class TP_RVL2 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.LCBase.ValDat.TP_RVL2", typeof(TP_RVL2).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
