namespace Calvetix.BELRARO.CBM20A.LCBase.ValDat {
    /// <summary>
    ///   Time and Comment of every time program line (TimeProgramHandler loads every entry of TP_Common.resx as a key description).
    /// </summary>
    internal class TP_Common {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.LCBase.ValDat.TP_Common", typeof(TP_Common).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
