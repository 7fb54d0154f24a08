namespace Calvetix.GCDriver.GC2030UI.Status {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StatusUIResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StatusUIResources() {
        }
        
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GC2030UI.Status.StatusUIResources", typeof(StatusUIResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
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
        
        /// <summary>
        ///   AOCBlankTray に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AOC_NoVialeVal {
            get {
                return ResourceManager.GetString("AOC_NoVialeVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Close に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CloseButton {
            get {
                return ResourceManager.GetString("CloseButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consumable Reset に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ConsumableReset {
            get {
                return ResourceManager.GetString("ConsumableReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Crossed coolant used time に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CRGCoolantUsedTime {
            get {
                return ResourceManager.GetString("CRGCoolantUsedTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC-002010 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DeviceIdentificationString_GC {
            get {
                return ResourceManager.GetString("DeviceIdentificationString_GC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Insert Left に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InsertLUsedCounts {
            get {
                return ResourceManager.GetString("InsertLUsedCounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Insert Right に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InsertRUsedCounts {
            get {
                return ResourceManager.GetString("InsertRUsedCounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Insert に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InsertUsedCounts {
            get {
                return ResourceManager.GetString("InsertUsedCounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Parameters に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ParameterSetting {
            get {
                return ResourceManager.GetString("ParameterSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Relay に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Relay {
            get {
                return ResourceManager.GetString("Relay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ResetButton {
            get {
                return ResourceManager.GetString("ResetButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Septum Left に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SeptumLUsedCounts {
            get {
                return ResourceManager.GetString("SeptumLUsedCounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Septum Right に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SeptumRUsedCounts {
            get {
                return ResourceManager.GetString("SeptumRUsedCounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Septum に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SeptumUsedCounts {
            get {
                return ResourceManager.GetString("SeptumUsedCounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   command_text に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck {
            get {
                return ResourceManager.GetString("SystemCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &gt;&gt; に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolTip_NextInstrument {
            get {
                return ResourceManager.GetString("ToolTip_NextInstrument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ▼ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolTip_ShowDetail {
            get {
                return ResourceManager.GetString("ToolTip_ShowDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ▲ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolTip_ShowNormal {
            get {
                return ResourceManager.GetString("ToolTip_ShowNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unified System Check に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UnifiedSystemCheck {
            get {
                return ResourceManager.GetString("UnifiedSystemCheck", resourceCulture);
            }
        }
    }
}
