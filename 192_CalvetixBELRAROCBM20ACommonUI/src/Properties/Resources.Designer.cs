namespace Calvetix.BELRARO.CBM20A.CommonUI.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Column_NeedleStroke {
            get { return ResourceManager.GetString("Column_NeedleStroke", resourceCulture); }
        }

        internal static string Column_RackType {
            get { return ResourceManager.GetString("Column_RackType", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Det_Info_D {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Det_Info_D", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Det_Info_N {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Det_Info_N", resourceCulture); }
        }

        internal static string ErrorMessage_InvalidRange {
            get { return ResourceManager.GetString("ErrorMessage_InvalidRange", resourceCulture); }
        }

        internal static string ErrorMessage_InvalidRange_Time {
            get { return ResourceManager.GetString("ErrorMessage_InvalidRange_Time", resourceCulture); }
        }

        internal static string ErrorMessage_MethodUI {
            get { return ResourceManager.GetString("ErrorMessage_MethodUI", resourceCulture); }
        }

        internal static string ErrorMessage_UnknownModule {
            get { return ResourceManager.GetString("ErrorMessage_UnknownModule", resourceCulture); }
        }

        internal static string Error_TimeProgramIsOverMaxLine {
            get { return ResourceManager.GetString("Error_TimeProgramIsOverMaxLine", resourceCulture); }
        }

        internal static string InvalidRangeWithNoStep {
            get { return ResourceManager.GetString("InvalidRangeWithNoStep", resourceCulture); }
        }

        internal static string InvalidRangeWithStep {
            get { return ResourceManager.GetString("InvalidRangeWithStep", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap L_Det_Info_D {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("L_Det_Info_D", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap L_Det_Info_N {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("L_Det_Info_N", resourceCulture); }
        }

        internal static string MessageBoxTitle_confirmation {
            get { return ResourceManager.GetString("MessageBoxTitle_confirmation", resourceCulture); }
        }

        internal static string NeedleStroke_Rack {
            get { return ResourceManager.GetString("NeedleStroke_Rack", resourceCulture); }
        }

        internal static string NeedleStroke_StackA {
            get { return ResourceManager.GetString("NeedleStroke_StackA", resourceCulture); }
        }

        internal static string NeedleStroke_StackB {
            get { return ResourceManager.GetString("NeedleStroke_StackB", resourceCulture); }
        }

        internal static string NeedleStroke_StackC {
            get { return ResourceManager.GetString("NeedleStroke_StackC", resourceCulture); }
        }

        internal static string NeedleStroke_StackD {
            get { return ResourceManager.GetString("NeedleStroke_StackD", resourceCulture); }
        }

        internal static string RackType_ControlVialRack {
            get { return ResourceManager.GetString("RackType_ControlVialRack", resourceCulture); }
        }

        internal static string RackType_Rack1mL_Cool {
            get { return ResourceManager.GetString("RackType_Rack1mL_Cool", resourceCulture); }
        }

        internal static string RackType_Rack1p5mL_Vial105 {
            get { return ResourceManager.GetString("RackType_Rack1p5mL_Vial105", resourceCulture); }
        }

        internal static string RackType_Rack1p5mL_Vial70 {
            get { return ResourceManager.GetString("RackType_Rack1p5mL_Vial70", resourceCulture); }
        }

        internal static string RackType_Rack4mL_Cool {
            get { return ResourceManager.GetString("RackType_Rack4mL_Cool", resourceCulture); }
        }

        internal static string RackType_RackDeepWell_384_Cool {
            get { return ResourceManager.GetString("RackType_RackDeepWell_384_Cool", resourceCulture); }
        }

        internal static string RackType_RackDeepWell_96_Cool {
            get { return ResourceManager.GetString("RackType_RackDeepWell_96_Cool", resourceCulture); }
        }

        internal static string RackType_RackMTP384_Cool {
            get { return ResourceManager.GetString("RackType_RackMTP384_Cool", resourceCulture); }
        }

        internal static string RackType_RackMTP96_Cool {
            get { return ResourceManager.GetString("RackType_RackMTP96_Cool", resourceCulture); }
        }

        internal static string StackType_1p5mL {
            get { return ResourceManager.GetString("StackType_1p5mL", resourceCulture); }
        }

        internal static string StackType_DWP384 {
            get { return ResourceManager.GetString("StackType_DWP384", resourceCulture); }
        }

        internal static string StackType_DWP96 {
            get { return ResourceManager.GetString("StackType_DWP96", resourceCulture); }
        }

        internal static string StackType_MTP384 {
            get { return ResourceManager.GetString("StackType_MTP384", resourceCulture); }
        }

        internal static string StackType_MTP96 {
            get { return ResourceManager.GetString("StackType_MTP96", resourceCulture); }
        }

        internal static string SystemCheckSettingsTitle {
            get { return ResourceManager.GetString("SystemCheckSettingsTitle", resourceCulture); }
        }

        internal static string TimeProgramUI_Column_Command {
            get { return ResourceManager.GetString("TimeProgramUI_Column_Command", resourceCulture); }
        }

        internal static string TimeProgramUI_Column_Comment {
            get { return ResourceManager.GetString("TimeProgramUI_Column_Comment", resourceCulture); }
        }

        internal static string TimeProgramUI_Column_Time {
            get { return ResourceManager.GetString("TimeProgramUI_Column_Time", resourceCulture); }
        }

        internal static string TimeProgramUI_Column_Value {
            get { return ResourceManager.GetString("TimeProgramUI_Column_Value", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap autosamp {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("autosamp", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap det {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("det", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap icon_Analog {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_Analog", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap icon_CBM {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_CBM", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap icon_autosampler {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_autosampler", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap icon_detector {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_detector", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap icon_expand_right {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_expand_right", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap icon_oven {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_oven", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap icon_pump {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_pump", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap icon_subcon {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_subcon", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap oven {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("oven", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap pump {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("pump", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap scl {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("scl", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap subcon {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("subcon", resourceCulture); }
        }

        internal static global::System.Drawing.Icon warning {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("warning", resourceCulture); }
        }
    }
}
