namespace Calvetix.BELRARO.CBM20A.LCBase.ValDat {
    /// <summary>
    ///   Left 6-position valve of the column oven (TimeProgramHandler loads every entry of TP_RVL6.resx as a key description).
    /// </summary>
    internal class TP_RVL6 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.LCBase.ValDat.TP_RVL6", typeof(TP_RVL6).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
