namespace Calvetix.LCDriver.CommonData {
    /// <summary>
    /// Const of value handling resource properties.
    /// </summary>
    public class ResourcePropertyConst {
        #region Metadata IDs

        /// <summary>
        /// Method UI component properties tag.
        /// </summary>
        public static readonly string ID_RESOURCE_PROPERTIES = "MethodUI";
        /// <summary>
        /// Whether there is a flow component in method UI
        /// </summary>
        public static readonly string ID_FLOW = "Flow";
        /// <summary>
        /// Module element for time program line associated with method UI.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_LINE = "TimeProgramLine";
        /// <summary>
        /// Module element for flow program line associated with method UI.
        /// </summary>
        public static readonly string ID_FLOW_PROGRAM_LINE = "FlowProgramLine";
        /// <summary>
        /// Module type id.
        /// </summary>
        public static readonly string ID_MODULE_TYPE = "ModuleType";
        /// <summary>
        /// Model name id.
        /// </summary>
        public static readonly string ID_MODEL_NAME = "ModelName";
        /// <summary>
        /// Module port attribute id.
        /// </summary>
        public static readonly string ID_MODULE_PORT = "ModulePort";
        /// <summary>
        /// Fluorescence detector channel A wavelength mode id.
        /// </summary>
        public static readonly string ID_FLD_A_WAVELENGTH_MODE = "Fld_A_WavelengthMode";
        /// <summary>
        /// Fluorescence detector channel B wavelength mode id.
        /// </summary>
        public static readonly string ID_FLD_B_WAVELENGTH_MODE = "Fld_B_WavelengthMode";
        /// <summary>
        /// Photodiode array detector channel A wavelength mode id.
        /// </summary>
        public static readonly string ID_UVD_A_WAVELENGTH_MODE = "Uvd_A_WavelengthMode";
        /// <summary>
        /// Photodiode array detector channel B wavelength mode id.
        /// </summary>
        public static readonly string ID_UVD_B_WAVELENGTH_MODE = "Uvd_B_WavelengthMode";
        /// <summary>
        /// Autosampler suppport pump purge id.
        /// </summary>
        public static readonly string ID_AUTOSAMPLER_SUPPROT_PUMP_PURGE = "Autosampler_SupportPumpPurge";
        /// <summary>
        /// Pump A pump mode id.
        /// </summary>
        public static readonly string ID_PUMP_A_PUMPMODE = "PumpA_PumpMode";
        /// <summary>
        /// Time Program command id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_COMMAND = "TimeProgramCommand";
        /// <summary>
        /// System controller event command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_CONTROLLER_EVENT = "Event";
        /// <summary>
        /// System controller start command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_CONTROLLER_START = "Start";
        /// <summary>
        /// System controller stop command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_CONTROLLER_STOP = "Stop";
        /// <summary>
        /// System controller power command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_CONTROLLER_POWER = "Power";
        /// <summary>
        /// Pump purge command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_PUMP_PURGE = "PurgePump";
        /// <summary>
        /// A pump solvent valve command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_PUMP_SV_A = "SV_PumpA";
        /// <summary>
        /// B pump solvent valve command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_PUMP_SV_B = "SV_PumpB";
        /// <summary>
        /// C pump solvent valve command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_PUMP_SV_C = "SV_PumpC";
        /// <summary>
        /// D pump solvent valve command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_PUMP_SV_D = "SV_PumpD";
        /// <summary>
        /// A pump solvent valve2 command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_PUMP_SV2_A = "SV2_PumpA";
        /// <summary>
        /// B pump solvent valve2 command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_PUMP_SV2_B = "SV2_PumpB";
        /// <summary>
        /// C pump solvent valve2 command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_PUMP_SV2_C = "SV2_PumpC";
        /// <summary>
        /// D pump solvent valve2 command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_PUMP_SV2_D = "SV2_PumpD";
        /// <summary>
        /// Port pump solvent valve command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_PUMP_Port = "SV_Port";
        /// <summary>
        /// Set solvent degassing command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_PUMP_DEGASSING_UNIT = "DegassingUnit";
        /// <summary>
        /// Set oven temp command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_OVEN_TEMP = "OvenTemp";
        /// <summary>
        /// Set oven linear temp command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_OVEN_LINEAR_TEMP = "LinearTemp";
        /// <summary>
        /// Set column oven shutdown command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_OVEN_OFF = "OvenOff";
        /// <summary>
        /// Set column oven valve columnA command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_OVEN_CTO_RVL = "CTO_RVL";
        /// <summary>
        /// Set column oven valve columnB command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_OVEN_CTO_RVR = "CTO_RVR";
        /// <summary>
        /// Autosampler rinse command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_AUTOSAMPLER_RINSE = "Rinse";
        /// <summary>
        /// Autosampler inject command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_AUTOSAMPLER_INJECT = "Inject";
        /// <summary>
        /// Autosampler sample pump purge command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_AUTOSAMPLER_SPURGE = "Spurge";
        /// <summary>
        /// Fluorescence detector excitaion wavelength 1ch command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_EX_1CH = "ExcitaionWavelength1Ch";
        /// <summary>
        /// Fluorescence detector excitaion wavelength 2ch command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_EX_2CH = "ExcitaionWavelength2Ch";
        /// <summary>
        /// Fluorescence detector excitaion wavelength 3ch command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_EX_3CH = "ExcitaionWavelength3Ch";
        /// <summary>
        /// Fluorescence detector excitaion wavelength 4ch command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_EX_4CH = "ExcitaionWavelength4Ch";
        /// <summary>
        /// Fluorescence detector emission wavelength 1ch command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_EM_1CH = "EmissionWavelength1Ch";
        /// <summary>
        /// Fluorescence detector emission wavelength 2ch command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_EM_2CH = "EmissionWavelength2Ch";
        /// <summary>
        /// Fluorescence detector emission wavelength 3ch command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_EM_3CH = "EmissionWavelength3Ch";
        /// <summary>
        /// Fluorescence detector emission wavelength 4ch command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_EM_4CH = "EmissionWavelength4Ch";
        /// <summary>
        /// Fluorescence detector Xe Lamp command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_XE_LAMP = "XeLamp";
        /// <summary>
        /// Fluorescence detector response command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_RESPONSE = "Response";
        /// <summary>
        /// Fluorescence detector cell temperature command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_CELL_TEMP = "CellTemp";
        /// <summary>
        /// Fluorescence detector gain command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_GAIN = "Gain";
        /// <summary>
        /// Fluorescence detector sensitivity command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_SENSITIVITY = "Sensitivity";
        /// <summary>
        /// Fluorescence detector recorder range command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_RECORDER_RANGE = "RecorderRange";
        /// <summary>
        /// Fluorescence detector 2ch recorder range command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_RECORDER_RANGE_2CH = "RecorderRange2";
        /// <summary>
        /// Fluorescence detector Pump specular reflection correction command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_RF_PLOT = "RF_Plot";
        /// <summary>
        /// Fluorescence detector zero command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_ZERO = "Zero";
        /// <summary>
        /// Fluorescence detector mark command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_FLD_MARK = "Mark";
        /// <summary>
        /// Photodiode array detector wavelength 1ch command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_UVD_WAVELENGTH_1CH = "Wavelength1Ch";
        /// <summary>
        /// Photodiode array detector wavelength 2ch command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_UVD_WAVELENGTH_2CH = "Wavelength2Ch";
        /// <summary>
        /// Photodiode array detector lamp command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_UVD_LAMP = "Lamp";
        /// <summary>
        /// Photodiode array detector response command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_UVD_RESPONSE = "Response";
        /// <summary>
        /// Photodiode array detector polarity command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_UVD_POLARITY = "Polarity";
        /// <summary>
        /// Photodiode array detector cell temperature command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_UVD_CELL_TEMP = "CellTemp";
        /// <summary>
        /// Photodiode array detector waste command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_UVD_WASTE = "Waste";
        /// <summary>
        /// Photodiode array detector recorder range command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_UVD_RECORDER_RANGE = "RecorderRange";
        /// <summary>
        /// Photodiode array detector solvent specular reflection correction command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_UVD_SPD_PLOT = "SPD_Plot";
        /// <summary>
        /// Photodiode array detector zero command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_UVD_ZERO = "Zero";
        /// <summary>
        /// Photodiode array detector mark command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_UVD_MARK = "Mark";
        /// <summary>
        /// Photodiode array detector threshold level command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_UVD_ThresholdLevel = "ThresholdLevel";
        /// <summary>
        /// Subcontroller valveA position command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_SUBCON_VALVE_A_POSITION = "ValveA_Postion";
        /// <summary>
        /// Subcontroller valveB position command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_SUBCON_VALVE_B_POSITION = "ValveB_Postion";
        /// <summary>
        /// Subcontroller valveC position command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_SUBCON_VALVE_C_POSITION = "ValveC_Postion";
        /// <summary>
        /// Subcontroller valveD position command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_SUBCON_VALVE_D_POSITION = "ValveD_Postion";
        /// <summary>
        /// Subcontroller solenoid valve command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_SUBCON_SOLENOID_VALVE = "SolenoidValve";
        /// <summary>
        /// Subcontroller degassing unit state command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_SUBCON_DEGASSING_UNIT_STATE = "DegassingUnitState";
        /// <summary>
        /// Refractive index detector response command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_RID_RESPONSE = "Response";
        /// <summary>
        /// Refractive index detector polarity command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_RID_POLARITY = "Polarity";
        /// <summary>
        /// Refractive index detector ThresholdLevel command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_RID_THRESHOLDLEVEL = "Threshold Level";
        /// <summary>
        /// Refractive index detector CellTemperature command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_RID_CELL_TEMP = "Cell Temperature";
        /// <summary>
        /// Refractive index detector Recoeder Range command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_RID_RECORDER_RANGE = "Recorder Range";
        /// <summary>
        /// Refractive index detector Balance command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_RID_BALANCE = "Balance";
        /// <summary>
        /// Refractive index detector Purge Start command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_RID_PURGE_START = "Purge Start";
        /// <summary>
        /// Refractive index detector Purge End command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_RID_PURGE_END = "Purge End";
        /// <summary>
        /// Refractive index detector Zero command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_RID_ZERO = "Zero";
        /// <summary>
        /// Refractive index detector Mark command for TimeProgram id.
        /// </summary>
        public static readonly string ID_TIME_PROGRAM_RID_MARK = "Mark";

