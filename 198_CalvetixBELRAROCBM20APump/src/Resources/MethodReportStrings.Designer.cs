namespace Calvetix.BELRARO.CBM20A.Pump.Resources {
    /// <summary>
    ///   ローカル化された文字列などを検索するための、型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MethodReportStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MethodReportStrings() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Pump.Resources.MethodReportStrings", typeof(MethodReportStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        internal static string Compressibility_MobilePhase {
            get {
                return ResourceManager.GetString("Compressibility_MobilePhase", resourceCulture);
            }
        }
        
        internal static string FlowProgram {
            get {
                return ResourceManager.GetString("FlowProgram", resourceCulture);
            }
        }
        
        internal static string MobilePhaseName {
            get {
                return ResourceManager.GetString("MobilePhaseName", resourceCulture);
            }
        }
        
        internal static string Model {
            get {
                return ResourceManager.GetString("Model", resourceCulture);
            }
        }

        internal static string Parameter_RinsingPump {
            get {
                return ResourceManager.GetString("Parameter_RinsingPump", resourceCulture);
            }
        }
        
        internal static string PurgeOrder {
            get {
                return ResourceManager.GetString("PurgeOrder", resourceCulture);
            }
        }
        
        internal static string PurgeOrder1st {
            get {
                return ResourceManager.GetString("PurgeOrder1st", resourceCulture);
            }
        }
        
        internal static string PurgeOrder2nd {
            get {
                return ResourceManager.GetString("PurgeOrder2nd", resourceCulture);
            }
        }
        
        internal static string PurgeOrder3rd {
            get {
                return ResourceManager.GetString("PurgeOrder3rd", resourceCulture);
            }
        }
        
        internal static string PurgeOrder4th {
            get {
                return ResourceManager.GetString("PurgeOrder4th", resourceCulture);
            }
        }
        
        internal static string PurgeTime {
            get {
                return ResourceManager.GetString("PurgeTime", resourceCulture);
            }
        }
        
        internal static string RinsingPump_Off {
            get {
                return ResourceManager.GetString("RinsingPump_Off", resourceCulture);
            }
        }
        
        internal static string RinsingPump_On {
            get {
                return ResourceManager.GetString("RinsingPump_On", resourceCulture);
            }
        }
        
        internal static string SolenoidValveModel {
            get {
                return ResourceManager.GetString("SolenoidValveModel", resourceCulture);
            }
        }
        
        internal static string SolenoidValveTableTitle {
            get {
                return ResourceManager.GetString("SolenoidValveTableTitle", resourceCulture);
            }
        }
        
        internal static string TableCompressibility {
            get {
                return ResourceManager.GetString("TableCompressibility", resourceCulture);
            }
        }
        
        internal static string TableCompressibilityColComposition {
            get {
                return ResourceManager.GetString("TableCompressibilityColComposition", resourceCulture);
            }
        }
        
        internal static string TableCompressibilityColCompressibility {
            get {
                return ResourceManager.GetString("TableCompressibilityColCompressibility", resourceCulture);
            }
        }
        
        internal static string TableCompressibilityRowMobilePhase {
            get {
                return ResourceManager.GetString("TableCompressibilityRowMobilePhase", resourceCulture);
            }
        }
        
        internal static string TableCompressibilityRowSolvent {
            get {
                return ResourceManager.GetString("TableCompressibilityRowSolvent", resourceCulture);
            }
        }
        
        internal static string Valve_Position {
            get {
                return ResourceManager.GetString("Valve_Position", resourceCulture);
            }
        }
    }
}
