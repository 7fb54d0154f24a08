namespace Calvetix.GCDriver.HS10Config {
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
    internal class ConfigResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ConfigResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.HS10Config.ConfigResource", typeof(ConfigResource).Assembly);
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
        ///   Dual Acquisitionマニーホールドによって送信される「Acquisition=AllInjector」のローカライズされた文字列を検索します。
        /// </summary>
        internal static string AllInjectorName_Dual {
            get {
                return ResourceManager.GetString("AllInjectorName_Dual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dual Acquisitionマニーホールドによって送信される「Acquisition=AllInjector」のローカライズされた文字列を検索します。
        /// </summary>
        internal static string AllInjectorName_Single {
            get {
                return ResourceManager.GetString("AllInjectorName_Single", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AnalysisMode (For Nitrogen Analysis. for HS)。
        /// </summary>
        internal static string AnalysisMode {
            get {
                return ResourceManager.GetString("AnalysisMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Constant Amount。
        /// </summary>
        internal static string AnalysisModes_Constant {
            get {
                return ResourceManager.GetString("AnalysisModes_Constant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MHE Correction。
        /// </summary>
        internal static string AnalysisModes_MHE {
            get {
                return ResourceManager.GetString("AnalysisModes_MHE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   接続 MCId。
        /// </summary>
        internal static string AssociatedGC {
            get {
                return ResourceManager.GetString("AssociatedGC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   この機能は、お客様にて条件設定を行う必要がなくなる、装置の自動認識のための設定値を取り扱います。
        /// </summary>
        internal static string AutoConfigInfo {
            get {
                return ResourceManager.GetString("AutoConfigInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Check。
        /// </summary>
        internal static string BoolCheck {
            get {
                return ResourceManager.GetString("BoolCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   装着。
        /// </summary>
        internal static string BoolInstalled {
            get {
                return ResourceManager.GetString("BoolInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No。
        /// </summary>
        internal static string BoolNo {
            get {
                return ResourceManager.GetString("BoolNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Don't Check。
        /// </summary>
        internal static string BoolNotCheck {
            get {
                return ResourceManager.GetString("BoolNotCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未装着。
        /// </summary>
        internal static string BoolNotInstalled {
            get {
                return ResourceManager.GetString("BoolNotInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unuse。
        /// </summary>
        internal static string BoolNoUse {
            get {
                return ResourceManager.GetString("BoolNoUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Off。
        /// </summary>
        internal static string BoolOff {
            get {
                return ResourceManager.GetString("BoolOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   On。
        /// </summary>
        internal static string BoolOn {
            get {
                return ResourceManager.GetString("BoolOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Use。
        /// </summary>
        internal static string BoolUse {
            get {
                return ResourceManager.GetString("BoolUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Yes。
        /// </summary>
        internal static string BoolYes {
            get {
                return ResourceManager.GetString("BoolYes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイス名。
        /// </summary>
        internal static string DeviceName {
            get {
                return ResourceManager.GetString("DeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   識別ID。
        /// </summary>
        internal static string DllID {
            get {
                return ResourceManager.GetString("DllID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Enable Overlap Injection。
        /// </summary>
        internal static string EnableOverlapInjection {
            get {
                return ResourceManager.GetString("EnableOverlapInjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   0.2ml。
        /// </summary>
        internal static string ESampleLoop_V0p2ml {
            get {
                return ResourceManager.GetString("ESampleLoop_V0p2ml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1.0ml。
        /// </summary>
        internal static string ESampleLoop_V1ml {
            get {
                return ResourceManager.GetString("ESampleLoop_V1ml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3.0ml。
        /// </summary>
        internal static string ESampleLoop_V3ml {
            get {
                return ResourceManager.GetString("ESampleLoop_V3ml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   装置が準備完了となるまでにかかる時間。ユーザーの要求により変更可能です。 
        ///（秒単位）。
        /// </summary>
        internal static string GCReady {
            get {
                return ResourceManager.GetString("GCReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   装置が準備完了となるまでにかかる時間（最大時間）。 
        ///（秒単位）。
        /// </summary>
        internal static string GCReadyExtendTime {
            get {
                return ResourceManager.GetString("GCReadyExtendTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Select if APC is installed.。
        /// </summary>
        internal static string HS10APCPort_Apc {
            get {
                return ResourceManager.GetString("HS10APCPort_Apc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No APC。
        /// </summary>
        internal static string HS10APCPort_None {
            get {
                return ResourceManager.GetString("HS10APCPort_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   確認 Headspace Sample Vial Use Setting.
        ///For full details about how to confirm what bottle is enabled or disabled, see in the HSi V.10 Instruction Manual..。
        /// </summary>
        internal static string HS10Batchtable {
            get {
                return ResourceManager.GetString("HS10Batchtable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定項目。
        /// </summary>
        internal static string HS10Config {
            get {
                return ResourceManager.GetString("HS10Config", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デモのみのメソッドの設定項目。
        /// </summary>
        internal static string HS10DemoConfig {
            get {
                return ResourceManager.GetString("HS10DemoConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Not Defined。
        /// </summary>
        internal static string HS10InstType_NotDefined {
            get {
                return ResourceManager.GetString("HS10InstType_NotDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Injection Loaction。
        /// </summary>
        internal static string InjectionLoaction {
            get {
                return ResourceManager.GetString("InjectionLoaction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ？？？？？。
        /// </summary>
        internal static string IsDemo {
            get {
                return ResourceManager.GetString("IsDemo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Line GAS {0}。
        /// </summary>
        internal static string LineNameFormat {
            get {
                return ResourceManager.GetString("LineNameFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   装置に割り当てている番号。
        /// </summary>
        internal static string LineNo {
            get {
                return ResourceManager.GetString("LineNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Loop Unit Times。
        /// </summary>
        internal static string LoopUnitTimes {
            get {
                return ResourceManager.GetString("LoopUnitTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力した数値が正しくありません。
        /// </summary>
        internal static string Message_ValueIsNotCorrect {
            get {
                return ResourceManager.GetString("Message_ValueIsNotCorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型格型式。
        /// </summary>
        internal static string ModelType {
            get {
                return ResourceManager.GetString("ModelType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Needle Wash。
        /// </summary>
        internal static string NeedleTimes {
            get {
                return ResourceManager.GetString("NeedleTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No Vial Actions。
        /// </summary>
        internal static string NoVialAction {
            get {
                return ResourceManager.GetString("NoVialAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Operation Times。
        /// </summary>
        internal static string OperationTimes {
            get {
                return ResourceManager.GetString("OperationTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The APC outpressure setting range: 10 to 500 kPa.。
        /// </summary>
        internal static string PossibleAPCRange {
            get {
                return ResourceManager.GetString("PossibleAPCRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   圧力値単位。
        /// </summary>
        internal static string PressureUnit {
            get {
                return ResourceManager.GetString("PressureUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Purge When Pressurized APC Stops。
        /// </summary>
        internal static string PurgeAPC {
            get {
                return ResourceManager.GetString("PurgeAPC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レジストリキー。
        /// </summary>
        internal static string RegKey {
            get {
                return ResourceManager.GetString("RegKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Romバージョン。
        /// </summary>
        internal static string RomVer {
            get {
                return ResourceManager.GetString("RomVer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sample Loop Size。
        /// </summary>
        internal static string SampleLoop {
            get {
                return ResourceManager.GetString("SampleLoop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   製番。
        /// </summary>
        internal static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Switching Valve。
        /// </summary>
        internal static string SwitchingValveTimes {
            get {
                return ResourceManager.GetString("SwitchingValveTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システムチェック。
        /// </summary>
        internal static string SystemCheck {
            get {
                return ResourceManager.GetString("SystemCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   This can be used to confirm the needle gas pressure status. If “Check Needle Gas Pressure” is on, the HSi V.10 Plus will check the pressure at the end of the needle.。
        /// </summary>
        internal static string SystemCheck_NeedleCheckGasPressure {
            get {
                return ResourceManager.GetString("SystemCheck_NeedleCheckGasPressure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SystemReadyが安定するまでの経過時間。ユーザーの要求により変更可能です。
        ///（秒単位）。
        /// </summary>
        internal static string SystemReady {
            get {
                return ResourceManager.GetString("SystemReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SystemReadyが安定するまでの経過時間（最大時間）。
        ///（秒単位）。
        /// </summary>
        internal static string SystemReadyExtendTime {
            get {
                return ResourceManager.GetString("SystemReadyExtendTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Transfer Line。
        /// </summary>
        internal static string TransferLine {
            get {
                return ResourceManager.GetString("TransferLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   トラップユニット加熱回数。
        /// </summary>
        internal static string TrapUnitTimes {
            get {
                return ResourceManager.GetString("TrapUnitTimes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UnitId値（Hex）。
        /// </summary>
        internal static string UnitID {
            get {
                return ResourceManager.GetString("UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル ID。
        /// </summary>
        internal static string UseBarcode {
            get {
                return ResourceManager.GetString("UseBarcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   With。
        /// </summary>
        internal static string UsingHS {
            get {
                return ResourceManager.GetString("UsingHS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バルプの種類。
        /// </summary>
        internal static string ValveType {
            get {
                return ResourceManager.GetString("ValveType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CALVETIXなところ。
        /// </summary>
        internal static string VendorShortName {
            get {
                return ResourceManager.GetString("VendorShortName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サンプルバイアル設定。
        /// </summary>
        internal static string VialData {
            get {
                return ResourceManager.GetString("VialData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pressurization time of Default sample vial。
        /// </summary>
        internal static string VialDefault {
            get {
                return ResourceManager.GetString("VialDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サンプルバイアル 加圧時間（最大値)。
        ///0～25000を設定入力してください。。
        /// </summary>
        internal static string VialMax {
            get {
                return ResourceManager.GetString("VialMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サンプルバイアル 加圧時間（最小値)。
        ///0～25000を設定入力してください。
        /// </summary>
        internal static string VialMin {
            get {
                return ResourceManager.GetString("VialMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Abort (Shut Down and Trap Gas).。
        /// </summary>
        internal static string VialNotFoundActions_Abort {
            get {
                return ResourceManager.GetString("VialNotFoundActions_Abort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サンプル無しの場合に機能します。解析の中止を選択した場合は、システムがシャットダウンし、ガスが流れ停止して、自動的に正常な状態に戻ります。   サンプル無しの場合に機能します。解析の中止を選択した場合は、システムがシャットダウンし、ガスが流れ停止して、自動的に正常な状態に戻ります。
        ///If no sample vials are found, either skip the sample or abort analysis.
        ///If “Abort” is selected the system will shut down, the gas flow will cease and normal condition will be automatically reset.
        ///If “Skip” is selected analysis will continue to the next sample.
        ///If either option is chosen, the item will be marked as an Error in the result file.。
        /// </summary>
        internal static string VialNotFoundActions_Skip {
            get {
                return ResourceManager.GetString("VialNotFoundActions_Skip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vial Pressurize APC Time。
        ///例:451秒（有効数字5桁）。
        /// </summary>
        internal static string VialPressurizeAPC {
            get {
                return ResourceManager.GetString("VialPressurizeAPC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} ~ {1} (Int)。
        /// </summary>
        internal static string VialRangeFormat {
            get {
                return ResourceManager.GetString("VialRangeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} ~ {1} (ml)。
        /// </summary>
        internal static string VolumeRangeFormat {
            get {
                return ResourceManager.GetString("VolumeRangeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} ~ infinite (ml)。
        /// </summary>
        internal static string VolumeRangeInfinitFormat {
            get {
                return ResourceManager.GetString("VolumeRangeInfinitFormat", resourceCulture);
            }
        }
    }
}
