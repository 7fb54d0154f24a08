namespace Calvetix.BELRARO.CBM20A.CommonData.Properties {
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
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.CommonData.Properties.Resources", typeof(Resources).Assembly);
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
        ///   正しくないアドレスです。(方向：例はポンプB)&gt;&gt; の類似した型 の文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_InvalidAddress {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}から{1}まで{2}間隔で。 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string InvalidRange_WithStep {
            get {
                return ResourceManager.GetString("InvalidRange_WithStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   bar の類似した型 の文字列を検索します。
        /// </summary>
        internal static string PressureUnitType_bar {
            get {
                return ResourceManager.GetString("PressureUnitType_bar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   kgf の類似した型 の文字列を検索します。
        /// </summary>
        internal static string PressureUnitType_kgf {
            get {
                return ResourceManager.GetString("PressureUnitType_kgf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MPa の類似した型 の文字列を検索します。
        /// </summary>
        internal static string PressureUnitType_MPa {
            get {
                return ResourceManager.GetString("PressureUnitType_MPa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   psi の類似した型 の文字列を検索します。
        /// </summary>
        internal static string PressureUnitType_psi {
            get {
                return ResourceManager.GetString("PressureUnitType_psi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-13AL の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SixPosValveType_FCV_13AL {
            get {
                return ResourceManager.GetString("SixPosValveType_FCV_13AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-14AH の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SixPosValveType_FCV_14AH {
            get {
                return ResourceManager.GetString("SixPosValveType_FCV_14AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-10AL の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_FCV_10AL {
            get {
                return ResourceManager.GetString("SolenoidValve_FCV_10AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-10ALvp の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_FCV_10ALvp {
            get {
                return ResourceManager.GetString("SolenoidValve_FCV_10ALvp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-11AL の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_FCV_11AL {
            get {
                return ResourceManager.GetString("SolenoidValve_FCV_11AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-11ALS の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_FCV_11ALS {
            get {
                return ResourceManager.GetString("SolenoidValve_FCV_11ALS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-15AL の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_FCV_15AL {
            get {
                return ResourceManager.GetString("SolenoidValve_FCV_15AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LPGE内蔵 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_LPGE_Unit {
            get {
                return ResourceManager.GetString("SolenoidValve_LPGE_Unit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_None {
            get {
                return ResourceManager.GetString("SolenoidValve_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リザーバ切替バルブ(30A) の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_ReservoirSwitchingValve30A {
            get {
                return ResourceManager.GetString("SolenoidValve_ReservoirSwitchingValve30A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-10AL の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SolenoidValveType_FCV_10AL {
            get {
                return ResourceManager.GetString("SolenoidValveType_FCV_10AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-10ALvp の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SolenoidValveType_FCV_10ALvp {
            get {
                return ResourceManager.GetString("SolenoidValveType_FCV_10ALvp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-11AL の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SolenoidValveType_FCV_11AL {
            get {
                return ResourceManager.GetString("SolenoidValveType_FCV_11AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-11ALS の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SolenoidValveType_FCV_11ALS {
            get {
                return ResourceManager.GetString("SolenoidValveType_FCV_11ALS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-15AL の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SolenoidValveType_FCV_15AL {
            get {
                return ResourceManager.GetString("SolenoidValveType_FCV_15AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不明です。 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string StatusErrorMessage_Unknown {
            get {
                return ResourceManager.GetString("StatusErrorMessage_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Error の類似した型 の文字列を検索します。
        /// </summary>
        internal static string StatusErrorType_Error {
            get {
                return ResourceManager.GetString("StatusErrorType_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Fatal の類似した型 の文字列を検索します。
        /// </summary>
        internal static string StatusErrorType_Fatal {
            get {
                return ResourceManager.GetString("StatusErrorType_Fatal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Warning の類似した型 の文字列を検索します。
        /// </summary>
        internal static string StatusErrorType_Warning {
            get {
                return ResourceManager.GetString("StatusErrorType_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   中止 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SystemCheckResult_Fail {
            get {
                return ResourceManager.GetString("SystemCheckResult_Fail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未実行 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SystemCheckResult_NotRun {
            get {
                return ResourceManager.GetString("SystemCheckResult_NotRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   成功 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string SystemCheckResult_Pass {
            get {
                return ResourceManager.GetString("SystemCheckResult_Pass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Off の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_DegassingUnit_Off {
            get {
                return ResourceManager.GetString("TimeProgram_Value_DegassingUnit_Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   運転 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_DegassingUnit_Operate {
            get {
                return ResourceManager.GetString("TimeProgram_Value_DegassingUnit_Operate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パージ運転 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_DegassingUnit_Purge {
            get {
                return ResourceManager.GetString("TimeProgram_Value_DegassingUnit_Purge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   x1 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Gain_x1 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Gain_x1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   x16 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Gain_x16 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Gain_x16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   x4 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Gain_x4 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Gain_x4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Negative の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Polarity_Negative {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Polarity_Negative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Positive の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Polarity_Positive {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Polarity_Positive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Standby の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Power_Off {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Power_Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ready の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Power_On {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Power_On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   0.05 秒 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_0p05 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_0p05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   0.1 秒 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_0p1 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_0p1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   0.5 秒 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_0p5 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_0p5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1 秒 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_1 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   10 秒 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_10 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   15 秒 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_15 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   2 秒 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_2 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3 秒 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_3 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   6 秒 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_6 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   8 秒 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_8 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Off の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_NoFilter {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_NoFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   High の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Sensitivity_High {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Sensitivity_High", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Low の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Sensitivity_Low {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Sensitivity_Low", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Medium の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Sensitivity_Medium {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Sensitivity_Medium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   D2 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_UVD_Lamp_D2 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_UVD_Lamp_D2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   D2/W の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_UVD_Lamp_D2_W {
            get {
                return ResourceManager.GetString("TimeProgram_Value_UVD_Lamp_D2_W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Off の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_UVD_Lamp_Off {
            get {
                return ResourceManager.GetString("TimeProgram_Value_UVD_Lamp_Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   W の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_UVD_Lamp_W {
            get {
                return ResourceManager.GetString("TimeProgram_Value_UVD_Lamp_W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   タンクSW廃液 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Waste_Auto {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Waste_Auto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ドレン廃液 の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Waste_Drain {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Waste_Drain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-12AH の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TwoPosValveType_FCV_12AH {
            get {
                return ResourceManager.GetString("TwoPosValveType_FCV_12AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FCV-32AH の類似した型 の文字列を検索します。
        /// </summary>
        internal static string TwoPosValveType_FCV_32AH {
            get {
                return ResourceManager.GetString("TwoPosValveType_FCV_32AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし の類似した型 の文字列を検索します。
        /// </summary>
        internal static string Type_None {
            get {
                return ResourceManager.GetString("Type_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   2方向切替バルブ(FCV-12AH) の類似した型 の文字列を検索します。
        /// </summary>
        internal static string ValveType_FCV_12AH {
            get {
                return ResourceManager.GetString("ValveType_FCV_12AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   6方向切替バルブ(FCV-14AH) の類似した型 の文字列を検索します。
        /// </summary>
        internal static string ValveType_FCV_14AH {
            get {
                return ResourceManager.GetString("ValveType_FCV_14AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   2方向切替バルブ(FCV-32AH) の類似した型 の文字列を検索します。
        /// </summary>
        internal static string ValveType_FCV_32AH {
            get {
                return ResourceManager.GetString("ValveType_FCV_32AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし の類似した型 の文字列を検索します。
        /// </summary>
        internal static string ValveType_None {
            get {
                return ResourceManager.GetString("ValveType_None", resourceCulture);
            }
        }
    }
}
