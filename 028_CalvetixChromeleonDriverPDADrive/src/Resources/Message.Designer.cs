namespace Calvetix.ChromeleonDriver.PDA.Driver.Resources {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Message {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Message() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonDriver.PDA.Driver.Resources.Message", typeof(Message).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします
        ///   (この厳密に型指定されたリソース クラスを使用して、すべてのリソース ルックアップを実行します)。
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
        
        internal static string ERROR_AbortedToAcquireSample {
            get {
                return ResourceManager.GetString("ERROR_AbortedToAcquireSample", resourceCulture);
            }
        }
        
        internal static string ERROR_CheckMethodValidation {
            get {
                return ResourceManager.GetString("ERROR_CheckMethodValidation", resourceCulture);
            }
        }
        
        internal static string ERROR_ClearErrorUnavailableNow {
            get {
                return ResourceManager.GetString("ERROR_ClearErrorUnavailableNow", resourceCulture);
            }
        }
        
        internal static string ERROR_DeviceDisconnected {
            get {
                return ResourceManager.GetString("ERROR_DeviceDisconnected", resourceCulture);
            }
        }
        
        internal static string ERROR_DuplicateRun {
            get {
                return ResourceManager.GetString("ERROR_DuplicateRun", resourceCulture);
            }
        }
        
        internal static string ERROR_ExceptionInStatusThread {
            get {
                return ResourceManager.GetString("ERROR_ExceptionInStatusThread", resourceCulture);
            }
        }
        
        internal static string ERROR_FaileClearError {
            get {
                return ResourceManager.GetString("ERROR_FaileClearError", resourceCulture);
            }
        }
        
        internal static string ERROR_FailedConnectDevice {
            get {
                return ResourceManager.GetString("ERROR_FailedConnectDevice", resourceCulture);
            }
        }
        
        internal static string ERROR_FailedManualAcqStart {
            get {
                return ResourceManager.GetString("ERROR_FailedManualAcqStart", resourceCulture);
            }
        }
        
        internal static string ERROR_FailedToAbortRun {
            get {
                return ResourceManager.GetString("ERROR_FailedToAbortRun", resourceCulture);
            }
        }
        
        internal static string ERROR_FailedToCreateProperty {
            get {
                return ResourceManager.GetString("ERROR_FailedToCreateProperty", resourceCulture);
            }
        }
        
        internal static string ERROR_FailedToDeviceInitializedForRun {
            get {
                return ResourceManager.GetString("ERROR_FailedToDeviceInitializedForRun", resourceCulture);
            }
        }
        
        internal static string ERROR_FailedToExecuteNoCustomData {
            get {
                return ResourceManager.GetString("ERROR_FailedToExecuteNoCustomData", resourceCulture);
            }
        }
        
        internal static string ERROR_FailedToGetProperty {
            get {
                return ResourceManager.GetString("ERROR_FailedToGetProperty", resourceCulture);
            }
        }
        
        internal static string ERROR_FailedToSetLampMode {
            get {
                return ResourceManager.GetString("ERROR_FailedToSetLampMode", resourceCulture);
            }
        }
        
        internal static string ERROR_FailedToStartSampleRun {
            get {
                return ResourceManager.GetString("ERROR_FailedToStartSampleRun", resourceCulture);
            }
        }
        
        internal static string ERROR_FailedToStartSystemCheck {
            get {
                return ResourceManager.GetString("ERROR_FailedToStartSystemCheck", resourceCulture);
            }
        }
        
        internal static string ERROR_FailedToStopSystemCheck {
            get {
                return ResourceManager.GetString("ERROR_FailedToStopSystemCheck", resourceCulture);
            }
        }
        
        internal static string ERROR_FailedToSystemCheckOption {
            get {
                return ResourceManager.GetString("ERROR_FailedToSystemCheckOption", resourceCulture);
            }
        }
        
        internal static string ERROR_Fatal {
            get {
                return ResourceManager.GetString("ERROR_Fatal", resourceCulture);
            }
        }
        
        internal static string ERROR_GetPropertyUnavailableNow {
            get {
                return ResourceManager.GetString("ERROR_GetPropertyUnavailableNow", resourceCulture);
            }
        }
        
        internal static string ERROR_InvalidDDKConfig {
            get {
                return ResourceManager.GetString("ERROR_InvalidDDKConfig", resourceCulture);
            }
        }
        
        internal static string ERROR_InvalidSpectrumRunInfo {
            get {
                return ResourceManager.GetString("ERROR_InvalidSpectrumRunInfo", resourceCulture);
            }
        }
        
        internal static string ERROR_LostCommunication {
            get {
                return ResourceManager.GetString("ERROR_LostCommunication", resourceCulture);
            }
        }
        
        internal static string ERROR_ManualAcqOnOffNotAllowed {
            get {
                return ResourceManager.GetString("ERROR_ManualAcqOnOffNotAllowed", resourceCulture);
            }
        }
        
        internal static string ERROR_ManualControlDuringRun {
            get {
                return ResourceManager.GetString("ERROR_ManualControlDuringRun", resourceCulture);
            }
        }
        
        internal static string ERROR_ManualControlKeyLock {
            get {
                return ResourceManager.GetString("ERROR_ManualControlKeyLock", resourceCulture);
            }
        }
        
        internal static string ERROR_ManualMethodPropertyExecution {
            get {
                return ResourceManager.GetString("ERROR_ManualMethodPropertyExecution", resourceCulture);
            }
        }
        
        internal static string Error_Offline {
            get {
                return ResourceManager.GetString("Error_Offline", resourceCulture);
            }
        }
        
        internal static string ERROR_OnSampleEndDuringPrepareDeviceRun {
            get {
                return ResourceManager.GetString("ERROR_OnSampleEndDuringPrepareDeviceRun", resourceCulture);
            }
        }
        
        internal static string ERROR_RunIsInProgress {
            get {
                return ResourceManager.GetString("ERROR_RunIsInProgress", resourceCulture);
            }
        }
        
        internal static string ERROR_SameInstancePerInstrument {
            get {
                return ResourceManager.GetString("ERROR_SameInstancePerInstrument", resourceCulture);
            }
        }
        
        internal static string ERROR_StartManualRunWithNot0 {
            get {
                return ResourceManager.GetString("ERROR_StartManualRunWithNot0", resourceCulture);
            }
        }
        
        internal static string ERROR_StartRun_RunningSystemCheck {
            get {
                return ResourceManager.GetString("ERROR_StartRun_RunningSystemCheck", resourceCulture);
            }
        }
        
        internal static string ERROR_SystemCheckInSimulationMode {
            get {
                return ResourceManager.GetString("ERROR_SystemCheckInSimulationMode", resourceCulture);
            }
        }
    }
}
