namespace Calvetix.BELRARO.CBM20A.LCBase.ValDat {
    /// <summary>
    ///   Right 2-position valve of the column oven (TimeProgramHandler loads every entry of TP_RVR2.resx as a key description).
    /// </summary>
    internal class TP_RVR2 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.LCBase.ValDat.TP_RVR2", typeof(TP_RVR2).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
