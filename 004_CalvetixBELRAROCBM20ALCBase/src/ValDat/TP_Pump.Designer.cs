namespace Calvetix.BELRARO.CBM20A.LCBase.ValDat {
    /// <summary>
    ///   Pump time program commands (TimeProgramHandler loads every entry of TP_Pump.resx as a key description).
    /// </summary>
    internal class TP_Pump {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.LCBase.ValDat.TP_Pump", typeof(TP_Pump).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