        #endregion
        #region MetadataValues
        /// <summary>
        /// Module type system controller
        /// </summary>
        public static readonly int MODULE_TYPE_SYSTEM_CONTROLLER = 0;
        /// <summary>
        /// Module type pump
        /// </summary>
        public static readonly int MODULE_TYPE_PUMP = 1;
        /// <summary>
        /// Module type autosampler
        /// </summary>
        public static readonly int MODULE_TYPE_AUTOSAMPLER = 2;
        /// <summary>
        /// Module type oven
        /// </summary>
        public static readonly int MODULE_TYPE_OVEN = 3;
        /// <summary>
        /// Module type FLD
        /// </summary>
        public static readonly int MODULE_TYPE_FLD = 4;
        /// <summary>
        /// Module type UVD
        /// </summary>
        public static readonly int MODULE_TYPE_UVD = 5;
        /// <summary>
        /// Module type subcontroller
        /// </summary>
        public static readonly int MODULE_TYPE_SUBCON = 6;
        /// <summary>
        /// Module type RID
        /// </summary>
        public static readonly int MODULE_TYPE_RID = 7;

        /// <summary>
        /// Module port A
        /// </summary>
        public static readonly int MODULE_PORT_A = 1;
        /// <summary>
        /// Module port B
        /// </summary>
        public static readonly int MODULE_PORT_B = 2;
        /// <summary>
        /// Module port C
        /// </summary>
        public static readonly int MODULE_PORT_C = 3;
        /// <summary>
        /// Module port D
        /// </summary>
        public static readonly int MODULE_PORT_D = 4;

        /// <summary>
        /// pressure unit kgf
        /// </summary>
        public static readonly int PRESSURE_UNIT_KGF = 0;
        /// <summary>
        /// pressure unit psi
        /// </summary>
        public static readonly int PRESSURE_UNIT_PSI = 1;
        /// <summary>
        /// pressure unit MPa
        /// </summary>
        public static readonly int PRESSURE_UNIT_MPA = 2;
        /// <summary>
        /// pressure unit bar
        /// </summary>
        public static readonly int PRESSURE_UNIT_BAR = 3;
        #endregion
    }
}
