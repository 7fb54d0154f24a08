namespace Calvetix.ChromeleonGCDriver.GC2030.Validator {
    /// <summary>
    ///   Validator用の文字列を格納する
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonGCDriver.GC2030.Validator.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密な型指定のこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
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
        ///   Method をチェック中にエラーが発生しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_CheckMethodValidation {
            get {
                return ResourceManager.GetString("ERROR_CheckMethodValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///    [{0}]の設定値[{1}]は、最終値Time[{2}]前に設定してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateMessage_AcqOffBeforeLastTime {
            get {
                return ResourceManager.GetString("ValidateMessage_AcqOffBeforeLastTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///    [{0}]の設定値[{1}]は、最終値Time "{2}" 前に設定してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateMessage_AcqOffWithinStopTime {
            get {
                return ResourceManager.GetString("ValidateMessage_AcqOffWithinStopTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スイッチング値が不正です、スイッチング値は偶数の値を設定してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateMessage_InvalidSwithingNumber {
            get {
                return ResourceManager.GetString("ValidateMessage_InvalidSwithingNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///    タイムステップ値[{0}]を[{1}]以下に設定することはできません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateMessage_InvalidTimeStep {
            get {
                return ResourceManager.GetString("ValidateMessage_InvalidTimeStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   事前ランプログラム内のBeginは1回のみ設定可能です に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateMessage_PrerunProgramHasOnlyOneBegin {
            get {
                return ResourceManager.GetString("ValidateMessage_PrerunProgramHasOnlyOneBegin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   事前ランプログラムはBeginで開始して下さい に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateMessage_PrerunProgramStartByBegin {
            get {
                return ResourceManager.GetString("ValidateMessage_PrerunProgramStartByBegin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   事前ランプログラム内の時間は正の値を指定してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateMessage_PrerunProgramTimeIsNegative {
            get {
                return ResourceManager.GetString("ValidateMessage_PrerunProgramTimeIsNegative", resourceCulture);
            }
        }
        
        /// <summary>
        ///    ステータス値[{0}]は、DET値[{1}]以後に設定してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateMessage_StatusAcqOffBeforeDetAcqOff {
            get {
                return ResourceManager.GetString("ValidateMessage_StatusAcqOffBeforeDetAcqOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   タイム・プログラムのストップは、Step 10の値として設定してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateMessage_TimeProgramStopStep10 {
            get {
                return ResourceManager.GetString("ValidateMessage_TimeProgramStopStep10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   タイムプログラムの時間は、正の値を設定してください に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateMessage_TimeProgramTimeIsPositive {
            get {
                return ResourceManager.GetString("ValidateMessage_TimeProgramTimeIsPositive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TrapTemperature を -10℃ 以下に設定することができません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateMessage_TrapTempErrorUnderM10 {
            get {
                return ResourceManager.GetString("ValidateMessage_TrapTempErrorUnderM10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TrapTemperature を -20℃ 以下に設定することができません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidateMessage_TrapTempErrorUnderM20 {
            get {
                return ResourceManager.GetString("ValidateMessage_TrapTempErrorUnderM20", resourceCulture);
            }
        }
    }
}
