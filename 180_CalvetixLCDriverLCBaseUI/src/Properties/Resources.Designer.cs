namespace Calvetix.LCDriver.LCBaseUI.Properties {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LCBaseUI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string CoInjection_UseSampleVolume {
            get { return ResourceManager.GetString("CoInjection_UseSampleVolume", resourceCulture); }
        }

        internal static string ColumnName_AspirationOrder {
            get { return ResourceManager.GetString("ColumnName_AspirationOrder", resourceCulture); }
        }

        internal static string ColumnName_AspirationTray {
            get { return ResourceManager.GetString("ColumnName_AspirationTray", resourceCulture); }
        }

        internal static string ColumnName_AspirationVial {
            get { return ResourceManager.GetString("ColumnName_AspirationVial", resourceCulture); }
        }

        internal static string ColumnName_AspirationVolume {
            get { return ResourceManager.GetString("ColumnName_AspirationVolume", resourceCulture); }
        }

        internal static string ColumnName_Category {
            get { return ResourceManager.GetString("ColumnName_Category", resourceCulture); }
        }

        internal static string ColumnName_IsCategoryLabel {
            get { return ResourceManager.GetString("ColumnName_IsCategoryLabel", resourceCulture); }
        }

        internal static string ColumnName_NeedleStroke {
            get { return ResourceManager.GetString("ColumnName_NeedleStroke", resourceCulture); }
        }

        internal static string ColumnName_RackType {
            get { return ResourceManager.GetString("ColumnName_RackType", resourceCulture); }
        }

        internal static string ErrorMessage_InvalidRange {
            get { return ResourceManager.GetString("ErrorMessage_InvalidRange", resourceCulture); }
        }

        internal static string ErrorMessage_InvalidRange_NoStep {
            get { return ResourceManager.GetString("ErrorMessage_InvalidRange_NoStep", resourceCulture); }
        }

        internal static string ErrorMessage_InvalidRange_Time {
            get { return ResourceManager.GetString("ErrorMessage_InvalidRange_Time", resourceCulture); }
        }

        internal static string ErrorMessage_InvalidStringLength {
            get { return ResourceManager.GetString("ErrorMessage_InvalidStringLength", resourceCulture); }
        }

        internal static string ErrorMessage_InvalidValue {
            get { return ResourceManager.GetString("ErrorMessage_InvalidValue", resourceCulture); }
        }

        internal static string ErrorMessage_NoPretreatProgram {
            get { return ResourceManager.GetString("ErrorMessage_NoPretreatProgram", resourceCulture); }
        }

        internal static string ErrorMessage_SetAnalyticalSample {
            get { return ResourceManager.GetString("ErrorMessage_SetAnalyticalSample", resourceCulture); }
        }

        internal static string ErrorMessage_UnknownModule {
            get { return ResourceManager.GetString("ErrorMessage_UnknownModule", resourceCulture); }
        }

        internal static string Error_TimeProgramIsOverMaxLine {
            get { return ResourceManager.GetString("Error_TimeProgramIsOverMaxLine", resourceCulture); }
        }

        internal static string InjectionTiming_AfterSample {
            get { return ResourceManager.GetString("InjectionTiming_AfterSample", resourceCulture); }
        }

        internal static string InjectionTiming_BeforeAfterSample {
            get { return ResourceManager.GetString("InjectionTiming_BeforeAfterSample", resourceCulture); }
        }

        internal static string InjectionTiming_BeforeSample {
            get { return ResourceManager.GetString("InjectionTiming_BeforeSample", resourceCulture); }
        }

        internal static string Label_NotSpecified {
            get { return ResourceManager.GetString("Label_NotSpecified", resourceCulture); }
        }

        internal static string MessageBoxTitle_confirmation {
            get { return ResourceManager.GetString("MessageBoxTitle_confirmation", resourceCulture); }
        }

        internal static string PretreatProgramUI_Command {
            get { return ResourceManager.GetString("PretreatProgramUI_Command", resourceCulture); }
        }

        internal static string Pretreat_Mode_Coinjection {
            get { return ResourceManager.GetString("Pretreat_Mode_Coinjection", resourceCulture); }
        }

        internal static string Pretreat_Mode_Dilution {
            get { return ResourceManager.GetString("Pretreat_Mode_Dilution", resourceCulture); }
        }

        internal static string Pretreat_Mode_Overlap {
            get { return ResourceManager.GetString("Pretreat_Mode_Overlap", resourceCulture); }
        }

        internal static string Pretreat_Mode_Program {
            get { return ResourceManager.GetString("Pretreat_Mode_Program", resourceCulture); }
        }

        internal static string Pretreat_Mode_Reagent {
            get { return ResourceManager.GetString("Pretreat_Mode_Reagent", resourceCulture); }
        }

        internal static string Pretreat_Mode_Standard {
            get { return ResourceManager.GetString("Pretreat_Mode_Standard", resourceCulture); }
        }

        internal static string Pretreat_Program_UseSize {
            get { return ResourceManager.GetString("Pretreat_Program_UseSize", resourceCulture); }
        }

        internal static string RackName_ControlVial {
            get { return ResourceManager.GetString("RackName_ControlVial", resourceCulture); }
        }

        internal static string RinsePortLiquid_R0 {
            get { return ResourceManager.GetString("RinsePortLiquid_R0", resourceCulture); }
        }

        internal static string RinsePortLiquid_R1 {
            get { return ResourceManager.GetString("RinsePortLiquid_R1", resourceCulture); }
        }

        internal static string RinsePortLiquid_R2 {
            get { return ResourceManager.GetString("RinsePortLiquid_R2", resourceCulture); }
        }

        internal static string SourceVial_AutoSettings {
            get { return ResourceManager.GetString("SourceVial_AutoSettings", resourceCulture); }
        }

        internal static string SourceVial_SpecifyVial {
            get { return ResourceManager.GetString("SourceVial_SpecifyVial", resourceCulture); }
        }

        internal static string TimeProgramUI_Column_Comment {
            get { return ResourceManager.GetString("TimeProgramUI_Column_Comment", resourceCulture); }
        }

        internal static string TimeProgramUI_Column_Command {
            get { return ResourceManager.GetString("TimeProgramUI_Column_Command", resourceCulture); }
        }

        internal static string TimeProgramUI_Column_Time {
            get { return ResourceManager.GetString("TimeProgramUI_Column_Time", resourceCulture); }
        }

        internal static string TimeProgramUI_Column_Value {
            get { return ResourceManager.GetString("TimeProgramUI_Column_Value", resourceCulture); }
        }

        internal static string TitleSystemCheckDialog {
            get { return ResourceManager.GetString("TitleSystemCheckDialog", resourceCulture); }
        }

        internal static string TrayLabelControlVial {
            get { return ResourceManager.GetString("TrayLabelControlVial", resourceCulture); }
        }

        internal static string Tray_AnalyticalSample {
            get { return ResourceManager.GetString("Tray_AnalyticalSample", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap CoInjection_AfterSample {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("CoInjection_AfterSample", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap CoInjection_BeforeAndAfterSample {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("CoInjection_BeforeAndAfterSample", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap CoInjection_BeforeSample {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("CoInjection_BeforeSample", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap CoInjection_Order {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("CoInjection_Order", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap Overlap {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Overlap", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap icon_expand_right {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon_expand_right", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon warning {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("warning", resourceCulture))); }
        }
    }
}
