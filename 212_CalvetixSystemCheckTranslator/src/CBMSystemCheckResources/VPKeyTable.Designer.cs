namespace Calvetix.SystemCheck.Translator.CBMSystemCheckResources {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを検索するためのメソッドを提供します。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class VPKeyTable {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal VPKeyTable() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.SystemCheck.Translator.CBMSystemCheckResources.VPKeyTable", typeof(VPKeyTable).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、現在のスレッドの CurrentUICulture プロパティをすべてのリソース参照に対してオーバーライドします。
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
        ///   COMP-FACT #ABS(A・B)Fe に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ABS_COMP_FACTOR {
            get {
                return ResourceManager.GetString("ABS_COMP_FACTOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ACC-TIME-D2-NAR に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ACCTIME_D2_NAR {
            get {
                return ResourceManager.GetString("ACCTIME_D2_NAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ACC-TIME-D2-WID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ACCTIME_D2_WID {
            get {
                return ResourceManager.GetString("ACCTIME_D2_WID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CELL-INFORMATION に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CELL_INFORMATION {
            get {
                return ResourceManager.GetString("CELL_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CHANGER-UNIT-NAME に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CHANGER_UNIT_NAME {
            get {
                return ResourceManager.GetString("CHANGER_UNIT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CMD に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CMD {
            get {
                return ResourceManager.GetString("CMD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   D2-EN-NAR に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string D2_EN_NAR {
            get {
                return ResourceManager.GetString("D2_EN_NAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   D2-EN-WID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string D2_EN_WID {
            get {
                return ResourceManager.GetString("D2_EN_WID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   D2-ENERGY-220 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string D2_ENERGY_220 {
            get {
                return ResourceManager.GetString("D2_ENERGY_220", resourceCulture);
            }
        }
        
        /// <summary>
        ///   D2-OP-TIME に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string D2_OP_TIME {
            get {
                return ResourceManager.GetString("D2_OP_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DEFAULT-GATEWAY に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DEFAULT_GATEWAY {
            get {
                return ResourceManager.GetString("DEFAULT_GATEWAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EM-253.7 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EM_253p7 {
            get {
                return ResourceManager.GetString("EM_253p7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EM-507.3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EM_507p3 {
            get {
                return ResourceManager.GetString("EM_507p3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EM-761.0 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EM_761p0 {
            get {
                return ResourceManager.GetString("EM_761p0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EM-WAVE-ACCURACY に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EM_WAVE_ACCURACY {
            get {
                return ResourceManager.GetString("EM_WAVE_ACCURACY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EX-253.7 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EX_253p7 {
            get {
                return ResourceManager.GetString("EX_253p7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EX-507.3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EX_507p3 {
            get {
                return ResourceManager.GetString("EX_507p3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EX-761.0 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EX_761p0 {
            get {
                return ResourceManager.GetString("EX_761p0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EX-WAVE-ACCURACY に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EX_WAVE_ACCURACY {
            get {
                return ResourceManager.GetString("EX_WAVE_ACCURACY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EXT-RPUMP-USED に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EXT_RPUMP_USED {
            get {
                return ResourceManager.GetString("EXT_RPUMP_USED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FLOW-ACCURACY に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FLOW_ACCURACY {
            get {
                return ResourceManager.GetString("FLOW_ACCURACY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FLOW-COMP-FACTOR に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FLOW_COMP_FACTOR {
            get {
                return ResourceManager.GetString("FLOW_COMP_FACTOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GAS-SENS-LEVEL に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GAS_SENS_LEVEL {
            get {
                return ResourceManager.GetString("GAS_SENS_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GAS-SENS-TEST に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GAS_SENS_TEST {
            get {
                return ResourceManager.GetString("GAS_SENS_TEST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HPV-SEAL-USED に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HPV_SEAL_USED {
            get {
                return ResourceManager.GetString("HPV_SEAL_USED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HPV-STATOR-USED に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HPV_STATOR_USED {
            get {
                return ResourceManager.GetString("HPV_STATOR_USED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ID-NUMBER に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ID_NUMBER {
            get {
                return ResourceManager.GetString("ID_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   COMP-FACT#I に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INJ_COMP_FACTOR {
            get {
                return ResourceManager.GetString("INJ_COMP_FACTOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   INJ-PORT-ADJST に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INJ_PORT_ADJST {
            get {
                return ResourceManager.GetString("INJ_PORT_ADJST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   INJECTION-TYPE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INJECTION_TYPE {
            get {
                return ResourceManager.GetString("INJECTION_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IP-ADDRESS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string IP_ADDRESS {
            get {
                return ResourceManager.GetString("IP_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   L-SEAL-DELIVERED に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string L_SEAL_DELIVERED {
            get {
                return ResourceManager.GetString("L_SEAL_DELIVERED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LEAK-SENS-LEVE-HPV に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LEAK_SENS_LEVE_HPV {
            get {
                return ResourceManager.GetString("LEAK_SENS_LEVE_HPV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LEAK-SENS-LEVE-LPV に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LEAK_SENS_LEVE_LPV {
            get {
                return ResourceManager.GetString("LEAK_SENS_LEVE_LPV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LEAK-SENS-LEVEL に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LEAK_SENS_LEVEL {
            get {
                return ResourceManager.GetString("LEAK_SENS_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LEAK-SENS-TEST に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LEAK_SENS_TEST {
            get {
                return ResourceManager.GetString("LEAK_SENS_TEST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LEAK-SENS-TEST-HPV に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LEAK_SENS_TEST_HPV {
            get {
                return ResourceManager.GetString("LEAK_SENS_TEST_HPV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LEAK-SENS-TEST-LPV に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LEAK_SENS_TEST_LPV {
            get {
                return ResourceManager.GetString("LEAK_SENS_TEST_LPV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LOOP-VOLUME に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LOOP_VOLUME {
            get {
                return ResourceManager.GetString("LOOP_VOLUME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LPV-SEAL-USED に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LPV_SEAL_USED {
            get {
                return ResourceManager.GetString("LPV_SEAL_USED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LPV-STATOR-USED に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LPV_STATOR_USED {
            get {
                return ResourceManager.GetString("LPV_STATOR_USED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MAC-ADDRESS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAC_ADDRESS {
            get {
                return ResourceManager.GetString("MAC_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MAX-INJ-VOLUME に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAX_INJ_VOLUME {
            get {
                return ResourceManager.GetString("MAX_INJ_VOLUME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NDL-SEAL-USED に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NDL_SEAL_USED {
            get {
                return ResourceManager.GetString("NDL_SEAL_USED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OPT-IF-CHECK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OPT_IF_CHECK {
            get {
                return ResourceManager.GetString("OPT_IF_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PMT-TYPE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PMT_TYPE {
            get {
                return ResourceManager.GetString("PMT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   POSITION-SENS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string POSITION_SENS {
            get {
                return ResourceManager.GetString("POSITION_SENS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PRESS-COMP-FACTOR:1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PRESS_COMP_FACTOR_1 {
            get {
                return ResourceManager.GetString("PRESS_COMP_FACTOR_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PRESS-COMP-FACTOR:5 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PRESS_COMP_FACTOR_5 {
            get {
                return ResourceManager.GetString("PRESS_COMP_FACTOR_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PULSATION-CHECK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PULSATION_CHECK {
            get {
                return ResourceManager.GetString("PULSATION_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   R-SEAL-DELIVERED に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string R_SEAL_DELIVERED {
            get {
                return ResourceManager.GetString("R_SEAL_DELIVERED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RACK-ADJST に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RACK_ADJST {
            get {
                return ResourceManager.GetString("RACK_ADJST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RAM-CHECK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RAM_CHECK {
            get {
                return ResourceManager.GetString("RAM_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RCRAM-CHECK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RC_RAM_CHECK {
            get {
                return ResourceManager.GetString("RC_RAM_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RC-ROM-CHECK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RC_ROM_CHECK {
            get {
                return ResourceManager.GetString("RC_ROM_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RC-ROM-VERSION に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RC_ROM_VERSION {
            get {
                return ResourceManager.GetString("RC_ROM_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RC-SERIAL-NUMBER に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RC_SERIAL_NUMBER {
            get {
                return ResourceManager.GetString("RC_SERIAL_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ROM-CHECK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ROM_CHECK {
            get {
                return ResourceManager.GetString("ROM_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RVL-SEAL-USED に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RVL_SEAL_USED {
            get {
                return ResourceManager.GetString("RVL_SEAL_USED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RVLEFT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RVLEFT {
            get {
                return ResourceManager.GetString("RVLEFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RVR-SEAL-USED に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RVR_SEAL_USED {
            get {
                return ResourceManager.GetString("RVR_SEAL_USED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RVRIGHT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RVRIGHT {
            get {
                return ResourceManager.GetString("RVRIGHT", resourceCulture);
            }
        }

        /// <summary>
        ///   COMP-FACT #SENS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SENS_COMP_FACTOR {
            get {
                return ResourceManager.GetString("SENS_COMP_FACTOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SERIAL-IF-CHECK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SERIAL_IF_CHECK {
            get {
                return ResourceManager.GetString("SERIAL_IF_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SLIT-CHECK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SLIT_CHECK {
            get {
                return ResourceManager.GetString("SLIT_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SLIT-SW-TIMES に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SLIT_SWITCH_TIMES {
            get {
                return ResourceManager.GetString("SLIT_SWITCH_TIMES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   STRAY-L-BACKGND-NAR に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STRAY_L_BACKGND_NAR {
            get {
                return ResourceManager.GetString("STRAY_L_BACKGND_NAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   STRAY-L-BACKGND-WID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STRAY_L_BACKGND_WID {
            get {
                return ResourceManager.GetString("STRAY_L_BACKGND_WID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   STRAY-L-ENERGY-NAR に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STRAY_L_ENERGY_NAR {
            get {
                return ResourceManager.GetString("STRAY_L_ENERGY_NAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   STRAY-L-ENERGY-WID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STRAY_L_ENERGY_WID {
            get {
                return ResourceManager.GetString("STRAY_L_ENERGY_WID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SUBNET-MASK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SUBNET_MASK {
            get {
                return ResourceManager.GetString("SUBNET_MASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TEMP-ACCURACY に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TEMP_ACCURACY {
            get {
                return ResourceManager.GetString("TEMP_ACCURACY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TEMP-STABILITY に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TEMP_STABILITY {
            get {
                return ResourceManager.GetString("TEMP_STABILITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TEMP1-CALIBRATION に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TEMP1_CALIBRATION {
            get {
                return ResourceManager.GetString("TEMP1_CALIBRATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TEMP2-CALIBRATION に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TEMP2_CALIBRATION {
            get {
                return ResourceManager.GetString("TEMP2_CALIBRATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TEMPL-1CALIB に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TEMPL1_CALIB {
            get {
                return ResourceManager.GetString("TEMPL1_CALIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TEMPL-2CALIB に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TEMPL2_CALIB {
            get {
                return ResourceManager.GetString("TEMPL2_CALIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TEMPR-1CALIB に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TEMPR1_CALIB {
            get {
                return ResourceManager.GetString("TEMPR1_CALIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TEMPR-2CALIB に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TEMPR2_CALIB {
            get {
                return ResourceManager.GetString("TEMPR2_CALIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TOTAL-OP-TIME に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TOTAL_OP_TIME {
            get {
                return ResourceManager.GetString("TOTAL_OP_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TOTAL-REVOLUTION に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TOTAL_REVOLUTION {
            get {
                return ResourceManager.GetString("TOTAL_REVOLUTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TYPE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TYPE {
            get {
                return ResourceManager.GetString("TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   W-ENERGY-540 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string W_ENERGY_540 {
            get {
                return ResourceManager.GetString("W_ENERGY_540", resourceCulture);
            }
        }
        
        /// <summary>
        ///   W-OP-TIME に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string W_OP_TIME {
            get {
                return ResourceManager.GetString("W_OP_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WAVE-CALIB に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WAVE_CALIB {
            get {
                return ResourceManager.GetString("WAVE_CALIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   XE-IG-COUNT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XE_IG_COUNT {
            get {
                return ResourceManager.GetString("XE_IG_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   XE-OP-TIME に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string XE_OP_TIME {
            get {
                return ResourceManager.GetString("XE_OP_TIME", resourceCulture);
            }
        }
    }
}
