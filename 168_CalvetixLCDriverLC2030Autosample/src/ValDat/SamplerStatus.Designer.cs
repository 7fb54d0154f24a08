namespace Calvetix.LCDriver.LC2030.Autosampler.ValDat {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを検索するためのメソッドを 
    ///   すべて提供します。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class SamplerStatus {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SamplerStatus() {
        }
        
        /// <summary>
        ///   キャッシュされる ResourceManager インスタンスを返します。このクラスによって使用されます。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Autosampler.ValDat.SamplerStatus", typeof(SamplerStatus).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        ///   このクラスによるすべてのリソース参照に、このオーバーライドが使用されます。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ErrorState {
            get {
                return ResourceManager.GetString("ErrorState", resourceCulture);
            }
        }
        
        internal static string HighPressureValveRotations {
            get {
                return ResourceManager.GetString("HighPressureValveRotations", resourceCulture);
            }
        }
        
        internal static string HighPressureValveStatorUsed {
            get {
                return ResourceManager.GetString("HighPressureValveStatorUsed", resourceCulture);
            }
        }
        
        internal static string Injections {
            get {
                return ResourceManager.GetString("Injections", resourceCulture);
            }
        }
        
        internal static string KeyLock {
            get {
                return ResourceManager.GetString("KeyLock", resourceCulture);
            }
        }
        
        internal static string LowPressureValveRotations {
            get {
                return ResourceManager.GetString("LowPressureValveRotations", resourceCulture);
            }
        }
        
        internal static string LowPressureValveStatorUsed {
            get {
                return ResourceManager.GetString("LowPressureValveStatorUsed", resourceCulture);
            }
        }
        
        internal static string MaximumInjectionVolume {
            get {
                return ResourceManager.GetString("MaximumInjectionVolume", resourceCulture);
            }
        }
        
        internal static string ReadyState {
            get {
                return ResourceManager.GetString("ReadyState", resourceCulture);
            }
        }
        
        internal static string RinsePumpOperatingTime {
            get {
                return ResourceManager.GetString("RinsePumpOperatingTime", resourceCulture);
            }
        }
        
        internal static string RinseSolutionR0_Remaining {
            get {
                return ResourceManager.GetString("RinseSolutionR0_Remaining", resourceCulture);
            }
        }
        
        internal static string RinseSolutionR1_Remaining {
            get {
                return ResourceManager.GetString("RinseSolutionR1_Remaining", resourceCulture);
            }
        }
        
        internal static string RinseSolutionR2_Remaining {
            get {
                return ResourceManager.GetString("RinseSolutionR2_Remaining", resourceCulture);
            }
        }
        
        internal static string RunState {
            get {
                return ResourceManager.GetString("RunState", resourceCulture);
            }
        }
        
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        internal static string Vial {
            get {
                return ResourceManager.GetString("Vial", resourceCulture);
            }
        }
        
        internal static string Volume {
            get {
                return ResourceManager.GetString("Volume", resourceCulture);
            }
        }
    }
}
