namespace Calvetix.GCDriver.HS10 {
    using System;
    
    
    /// <summary>
    ///   メッセージ文字列などをローカライズするための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ErrorMessage {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorMessage() {
        }
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.HS10.ErrorMessage", typeof(ErrorMessage).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての資源検索に関する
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
        
        internal static string AbortRunAsAbortSequenceMsg {
            get {
                return ResourceManager.GetString("AbortRunAsAbortSequenceMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Connot start overlap injeciton. と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CannotStartOverlapInjection {
            get {
                return ResourceManager.GetString("CannotStartOverlapInjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   In Run. と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMDRejectReason_InRun {
            get {
                return ResourceManager.GetString("CMDRejectReason_InRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サーバでエラーが発生しました。Initialize に失敗しました。 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DirectControl_CallInitilazieDevice_Error {
            get {
                return ResourceManager.GetString("DirectControl_CallInitilazieDevice_Error", resourceCulture);
            }
        }
        
        internal static string DirectControl_CallTErminateDevice_Error {
            get {
                return ResourceManager.GetString("DirectControl_CallTErminateDevice_Error", resourceCulture);
            }
        }
        
        internal static string DirectControlLog_Format {
            get {
                return ResourceManager.GetString("DirectControlLog_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   装置が Open できない。 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FailedToConnect {
            get {
                return ResourceManager.GetString("FailedToConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   装置にパラメータがダウンロードできない。 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FailedToDownload {
            get {
                return ResourceManager.GetString("FailedToDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   装置に接続しています。 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Information_Connect {
            get {
                return ResourceManager.GetString("Information_Connect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   装置から接続解除しています。 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Information_Disconnect {
            get {
                return ResourceManager.GetString("Information_Disconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pressurization started, stop pressurization removing the V2P initializer pin from between the Lid and the Primary vial. と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Information_InjectionPress_FMT {
            get {
                return ResourceManager.GetString("Information_InjectionPress_FMT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   USBドライバがインストールされていません と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Information_NoUSBDriver {
            get {
                return ResourceManager.GetString("Information_NoUSBDriver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Oven equilibration time {0}m %10s.{1}s. と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Information_OvenEquilTime_FMT {
            get {
                return ResourceManager.GetString("Information_OvenEquilTime_FMT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Run(Oven Equilibration Time) of Secondary Vial ${0} has ended. \nDo you want to abort the sequence? と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Information_OvenEquilTimeExtended_Abort {
            get {
                return ResourceManager.GetString("Information_OvenEquilTimeExtended_Abort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pressure, V1: {0} kPa; V2: {1} kPa. と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Information_PressProfile_FMT {
            get {
                return ResourceManager.GetString("Information_PressProfile_FMT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} [{1}]. と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Information_Result_FMT {
            get {
                return ResourceManager.GetString("Information_Result_FMT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vial reciprocating vigorously time {0}m %10s.{1}s. と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Information_VialAgitateTime_FMT {
            get {
                return ResourceManager.GetString("Information_VialAgitateTime_FMT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Injected と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InjectionResultCode_Injected {
            get {
                return ResourceManager.GetString("InjectionResultCode_Injected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Not Injected と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InjectionResultCode_NotInjected {
            get {
                return ResourceManager.GetString("InjectionResultCode_NotInjected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   装置の種類が無し と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NoInjectorFound {
            get {
                return ResourceManager.GetString("NoInjectorFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メソッドが無い と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NoMethod {
            get {
                return ResourceManager.GetString("NoMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メソッドがありません。 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NoMethodFound {
            get {
                return ResourceManager.GetString("NoMethodFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   通信が未構成 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotConfigured {
            get {
                return ResourceManager.GetString("NotConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   通信が未接続 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotConnected {
            get {
                return ResourceManager.GetString("NotConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   装置は、[Overlapped] にのみ対応しています。   シーケンスセットで、[Single] を設定してください。 と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotSupportedSequence {
            get {
                return ResourceManager.GetString("NotSupportedSequence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Warning! Before starting the HS-10, ensure that power is supplied via the battery or that the mains power is select from the Mains & back-up dip-switch on the HS-10 rear panel. と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PowerPlugWarning {
            get {
                return ResourceManager.GetString("PowerPlugWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サーバで失敗しました。Try to run fail. と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RunHasBeenTriggered {
            get {
                return ResourceManager.GetString("RunHasBeenTriggered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System is ready と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Done {
            get {
                return ResourceManager.GetString("SystemCheck_Done", resourceCulture);
            }
        }
    }
}
