namespace Calvetix.ChromeleonDriver.PDA.CustomValidators.Resources {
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
    internal class ValidateMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ValidateMessage() {
        }
        
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonDriver.PDA.CustomValidators.Resources.ValidateMessage", typeof(ValidateMessage).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型付けされたこのリソース クラスを使用して、すべての検索リソースに対し、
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
        ///   {0} を超える値を入力することはできません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateError_AcqOffInvalidRange {
            get {
                return ResourceManager.GetString("ValidateError_AcqOffInvalidRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}.{1} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DDKID_Format {
            get {
                return ResourceManager.GetString("DDKID_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AcqOff に対応するプロパティが見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateError_AcqOffIsMissing {
            get {
                return ResourceManager.GetString("ValidateError_AcqOffIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AcqOn の開始時間と AcqOff の終了時間に異なる値をセットすることはできません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateError_AcqOffNotSameTime {
            get {
                return ResourceManager.GetString("ValidateError_AcqOffNotSameTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AcqOff に対応する AcqOn プロパティが見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateError_AcqOffWithoutPreviousAcqOn {
            get {
                return ResourceManager.GetString("ValidateError_AcqOffWithoutPreviousAcqOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AcqOn の開始時間に 0 以外の値をセットすることはできません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateError_AcqOnNotStartTime {
            get {
                return ResourceManager.GetString("ValidateError_AcqOnNotStartTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   値が大小関係に反しています に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateError_RangeError {
            get {
                return ResourceManager.GetString("ValidateError_RangeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}nm を超える値を入力することはできません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateError_WavelengthMaxLimit {
            get {
                return ResourceManager.GetString("ValidateError_WavelengthMaxLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}nm 以下の値を入力することはできません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateError_WavelengthMinLimit {
            get {
                return ResourceManager.GetString("ValidateError_WavelengthMinLimit", resourceCulture);
            }
        }
    }
}
