namespace Calvetix.LCDriver.CBM20A.SystemController.Properties {
    /// <summary>
    ///   Action names, auto purge and warm-up labels, configuration choice names and the controller icon.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.SystemController.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string AutoPurgeUI_Cancel {
            get { return ResourceManager.GetString("AutoPurgeUI_Cancel", Culture); }
        }

        internal static string AutoPurgeUI_MobilePhase_A {
            get { return ResourceManager.GetString("AutoPurgeUI_MobilePhase_A", Culture); }
        }

        internal static string AutoPurgeUI_MobilePhase_B {
            get { return ResourceManager.GetString("AutoPurgeUI_MobilePhase_B", Culture); }
        }

        internal static string AutoPurgeUI_MobilePhase_C {
            get { return ResourceManager.GetString("AutoPurgeUI_MobilePhase_C", Culture); }
        }

        internal static string AutoPurgeUI_MobilePhase_D {
            get { return ResourceManager.GetString("AutoPurgeUI_MobilePhase_D", Culture); }
        }

        internal static string AutoPurgeUI_MobilePhase_None {
            get { return ResourceManager.GetString("AutoPurgeUI_MobilePhase_None", Culture); }
        }

        internal static string AutoPurgeUI_PumpFlow_BGE {
            get { return ResourceManager.GetString("AutoPurgeUI_PumpFlow_BGE", Culture); }
        }

        internal static string AutoPurgeUI_PumpFlow_BGE2 {
            get { return ResourceManager.GetString("AutoPurgeUI_PumpFlow_BGE2", Culture); }
        }

        internal static string AutoPurgeUI_PumpFlow_ISO {
            get { return ResourceManager.GetString("AutoPurgeUI_PumpFlow_ISO", Culture); }
        }

        internal static string AutoPurgeUI_PumpFlow_LPG {
            get { return ResourceManager.GetString("AutoPurgeUI_PumpFlow_LPG", Culture); }
        }

        internal static string AutoPurgeUI_PumpFlow_TGE {
            get { return ResourceManager.GetString("AutoPurgeUI_PumpFlow_TGE", Culture); }
        }

        internal static string AutoPurgeUI_RinsePort {
            get { return ResourceManager.GetString("AutoPurgeUI_RinsePort", Culture); }
        }

        internal static string AutoPurgeUI_RinsePortNo {
            get { return ResourceManager.GetString("AutoPurgeUI_RinsePortNo", Culture); }
        }

        internal static string AutoPurgeUI_RinseSolution {
            get { return ResourceManager.GetString("AutoPurgeUI_RinseSolution", Culture); }
        }

        internal static string Caption_AutoPurgeUI {
            get { return ResourceManager.GetString("Caption_AutoPurgeUI", Culture); }
        }

        internal static string Caption_SystemCheckUI {
            get { return ResourceManager.GetString("Caption_SystemCheckUI", Culture); }
        }

        internal static string ErrorMessage_InvalidRange {
            get { return ResourceManager.GetString("ErrorMessage_InvalidRange", Culture); }
        }

        internal static string FireStartRelayOnType_AllRuns {
            get { return ResourceManager.GetString("FireStartRelayOnType_AllRuns", Culture); }
        }

        internal static string FireStartRelayOnType_Disable {
            get { return ResourceManager.GetString("FireStartRelayOnType_Disable", Culture); }
        }

        internal static string FireStartRelayOnType_InjOnly {
            get { return ResourceManager.GetString("FireStartRelayOnType_InjOnly", Culture); }
        }

        internal static string Message_DoExecute {
            get { return ResourceManager.GetString("Message_DoExecute", Culture); }
        }

        internal static string Message_DontExecute {
            get { return ResourceManager.GetString("Message_DontExecute", Culture); }
        }

        internal static string PROPERTYNAME_AP_METHOD {
            get { return ResourceManager.GetString("PROPERTYNAME_AP_METHOD", Culture); }
        }

        internal static string PROPERTYNAME_AP_STATUS {
            get { return ResourceManager.GetString("PROPERTYNAME_AP_STATUS", Culture); }
        }

        internal static string PROPERTYNAME_SC_PROGRESS {
            get { return ResourceManager.GetString("PROPERTYNAME_SC_PROGRESS", Culture); }
        }

        internal static string PROPERTYNAME_SC_TIMETABLE {
            get { return ResourceManager.GetString("PROPERTYNAME_SC_TIMETABLE", Culture); }
        }

        internal static string PropertyID_SPMax {
            get { return ResourceManager.GetString("PropertyID_SPMax", Culture); }
        }

        internal static string PropertyID_SPMaxAuto {
            get { return ResourceManager.GetString("PropertyID_SPMaxAuto", Culture); }
        }

        internal static string RelaysType_Error {
            get { return ResourceManager.GetString("RelaysType_Error", Culture); }
        }

        internal static string RelaysType_Event {
            get { return ResourceManager.GetString("RelaysType_Event", Culture); }
        }

        internal static string RelaysType_Start {
            get { return ResourceManager.GetString("RelaysType_Start", Culture); }
        }

        internal static string RelaysType_Stop {
            get { return ResourceManager.GetString("RelaysType_Stop", Culture); }
        }

        internal static string SystemPMaxModeType_Auto {
            get { return ResourceManager.GetString("SystemPMaxModeType_Auto", Culture); }
        }

        internal static string SystemPMaxModeType_Manual {
            get { return ResourceManager.GetString("SystemPMaxModeType_Manual", Culture); }
        }

        internal static string SystemPMaxModeType_Off {
            get { return ResourceManager.GetString("SystemPMaxModeType_Off", Culture); }
        }

        internal static string TimeProgram_Command_Pump_Purge {
            get { return ResourceManager.GetString("TimeProgram_Command_Pump_Purge", Culture); }
        }

        internal static string TimeProgram_Command_SystemController_Event {
            get { return ResourceManager.GetString("TimeProgram_Command_SystemController_Event", Culture); }
        }

        internal static string TimeProgram_Command_SystemController_Power {
            get { return ResourceManager.GetString("TimeProgram_Command_SystemController_Power", Culture); }
        }

        internal static string WarmUpFlow_Isocratic {
            get { return ResourceManager.GetString("WarmUpFlow_Isocratic", Culture); }
        }

        internal static string WarmUpFlow_Quaternary_LPGE {
            get { return ResourceManager.GetString("WarmUpFlow_Quaternary_LPGE", Culture); }
        }

        internal static global::System.Drawing.Bitmap icon_CBM {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_CBM", Culture); }
        }
    }
}
