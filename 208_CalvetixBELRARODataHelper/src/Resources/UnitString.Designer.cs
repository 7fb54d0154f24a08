namespace Calvetix.BELRARO.DataHelper.Resources {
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
    internal class UnitString {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UnitString() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.DataHelper.Resources.UnitString", typeof(UnitString).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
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
        
        /// <summary>
        ///   AU に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_AU {
            get {
                return ResourceManager.GetString("Unit_AU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   bar に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_bar {
            get {
                return ResourceManager.GetString("Unit_bar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   degC に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_Celsius {
            get {
                return ResourceManager.GetString("Unit_Celsius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   h に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_Hour {
            get {
                return ResourceManager.GetString("Unit_Hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hz に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_Hz {
            get {
                return ResourceManager.GetString("Unit_Hz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1/GPa に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_InvGPa {
            get {
                return ResourceManager.GetString("Unit_InvGPa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   kgf に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_kgf {
            get {
                return ResourceManager.GetString("Unit_kgf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   kPa に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_kPa {
            get {
                return ResourceManager.GetString("Unit_kPa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   L に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_L {
            get {
                return ResourceManager.GetString("Unit_L", resourceCulture);
            }
        }
        
        /// <summary>
        ///   mAU に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_mAU {
            get {
                return ResourceManager.GetString("Unit_mAU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   msec に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_MilliSecond {
            get {
                return ResourceManager.GetString("Unit_MilliSecond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   min に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_Minute {
            get {
                return ResourceManager.GetString("Unit_Minute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   mL に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_mL {
            get {
                return ResourceManager.GetString("Unit_mL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   mL/min に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_mL_per_min {
            get {
                return ResourceManager.GetString("Unit_mL_per_min", resourceCulture);
            }
        }
        
        /// <summary>
        ///   mm に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_mm {
            get {
                return ResourceManager.GetString("Unit_mm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MPa に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_MPa {
            get {
                return ResourceManager.GetString("Unit_MPa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   mV に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_mV {
            get {
                return ResourceManager.GetString("Unit_mV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   nm に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_nm {
            get {
                return ResourceManager.GetString("Unit_nm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   % に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_Percent {
            get {
                return ResourceManager.GetString("Unit_Percent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   psi に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_psi {
            get {
                return ResourceManager.GetString("Unit_psi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   sec に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_Second {
            get {
                return ResourceManager.GetString("Unit_Second", resourceCulture);
            }
        }
        
        /// <summary>
        ///   uL に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_uL {
            get {
                return ResourceManager.GetString("Unit_uL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   uL/s に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_uL_per_Second {
            get {
                return ResourceManager.GetString("Unit_uL_per_Second", resourceCulture);
            }
        }
        
        /// <summary>
        ///   uV に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Unit_uV {
            get {
                return ResourceManager.GetString("Unit_uV", resourceCulture);
            }
        }
    }
}
