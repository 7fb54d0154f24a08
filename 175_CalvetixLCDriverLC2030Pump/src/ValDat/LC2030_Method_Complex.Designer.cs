#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Pump.ValDat {
    // Resource class read through its ResourceManager only (the entries are enumerated).
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LC2030_Method_Complex {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Pump.ValDat.LC2030_Method_Complex", typeof(LC2030_Method_Complex).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
