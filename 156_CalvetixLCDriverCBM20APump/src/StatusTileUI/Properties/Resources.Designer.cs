#pragma warning disable 1591

namespace Calvetix.LCDriver.CBM20A.Pump.StatusTileUI.Properties {
    
    
    /// <summary>
    ///   厳密に型付けされたリソース クラスです。文字列を検索したりするなどの、
    ///   リソースに関連付けられた型をルックアップします。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder というクラスを
    // ResGen または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.Pump.StatusTileUI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての
        ///   リソース検索に対し、現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   ブレンドラベル と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string Blending {
            get {
                return ResourceManager.GetString("Blending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   濃度 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string Concentration {
            get {
                return ResourceManager.GetString("Concentration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   流量ラベル と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string Flow {
            get {
                return ResourceManager.GetString("Flow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   移動相 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MobilePhase {
            get {
                return ResourceManager.GetString("MobilePhase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   %A と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PercentA {
            get {
                return ResourceManager.GetString("PercentA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   %B と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PercentB {
            get {
                return ResourceManager.GetString("PercentB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   %C と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PercentC {
            get {
                return ResourceManager.GetString("PercentC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   圧力ラベル と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string Pressure {
            get {
                return ResourceManager.GetString("Pressure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最大圧力ラベル と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PressureMaximum {
            get {
                return ResourceManager.GetString("PressureMaximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最小圧力ラベル と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PressureMinimum {
            get {
                return ResourceManager.GetString("PressureMinimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   二元グラジエント と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TabLabel_BGE {
            get {
                return ResourceManager.GetString("TabLabel_BGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   １Ｄ と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TabLabel_BGE_short {
            get {
                return ResourceManager.GetString("TabLabel_BGE_short", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アイソクラティック と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TabLabel_ISO {
            get {
                return ResourceManager.GetString("TabLabel_ISO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   低圧四元グラジエント と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TabLabel_LPGE {
            get {
                return ResourceManager.GetString("TabLabel_LPGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   低圧４Ｄ と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TabLabel_LPGE_short {
            get {
                return ResourceManager.GetString("TabLabel_LPGE_short", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ｌ？Ｃ－２０？Ｄ {0} と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TabLabel_ModuleFormat {
            get {
                return ResourceManager.GetString("TabLabel_ModuleFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   四元グラジエント と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TabLabel_QGE {
            get {
                return ResourceManager.GetString("TabLabel_QGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ４Ｄ と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TabLabel_QGE_short {
            get {
                return ResourceManager.GetString("TabLabel_QGE_short", resourceCulture);
            }
        }
        
        /// <summary>
        ///   チャンネル間グラジエント と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TabLabel_TGE {
            get {
                return ResourceManager.GetString("TabLabel_TGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ２Ｄ と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TabLabel_TGE_short {
            get {
                return ResourceManager.GetString("TabLabel_TGE_short", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A液 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TextA {
            get {
                return ResourceManager.GetString("TextA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   B液 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TextB {
            get {
                return ResourceManager.GetString("TextB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   C液 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TextC {
            get {
                return ResourceManager.GetString("TextC", resourceCulture);
            }
        }

        /// <summary>
        ///   D液 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TextD
        {
            get
            {
                return ResourceManager.GetString("TextD", resourceCulture);
            }
        }

        /// <summary>
        ///   オンにします と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string Tooltip_PumpOnButton {
            get {
                return ResourceManager.GetString("Tooltip_PumpOnButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バルブ と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string Valve {
            get {
                return ResourceManager.GetString("Valve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ポート と類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ValvePositionSeparator {
            get {
                return ResourceManager.GetString("ValvePositionSeparator", resourceCulture);
            }
        }
    }
}
