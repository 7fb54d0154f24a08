namespace Calvetix.LCDriver.CBM20A.Pump.Properties {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.Pump.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        public static string AutoPurge_MobilePhaseA { get { return ResourceManager.GetString("AutoPurge_MobilePhaseA", resourceCulture); } }
        public static string AutoPurge_MobilePhaseB { get { return ResourceManager.GetString("AutoPurge_MobilePhaseB", resourceCulture); } }
        public static string AutoPurge_MobilePhaseC { get { return ResourceManager.GetString("AutoPurge_MobilePhaseC", resourceCulture); } }
        public static string AutoPurge_MobilePhaseD { get { return ResourceManager.GetString("AutoPurge_MobilePhaseD", resourceCulture); } }
        public static string AutoPurge_MobilePhaseNone { get { return ResourceManager.GetString("AutoPurge_MobilePhaseNone", resourceCulture); } }
        public static string AutoPurge_Order1st { get { return ResourceManager.GetString("AutoPurge_Order1st", resourceCulture); } }
        public static string AutoPurge_Order2nd { get { return ResourceManager.GetString("AutoPurge_Order2nd", resourceCulture); } }
        public static string AutoPurge_Order3rd { get { return ResourceManager.GetString("AutoPurge_Order3rd", resourceCulture); } }
        public static string AutoPurge_Order4th { get { return ResourceManager.GetString("AutoPurge_Order4th", resourceCulture); } }
        public static string Composition_Acetonitrile { get { return ResourceManager.GetString("Composition_Acetonitrile", resourceCulture); } }
        public static string Composition_Hexane { get { return ResourceManager.GetString("Composition_Hexane", resourceCulture); } }
        public static string Composition_Methanol { get { return ResourceManager.GetString("Composition_Methanol", resourceCulture); } }
        public static string Composition_UserDefined { get { return ResourceManager.GetString("Composition_UserDefined", resourceCulture); } }
        public static string Composition_Water { get { return ResourceManager.GetString("Composition_Water", resourceCulture); } }
        public static string ErrorMessage_InvalidRange { get { return ResourceManager.GetString("ErrorMessage_InvalidRange", resourceCulture); } }
        public static string ErrorMessage_InvalidRange_Time_Over_FlowTime { get { return ResourceManager.GetString("ErrorMessage_InvalidRange_Time_Over_FlowTime", resourceCulture); } }
        public static string ExpectedTraceInfo_BinaryGradientConc { get { return ResourceManager.GetString("ExpectedTraceInfo_BinaryGradientConc", resourceCulture); } }
        public static string ExpectedTraceInfo_BinaryGradientFlow { get { return ResourceManager.GetString("ExpectedTraceInfo_BinaryGradientFlow", resourceCulture); } }
        public static string ExpectedTraceInfo_BinaryGradientFlow2 { get { return ResourceManager.GetString("ExpectedTraceInfo_BinaryGradientFlow2", resourceCulture); } }
        public static string ExpectedTraceInfo_ConcA { get { return ResourceManager.GetString("ExpectedTraceInfo_ConcA", resourceCulture); } }
        public static string ExpectedTraceInfo_ConcB { get { return ResourceManager.GetString("ExpectedTraceInfo_ConcB", resourceCulture); } }
        public static string ExpectedTraceInfo_ConcC { get { return ResourceManager.GetString("ExpectedTraceInfo_ConcC", resourceCulture); } }
        public static string ExpectedTraceInfo_ConcD { get { return ResourceManager.GetString("ExpectedTraceInfo_ConcD", resourceCulture); } }
        public static string ExpectedTraceInfo_IsocraticFlow { get { return ResourceManager.GetString("ExpectedTraceInfo_IsocraticFlow", resourceCulture); } }
        public static string ExpectedTraceInfo_IsocraticFlow_ISO { get { return ResourceManager.GetString("ExpectedTraceInfo_IsocraticFlow_ISO", resourceCulture); } }
        public static string ExpectedTraceInfo_LowPressureGradientFlow { get { return ResourceManager.GetString("ExpectedTraceInfo_LowPressureGradientFlow", resourceCulture); } }
        public static string ExpectedTraceInfo_QuaternaryGradientFlow { get { return ResourceManager.GetString("ExpectedTraceInfo_QuaternaryGradientFlow", resourceCulture); } }
        public static string ExpectedTraceInfo_TernaryGradientFlow { get { return ResourceManager.GetString("ExpectedTraceInfo_TernaryGradientFlow", resourceCulture); } }
        public static string FlowProgram_InvalidRow { get { return ResourceManager.GetString("FlowProgram_InvalidRow", resourceCulture); } }
        public static string FlowProgram_InvalidTotalConc { get { return ResourceManager.GetString("FlowProgram_InvalidTotalConc", resourceCulture); } }
        public static string FlowProgram_TooManyLines { get { return ResourceManager.GetString("FlowProgram_TooManyLines", resourceCulture); } }
        public static string MobilePhaseSettings_MobilePhaseLabel { get { return ResourceManager.GetString("MobilePhaseSettings_MobilePhaseLabel", resourceCulture); } }
        public static string MobilePhaseSettings_SolventLabelA { get { return ResourceManager.GetString("MobilePhaseSettings_SolventLabelA", resourceCulture); } }
        public static string MobilePhaseSettings_SolventLabelB { get { return ResourceManager.GetString("MobilePhaseSettings_SolventLabelB", resourceCulture); } }
        public static string MobilePhaseSettings_SolventLabelC { get { return ResourceManager.GetString("MobilePhaseSettings_SolventLabelC", resourceCulture); } }
        public static string MobilePhaseSettings_SolventLabelD { get { return ResourceManager.GetString("MobilePhaseSettings_SolventLabelD", resourceCulture); } }
        public static string MobliePhaseSettings_LPGE_Name { get { return ResourceManager.GetString("MobliePhaseSettings_LPGE_Name", resourceCulture); } }
        public static string ModuleTabLabel { get { return ResourceManager.GetString("ModuleTabLabel", resourceCulture); } }
        public static string ParamUI_Blending { get { return ResourceManager.GetString("ParamUI_Blending", resourceCulture); } }
        public static string ParamUI_Concentration { get { return ResourceManager.GetString("ParamUI_Concentration", resourceCulture); } }
        public static string ParamUI_Valve { get { return ResourceManager.GetString("ParamUI_Valve", resourceCulture); } }
        public static string PropertyID_DegasPressure { get { return ResourceManager.GetString("PropertyID_DegasPressure", resourceCulture); } }
        public static string PropertyID_FlowProgram { get { return ResourceManager.GetString("PropertyID_FlowProgram", resourceCulture); } }
        public static string PropertyID_FlowProgramData { get { return ResourceManager.GetString("PropertyID_FlowProgramData", resourceCulture); } }
        public static string PropertyID_PMax { get { return ResourceManager.GetString("PropertyID_PMax", resourceCulture); } }
        public static string PropertyID_PMin { get { return ResourceManager.GetString("PropertyID_PMin", resourceCulture); } }
        public static string PropertyID_Pressure { get { return ResourceManager.GetString("PropertyID_Pressure", resourceCulture); } }
        public static string PropertyID_PumpA_Prefix { get { return ResourceManager.GetString("PropertyID_PumpA_Prefix", resourceCulture); } }
        public static string PropertyID_PumpB_Prefix { get { return ResourceManager.GetString("PropertyID_PumpB_Prefix", resourceCulture); } }
        public static string PropertyID_PumpC_Prefix { get { return ResourceManager.GetString("PropertyID_PumpC_Prefix", resourceCulture); } }
        public static string PropertyName_FlowProgram { get { return ResourceManager.GetString("PropertyName_FlowProgram", resourceCulture); } }
        public static string PropertyName_FlowProgramData { get { return ResourceManager.GetString("PropertyName_FlowProgramData", resourceCulture); } }
        public static string SimpleGradientNoticeMessage { get { return ResourceManager.GetString("SimpleGradientNoticeMessage", resourceCulture); } }
        public static string Solenoidvalve_PumpName_A { get { return ResourceManager.GetString("Solenoidvalve_PumpName_A", resourceCulture); } }
        public static string Solenoidvalve_PumpName_B { get { return ResourceManager.GetString("Solenoidvalve_PumpName_B", resourceCulture); } }
        public static string Solenoidvalve_PumpName_C { get { return ResourceManager.GetString("Solenoidvalve_PumpName_C", resourceCulture); } }
        public static string StatusUI_BGE_Detail { get { return ResourceManager.GetString("StatusUI_BGE_Detail", resourceCulture); } }
        public static string StatusUI_BGE_Normal { get { return ResourceManager.GetString("StatusUI_BGE_Normal", resourceCulture); } }
        public static string StatusUI_BGE_Simple { get { return ResourceManager.GetString("StatusUI_BGE_Simple", resourceCulture); } }
        public static string StatusUI_ISO_Detail { get { return ResourceManager.GetString("StatusUI_ISO_Detail", resourceCulture); } }
        public static string StatusUI_ISO_Normal { get { return ResourceManager.GetString("StatusUI_ISO_Normal", resourceCulture); } }
        public static string StatusUI_ISO_Simple { get { return ResourceManager.GetString("StatusUI_ISO_Simple", resourceCulture); } }
        public static string StatusUI_LPGE_Detail { get { return ResourceManager.GetString("StatusUI_LPGE_Detail", resourceCulture); } }
        public static string StatusUI_LPGE_Normal { get { return ResourceManager.GetString("StatusUI_LPGE_Normal", resourceCulture); } }
        public static string StatusUI_LPGE_Simple { get { return ResourceManager.GetString("StatusUI_LPGE_Simple", resourceCulture); } }
        public static string StatusUI_ModuleFormat { get { return ResourceManager.GetString("StatusUI_ModuleFormat", resourceCulture); } }
        public static string StatusUI_QGE_Detail { get { return ResourceManager.GetString("StatusUI_QGE_Detail", resourceCulture); } }
        public static string StatusUI_QGE_Normal { get { return ResourceManager.GetString("StatusUI_QGE_Normal", resourceCulture); } }
        public static string StatusUI_QGE_Simple { get { return ResourceManager.GetString("StatusUI_QGE_Simple", resourceCulture); } }
        public static string StatusUI_TGE_Detail { get { return ResourceManager.GetString("StatusUI_TGE_Detail", resourceCulture); } }
        public static string StatusUI_TGE_Normal { get { return ResourceManager.GetString("StatusUI_TGE_Normal", resourceCulture); } }
        public static string StatusUI_TGE_Simple { get { return ResourceManager.GetString("StatusUI_TGE_Simple", resourceCulture); } }
        public static string TabLabelFormat { get { return ResourceManager.GetString("TabLabelFormat", resourceCulture); } }
        public static string TimeProgram_Module_Pump { get { return ResourceManager.GetString("TimeProgram_Module_Pump", resourceCulture); } }
        public static string TimeProgram_SV_A { get { return ResourceManager.GetString("TimeProgram_SV_A", resourceCulture); } }
        public static string TimeProgram_SV_B { get { return ResourceManager.GetString("TimeProgram_SV_B", resourceCulture); } }
        public static string TimeProgram_SV_C { get { return ResourceManager.GetString("TimeProgram_SV_C", resourceCulture); } }
        public static string TimeProgram_SV_D { get { return ResourceManager.GetString("TimeProgram_SV_D", resourceCulture); } }
        public static string TraceName_Binary { get { return ResourceManager.GetString("TraceName_Binary", resourceCulture); } }
        public static string TraceName_Binary2 { get { return ResourceManager.GetString("TraceName_Binary2", resourceCulture); } }
        public static string TraceName_ISO_LPGE_DegasPressure_Format { get { return ResourceManager.GetString("TraceName_ISO_LPGE_DegasPressure_Format", resourceCulture); } }
        public static string TraceName_ISO_LPGE_Pressure_Format { get { return ResourceManager.GetString("TraceName_ISO_LPGE_Pressure_Format", resourceCulture); } }
        public static string TraceName_Isocratic { get { return ResourceManager.GetString("TraceName_Isocratic", resourceCulture); } }
        public static string TraceName_LPGE { get { return ResourceManager.GetString("TraceName_LPGE", resourceCulture); } }
        public static string TraceName_PumpA_DegasPressure_Format { get { return ResourceManager.GetString("TraceName_PumpA_DegasPressure_Format", resourceCulture); } }
        public static string TraceName_PumpA_Pressure_Format { get { return ResourceManager.GetString("TraceName_PumpA_Pressure_Format", resourceCulture); } }
        public static string TraceName_PumpB_DegasPressure_Format { get { return ResourceManager.GetString("TraceName_PumpB_DegasPressure_Format", resourceCulture); } }
        public static string TraceName_PumpB_Pressure_Format { get { return ResourceManager.GetString("TraceName_PumpB_Pressure_Format", resourceCulture); } }
        public static string TraceName_PumpC_DegasPressure_Format { get { return ResourceManager.GetString("TraceName_PumpC_DegasPressure_Format", resourceCulture); } }
        public static string TraceName_PumpC_Pressure_Format { get { return ResourceManager.GetString("TraceName_PumpC_Pressure_Format", resourceCulture); } }
        public static string TraceName_Quaternary { get { return ResourceManager.GetString("TraceName_Quaternary", resourceCulture); } }
        public static string TraceName_Ternary { get { return ResourceManager.GetString("TraceName_Ternary", resourceCulture); } }
        public static System.Drawing.Bitmap icon_expand_down { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_expand_down", resourceCulture); } }
        public static System.Drawing.Bitmap icon_expand_up { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_expand_up", resourceCulture); } }
        public static System.Drawing.Bitmap icon_pump { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_pump", resourceCulture); } }
    }
}
