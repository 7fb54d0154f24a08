namespace Calvetix.BELRARO.CBM20A.Analog.ValDat {
    /// <summary>
    ///   Property descriptions of MethodData (AcquisitionStopTime gives MethodData its end time limits).
    /// </summary>
    internal class AnalogMethod {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Analog.ValDat.AnalogMethod", typeof(AnalogMethod).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
