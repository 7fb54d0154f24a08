namespace Calvetix.LCDriver.CBM20A.RID.Properties {
    /// <summary>
    ///   Labels, formats, messages and the detector icon; the action names and descriptions (Action_Name_/Action_Desc_ + command) are read by name.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.RID.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string AutopurgeSettings_ExecuteDetectorPurge {
            get { return ResourceManager.GetString("AutopurgeSettings_ExecuteDetectorPurge"); }
        }

        internal static string CellTemperature_Off {
            get { return ResourceManager.GetString("CellTemperature_Off"); }
        }

        internal static string CellTemperature_On {
            get { return ResourceManager.GetString("CellTemperature_On"); }
        }

        internal static string ConfirmAutopurge_Message {
            get { return ResourceManager.GetString("ConfirmAutopurge_Message"); }
        }

        internal static string ErrorMessage_InvalidRange {
            get { return ResourceManager.GetString("ErrorMessage_InvalidRange"); }
        }

        internal static string Message_DifferentOperationMode {
            get { return ResourceManager.GetString("Message_DifferentOperationMode"); }
        }

        internal static string MessageBoxTitle_confirmation {
            get { return ResourceManager.GetString("MessageBoxTitle_confirmation"); }
        }

        internal static string Mode_Analytical {
            get { return ResourceManager.GetString("Mode_Analytical"); }
        }

        internal static string Mode_LargeScale {
            get { return ResourceManager.GetString("Mode_LargeScale"); }
        }

        internal static string Mode_Preparative {
            get { return ResourceManager.GetString("Mode_Preparative"); }
        }

        internal static string ModelName_PACMode {
            get { return ResourceManager.GetString("ModelName_PACMode"); }
        }

        internal static string Polarity_Minus {
            get { return ResourceManager.GetString("Polarity_Minus"); }
        }

        internal static string Polarity_Plus {
            get { return ResourceManager.GetString("Polarity_Plus"); }
        }

        internal static string RecycleMode_Drain {
            get { return ResourceManager.GetString("RecycleMode_Drain"); }
        }

        internal static string RecycleMode_Recycle {
            get { return ResourceManager.GetString("RecycleMode_Recycle"); }
        }

        internal static string RecycleMode_RecycleDrain {
            get { return ResourceManager.GetString("RecycleMode_RecycleDrain"); }
        }

        internal static string Response_NoFilter {
            get { return ResourceManager.GetString("Response_NoFilter"); }
        }

        internal static string SystemCheck_MinimumWLampEnergy {
            get { return ResourceManager.GetString("SystemCheck_MinimumWLampEnergy"); }
        }

        internal static string SystemCheck_WLampChangeInterval {
            get { return ResourceManager.GetString("SystemCheck_WLampChangeInterval"); }
        }

        internal static string TabLabel {
            get { return ResourceManager.GetString("TabLabel"); }
        }

        internal static string TabLabel_Format {
            get { return ResourceManager.GetString("TabLabel_Format"); }
        }

        internal static string TimeProgram_Balance {
            get { return ResourceManager.GetString("TimeProgram_Balance"); }
        }

        internal static string TimeProgram_CellTemp {
            get { return ResourceManager.GetString("TimeProgram_CellTemp"); }
        }

        internal static string TimeProgram_Mark {
            get { return ResourceManager.GetString("TimeProgram_Mark"); }
        }

        internal static string TimeProgram_Module_DetA {
            get { return ResourceManager.GetString("TimeProgram_Module_DetA"); }
        }

        internal static string TimeProgram_Module_DetB {
            get { return ResourceManager.GetString("TimeProgram_Module_DetB"); }
        }

        internal static string TimeProgram_Module_Detector {
            get { return ResourceManager.GetString("TimeProgram_Module_Detector"); }
        }

        internal static string TimeProgram_Polarity {
            get { return ResourceManager.GetString("TimeProgram_Polarity"); }
        }

        internal static string TimeProgram_PurgeEnd {
            get { return ResourceManager.GetString("TimeProgram_PurgeEnd"); }
        }

        internal static string TimeProgram_PurgeStart {
            get { return ResourceManager.GetString("TimeProgram_PurgeStart"); }
        }

        internal static string TimeProgram_RecorderRange {
            get { return ResourceManager.GetString("TimeProgram_RecorderRange"); }
        }

        internal static string TimeProgram_Response {
            get { return ResourceManager.GetString("TimeProgram_Response"); }
        }

        internal static string TimeProgram_ThresholdLevel {
            get { return ResourceManager.GetString("TimeProgram_ThresholdLevel"); }
        }

        internal static string TimeProgram_Zero {
            get { return ResourceManager.GetString("TimeProgram_Zero"); }
        }

        internal static string TraceName_CellTemperature_Format {
            get { return ResourceManager.GetString("TraceName_CellTemperature_Format"); }
        }

        internal static string TraceName_Signal_Format {
            get { return ResourceManager.GetString("TraceName_Signal_Format"); }
        }

        internal static global::System.Drawing.Bitmap icon_detector {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_detector"); }
        }
    }
}
