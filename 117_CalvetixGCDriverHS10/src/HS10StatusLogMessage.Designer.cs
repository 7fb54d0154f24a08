namespace Calvetix.GCDriver.HS10 {
    /// <summary>
    ///   状態変化ログ用のローカライズされた文字列を検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class HS10StatusLogMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HS10StatusLogMessage() {
        }
        
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.HS10.HS10StatusLogMessage", typeof(HS10StatusLogMessage).Assembly);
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
        ///   待機中を示すローカライズされた文字列を検索します。
        /// </summary>
        internal static string InIdle {
            get {
                return ResourceManager.GetString("InIdle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バイアル番号付きメッセージの書式を検索します。
        /// </summary>
        internal static string MessageFormat {
            get {
                return ResourceManager.GetString("MessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バイアル番号なしメッセージの書式を検索します。
        /// </summary>
        internal static string MessageFormat_NoVialNo {
            get {
                return ResourceManager.GetString("MessageFormat_NoVialNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartAborting {
            get {
                return ResourceManager.GetString("StartAborting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartAgitation {
            get {
                return ResourceManager.GetString("StartAgitation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartAgitationEquilibration {
            get {
                return ResourceManager.GetString("StartAgitationEquilibration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartCarryIn {
            get {
                return ResourceManager.GetString("StartCarryIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartCarryOut {
            get {
                return ResourceManager.GetString("StartCarryOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartEquilibrating {
            get {
                return ResourceManager.GetString("StartEquilibrating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartInjectEquilibration {
            get {
                return ResourceManager.GetString("StartInjectEquilibration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartInjecting {
            get {
                return ResourceManager.GetString("StartInjecting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartLoadEquilibration {
            get {
                return ResourceManager.GetString("StartLoadEquilibration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartLoading {
            get {
                return ResourceManager.GetString("StartLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartNeedleChecking {
            get {
                return ResourceManager.GetString("StartNeedleChecking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartPressurizing {
            get {
                return ResourceManager.GetString("StartPressurizing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartPressurizingEquilibration {
            get {
                return ResourceManager.GetString("StartPressurizingEquilibration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartPurging {
            get {
                return ResourceManager.GetString("StartPurging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartVialCarryOutVialFromOven {
            get {
                return ResourceManager.GetString("StartVialCarryOutVialFromOven", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartVialCooling {
            get {
                return ResourceManager.GetString("StartVialCooling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartVialReturning {
            get {
                return ResourceManager.GetString("StartVialReturning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StartVialReturningNoNumber {
            get {
                return ResourceManager.GetString("StartVialReturningNoNumber", resourceCulture);
            }
        }
    }
}
