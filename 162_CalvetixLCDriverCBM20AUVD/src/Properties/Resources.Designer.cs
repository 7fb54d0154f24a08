namespace Calvetix.LCDriver.CBM20A.UVD.Properties {
    /// <summary>
    ///   Labels, formats, property IDs and pictures of the UV detector module.
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.UVD.Properties.Resources", typeof(Resources).Assembly)); }
        }

        internal static string Action_Desc_Zero { get { return ResourceManager.GetString("Action_Desc_Zero"); } }
        internal static string Action_Name_Zero { get { return ResourceManager.GetString("Action_Name_Zero"); } }
        internal static string CellTempCtrl_Off { get { return ResourceManager.GetString("CellTempCtrl_Off"); } }
        internal static string ErrorMessage_InvalidRange { get { return ResourceManager.GetString("ErrorMessage_InvalidRange"); } }
        internal static string ExpectedTraceInfo_Wavelength { get { return ResourceManager.GetString("ExpectedTraceInfo_Wavelength"); } }
        internal static string LampType_D2 { get { return ResourceManager.GetString("LampType_D2"); } }
        internal static string LampType_D2_W { get { return ResourceManager.GetString("LampType_D2_W"); } }
        internal static string LampType_Off { get { return ResourceManager.GetString("LampType_Off"); } }
        internal static string LampType_W { get { return ResourceManager.GetString("LampType_W"); } }
        internal static string Polarity_Minus { get { return ResourceManager.GetString("Polarity_Minus"); } }
        internal static string Polarity_Plus { get { return ResourceManager.GetString("Polarity_Plus"); } }
        internal static string PropertyID_SamplingRate { get { return ResourceManager.GetString("PropertyID_SamplingRate"); } }
        internal static string PropertyID_Wavelength1 { get { return ResourceManager.GetString("PropertyID_Wavelength1"); } }
        internal static string PropertyID_Wavelength2 { get { return ResourceManager.GetString("PropertyID_Wavelength2"); } }
        internal static string RecoderMode_CellTemprerature { get { return ResourceManager.GetString("RecoderMode_CellTemprerature"); } }
        internal static string RecoderMode_Ch1 { get { return ResourceManager.GetString("RecoderMode_Ch1"); } }
        internal static string RecoderMode_Ch2 { get { return ResourceManager.GetString("RecoderMode_Ch2"); } }
        internal static string RecoderMode_RATIO_Chromatopac { get { return ResourceManager.GetString("RecoderMode_RATIO_Chromatopac"); } }
        internal static string RecoderMode_RATIO_Recoder { get { return ResourceManager.GetString("RecoderMode_RATIO_Recoder"); } }
        internal static string Response_NoFilter { get { return ResourceManager.GetString("Response_NoFilter"); } }
        internal static string TabLabel { get { return ResourceManager.GetString("TabLabel"); } }
        internal static string TabLabel_Format { get { return ResourceManager.GetString("TabLabel_Format"); } }
        internal static string TimeProgram_CellTemp { get { return ResourceManager.GetString("TimeProgram_CellTemp"); } }
        internal static string TimeProgram_Lamp { get { return ResourceManager.GetString("TimeProgram_Lamp"); } }
        internal static string TimeProgram_Mark { get { return ResourceManager.GetString("TimeProgram_Mark"); } }
        internal static string TimeProgram_Module_DetA { get { return ResourceManager.GetString("TimeProgram_Module_DetA"); } }
        internal static string TimeProgram_Module_DetB { get { return ResourceManager.GetString("TimeProgram_Module_DetB"); } }
        internal static string TimeProgram_Module_Detector { get { return ResourceManager.GetString("TimeProgram_Module_Detector"); } }
        internal static string TimeProgram_Polarity { get { return ResourceManager.GetString("TimeProgram_Polarity"); } }
        internal static string TimeProgram_RecorderRange { get { return ResourceManager.GetString("TimeProgram_RecorderRange"); } }
        internal static string TimeProgram_Response { get { return ResourceManager.GetString("TimeProgram_Response"); } }
        internal static string TimeProgram_SPD_Plot { get { return ResourceManager.GetString("TimeProgram_SPD_Plot"); } }
        internal static string TimeProgram_Waste { get { return ResourceManager.GetString("TimeProgram_Waste"); } }
        internal static string TimeProgram_Wevelength_1Ch { get { return ResourceManager.GetString("TimeProgram_Wevelength_1Ch"); } }
        internal static string TimeProgram_Wevelength_2Ch { get { return ResourceManager.GetString("TimeProgram_Wevelength_2Ch"); } }
        internal static string TimeProgram_Zero { get { return ResourceManager.GetString("TimeProgram_Zero"); } }
        internal static string TraceName_CellTemperature_Format { get { return ResourceManager.GetString("TraceName_CellTemperature_Format"); } }
        internal static string TraceName_Signal_Format { get { return ResourceManager.GetString("TraceName_Signal_Format"); } }
        internal static global::System.Drawing.Bitmap Det_Mode1_N { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Det_Mode1_N"); } }
        internal static global::System.Drawing.Bitmap Det_Mode2_N { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Det_Mode2_N"); } }
        internal static global::System.Drawing.Bitmap icon_detector { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_detector"); } }
    }
}
