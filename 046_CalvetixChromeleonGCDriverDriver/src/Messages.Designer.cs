namespace Calvetix.ChromeleonGCDriver.DriverEngine {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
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
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonGCDriver.DriverEngine.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべてについて、現在のスレッドの CurrentUICulture プロパティをオーバーライドします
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
        ///   StartRun 又は PrepareDeviceRun メソッドの実行中に Driver が Controller から Abort を受けました。 との類似のローカライズされた文字列を検索します。
        /// </summary>
        internal static string COMMAND_DoAbortRun {
            get {
                return ResourceManager.GetString("COMMAND_DoAbortRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サンプルは中断されました。 との類似のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_AbortedToAcquireSample {
            get {
                return ResourceManager.GetString("ERROR_AbortedToAcquireSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスの電源が切られています。 との類似のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_DeviceDisconnected {
            get {
                return ResourceManager.GetString("ERROR_DeviceDisconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Driver でステータス スレッドの中で例外が発生しました。 との類似のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_ExceptionInStatusThread {
            get {
                return ResourceManager.GetString("ERROR_ExceptionInStatusThread", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスの実行中止に失敗しました。 との類似のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_FailedToAbortRun {
            get {
                return ResourceManager.GetString("ERROR_FailedToAbortRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サンプルダウンが準備中に失敗しました。 との類似のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_FailedToDeviceInitializedForRun {
            get {
                return ResourceManager.GetString("ERROR_FailedToDeviceInitializedForRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サンプルの実行に失敗しました。 との類似のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_FailedToStartSampleRun {
            get {
                return ResourceManager.GetString("ERROR_FailedToStartSampleRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シーケンスの実行に失敗しました。 との類似のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_FailedToStartSequence {
            get {
                return ResourceManager.GetString("ERROR_FailedToStartSequence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Driver の実行中に致命的な問題が発生しました。 との類似のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_Fatal {
            get {
                return ResourceManager.GetString("ERROR_Fatal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスの実行準備中に PrepareDeviceRun が成功  (Not Ready  Ready 状態への変化) しませんでした。 との類似のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_OnSampleEndDuringPrepareDeviceRun {
            get {
                return ResourceManager.GetString("ERROR_OnSampleEndDuringPrepareDeviceRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   先に発行された StartRun 又は PrepareDeviceRun メソッド  が未だ実行中であり、新たな StartRun 又は PrepareDeviceRun メソッドの要求を受け付ける事はできませんでした。 との類似のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERROR_RunIsInProgress {
            get {
                return ResourceManager.GetString("ERROR_RunIsInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスが接続状態にありません。 との類似のローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARNING_StandAloneProgram {
            get {
                return ResourceManager.GetString("WARNING_StandAloneProgram", resourceCulture);
            }
        }
    }
}
