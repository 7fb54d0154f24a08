namespace Calvetix.LCDriver.CBM20A.Pump.Resources {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MethodReportStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MethodReportStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.Pump.Resources.MethodReportStrings", typeof(MethodReportStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        public static string Compressibility_MobilePhase { get { return ResourceManager.GetString("Compressibility_MobilePhase", resourceCulture); } }
        public static string FlowProgram { get { return ResourceManager.GetString("FlowProgram", resourceCulture); } }
        public static string MobilePhaseName { get { return ResourceManager.GetString("MobilePhaseName", resourceCulture); } }
        public static string Model { get { return ResourceManager.GetString("Model", resourceCulture); } }
        public static string Parameter_RinsingPump { get { return ResourceManager.GetString("Parameter_RinsingPump", resourceCulture); } }
        public static string PurgeOrder { get { return ResourceManager.GetString("PurgeOrder", resourceCulture); } }
        public static string PurgeOrder1st { get { return ResourceManager.GetString("PurgeOrder1st", resourceCulture); } }
        public static string PurgeOrder2nd { get { return ResourceManager.GetString("PurgeOrder2nd", resourceCulture); } }
        public static string PurgeOrder3rd { get { return ResourceManager.GetString("PurgeOrder3rd", resourceCulture); } }
        public static string PurgeOrder4th { get { return ResourceManager.GetString("PurgeOrder4th", resourceCulture); } }
        public static string PurgeTime { get { return ResourceManager.GetString("PurgeTime", resourceCulture); } }
        public static string RinsingPump_Off { get { return ResourceManager.GetString("RinsingPump_Off", resourceCulture); } }
        public static string RinsingPump_On { get { return ResourceManager.GetString("RinsingPump_On", resourceCulture); } }
        public static string SolenoidValveTableTitle { get { return ResourceManager.GetString("SolenoidValveTableTitle", resourceCulture); } }
        public static string TableCompressibilityColComposition { get { return ResourceManager.GetString("TableCompressibilityColComposition", resourceCulture); } }
        public static string TableCompressibilityColCompressibility { get { return ResourceManager.GetString("TableCompressibilityColCompressibility", resourceCulture); } }
        public static string Valve_Position { get { return ResourceManager.GetString("Valve_Position", resourceCulture); } }
    }
}
