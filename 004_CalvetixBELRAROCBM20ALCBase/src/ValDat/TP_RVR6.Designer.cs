namespace Calvetix.BELRARO.CBM20A.LCBase.ValDat {
    /// <summary>
    ///   Right 6-position valve of the column oven (TimeProgramHandler loads every entry of TP_RVR6.resx as a key description).
    /// </summary>
    internal class TP_RVR6 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.LCBase.ValDat.TP_RVR6", typeof(TP_RVR6).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
