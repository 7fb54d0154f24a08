namespace Calvetix.BELRARO.CBM20A.Oven.ValDat {
    /// <summary>
    ///   System check rotations of a valve: variant _1 for FCV12AH/FCV14AH, _2 for FCV32AH/FCV34AH/FCV36AH.
    /// </summary>
    internal class CTO30A_Config_Complex {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.ValDat.CTO30A_Config_Complex", typeof(CTO30A_Config_Complex).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
