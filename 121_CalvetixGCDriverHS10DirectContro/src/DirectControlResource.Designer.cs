namespace Calvetix.GCDriver.HS10DirectControl {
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
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.GCDriver.HS10DirectControl.DirectControlResource", typeof(DirectControlResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string ClearError {
            get {
                return ResourceManager.GetString("ClearError", resourceCulture);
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
        
        internal static string SetSystemCheckReady {
            get {
                return ResourceManager.GetString("SetSystemCheckReady", resourceCulture);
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
    }
}
