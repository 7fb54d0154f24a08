namespace Calvetix.BELRARO.CBM20A.LCBase.ValDat {
    /// <summary>
    ///   Column oven time program commands of every model (TimeProgramHandler loads every entry of TP_Oven.resx as a key description).
    /// </summary>
    internal class TP_Oven {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.LCBase.ValDat.TP_Oven", typeof(TP_Oven).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
