namespace Calvetix.BELRARO.CBM20A.LCBase.ValDat {
    /// <summary>
    ///   Wavelengths and lamp of the SPD-20A (TimeProgramHandler loads every entry of TP_SPD20A.resx as a key description).
    /// </summary>
    internal class TP_SPD20A {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.LCBase.ValDat.TP_SPD20A", typeof(TP_SPD20A).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
