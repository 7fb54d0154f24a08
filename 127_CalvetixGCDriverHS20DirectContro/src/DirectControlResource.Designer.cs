namespace Calvetix.GCDriver.HS20DirectControl {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    ///   コマンドの表示名はコマンドIDと同じ名前で引かれます (CommandNameProvider)。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DirectControlResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal DirectControlResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.GCDriver.HS20DirectControl.DirectControlResource", typeof(DirectControlResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string Connect {
            get {
                return ResourceManager.GetString("Connect", resourceCulture);
            }
        }
        
        internal static string DeviceList {
            get {
                return ResourceManager.GetString("DeviceList", resourceCulture);
            }
        }
        
        internal static string DeviceSerialNo {
            get {
                return ResourceManager.GetString("DeviceSerialNo", resourceCulture);
            }
        }
        
        internal static string Disconnect {
            get {
                return ResourceManager.GetString("Disconnect", resourceCulture);
            }
        }
        
        internal static string GetDeviceList {
            get {
                return ResourceManager.GetString("GetDeviceList", resourceCulture);
            }
        }
        
        internal static string HeaterOn {
            get {
                return ResourceManager.GetString("HeaterOn", resourceCulture);
            }
        }
        
        internal static string ResetConsumables_Injection {
            get {
                return ResourceManager.GetString("ResetConsumables_Injection", resourceCulture);
            }
        }
        
        internal static string ResetConsumables_Loop {
            get {
                return ResourceManager.GetString("ResetConsumables_Loop", resourceCulture);
            }
        }
        
        internal static string ResetConsumables_Needle {
            get {
                return ResourceManager.GetString("ResetConsumables_Needle", resourceCulture);
            }
        }
        
        internal static string ResetConsumables_SV1 {
            get {
                return ResourceManager.GetString("ResetConsumables_SV1", resourceCulture);
            }
        }
        
        internal static string ResetConsumables_SV2 {
            get {
                return ResourceManager.GetString("ResetConsumables_SV2", resourceCulture);
            }
        }
        
        internal static string ResetConsumables_SV3 {
            get {
                return ResourceManager.GetString("ResetConsumables_SV3", resourceCulture);
            }
        }
        
        internal static string ResetConsumables_Trap {
            get {
                return ResourceManager.GetString("ResetConsumables_Trap", resourceCulture);
            }
        }
        
        internal static string ResetConsumables_V1 {
            get {
                return ResourceManager.GetString("ResetConsumables_V1", resourceCulture);
            }
        }
        
        internal static string ResetConsumables_V2 {
            get {
                return ResourceManager.GetString("ResetConsumables_V2", resourceCulture);
            }
        }
        
        internal static string ResetValve {
            get {
                return ResourceManager.GetString("ResetValve", resourceCulture);
            }
        }
        
        internal static string SetOvenTemp {
            get {
                return ResourceManager.GetString("SetOvenTemp", resourceCulture);
            }
        }
        
        internal static string SetSystemCheckReady {
            get {
                return ResourceManager.GetString("SetSystemCheckReady", resourceCulture);
            }
        }
        
        internal static string SetTransferLineTemp {
            get {
                return ResourceManager.GetString("SetTransferLineTemp", resourceCulture);
            }
        }
        
        internal static string SetTrapEquilTemp {
            get {
                return ResourceManager.GetString("SetTrapEquilTemp", resourceCulture);
            }
        }
        
        internal static string SetValveTemp {
            get {
                return ResourceManager.GetString("SetValveTemp", resourceCulture);
            }
        }
        
        internal static string StartSystemCheckMessage {
            get {
                return ResourceManager.GetString("StartSystemCheckMessage", resourceCulture);
            }
        }
        
        internal static string StopSystemCheckMessage {
            get {
                return ResourceManager.GetString("StopSystemCheckMessage", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerform {
            get {
                return ResourceManager.GetString("SystemCheckPerform", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_CheckConsumables {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_CheckConsumables", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_CheckNeedle {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_CheckNeedle", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerform_Silent {
            get {
                return ResourceManager.GetString("SystemCheckPerform_Silent", resourceCulture);
            }
        }
        
        internal static string SystemCheckRequestResult {
            get {
                return ResourceManager.GetString("SystemCheckRequestResult", resourceCulture);
            }
        }
        
        internal static string SystemCheckStop {
            get {
                return ResourceManager.GetString("SystemCheckStop", resourceCulture);
            }
        }
        
        internal static string V1_Off_Value {
            get {
                return ResourceManager.GetString("V1_Off_Value", resourceCulture);
            }
        }
        
        internal static string V1_On_Value {
            get {
                return ResourceManager.GetString("V1_On_Value", resourceCulture);
            }
        }
        
        internal static string V2_Off_Value {
            get {
                return ResourceManager.GetString("V2_Off_Value", resourceCulture);
            }
        }
        
        internal static string V2_On_Value {
            get {
                return ResourceManager.GetString("V2_On_Value", resourceCulture);
            }
        }
    }
}
