/*
 * Adds the XML names that XmlSerializationReaderMethodData looks for to the name table of the
 * XmlReader it reads from, and keeps the string instance returned for each one in a field.
 * XmlSerializer1.CreateReader builds this reader. The XmlSerializer base then gives it an
 * XmlReader and calls InitIDs, and MethodDataSerializer.Deserialize next calls
 * Read219_CombinedPumpMethod on it. XmlNameTable.Add hands back one stored instance per distinct
 * string, so names read from the document can be matched against these fields by reference instead
 * of character by character. For that reason InitIDs has to run after Reader is set and before any
 * element is read.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Each statement calls Add on base.Reader.NameTable and stores the result, so Reader must
        /// already be set or the first statement throws a NullReferenceException. The order of the
        /// statements has no effect on the result, because Add looks each string up on its own. If
        /// a string is already in the table, whether the document put it there or an earlier call
        /// did, Add returns the existing instance and the table stays as it was.
        /// </summary>
        protected override void InitIDs() {
            // The field keeps the value Add returns, not the literal. If the table already held an
            // equal string, for example one the XmlReader parsed before this call, Add returns
            // that earlier instance, and only that instance passes a reference comparison against
            // names read later.
            this.id205_Item = base.Reader.NameTable.Add("FLD_Command_ExcitationWavelength4");
            // Fields ending in _Item say nothing about their string in their name. To find which
            // name such a field stands for, look up its string value in this method rather than
            // guessing from the field.
            this.id223_Item = base.Reader.NameTable.Add("FLD_Command_ExcitationWavelength1");
            this.id90_Item = base.Reader.NameTable.Add("SubconB_Command_ValveC_Position");
            this.id211_Item = base.Reader.NameTable.Add("FLD_Command_ExcitationWavelength3");
            // Name table lookup is exact and case-sensitive. A document name spelled
            // gradientAdjustmentMode would become a separate table entry and would not be the
            // instance stored in this field.
            this.id24_GradientAdjustmentMode = base.Reader.NameTable.Add("GradientAdjustmentMode");
            this.id78_Command = base.Reader.NameTable.Add("Command");
            this.id299_RecorderRange = base.Reader.NameTable.Add("RecorderRange");
            // RID names come in three forms with the same suffix: RID_Command_, RID_DetA_Command_
            // and RID_DetB_Command_. Each form is its own string with its own field, so
            // recognizing a suffix in all three forms takes three entries, and adding a new suffix
            // means adding each form that should be recognized.
            this.id104_RID_DetA_Command_Zero = base.Reader.NameTable.Add("RID_DetA_Command_Zero");
            this.id162_UVD_Command_Lamp = base.Reader.NameTable.Add("UVD_Command_Lamp");
            this.id47_CompressC2_Value = base.Reader.NameTable.Add("CompressC2_Value");
            this.id124_RID_DetB_Command_PolarityType = base.Reader.NameTable.Add("RID_DetB_Command_PolarityType");
            this.id130_Integrated_UVD_Command_Zero = base.Reader.NameTable.Add("Integrated_UVD_Command_Zero");
            // The name table does no prefix matching. Integrated_Oven_Command_Temperature and
            // Oven_Command_Temperature are unrelated entries held in unrelated fields, even though
            // one string contains the other.
            this.id237_Item = base.Reader.NameTable.Add("Integrated_Oven_Command_Temperature");
            this.id221_Item = base.Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength1");
            this.id149_Item = base.Reader.NameTable.Add("UVD_DetA_Command_RecorderOutputRange");
            this.id189_FLD_DetA_Command_Sensitivity = base.Reader.NameTable.Add("FLD_DetA_Command_Sensitivity");
            this.id39_CompressA2_Value = base.Reader.NameTable.Add("CompressA2_Value");
            this.id87_Item = base.Reader.NameTable.Add("SubconB_Command_ValveD_Position");
            this.id85_Item = base.Reader.NameTable.Add("SubconA_Command_SolenoidValve_Position");
            // Purge names come as a line, a line value and a time for each of 1st to 4th, for
            // example PurgeLine1st, PurgeLine1stValue and PurgeTime1st. These statements are
            // scattered through the method, so their position here tells nothing about how the
            // names group.
            this.id67_PurgeLine3rd = base.Reader.NameTable.Add("PurgeLine3rd");
            this.id174_FLD_DetA_Command_Mark = base.Reader.NameTable.Add("FLD_DetA_Command_Mark");
            this.id242_OvenB_Command_ValveR_Position = base.Reader.NameTable.Add("OvenB_Command_ValveR_Position");
            this.id71_PurgeTime1st = base.Reader.NameTable.Add("PurgeTime1st");
            this.id266_Integrated_Pump_Command_Port = base.Reader.NameTable.Add("Integrated_Pump_Command_Port");
            // A general name such as StopTime, Time, Type or Flow is added once and held in a
            // single field. An equal name anywhere in the document atomizes to this same instance,
            // whatever element it appears under.
            this.id11_StopTime = base.Reader.NameTable.Add("StopTime");
            this.id110_RID_DetA_Command_PurgeStart = base.Reader.NameTable.Add("RID_DetA_Command_PurgeStart");
            this.id286_SolenoidValve = base.Reader.NameTable.Add("SolenoidValve");
            this.id137_UVD_Command = base.Reader.NameTable.Add("UVD_Command");
            this.id128_RID_DetA_Command_Response = base.Reader.NameTable.Add("RID_DetA_Command_Response");
            this.id159_UVD_Command_Response = base.Reader.NameTable.Add("UVD_Command_Response");
            this.id279_Syscon_Command_Purge = base.Reader.NameTable.Add("Syscon_Command_Purge");
            this.id157_UVD_DetB_Command_PolarityType = base.Reader.NameTable.Add("UVD_DetB_Command_PolarityType");
            this.id230_Autosampler_Command = base.Reader.NameTable.Add("Autosampler_Command");
            this.id95_Subcon_Command_ValveA_Position = base.Reader.NameTable.Add("Subcon_Command_ValveA_Position");
            this.id152_UVD_DetA_Command_Waste = base.Reader.NameTable.Add("UVD_DetA_Command_Waste");
            this.id72_PurgeTime2nd = base.Reader.NameTable.Add("PurgeTime2nd");
            this.id58_MobilePhaseC2Name = base.Reader.NameTable.Add("MobilePhaseC2Name");
            this.id154_Item = base.Reader.NameTable.Add("UVD_DetB_Command_CellTemperature");
            // Rvr, Rv and Rvl are three distinct entries. The comparison is on the whole string,
            // so a name Rv never matches the field that holds Rvr.
            this.id292_Rvr = base.Reader.NameTable.Add("Rvr");
            this.id276_Item = base.Reader.NameTable.Add("Integrated_Syscon_Command_Start");
            this.id62_UseDegassingUnit = base.Reader.NameTable.Add("UseDegassingUnit");
            this.id60_MobilePhaseD2Name = base.Reader.NameTable.Add("MobilePhaseD2Name");
            this.id195_Item = base.Reader.NameTable.Add("FLD_DetA_Command_UseTemperatureControl");
            this.id198_FLD_DetA_Command_Response = base.Reader.NameTable.Add("FLD_DetA_Command_Response");
            this.id218_Item = base.Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength2");
            this.id45_CompressC1_Value = base.Reader.NameTable.Add("CompressC1_Value");
            this.id21_MinimumPressureLimit = base.Reader.NameTable.Add("MinimumPressureLimit");
            // The compressibility names cover A1, A2, B1, B2, C1, C2, D1 and D2, each with a _Type
            // and a _Value string. That makes 16 names, added at scattered points in this method.
            this.id50_CompressD1_Type = base.Reader.NameTable.Add("CompressD1_Type");
            this.id42_CompressB1_Type = base.Reader.NameTable.Add("CompressB1_Type");
            this.id196_FLD_Command_Response = base.Reader.NameTable.Add("FLD_Command_Response");
            // The mobile phase names follow the same lettering, A1 to D2, each ending in Name, for
            // eight entries in all. Each one gets its own field.
            this.id57_MobilePhaseC1Name = base.Reader.NameTable.Add("MobilePhaseC1Name");
            this.id269_Pump_Command_SolenoidValve = base.Reader.NameTable.Add("Pump_Command_SolenoidValve");
            this.id120_RID_Command_ThresholdLevel = base.Reader.NameTable.Add("RID_Command_ThresholdLevel");
            // Subcon names come as Subcon_Command_ plus SubconA_Command_ and SubconB_Command_
            // variants. Unlike the DetA/DetB names, the letter follows Subcon directly, so a
            // spelling such as Subcon_A_Command_ValveA_Position matches none of these entries.
            this.id81_Subcon_Command = base.Reader.NameTable.Add("Subcon_Command");
            this.id185_Item = base.Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput1Range");
            this.id160_UVD_DetB_Command_Response = base.Reader.NameTable.Add("UVD_DetB_Command_Response");
            this.id88_Item = base.Reader.NameTable.Add("SubconA_Command_ValveD_Position");
            // Oven names cover plain Oven and OvenA to OvenD, each with Command_Temperature,
            // Command_LinearTemp, Command_Off, Command_ValveR_Position and
            // Command_ValveL_Position. That gives five prefixes times five suffixes, or 25
            // separate entries, each needed for its exact spelling to be recognized.
            this.id261_OvenC_Command_Temperature = base.Reader.NameTable.Add("OvenC_Command_Temperature");
            this.id293_Rv = base.Reader.NameTable.Add("Rv");
            this.id303_ThresholdLevel = base.Reader.NameTable.Add("ThresholdLevel");
            this.id20_CurveD = base.Reader.NameTable.Add("CurveD");
            this.id96_Item = base.Reader.NameTable.Add("SubconB_Command_ValveA_Position");
            this.id59_MobilePhaseD1Name = base.Reader.NameTable.Add("MobilePhaseD1Name");
            this.id92_Subcon_Command_ValveB_Position = base.Reader.NameTable.Add("Subcon_Command_ValveB_Position");
            this.id141_UVD_Command_Zero = base.Reader.NameTable.Add("UVD_Command_Zero");
            this.id207_Item = base.Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength4");
            this.id77_Time = base.Reader.NameTable.Add("Time");
            this.id227_Item = base.Reader.NameTable.Add("Integrated_Autosampler_Command_Spurge");
            this.id243_OvenA_Command_ValveR_Position = base.Reader.NameTable.Add("OvenA_Command_ValveR_Position");
            this.id200_FLD_DetB_Command_Lamp = base.Reader.NameTable.Add("FLD_DetB_Command_Lamp");
            this.id102_RID_Command_Zero = base.Reader.NameTable.Add("RID_Command_Zero");
            this.id277_Item = base.Reader.NameTable.Add("Integrated_Syscon_Command_Event");
            this.id166_UVD_DetB_Command_Wavelength2 = base.Reader.NameTable.Add("UVD_DetB_Command_Wavelength2");
            this.id23_Channel = base.Reader.NameTable.Add("Channel");
            this.id289_Temperature = base.Reader.NameTable.Add("Temperature");
            this.id203_Item = base.Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength4");
            // The solenoid valve position names exist for Subcon_, SubconA_ and SubconB_. Each is
            // a distinct string, so a field matches only its own prefix.
            this.id15_PercentB = base.Reader.NameTable.Add("PercentB");
            this.id129_Integrated_UVD_Command = base.Reader.NameTable.Add("Integrated_UVD_Command");
            this.id5_Type = base.Reader.NameTable.Add("Type");
            this.id258_OvenA_Command_LinearTemp = base.Reader.NameTable.Add("OvenA_Command_LinearTemp");
            this.id219_Item = base.Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength2");
            this.id176_FLD_DetB_Command_Zero = base.Reader.NameTable.Add("FLD_DetB_Command_Zero");
            this.id66_PurgeLine2ndValue = base.Reader.NameTable.Add("PurgeLine2ndValue");
            this.id210_Item = base.Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength3");
            this.id107_RID_DetA_Command_PurgeEnd = base.Reader.NameTable.Add("RID_DetA_Command_PurgeEnd");
            this.id112_RID_DetB_Command_Balance = base.Reader.NameTable.Add("RID_DetB_Command_Balance");
            this.id257_OvenB_Command_LinearTemp = base.Reader.NameTable.Add("OvenB_Command_LinearTemp");
            this.id173_FLD_DetB_Command_Mark = base.Reader.NameTable.Add("FLD_DetB_Command_Mark");
            this.id228_Item = base.Reader.NameTable.Add("Integrated_Autosampler_Command_Inject");
            this.id240_OvenD_Command_ValveR_Position = base.Reader.NameTable.Add("OvenD_Command_ValveR_Position");
            this.id239_Oven_Command_ValveR_Position = base.Reader.NameTable.Add("Oven_Command_ValveR_Position");
            this.id35_PortD_ValvePosition = base.Reader.NameTable.Add("PortD_ValvePosition");
            this.id213_Item = base.Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength3");
            this.id259_Oven_Command_Temperature = base.Reader.NameTable.Add("Oven_Command_Temperature");
            this.id232_Autosampler_Command_Inject = base.Reader.NameTable.Add("Autosampler_Command_Inject");
            this.id181_FLD_Command_AnalogOutput2Range = base.Reader.NameTable.Add("FLD_Command_AnalogOutput2Range");
            this.id14_Flow = base.Reader.NameTable.Add("Flow");
            this.id282_Syscon_Command_Power = base.Reader.NameTable.Add("Syscon_Command_Power");
            this.id236_Integrated_Oven_Command_Off = base.Reader.NameTable.Add("Integrated_Oven_Command_Off");
            this.id183_Item = base.Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput2Range");
            this.id122_Item = base.Reader.NameTable.Add("RID_DetA_Command_ThresholdLevel");
            this.id172_FLD_Command_Mark = base.Reader.NameTable.Add("FLD_Command_Mark");
            this.id63_PurgeLine1st = base.Reader.NameTable.Add("PurgeLine1st");
            this.id22_MaximumPressureLimit = base.Reader.NameTable.Add("MaximumPressureLimit");
            this.id108_RID_Command_PurgeStart = base.Reader.NameTable.Add("RID_Command_PurgeStart");
            this.id37_CompressA1_Value = base.Reader.NameTable.Add("CompressA1_Value");
            this.id164_UVD_DetA_Command_Lamp = base.Reader.NameTable.Add("UVD_DetA_Command_Lamp");
            this.id234_Integrated_Oven_Command = base.Reader.NameTable.Add("Integrated_Oven_Command");
            this.id30_SolenoidValveModel = base.Reader.NameTable.Add("SolenoidValveModel");
            this.id126_RID_Command_Response = base.Reader.NameTable.Add("RID_Command_Response");
            this.id125_RID_DetA_Command_PolarityType = base.Reader.NameTable.Add("RID_DetA_Command_PolarityType");
            this.id222_Item = base.Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength1");
            this.id267_Item = base.Reader.NameTable.Add("Integrated_Pump_Command_SolenoidValve");
            this.id8_OperationMode = base.Reader.NameTable.Add("OperationMode");
            this.id6_Model = base.Reader.NameTable.Add("Model");
            this.id68_PurgeLine3rdValue = base.Reader.NameTable.Add("PurgeLine3rdValue");
            this.id296_Response = base.Reader.NameTable.Add("Response");
            this.id156_UVD_Command_PolarityType = base.Reader.NameTable.Add("UVD_Command_PolarityType");
            this.id146_UVD_DetA_Command_SPD_Plot = base.Reader.NameTable.Add("UVD_DetA_Command_SPD_Plot");
            this.id280_Syscon_Command_Start = base.Reader.NameTable.Add("Syscon_Command_Start");
            this.id300_Lamp = base.Reader.NameTable.Add("Lamp");
            this.id27_GradientAdjustmentValue_Time = base.Reader.NameTable.Add("GradientAdjustmentValue_Time");
            this.id238_Oven_Command = base.Reader.NameTable.Add("Oven_Command");
            this.id274_Integrated_Syscon_Command = base.Reader.NameTable.Add("Integrated_Syscon_Command");
            this.id109_RID_DetB_Command_PurgeStart = base.Reader.NameTable.Add("RID_DetB_Command_PurgeStart");
            // Pump_Command_SolenoidValve and its A, B, C and D variants are five separate strings.
            // A name with a trailing letter never atomizes to the instance of the name without
            // one, and the reverse holds too.
            this.id272_Pump_Command_SolenoidValveB = base.Reader.NameTable.Add("Pump_Command_SolenoidValveB");
            this.id4_Version = base.Reader.NameTable.Add("Version");
            this.id285_Purge = base.Reader.NameTable.Add("Purge");
            this.id114_Item = base.Reader.NameTable.Add("RID_Command_RecorderOutputRange");
            this.id264_Integrated_Pump_Command = base.Reader.NameTable.Add("Integrated_Pump_Command");
            this.id7_PressureUnit = base.Reader.NameTable.Add("PressureUnit");
            this.id256_OvenC_Command_LinearTemp = base.Reader.NameTable.Add("OvenC_Command_LinearTemp");
            this.id2_Item = base.Reader.NameTable.Add("");
            this.id17_PercentD = base.Reader.NameTable.Add("PercentD");
            this.id101_RID_DetA_Command_Mark = base.Reader.NameTable.Add("RID_DetA_Command_Mark");
            this.id268_Pump_Command = base.Reader.NameTable.Add("Pump_Command");
            this.id224_Item = base.Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength1");
            this.id127_RID_DetB_Command_Response = base.Reader.NameTable.Add("RID_DetB_Command_Response");
            this.id65_PurgeLine2nd = base.Reader.NameTable.Add("PurgeLine2nd");
            this.id103_RID_DetB_Command_Zero = base.Reader.NameTable.Add("RID_DetB_Command_Zero");
            this.id247_OvenB_Command_ValveL_Position = base.Reader.NameTable.Add("OvenB_Command_ValveL_Position");
            this.id136_Item = base.Reader.NameTable.Add("Integrated_UVD_Command_Wavelength1");
            this.id245_OvenD_Command_ValveL_Position = base.Reader.NameTable.Add("OvenD_Command_ValveL_Position");
            this.id133_Item = base.Reader.NameTable.Add("Integrated_UVD_Command_Response");
            // Command and CommandBase differ only by a suffix. As whole strings they are separate
            // table entries with separate instances, so one field never stands in for the other.
            this.id80_CommandBase = base.Reader.NameTable.Add("CommandBase");
            this.id82_Item = base.Reader.NameTable.Add("Subcon_Command_DegassingUnitMode");
            this.id290_LinearTemperature = base.Reader.NameTable.Add("LinearTemperature");
            this.id111_RID_Command_Balance = base.Reader.NameTable.Add("RID_Command_Balance");
            this.id100_RID_DetB_Command_Mark = base.Reader.NameTable.Add("RID_DetB_Command_Mark");
            this.id255_OvenD_Command_LinearTemp = base.Reader.NameTable.Add("OvenD_Command_LinearTemp");
            this.id278_Syscon_Command = base.Reader.NameTable.Add("Syscon_Command");
            this.id235_Item = base.Reader.NameTable.Add("Integrated_Oven_Command_Valve_Position");
            this.id197_FLD_DetB_Command_Response = base.Reader.NameTable.Add("FLD_DetB_Command_Response");
            this.id75_InitConcReplacement = base.Reader.NameTable.Add("InitConcReplacement");
            this.id36_UseCompressibilitySetting = base.Reader.NameTable.Add("UseCompressibilitySetting");
            this.id150_UVD_Command_Waste = base.Reader.NameTable.Add("UVD_Command_Waste");
            this.id177_FLD_DetA_Command_Zero = base.Reader.NameTable.Add("FLD_DetA_Command_Zero");
            this.id291_Rvl = base.Reader.NameTable.Add("Rvl");
            this.id113_RID_DetA_Command_Balance = base.Reader.NameTable.Add("RID_DetA_Command_Balance");
            this.id139_UVD_DetB_Command_Mark = base.Reader.NameTable.Add("UVD_DetB_Command_Mark");
            this.id244_Oven_Command_ValveL_Position = base.Reader.NameTable.Add("Oven_Command_ValveL_Position");
            this.id182_Item = base.Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput2Range");
            this.id265_Item = base.Reader.NameTable.Add("Integrated_Pump_Command_DegassingUnit");
            this.id184_FLD_Command_AnalogOutput1Range = base.Reader.NameTable.Add("FLD_Command_AnalogOutput1Range");
            this.id229_Item = base.Reader.NameTable.Add("Integrated_Autosampler_Command_Rinse");
            this.id179_FLD_DetB_Command_RF_Plot = base.Reader.NameTable.Add("FLD_DetB_Command_RF_Plot");
            // FlowProgram and FlowProgramData, like TimeProgram and TimeProgramData, are pairs in
            // which one string is the other plus a suffix. Each gets its own entry, so both
            // spellings can be told apart by reference.
            this.id12_FlowProgram = base.Reader.NameTable.Add("FlowProgram");
            this.id251_OvenC_Command_Off = base.Reader.NameTable.Add("OvenC_Command_Off");
            this.id51_CompressD2_Value = base.Reader.NameTable.Add("CompressD2_Value");
            this.id170_UVD_DetA_Command_Wavelength1 = base.Reader.NameTable.Add("UVD_DetA_Command_Wavelength1");
            this.id70_PurgeLine4thValue = base.Reader.NameTable.Add("PurgeLine4thValue");
            this.id52_CompressD2_Type = base.Reader.NameTable.Add("CompressD2_Type");
            this.id28_TimeProgram = base.Reader.NameTable.Add("TimeProgram");
            this.id38_CompressA1_Type = base.Reader.NameTable.Add("CompressA1_Type");
            this.id151_UVD_DetB_Command_Waste = base.Reader.NameTable.Add("UVD_DetB_Command_Waste");
            this.id118_Item = base.Reader.NameTable.Add("RID_DetB_Command_CellTemperature");
            this.id283_Power = base.Reader.NameTable.Add("Power");
            this.id263_OvenA_Command_Temperature = base.Reader.NameTable.Add("OvenA_Command_Temperature");
            this.id169_UVD_DetB_Command_Wavelength1 = base.Reader.NameTable.Add("UVD_DetB_Command_Wavelength1");
            this.id46_CompressC1_Type = base.Reader.NameTable.Add("CompressC1_Type");
            this.id191_FLD_DetB_Command_Gain = base.Reader.NameTable.Add("FLD_DetB_Command_Gain");
            this.id193_Item = base.Reader.NameTable.Add("FLD_Command_UseTemperatureControl");
            this.id186_Item = base.Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput1Range");
            this.id121_Item = base.Reader.NameTable.Add("RID_DetB_Command_ThresholdLevel");
            this.id199_FLD_Command_Lamp = base.Reader.NameTable.Add("FLD_Command_Lamp");
            this.id19_CurveC = base.Reader.NameTable.Add("CurveC");
            this.id73_PurgeTime3rd = base.Reader.NameTable.Add("PurgeTime3rd");
            this.id135_Item = base.Reader.NameTable.Add("Integrated_UVD_Command_Wavelength2");
            this.id138_UVD_Command_Mark = base.Reader.NameTable.Add("UVD_Command_Mark");
            this.id281_Syscon_Command_Event = base.Reader.NameTable.Add("Syscon_Command_Event");
            this.id225_Item = base.Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength1");
            this.id13_FlowProgramData = base.Reader.NameTable.Add("FlowProgramData");
            this.id93_Item = base.Reader.NameTable.Add("SubconB_Command_ValveB_Position");
            this.id260_OvenD_Command_Temperature = base.Reader.NameTable.Add("OvenD_Command_Temperature");
            this.id32_PortA_ValvePosition = base.Reader.NameTable.Add("PortA_ValvePosition");
            this.id249_Oven_Command_Off = base.Reader.NameTable.Add("Oven_Command_Off");
            this.id158_UVD_DetA_Command_PolarityType = base.Reader.NameTable.Add("UVD_DetA_Command_PolarityType");
            this.id202_Item = base.Reader.NameTable.Add("FLD_Command_EmissionWavelength4");
            this.id155_Item = base.Reader.NameTable.Add("UVD_DetA_Command_CellTemperature");
            this.id123_RID_Command_PolarityType = base.Reader.NameTable.Add("RID_Command_PolarityType");
            this.id220_Item = base.Reader.NameTable.Add("FLD_Command_EmissionWavelength1");
            this.id214_Item = base.Reader.NameTable.Add("FLD_Command_EmissionWavelength2");
            this.id208_Item = base.Reader.NameTable.Add("FLD_Command_EmissionWavelength3");
            this.id188_FLD_DetB_Command_Sensitivity = base.Reader.NameTable.Add("FLD_DetB_Command_Sensitivity");
            // FLD names have the largest set. Excitation and emission wavelengths numbered 1 to 4
            // exist for FLD_Command_, FLD_DetA_Command_ and FLD_DetB_Command_, which gives 24
            // wavelength entries on their own, besides the sensitivity, gain, lamp, zero, mark,
            // response, analog output range and temperature control names.
            this.id171_FLD_Command = base.Reader.NameTable.Add("FLD_Command");
            this.id144_UVD_Command_SPD_Plot = base.Reader.NameTable.Add("UVD_Command_SPD_Plot");
            this.id119_Item = base.Reader.NameTable.Add("RID_DetA_Command_CellTemperature");
            this.id187_FLD_Command_Sensitivity = base.Reader.NameTable.Add("FLD_Command_Sensitivity");
            this.id9_ConfigurationXml = base.Reader.NameTable.Add("ConfigurationXml");
            this.id194_Item = base.Reader.NameTable.Add("FLD_DetB_Command_UseTemperatureControl");
            this.id215_Item = base.Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength2");
            this.id252_OvenB_Command_Off = base.Reader.NameTable.Add("OvenB_Command_Off");
            this.id254_Oven_Command_LinearTemp = base.Reader.NameTable.Add("Oven_Command_LinearTemp");
            this.id226_Integrated_Autosampler_Command = base.Reader.NameTable.Add("Integrated_Autosampler_Command");
            // DegassingUnitState, DegassingUnit and UseDegassingUnit are three separate entries,
            // and each matches only its exact spelling.
            this.id305_DegassingUnitState = base.Reader.NameTable.Add("DegassingUnitState");
            this.id180_FLD_DetA_Command_RF_Plot = base.Reader.NameTable.Add("FLD_DetA_Command_RF_Plot");
            this.id84_Item = base.Reader.NameTable.Add("Subcon_Command_SolenoidValve_Position");
            this.id131_Integrated_UVD_Command_Waste = base.Reader.NameTable.Add("Integrated_UVD_Command_Waste");
            this.id64_PurgeLine1stValue = base.Reader.NameTable.Add("PurgeLine1stValue");
            this.id79_Comment = base.Reader.NameTable.Add("Comment");
            this.id206_Item = base.Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength4");
            this.id231_Autosampler_Command_Spurge = base.Reader.NameTable.Add("Autosampler_Command_Spurge");
            this.id10_UseAdvancedGradientSetting = base.Reader.NameTable.Add("UseAdvancedGradientSetting");
            this.id97_Item = base.Reader.NameTable.Add("SubconA_Command_ValveA_Position");
            this.id56_MobilePhaseB2Name = base.Reader.NameTable.Add("MobilePhaseB2Name");
            this.id209_Item = base.Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength3");
            this.id105_RID_Command_PurgeEnd = base.Reader.NameTable.Add("RID_Command_PurgeEnd");
            this.id148_Item = base.Reader.NameTable.Add("UVD_DetB_Command_RecorderOutputRange");
            this.id270_Pump_Command_SolenoidValveD = base.Reader.NameTable.Add("Pump_Command_SolenoidValveD");
            this.id143_UVD_DetA_Command_Zero = base.Reader.NameTable.Add("UVD_DetA_Command_Zero");
            this.id288_DegassingUnit = base.Reader.NameTable.Add("DegassingUnit");
            this.id273_Pump_Command_SolenoidValveA = base.Reader.NameTable.Add("Pump_Command_SolenoidValveA");
            this.id271_Pump_Command_SolenoidValveC = base.Reader.NameTable.Add("Pump_Command_SolenoidValveC");
            this.id34_PortC_ValvePosition = base.Reader.NameTable.Add("PortC_ValvePosition");
            this.id132_Item = base.Reader.NameTable.Add("Integrated_UVD_Command_PolarityType");
            this.id48_CompressC2_Type = base.Reader.NameTable.Add("CompressC2_Type");
            // Bare names such as Sensitivity, Gain, Response, Lamp, Polarity and Waste are entries
            // separate from the prefixed command names that end with the same word. The table
            // stores FLD_Command_Gain and Gain as different strings.
            this.id298_Sensitivity = base.Reader.NameTable.Add("Sensitivity");
            this.id94_Item = base.Reader.NameTable.Add("SubconA_Command_ValveB_Position");
            this.id25_GradientAdjustmentUnit = base.Reader.NameTable.Add("GradientAdjustmentUnit");
            this.id275_Item = base.Reader.NameTable.Add("Integrated_Syscon_Command_Purge");
            this.id304_Valve = base.Reader.NameTable.Add("Valve");
            this.id294_Wavelength = base.Reader.NameTable.Add("Wavelength");
            this.id76_InitConcReplacementTime = base.Reader.NameTable.Add("InitConcReplacementTime");
            // UVD names come in UVD_Command_, UVD_DetA_Command_, UVD_DetB_Command_ and
            // Integrated_UVD_Command_ forms. Integrated_UVD_Command_ has a shorter set of suffixes
            // in this method, so not every UVD suffix has an Integrated_ entry.
            this.id153_UVD_Command_CellTemperature = base.Reader.NameTable.Add("UVD_Command_CellTemperature");
            this.id69_PurgeLine4th = base.Reader.NameTable.Add("PurgeLine4th");
            this.id106_RID_DetB_Command_PurgeEnd = base.Reader.NameTable.Add("RID_DetB_Command_PurgeEnd");
            this.id134_Integrated_UVD_Command_Lamp = base.Reader.NameTable.Add("Integrated_UVD_Command_Lamp");
            this.id83_Item = base.Reader.NameTable.Add("SubconA_Command_DegassingUnitMode");
            this.id31_MobilePhasePort = base.Reader.NameTable.Add("MobilePhasePort");
            this.id55_MobilePhaseB1Name = base.Reader.NameTable.Add("MobilePhaseB1Name");
            this.id43_CompressB2_Value = base.Reader.NameTable.Add("CompressB2_Value");
            this.id250_OvenD_Command_Off = base.Reader.NameTable.Add("OvenD_Command_Off");
            this.id26_GradientAdjustmentValue_Volume = base.Reader.NameTable.Add("GradientAdjustmentValue_Volume");
            this.id86_Subcon_Command_ValveD_Position = base.Reader.NameTable.Add("Subcon_Command_ValveD_Position");
            this.id216_Item = base.Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength2");
            this.id54_MobilePhaseA2Name = base.Reader.NameTable.Add("MobilePhaseA2Name");
            // Port is a bare name distinct from Integrated_Pump_Command_Port, MobilePhasePort and
            // the PortA to PortD valve position names. Each of these atomizes separately.
            this.id287_Port = base.Reader.NameTable.Add("Port");
            this.id246_OvenC_Command_ValveL_Position = base.Reader.NameTable.Add("OvenC_Command_ValveL_Position");
            this.id163_UVD_DetB_Command_Lamp = base.Reader.NameTable.Add("UVD_DetB_Command_Lamp");
            this.id301_Polarity = base.Reader.NameTable.Add("Polarity");
            this.id217_Item = base.Reader.NameTable.Add("FLD_Command_ExcitationWavelength2");
            this.id89_Subcon_Command_ValveC_Position = base.Reader.NameTable.Add("Subcon_Command_ValveC_Position");
            this.id297_Gain = base.Reader.NameTable.Add("Gain");
            this.id44_CompressB2_Type = base.Reader.NameTable.Add("CompressB2_Type");
            this.id117_RID_Command_CellTemperature = base.Reader.NameTable.Add("RID_Command_CellTemperature");
            this.id204_Item = base.Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength4");
            this.id248_OvenA_Command_ValveL_Position = base.Reader.NameTable.Add("OvenA_Command_ValveL_Position");
            this.id192_FLD_DetA_Command_Gain = base.Reader.NameTable.Add("FLD_DetA_Command_Gain");
            this.id241_OvenC_Command_ValveR_Position = base.Reader.NameTable.Add("OvenC_Command_ValveR_Position");
            this.id98_RID_Command = base.Reader.NameTable.Add("RID_Command");
            this.id53_MobilePhaseA1Name = base.Reader.NameTable.Add("MobilePhaseA1Name");
            this.id284_Event = base.Reader.NameTable.Add("Event");
            this.id29_TimeProgramData = base.Reader.NameTable.Add("TimeProgramData");
            this.id74_PurgeTime4th = base.Reader.NameTable.Add("PurgeTime4th");
            this.id201_FLD_DetA_Command_Lamp = base.Reader.NameTable.Add("FLD_DetA_Command_Lamp");
            this.id212_Item = base.Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength3");
            this.id253_OvenA_Command_Off = base.Reader.NameTable.Add("OvenA_Command_Off");
            this.id18_CurveB = base.Reader.NameTable.Add("CurveB");
            this.id165_UVD_Command_Wavelength2 = base.Reader.NameTable.Add("UVD_Command_Wavelength2");
            this.id168_UVD_Command_Wavelength1 = base.Reader.NameTable.Add("UVD_Command_Wavelength1");
            this.id167_UVD_DetA_Command_Wavelength2 = base.Reader.NameTable.Add("UVD_DetA_Command_Wavelength2");
            // MethodData is one more entry in the same table. Holding its instance here lets a
            // MethodData name in the document be compared by reference like any other name.
            this.id3_MethodData = base.Reader.NameTable.Add("MethodData");
            this.id190_FLD_Command_Gain = base.Reader.NameTable.Add("FLD_Command_Gain");
            this.id91_Item = base.Reader.NameTable.Add("SubconA_Command_ValveC_Position");
            this.id161_UVD_DetA_Command_Response = base.Reader.NameTable.Add("UVD_DetA_Command_Response");
            this.id99_RID_Command_Mark = base.Reader.NameTable.Add("RID_Command_Mark");
            this.id145_UVD_DetB_Command_SPD_Plot = base.Reader.NameTable.Add("UVD_DetB_Command_SPD_Plot");
            this.id147_Item = base.Reader.NameTable.Add("UVD_Command_RecorderOutputRange");
            this.id140_UVD_DetA_Command_Mark = base.Reader.NameTable.Add("UVD_DetA_Command_Mark");
            // XeLamp and Lamp are separate entries. A reference comparison against the Lamp field
            // does not match XeLamp, and the reverse holds too.
            this.id295_XeLamp = base.Reader.NameTable.Add("XeLamp");
            this.id16_PercentC = base.Reader.NameTable.Add("PercentC");
            this.id175_FLD_Command_Zero = base.Reader.NameTable.Add("FLD_Command_Zero");
            this.id115_Item = base.Reader.NameTable.Add("RID_DetB_Command_RecorderOutputRange");
            this.id262_OvenB_Command_Temperature = base.Reader.NameTable.Add("OvenB_Command_Temperature");
            this.id302_Waste = base.Reader.NameTable.Add("Waste");
            this.id61_LPGEMode = base.Reader.NameTable.Add("LPGEMode");
            this.id142_UVD_DetB_Command_Zero = base.Reader.NameTable.Add("UVD_DetB_Command_Zero");
            this.id49_CompressD1_Value = base.Reader.NameTable.Add("CompressD1_Value");
            this.id41_CompressB1_Value = base.Reader.NameTable.Add("CompressB1_Value");
            this.id116_Item = base.Reader.NameTable.Add("RID_DetA_Command_RecorderOutputRange");
            this.id178_FLD_Command_RF_Plot = base.Reader.NameTable.Add("FLD_Command_RF_Plot");
            this.id233_Autosampler_Command_Rinse = base.Reader.NameTable.Add("Autosampler_Command_Rinse");
            this.id33_PortB_ValvePosition = base.Reader.NameTable.Add("PortB_ValvePosition");
            // CanDeserialize checks for a start element named CombinedPumpMethod using its own
            // literal, not this field. Renaming the string here alone would leave the two checks
            // disagreeing about the root name.
            this.id1_CombinedPumpMethod = base.Reader.NameTable.Add("CombinedPumpMethod");
            // After this last Add, InitIDs returns without reading any input. Running it again on
            // the same Reader would leave each field pointing at the instances it already held,
            // because every string is already in the table.
            this.id40_CompressA2_Type = base.Reader.NameTable.Add("CompressA2_Type");
        }
    }
}
