namespace Calvetix.LCDriver.CBM20A.CommonUI.Resources {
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
    internal class PdaStatus {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PdaStatus() {
        }
        
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.CommonUI.Resources.PdaStatus", typeof(PdaStatus).Assembly);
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
        ///   Fatal Error に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FatalError {
            get {
                return ResourceManager.GetString("FatalError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Measuring に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Measuring {
            get {
                return ResourceManager.GetString("Measuring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Not adjusted exposure time に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotAdjustExposureTime {
            get {
                return ResourceManager.GetString("NotAdjustExposureTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Not calibrated wavelength に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotCalibrateWavelength {
            get {
                return ResourceManager.GetString("NotCalibrateWavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Not connect cell に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotConnectCell {
            get {
                return ResourceManager.GetString("NotConnectCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Not registered cell に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotRegisterCell {
            get {
                return ResourceManager.GetString("NotRegisterCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Standby に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Standby {
            get {
                return ResourceManager.GetString("Standby", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Turn on/Off D2 lamp の類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string TurnOnOffLamp {
            get {
                return ResourceManager.GetString("TurnOnOffLamp", resourceCulture);
            }
        }
    }
}
