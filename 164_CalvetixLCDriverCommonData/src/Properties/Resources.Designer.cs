namespace Calvetix.LCDriver.CommonData.Properties {
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。文字列を検索したりするときに使用します。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CommonData.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup
        ///   操作の現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   &apos;Invalid Address&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_InvalidAddress {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;MethodUI&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorMessage_MethodUI {
            get {
                return ResourceManager.GetString("ErrorMessage_MethodUI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;{0}-{1} [- {2}]&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string InvalidRange_WithStep {
            get {
                return ResourceManager.GetString("InvalidRange_WithStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;bar&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PressureUnitType_bar {
            get {
                return ResourceManager.GetString("PressureUnitType_bar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;kgf&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PressureUnitType_kgf {
            get {
                return ResourceManager.GetString("PressureUnitType_kgf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;MPa&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PressureUnitType_MPa {
            get {
                return ResourceManager.GetString("PressureUnitType_MPa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;psi&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PressureUnitType_psi {
            get {
                return ResourceManager.GetString("PressureUnitType_psi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;6 Position Valve 1/3 FCV-13AL&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SixPosValveType_FCV_13AL {
            get {
                return ResourceManager.GetString("SixPosValveType_FCV_13AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;6 Position Valve 1/3 FCV-14AH&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SixPosValveType_FCV_14AH {
            get {
                return ResourceManager.GetString("SixPosValveType_FCV_14AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Solenoid Valve FCV-10AL&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_FCV_10AL {
            get {
                return ResourceManager.GetString("SolenoidValve_FCV_10AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Solenoid Valve FCV-10ALvp&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_FCV_10ALvp {
            get {
                return ResourceManager.GetString("SolenoidValve_FCV_10ALvp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Solenoid Valve FCV-11AL (2 way)&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_FCV_11AL {
            get {
                return ResourceManager.GetString("SolenoidValve_FCV_11AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Solenoid Valve FCV-11ALS&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_FCV_11ALS {
            get {
                return ResourceManager.GetString("SolenoidValve_FCV_11ALS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Solenoid Valve FCV-130AL (3 way)&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_FCV_130AL {
            get {
                return ResourceManager.GetString("SolenoidValve_FCV_130AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Solenoid Valve FCV-15AL&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_FCV_15AL {
            get {
                return ResourceManager.GetString("SolenoidValve_FCV_15AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Solenoid Valve FCV-200AL&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_FCV_200AL {
            get {
                return ResourceManager.GetString("SolenoidValve_FCV_200AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Solenoid Valve FCV-230AL(2)&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_FCV_230AL_2 {
            get {
                return ResourceManager.GetString("SolenoidValve_FCV_230AL_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Solenoid Valve FCV-230AL(4)&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_FCV_230AL_4 {
            get {
                return ResourceManager.GetString("SolenoidValve_FCV_230AL_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Solenoid Valve FCV-7AL&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_FCV_7AL {
            get {
                return ResourceManager.GetString("SolenoidValve_FCV_7AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Solenoid Valve LPGE Unit&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_LPGE_Unit {
            get {
                return ResourceManager.GetString("SolenoidValve_LPGE_Unit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;None&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_None {
            get {
                return ResourceManager.GetString("SolenoidValve_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Solenoid Valve Reservoir Switching Valve 30A&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_ReservoirSwitchingValve30A {
            get {
                return ResourceManager.GetString("SolenoidValve_ReservoirSwitchingValve30A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Solenoid Valve FCV-10AL&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValveType_FCV_10AL {
            get {
                return ResourceManager.GetString("SolenoidValveType_FCV_10AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Solenoid Valve FCV-10Alvp&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValveType_FCV_10ALvp {
            get {
                return ResourceManager.GetString("SolenoidValveType_FCV_10ALvp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Solenoid Valve FCV-11AL (2 way)&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValveType_FCV_11AL {
            get {
                return ResourceManager.GetString("SolenoidValveType_FCV_11AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Solenoid Valve FCV-11ALS&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValveType_FCV_11ALS {
            get {
                return ResourceManager.GetString("SolenoidValveType_FCV_11ALS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Solenoid Valve FCV-15AL&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValveType_FCV_15AL {
            get {
                return ResourceManager.GetString("SolenoidValveType_FCV_15AL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No error's up. と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string StatusErrorMessage_Unknown {
            get {
                return ResourceManager.GetString("StatusErrorMessage_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Error&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string StatusErrorType_Error {
            get {
                return ResourceManager.GetString("StatusErrorType_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Fatal&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string StatusErrorType_Fatal {
            get {
                return ResourceManager.GetString("StatusErrorType_Fatal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Warning&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string StatusErrorType_Warning {
            get {
                return ResourceManager.GetString("StatusErrorType_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Fail&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheckResult_Fail {
            get {
                return ResourceManager.GetString("SystemCheckResult_Fail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;N/A&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheckResult_NotRun {
            get {
                return ResourceManager.GetString("SystemCheckResult_NotRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Pass&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheckResult_Pass {
            get {
                return ResourceManager.GetString("SystemCheckResult_Pass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Off&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_DegassingUnit_Off {
            get {
                return ResourceManager.GetString("TimeProgram_Value_DegassingUnit_Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;On&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_DegassingUnit_On {
            get {
                return ResourceManager.GetString("TimeProgram_Value_DegassingUnit_On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Operate&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_DegassingUnit_Operate {
            get {
                return ResourceManager.GetString("TimeProgram_Value_DegassingUnit_Operate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Purge&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_DegassingUnit_Purge {
            get {
                return ResourceManager.GetString("TimeProgram_Value_DegassingUnit_Purge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;x1&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Gain_x1 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Gain_x1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;x16&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Gain_x16 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Gain_x16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;X4&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Gain_x4 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Gain_x4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;(-)&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Polarity_Negative {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Polarity_Negative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;(+)&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Polarity_Positive {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Polarity_Positive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Off&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Power_Off {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Power_Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;On&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Power_On {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Power_On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;0.05 s&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_0p05 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_0p05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;0.1 s&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_0p1 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_0p1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;0.5 s&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_0p5 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_0p5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;1 s &apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_1 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;10 s&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_10 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;15 s&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_15 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;2 s&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_2 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;3 s&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_3 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;6 s&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_6 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;8 s&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_8 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;NoFilter&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Response_NoFilter {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Response_NoFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;High&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Sensitivity_High {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Sensitivity_High", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Low&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Sensitivity_Low {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Sensitivity_Low", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Medium&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Sensitivity_Medium {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Sensitivity_Medium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;D2&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_UVD_Lamp_D2 {
            get {
                return ResourceManager.GetString("TimeProgram_Value_UVD_Lamp_D2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;D2+W&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_UVD_Lamp_D2_W {
            get {
                return ResourceManager.GetString("TimeProgram_Value_UVD_Lamp_D2_W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Off&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_UVD_Lamp_Off {
            get {
                return ResourceManager.GetString("TimeProgram_Value_UVD_Lamp_Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;W&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_UVD_Lamp_W {
            get {
                return ResourceManager.GetString("TimeProgram_Value_UVD_Lamp_W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Auto&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Waste_Auto {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Waste_Auto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Drain&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TimeProgram_Value_Waste_Drain {
            get {
                return ResourceManager.GetString("TimeProgram_Value_Waste_Drain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;2 Position VALVE 1/2 FCV-12AH&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TwoPosValveType_FCV_12AH {
            get {
                return ResourceManager.GetString("TwoPosValveType_FCV_12AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;2 Position VALVE 1/2 FCV-32AH&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TwoPosValveType_FCV_32AH {
            get {
                return ResourceManager.GetString("TwoPosValveType_FCV_32AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;None&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Type_None {
            get {
                return ResourceManager.GetString("Type_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;2 Position VALVE 1/2 FCV-12AH&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveType_FCV_12AH {
            get {
                return ResourceManager.GetString("ValveType_FCV_12AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;6 Position Valve 1/3 FCV-14AH&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveType_FCV_14AH {
            get {
                return ResourceManager.GetString("ValveType_FCV_14AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;2 Position VALVE 1/2 FCV-32AH&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveType_FCV_32AH {
            get {
                return ResourceManager.GetString("ValveType_FCV_32AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;6 Position VALVE&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveType_FCV_34AH {
            get {
                return ResourceManager.GetString("ValveType_FCV_34AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;6 Position varve 1/3 FCV-36AH&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveType_FCV_36AH {
            get {
                return ResourceManager.GetString("ValveType_FCV_36AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;None&apos; と一致する型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveType_None {
            get {
                return ResourceManager.GetString("ValveType_None", resourceCulture);
            }
        }
    }
}
