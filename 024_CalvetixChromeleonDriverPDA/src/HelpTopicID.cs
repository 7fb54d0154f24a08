namespace Calvetix.ChromeleonDriver.PDA
{
	#region Comment
	/// <summary>
	/// Help表示画面のHelpTopicIDの定数を宣言する列挙型クラスです。
	/// </summary>
	#endregion Comment
	public enum HelpTopicID : int
	{
		#region Field
		/// <summary>
		/// HelpTopicIDの定数（Introduction）
		/// </summary>
		Introduction = 65537,
		/// <summary>
		/// HelpTopicIDの定数（ConfigTop）
		/// </summary>
		Config_Top = 131073,
		/// <summary>
		/// HelpTopicIDの定数（ConfigWizard）
		/// </summary>
		Config_Wizard = 131074,
		/// <summary>
		/// HelpTopicIDの定数（ConfigGenerag General）
		/// </summary>
		Config_General_General = 131075,
		/// <summary>
		/// HelpTopicIDの定数（ConfigGenerag AutoConfiguration）
		/// </summary>
		Config_General_AutoConfiguration = 131076,
		/// <summary>
		/// HelpTopicIDの定数（ConfigModules Modules）
		/// </summary>
		Config_Modules_Modules = 131077,
		/// <summary>
		/// HelpTopicIDの定数（ConfigModules SystemSetting）
		/// </summary>
		Config_Modules_SystemSetting = 131078,
		/// <summary>
		/// HelpTopicIDの定数（ConfigModules SystemController Page）
		/// </summary>
		Config_Modules_SystemController = 131079,
		/// <summary>
		/// HelpTopicIDの定数（ConfigModules PumpPump）
		/// </summary>
		Config_Modules_Pump_Pump = 131080,
		/// <summary>
		/// HelpTopicIDの定数（ConfigModules PumpSystemCheck）
		/// </summary>
		Config_Modules_Pump_SystemCheck = 131081,
		/// <summary>
		/// HelpTopicIDの定数（ConfigModules AutoSamplerAutoSampler）
		/// </summary>
		Config_Modules_AutoSampler_AutoSampler = 131082,
		/// <summary>
		/// HelpTopicIDの定数（ConfigModules AutoSamplerNeedleStroke）
		/// </summary>
		Config_Modules_AutoSampler_NeedleStroke = 131083,
		/// <summary>
		/// HelpTopicIDの定数（ConfigModules AutoSamplerSystemCheck）
		/// </summary>
		Config_Modules_AutoSampler_SystemCheck = 131084,
		/// <summary>
		/// HelpTopicIDの定数（ConfigModules OvenOven）
		/// </summary>
		Config_Modules_Oven_Oven = 131085,
		/// <summary>
		/// HelpTopicIDの定数（ConfigModules OvenColumnSettings）
		/// </summary>
		Config_Modules_Oven_ColumnSettings = 131086,
		/// <summary>
		/// HelpTopicIDの定数（ConfigModules OvenSystemCheck）
		/// </summary>
		Config_Modules_Oven_SystemCheck = 131087,
		/// <summary>
		/// HelpTopicIDの定数（ConfigModules DetectorUVDetector UVDetector）
		/// </summary>
		Config_Modules_Detector_UVDetector_UVDetector = 131088,
		/// <summary>
		/// HelpTopicIDの定数（ConfigModules DetectorUVDetector SystemCheck）
		/// </summary>
		Config_Modules_Detector_UVDetector_SystemCheck = 131089,
		/// <summary>
		/// HelpTopicIDの定数（ConfigModules DetectorRFDetector RFDetector）
		/// </summary>
		Config_Modules_Detector_RFDetector_RFDetector = 131090,
		/// <summary>
		/// HelpTopicIDの定数（ConfigModules DetectorRFDetector SystemCheck）
		/// </summary>
		Config_Modules_Detector_RFDetector_SystemCheck = 131091,
		/// <summary>
		/// HelpTopicIDの定数（ConfigModules AnalogInput）
		/// </summary>
		Config_Modules_AnalogInput = 131092,
		/// <summary>
		/// HelpTopicIDの定数（ConfigModules SubController）
		/// </summary>
		Config_Modules_SubController = 131093,
		/// <summary>
		/// HelpTopicIDの定数（ConfigRack）
		/// </summary>
		Config_Rack = 131094,
		/// <summary>
		/// HelpTopicIDの定数（ConfigSignals）
		/// </summary>
		Config_Signals = 131095,
		/// <summary>
		/// HelpTopicIDの定数（ConfigInstruments）
		/// </summary>
		Config_General_Instruments = 131096,
        /// <summary>
        /// HelpTopicIDの定数（ConfigModules CalvetixPDADetector）
        /// </summary>
        Config_Modules_CalvetixPDADetector_CalvetixPDADetector = 131097,
        /// <summary>
        /// HelpTopicIDの定数（ConfigModules CalvetixPDADetector Connection）
        /// </summary>
        Config_Modules_CalvetixPDADetector_Connection = 131098,
        /// <summary>
        /// HelpTopicIDの定数（ConfigModules CalvetixPDADetector SystemCheck）
        /// </summary>
        Config_Modules_CalvetixPDADetector_SystemCheck = 131099,
		/// <summary>
		/// HelpTopicIDの定数（ProgEditTop）
		/// </summary>
		ProgEdit_Top = 196609,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit Wizard）
		/// </summary>
		ProgEdit_Wizard = 196610,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit WizardSyscon）
		/// </summary>
		ProgEdit_Wizard_Syscon = 196611,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit WizardOven）
		/// </summary>
		ProgEdit_Wizard_Oven = 196612,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit WizardPump）
		/// </summary>
		ProgEdit_Wizard_Pump = 196613,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit WizardAutosampler）
		/// </summary>
		ProgEdit_Wizard_Autosampler = 196614,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit WizardAcquisition）
		/// </summary>
		ProgEdit_Wizard_Acquisition = 196615,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit WizardUVDetector）
		/// </summary>
		ProgEdit_Wizard_UVDetector = 196616,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit WizardRFDetector）
		/// </summary>
		ProgEdit_Wizard_RFDetector = 196617,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit WizardAnalogInput）
		/// </summary>
		ProgEdit_Wizard_AnalogInput = 196618,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit WizardSubcontroller）
		/// </summary>
		ProgEdit_Wizard_Subcontroller = 196619,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit Oven）
		/// </summary>
		ProgEdit_Oven = 196620,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit Pump）
		/// </summary>
		ProgEdit_Pump = 196621,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit AutoSampler AutoSampler）
		/// </summary>
		ProgEdit_AutoSampler_AutoSampler = 196622,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit AutoSampler Pretreatment）
		/// </summary>
		ProgEdit_AutoSampler_Pretreatment = 196623,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit AutoSampler FlowDirectOff）
		/// </summary>
		ProgEdit_AutoSampler_Flow_Direct_Off = 196624,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit AutoSampler FlowDirectExternal）
		/// </summary>
		ProgEdit_AutoSampler_Flow_Direct_External = 196625,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit AutoSampler FlowDirectInternalExternal）
		/// </summary>
		ProgEdit_AutoSampler_Flow_Direct_Internal_External = 196626,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit AutoSampler FlowDirectOffFast）
		/// </summary>
		ProgEdit_AutoSampler_Flow_Direct_Off_Fast = 196627,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit AutoSampler FlowLoopOff）
		/// </summary>
		ProgEdit_AutoSampler_Flow_Loop_Off = 196628,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit AutoSampler FlowLoopExternal）
		/// </summary>
		ProgEdit_AutoSampler_Flow_Loop_External = 196629,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit AutoSampler FlowLoopInternalExternal）
		/// </summary>
		ProgEdit_AutoSampler_Flow_Loop_Internal_External = 196630,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit AutoSampler FlowLoopOffFast）
		/// </summary>
		ProgEdit_AutoSampler_Flow_Loop_Off_Fast = 196631,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit Aquisition）
		/// </summary>
		ProgEdit_Aquisition = 196632,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit UVDetector）
		/// </summary>
		ProgEdit_Detector_UVDetector = 196633,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit RFDetector）
		/// </summary>
		ProgEdit_Detector_RFDetector = 196634,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit AnalogInput）
		/// </summary>
		ProgEdit_Detector_AnalogInput = 196635,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit SystemControllerSystemController）
		/// </summary>
		ProgEdit_SystemController_SystemController = 196636,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit SystemControllerTimeProgram）
		/// </summary>
		ProgEdit_SystemController_TimeProgram = 196637,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit SystemControllerTimeProgramSolenoidValve）
		/// </summary>
		ProgEdit_SystemController_TimeProgram_SolenoidValve = 196638,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit SystemControllerOther）
		/// </summary>
		ProgEdit_SystemController_Other = 196639,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit Subcontroller）
		/// </summary>
		ProgEdit_SubController = 196640,
		/// <summary>
		/// HelpTopicIDの定数（ProgEdit PDADetector）
		/// </summary>
        ProgEdit_PDADetector = 196641,
		/// <summary>
		/// HelpTopicIDの定数（Analysis SequenceWizard）
		/// </summary>
		Analysis_SequenceWizard = 262145,
		/// <summary>
		/// HelpTopicIDの定数（Analysis SystemCheckReport）
		/// </summary>
        Analysis_SystemCheckReport = 262146,
		/// <summary>
		/// HelpTopicIDの定数（Analysis DataAcquisition UV）
		/// </summary>
        Analysis_DataAcquisition_UV = 262147,
		/// <summary>
		/// HelpTopicIDの定数（Analysis DataAcquisition RF）
		/// </summary>
        Analysis_DataAcquisition_RF = 262148,
		/// <summary>
		/// HelpTopicIDの定数（Analysis DataAcquisition Statuslog）
		/// </summary>
		Analysis_DataAcquisition_Statuslog = 262149,
		#endregion Field
	}
}
