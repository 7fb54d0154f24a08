/*
 * Reads and writes Calvetix.LCDriver.CBM20A.Oven.MethodData objects whose root element is
 * OvenMethod, by plugging a custom reader and writer into System.Xml.Serialization.
 * XmlSerializationReaderMethodData fills its name fields from the current XmlReader's name table
 * when InitIDs runs, so each element and attribute name is atomized once per read. XmlSerializer1
 * creates fresh reader and writer objects, and MethodDataSerializer casts them back to their
 * concrete types and routes to Read209_OvenMethod or Write209_OvenMethod. XmlSerializerContract
 * gives XmlSerializer the same mapping, by type and through three lazily built tables that share
 * one key string. The only state kept between serializations is those cached tables inside a
 * contract instance.
 */
using System.Xml.Serialization;
using System.Xml;
using Calvetix.LCDriver.CBM20A.Oven;

namespace Calvetix.LCDriver.CBM20A.Oven.Serializers.MethodData {
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// The XmlSerializationReader base calls this when it is initialised with an XmlReader, so
        /// the fields are only meaningful after that point and belong to that reader's name table.
        /// XmlNameTable.Add stores a string if it is absent and returns the single stored instance
        /// either way, so each field ends up holding the instance that reader returns for a node
        /// with that name. That allows name tests to compare references instead of characters. The
        /// order of the calls has no effect, and adding a string that is already present returns
        /// the same instance again.
        /// </summary>
        protected override void InitIDs() {
            // Several fields end in _Item and say nothing about their string, as this one does. To
            // find the field for an element name, search for the literal passed to Add, not for
            // the field name.
            this.id146_Item = base.Reader.NameTable.Add("FLD_Command_ExcitationWavelength4");
            this.id222_Syscon_Command_Event = base.Reader.NameTable.Add("Syscon_Command_Event");
            // The FLD_ excitation and emission names come in sets of four numbered wavelengths,
            // each with a plain, a DetA and a DetB form. All twelve of each kind are registered
            // here, spread through the method rather than grouped.
            this.id164_Item = base.Reader.NameTable.Add("FLD_Command_ExcitationWavelength1");
            this.id15_HeatCompensationFlow = base.Reader.NameTable.Add("HeatCompensationFlow");
            this.id152_Item = base.Reader.NameTable.Add("FLD_Command_ExcitationWavelength3");
            this.id158_Item = base.Reader.NameTable.Add("FLD_Command_ExcitationWavelength2");
            this.id19_Command = base.Reader.NameTable.Add("Command");
            this.id108_UVD_DetA_Command_Wavelength2 = base.Reader.NameTable.Add("UVD_DetA_Command_Wavelength2");
            this.id239_RecorderRange = base.Reader.NameTable.Add("RecorderRange");
            // RID_ names follow a three-way pattern: a plain RID_Command_ form plus RID_DetA_ and
            // RID_DetB_ forms. This holds for Zero, Mark, Balance, PurgeStart, PurgeEnd, Response,
            // PolarityType, ThresholdLevel, CellTemperature and RecorderOutputRange. Adding a
            // further detector prefix would need its own field and Add call for each of these.
            this.id45_RID_DetA_Command_Zero = base.Reader.NameTable.Add("RID_DetA_Command_Zero");
            this.id103_UVD_Command_Lamp = base.Reader.NameTable.Add("UVD_Command_Lamp");
            // Subcon_Command_ names for valves A to D also have SubconA_ and SubconB_ forms.
            // DegassingUnitMode and SolenoidValve_Position have only the plain and SubconA_ forms
            // here, so no field exists for a SubconB_ version of either.
            this.id36_Subcon_Command_ValveA_Position = base.Reader.NameTable.Add("Subcon_Command_ValveA_Position");
            // The Integrated_UVD_Command_ names cover Zero, Waste, PolarityType, Response, Lamp
            // and Wavelength1 and 2, and have no DetA or DetB forms. This differs from the
            // UVD_Command_ names, which are registered in plain, DetA and DetB forms.
            this.id71_Integrated_UVD_Command_Zero = base.Reader.NameTable.Add("Integrated_UVD_Command_Zero");
            this.id178_Item = base.Reader.NameTable.Add("Integrated_Oven_Command_Temperature");
            this.id162_Item = base.Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength1");
            this.id90_Item = base.Reader.NameTable.Add("UVD_DetA_Command_RecorderOutputRange");
            this.id28_Item = base.Reader.NameTable.Add("SubconB_Command_ValveD_Position");
            this.id26_Item = base.Reader.NameTable.Add("SubconA_Command_SolenoidValve_Position");
            this.id115_FLD_DetA_Command_Mark = base.Reader.NameTable.Add("FLD_DetA_Command_Mark");
            this.id100_UVD_Command_Response = base.Reader.NameTable.Add("UVD_Command_Response");
            // Oven command names follow one pattern: an unlettered Oven_Command_ form and OvenA to
            // OvenD forms for each of Temperature, LinearTemp, Off, ValveL_Position and
            // ValveR_Position, with Integrated_Oven_ variants registered separately. Five lettered
            // or unlettered forms times five commands gives twenty-five names in this family.
            this.id196_OvenD_Command_LinearTemp = base.Reader.NameTable.Add("OvenD_Command_LinearTemp");
            this.id207_Integrated_Pump_Command_Port = base.Reader.NameTable.Add("Integrated_Pump_Command_Port");
            this.id131_FLD_Command_Gain = base.Reader.NameTable.Add("FLD_Command_Gain");
            this.id51_RID_DetA_Command_PurgeStart = base.Reader.NameTable.Add("RID_DetA_Command_PurgeStart");
            this.id227_SolenoidValve = base.Reader.NameTable.Add("SolenoidValve");
            this.id130_FLD_DetA_Command_Sensitivity = base.Reader.NameTable.Add("FLD_DetA_Command_Sensitivity");
            this.id69_RID_DetA_Command_Response = base.Reader.NameTable.Add("RID_DetA_Command_Response");
            this.id122_FLD_Command_AnalogOutput2Range = base.Reader.NameTable.Add("FLD_Command_AnalogOutput2Range");
            this.id220_Syscon_Command_Purge = base.Reader.NameTable.Add("Syscon_Command_Purge");
            this.id202_OvenC_Command_Temperature = base.Reader.NameTable.Add("OvenC_Command_Temperature");
            this.id98_UVD_DetB_Command_PolarityType = base.Reader.NameTable.Add("UVD_DetB_Command_PolarityType");
            this.id198_OvenB_Command_LinearTemp = base.Reader.NameTable.Add("OvenB_Command_LinearTemp");
            this.id93_UVD_DetA_Command_Waste = base.Reader.NameTable.Add("UVD_DetA_Command_Waste");
            this.id21_CommandBase = base.Reader.NameTable.Add("CommandBase");
            this.id95_Item = base.Reader.NameTable.Add("UVD_DetB_Command_CellTemperature");
            this.id232_Rvr = base.Reader.NameTable.Add("Rvr");
            this.id10_MaximumTemperatureLimit = base.Reader.NameTable.Add("MaximumTemperatureLimit");
            this.id136_Item = base.Reader.NameTable.Add("FLD_DetA_Command_UseTemperatureControl");
            this.id139_FLD_DetA_Command_Response = base.Reader.NameTable.Add("FLD_DetA_Command_Response");
            this.id159_Item = base.Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength2");
            this.id11_ValveL_Position = base.Reader.NameTable.Add("ValveL_Position");
            this.id217_Item = base.Reader.NameTable.Add("Integrated_Syscon_Command_Start");
            this.id137_FLD_Command_Response = base.Reader.NameTable.Add("FLD_Command_Response");
            this.id238_Sensitivity = base.Reader.NameTable.Add("Sensitivity");
            this.id210_Pump_Command_SolenoidValve = base.Reader.NameTable.Add("Pump_Command_SolenoidValve");
            this.id61_RID_Command_ThresholdLevel = base.Reader.NameTable.Add("RID_Command_ThresholdLevel");
            this.id126_Item = base.Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput1Range");
            this.id101_UVD_DetB_Command_Response = base.Reader.NameTable.Add("UVD_DetB_Command_Response");
            this.id29_Item = base.Reader.NameTable.Add("SubconA_Command_ValveD_Position");
            this.id12_ValveR_Position = base.Reader.NameTable.Add("ValveR_Position");
            this.id233_Rv = base.Reader.NameTable.Add("Rv");
            this.id243_ThresholdLevel = base.Reader.NameTable.Add("ThresholdLevel");
            this.id99_UVD_DetA_Command_PolarityType = base.Reader.NameTable.Add("UVD_DetA_Command_PolarityType");
            this.id37_Item = base.Reader.NameTable.Add("SubconB_Command_ValveA_Position");
            this.id33_Subcon_Command_ValveB_Position = base.Reader.NameTable.Add("Subcon_Command_ValveB_Position");
            this.id82_UVD_Command_Zero = base.Reader.NameTable.Add("UVD_Command_Zero");
            this.id148_Item = base.Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength4");
            this.id18_Time = base.Reader.NameTable.Add("Time");
            this.id168_Item = base.Reader.NameTable.Add("Integrated_Autosampler_Command_Spurge");
            this.id188_OvenB_Command_ValveL_Position = base.Reader.NameTable.Add("OvenB_Command_ValveL_Position");
            this.id141_FLD_DetB_Command_Lamp = base.Reader.NameTable.Add("FLD_DetB_Command_Lamp");
            this.id43_RID_Command_Zero = base.Reader.NameTable.Add("RID_Command_Zero");
            this.id218_Item = base.Reader.NameTable.Add("Integrated_Syscon_Command_Event");
            this.id107_UVD_DetB_Command_Wavelength2 = base.Reader.NameTable.Add("UVD_DetB_Command_Wavelength2");
            this.id65_RID_DetB_Command_PolarityType = base.Reader.NameTable.Add("RID_DetB_Command_PolarityType");
            this.id9_Temperature = base.Reader.NameTable.Add("Temperature");
            this.id182_OvenC_Command_ValveR_Position = base.Reader.NameTable.Add("OvenC_Command_ValveR_Position");
            this.id144_Item = base.Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength4");
            this.id72_Integrated_UVD_Command_Waste = base.Reader.NameTable.Add("Integrated_UVD_Command_Waste");
            this.id70_Integrated_UVD_Command = base.Reader.NameTable.Add("Integrated_UVD_Command");
            this.id5_Type = base.Reader.NameTable.Add("Type");
            this.id199_OvenA_Command_LinearTemp = base.Reader.NameTable.Add("OvenA_Command_LinearTemp");
            this.id160_Item = base.Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength2");
            this.id117_FLD_DetB_Command_Zero = base.Reader.NameTable.Add("FLD_DetB_Command_Zero");
            this.id151_Item = base.Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength3");
            this.id48_RID_DetA_Command_PurgeEnd = base.Reader.NameTable.Add("RID_DetA_Command_PurgeEnd");
            this.id53_RID_DetB_Command_Balance = base.Reader.NameTable.Add("RID_DetB_Command_Balance");
            this.id114_FLD_DetB_Command_Mark = base.Reader.NameTable.Add("FLD_DetB_Command_Mark");
            this.id181_OvenD_Command_ValveR_Position = base.Reader.NameTable.Add("OvenD_Command_ValveR_Position");
            this.id180_Oven_Command_ValveR_Position = base.Reader.NameTable.Add("Oven_Command_ValveR_Position");
            this.id154_Item = base.Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength3");
            this.id224_Power = base.Reader.NameTable.Add("Power");
            this.id200_Oven_Command_Temperature = base.Reader.NameTable.Add("Oven_Command_Temperature");
            this.id173_Autosampler_Command_Inject = base.Reader.NameTable.Add("Autosampler_Command_Inject");
            this.id177_Integrated_Oven_Command_Off = base.Reader.NameTable.Add("Integrated_Oven_Command_Off");
            this.id124_Item = base.Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput2Range");
            this.id63_Item = base.Reader.NameTable.Add("RID_DetA_Command_ThresholdLevel");
            // The same literal is tested in MethodDataSerializer.CanDeserialize, so the two must
            // stay in step if the root element name ever changes.
            this.id1_OvenMethod = base.Reader.NameTable.Add("OvenMethod");
            this.id150_Item = base.Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength3");
            this.id49_RID_Command_PurgeStart = base.Reader.NameTable.Add("RID_Command_PurgeStart");
            this.id3_MethodData = base.Reader.NameTable.Add("MethodData");
            this.id105_UVD_DetA_Command_Lamp = base.Reader.NameTable.Add("UVD_DetA_Command_Lamp");
            this.id175_Integrated_Oven_Command = base.Reader.NameTable.Add("Integrated_Oven_Command");
            this.id145_Item = base.Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength4");
            this.id67_RID_Command_Response = base.Reader.NameTable.Add("RID_Command_Response");
            this.id120_FLD_DetB_Command_RF_Plot = base.Reader.NameTable.Add("FLD_DetB_Command_RF_Plot");
            this.id163_Item = base.Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength1");
            this.id208_Item = base.Reader.NameTable.Add("Integrated_Pump_Command_SolenoidValve");
            this.id116_FLD_Command_Zero = base.Reader.NameTable.Add("FLD_Command_Zero");
            this.id167_Integrated_Autosampler_Command = base.Reader.NameTable.Add("Integrated_Autosampler_Command");
            this.id132_FLD_DetB_Command_Gain = base.Reader.NameTable.Add("FLD_DetB_Command_Gain");
            this.id236_Response = base.Reader.NameTable.Add("Response");
            this.id97_UVD_Command_PolarityType = base.Reader.NameTable.Add("UVD_Command_PolarityType");
            this.id87_UVD_DetA_Command_SPD_Plot = base.Reader.NameTable.Add("UVD_DetA_Command_SPD_Plot");
            this.id221_Syscon_Command_Start = base.Reader.NameTable.Add("Syscon_Command_Start");
            this.id240_Lamp = base.Reader.NameTable.Add("Lamp");
            this.id241_Polarity = base.Reader.NameTable.Add("Polarity");
            this.id179_Oven_Command = base.Reader.NameTable.Add("Oven_Command");
            this.id215_Integrated_Syscon_Command = base.Reader.NameTable.Add("Integrated_Syscon_Command");
            this.id50_RID_DetB_Command_PurgeStart = base.Reader.NameTable.Add("RID_DetB_Command_PurgeStart");
            this.id4_Version = base.Reader.NameTable.Add("Version");
            this.id226_Purge = base.Reader.NameTable.Add("Purge");
            this.id55_Item = base.Reader.NameTable.Add("RID_Command_RecorderOutputRange");
            this.id205_Integrated_Pump_Command = base.Reader.NameTable.Add("Integrated_Pump_Command");
            this.id192_OvenC_Command_Off = base.Reader.NameTable.Add("OvenC_Command_Off");
            this.id223_Syscon_Command_Power = base.Reader.NameTable.Add("Syscon_Command_Power");
            this.id42_RID_DetA_Command_Mark = base.Reader.NameTable.Add("RID_DetA_Command_Mark");
            this.id209_Pump_Command = base.Reader.NameTable.Add("Pump_Command");
            this.id165_Item = base.Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength1");
            this.id68_RID_DetB_Command_Response = base.Reader.NameTable.Add("RID_DetB_Command_Response");
            this.id44_RID_DetB_Command_Zero = base.Reader.NameTable.Add("RID_DetB_Command_Zero");
            this.id77_Item = base.Reader.NameTable.Add("Integrated_UVD_Command_Wavelength1");
            this.id186_OvenD_Command_ValveL_Position = base.Reader.NameTable.Add("OvenD_Command_ValveL_Position");
            this.id74_Item = base.Reader.NameTable.Add("Integrated_UVD_Command_Response");
            this.id123_Item = base.Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput2Range");
            this.id23_Item = base.Reader.NameTable.Add("Subcon_Command_DegassingUnitMode");
            this.id230_LinearTemperature = base.Reader.NameTable.Add("LinearTemperature");
            this.id52_RID_Command_Balance = base.Reader.NameTable.Add("RID_Command_Balance");
            this.id176_Item = base.Reader.NameTable.Add("Integrated_Oven_Command_Valve_Position");
            this.id138_FLD_DetB_Command_Response = base.Reader.NameTable.Add("FLD_DetB_Command_Response");
            this.id41_RID_DetB_Command_Mark = base.Reader.NameTable.Add("RID_DetB_Command_Mark");
            this.id91_UVD_Command_Waste = base.Reader.NameTable.Add("UVD_Command_Waste");
            this.id118_FLD_DetA_Command_Zero = base.Reader.NameTable.Add("FLD_DetA_Command_Zero");
            this.id54_RID_DetA_Command_Balance = base.Reader.NameTable.Add("RID_DetA_Command_Balance");
            this.id80_UVD_DetB_Command_Mark = base.Reader.NameTable.Add("UVD_DetB_Command_Mark");
            this.id206_Item = base.Reader.NameTable.Add("Integrated_Pump_Command_DegassingUnit");
            this.id125_FLD_Command_AnalogOutput1Range = base.Reader.NameTable.Add("FLD_Command_AnalogOutput1Range");
            this.id59_Item = base.Reader.NameTable.Add("RID_DetB_Command_CellTemperature");
            this.id171_Autosampler_Command = base.Reader.NameTable.Add("Autosampler_Command");
            this.id135_Item = base.Reader.NameTable.Add("FLD_DetB_Command_UseTemperatureControl");
            this.id111_UVD_DetA_Command_Wavelength1 = base.Reader.NameTable.Add("UVD_DetA_Command_Wavelength1");
            this.id22_Subcon_Command = base.Reader.NameTable.Add("Subcon_Command");
            this.id184_OvenA_Command_ValveR_Position = base.Reader.NameTable.Add("OvenA_Command_ValveR_Position");
            this.id16_TimeProgram = base.Reader.NameTable.Add("TimeProgram");
            this.id92_UVD_DetB_Command_Waste = base.Reader.NameTable.Add("UVD_DetB_Command_Waste");
            this.id13_WaitOven = base.Reader.NameTable.Add("WaitOven");
            this.id31_Item = base.Reader.NameTable.Add("SubconB_Command_ValveC_Position");
            this.id204_OvenA_Command_Temperature = base.Reader.NameTable.Add("OvenA_Command_Temperature");
            this.id110_UVD_DetB_Command_Wavelength1 = base.Reader.NameTable.Add("UVD_DetB_Command_Wavelength1");
            this.id113_FLD_Command_Mark = base.Reader.NameTable.Add("FLD_Command_Mark");
            this.id134_Item = base.Reader.NameTable.Add("FLD_Command_UseTemperatureControl");
            this.id127_Item = base.Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput1Range");
            this.id62_Item = base.Reader.NameTable.Add("RID_DetB_Command_ThresholdLevel");
            this.id140_FLD_Command_Lamp = base.Reader.NameTable.Add("FLD_Command_Lamp");
            this.id189_OvenA_Command_ValveL_Position = base.Reader.NameTable.Add("OvenA_Command_ValveL_Position");
            this.id231_Rvl = base.Reader.NameTable.Add("Rvl");
            this.id6_Model = base.Reader.NameTable.Add("Model");
            this.id166_Item = base.Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength1");
            this.id34_Item = base.Reader.NameTable.Add("SubconB_Command_ValveB_Position");
            this.id201_OvenD_Command_Temperature = base.Reader.NameTable.Add("OvenD_Command_Temperature");
            this.id2_Item = base.Reader.NameTable.Add("");
            this.id190_Oven_Command_Off = base.Reader.NameTable.Add("Oven_Command_Off");
            this.id79_UVD_Command_Mark = base.Reader.NameTable.Add("UVD_Command_Mark");
            this.id143_Item = base.Reader.NameTable.Add("FLD_Command_EmissionWavelength4");
            this.id96_Item = base.Reader.NameTable.Add("UVD_DetA_Command_CellTemperature");
            this.id64_RID_Command_PolarityType = base.Reader.NameTable.Add("RID_Command_PolarityType");
            this.id161_Item = base.Reader.NameTable.Add("FLD_Command_EmissionWavelength1");
            this.id155_Item = base.Reader.NameTable.Add("FLD_Command_EmissionWavelength2");
            this.id149_Item = base.Reader.NameTable.Add("FLD_Command_EmissionWavelength3");
            this.id129_FLD_DetB_Command_Sensitivity = base.Reader.NameTable.Add("FLD_DetB_Command_Sensitivity");
            this.id112_FLD_Command = base.Reader.NameTable.Add("FLD_Command");
            this.id169_Item = base.Reader.NameTable.Add("Integrated_Autosampler_Command_Inject");
            this.id128_FLD_Command_Sensitivity = base.Reader.NameTable.Add("FLD_Command_Sensitivity");
            this.id7_ConfigurationXml = base.Reader.NameTable.Add("ConfigurationXml");
            this.id156_Item = base.Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength2");
            this.id193_OvenB_Command_Off = base.Reader.NameTable.Add("OvenB_Command_Off");
            this.id245_DegassingUnitState = base.Reader.NameTable.Add("DegassingUnitState");
            this.id121_FLD_DetA_Command_RF_Plot = base.Reader.NameTable.Add("FLD_DetA_Command_RF_Plot");
            this.id25_Item = base.Reader.NameTable.Add("Subcon_Command_SolenoidValve_Position");
            this.id20_Comment = base.Reader.NameTable.Add("Comment");
            this.id147_Item = base.Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength4");
            this.id172_Autosampler_Command_Spurge = base.Reader.NameTable.Add("Autosampler_Command_Spurge");
            this.id170_Item = base.Reader.NameTable.Add("Integrated_Autosampler_Command_Rinse");
            this.id38_Item = base.Reader.NameTable.Add("SubconA_Command_ValveA_Position");
            this.id185_Oven_Command_ValveL_Position = base.Reader.NameTable.Add("Oven_Command_ValveL_Position");
            this.id46_RID_Command_PurgeEnd = base.Reader.NameTable.Add("RID_Command_PurgeEnd");
            this.id89_Item = base.Reader.NameTable.Add("UVD_DetB_Command_RecorderOutputRange");
            // Pump_Command_SolenoidValve has lettered forms A to D plus the unlettered one. Each
            // is a separate atomized name, so any other letter has no field here.
            this.id211_Pump_Command_SolenoidValveD = base.Reader.NameTable.Add("Pump_Command_SolenoidValveD");
            this.id84_UVD_DetA_Command_Zero = base.Reader.NameTable.Add("UVD_DetA_Command_Zero");
            this.id229_DegassingUnit = base.Reader.NameTable.Add("DegassingUnit");
            this.id214_Pump_Command_SolenoidValveA = base.Reader.NameTable.Add("Pump_Command_SolenoidValveA");
            this.id212_Pump_Command_SolenoidValveC = base.Reader.NameTable.Add("Pump_Command_SolenoidValveC");
            this.id213_Pump_Command_SolenoidValveB = base.Reader.NameTable.Add("Pump_Command_SolenoidValveB");
            this.id73_Item = base.Reader.NameTable.Add("Integrated_UVD_Command_PolarityType");
            this.id142_FLD_DetA_Command_Lamp = base.Reader.NameTable.Add("FLD_DetA_Command_Lamp");
            this.id35_Item = base.Reader.NameTable.Add("SubconA_Command_ValveB_Position");
            this.id216_Item = base.Reader.NameTable.Add("Integrated_Syscon_Command_Purge");
            this.id244_Valve = base.Reader.NameTable.Add("Valve");
            this.id234_Wavelength = base.Reader.NameTable.Add("Wavelength");
            this.id85_UVD_Command_SPD_Plot = base.Reader.NameTable.Add("UVD_Command_SPD_Plot");
            this.id94_UVD_Command_CellTemperature = base.Reader.NameTable.Add("UVD_Command_CellTemperature");
            this.id225_Event = base.Reader.NameTable.Add("Event");
            this.id47_RID_DetB_Command_PurgeEnd = base.Reader.NameTable.Add("RID_DetB_Command_PurgeEnd");
            this.id75_Integrated_UVD_Command_Lamp = base.Reader.NameTable.Add("Integrated_UVD_Command_Lamp");
            this.id24_Item = base.Reader.NameTable.Add("SubconA_Command_DegassingUnitMode");
            this.id191_OvenD_Command_Off = base.Reader.NameTable.Add("OvenD_Command_Off");
            this.id27_Subcon_Command_ValveD_Position = base.Reader.NameTable.Add("Subcon_Command_ValveD_Position");
            this.id157_Item = base.Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength2");
            this.id78_UVD_Command = base.Reader.NameTable.Add("UVD_Command");
            this.id228_Port = base.Reader.NameTable.Add("Port");
            this.id187_OvenC_Command_ValveL_Position = base.Reader.NameTable.Add("OvenC_Command_ValveL_Position");
            this.id104_UVD_DetB_Command_Lamp = base.Reader.NameTable.Add("UVD_DetB_Command_Lamp");
            this.id30_Subcon_Command_ValveC_Position = base.Reader.NameTable.Add("Subcon_Command_ValveC_Position");
            this.id237_Gain = base.Reader.NameTable.Add("Gain");
            this.id58_RID_Command_CellTemperature = base.Reader.NameTable.Add("RID_Command_CellTemperature");
            this.id195_Oven_Command_LinearTemp = base.Reader.NameTable.Add("Oven_Command_LinearTemp");
            this.id133_FLD_DetA_Command_Gain = base.Reader.NameTable.Add("FLD_DetA_Command_Gain");
            this.id14_HeatCompensationMode = base.Reader.NameTable.Add("HeatCompensationMode");
            this.id39_RID_Command = base.Reader.NameTable.Add("RID_Command");
            this.id60_Item = base.Reader.NameTable.Add("RID_DetA_Command_CellTemperature");
            this.id17_TimeProgramData = base.Reader.NameTable.Add("TimeProgramData");
            this.id197_OvenC_Command_LinearTemp = base.Reader.NameTable.Add("OvenC_Command_LinearTemp");
            this.id153_Item = base.Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength3");
            this.id194_OvenA_Command_Off = base.Reader.NameTable.Add("OvenA_Command_Off");
            this.id76_Item = base.Reader.NameTable.Add("Integrated_UVD_Command_Wavelength2");
            this.id106_UVD_Command_Wavelength2 = base.Reader.NameTable.Add("UVD_Command_Wavelength2");
            this.id109_UVD_Command_Wavelength1 = base.Reader.NameTable.Add("UVD_Command_Wavelength1");
            this.id8_UseTemperatureControl = base.Reader.NameTable.Add("UseTemperatureControl");
            this.id183_OvenB_Command_ValveR_Position = base.Reader.NameTable.Add("OvenB_Command_ValveR_Position");
            this.id32_Item = base.Reader.NameTable.Add("SubconA_Command_ValveC_Position");
            this.id40_RID_Command_Mark = base.Reader.NameTable.Add("RID_Command_Mark");
            this.id86_UVD_DetB_Command_SPD_Plot = base.Reader.NameTable.Add("UVD_DetB_Command_SPD_Plot");
            this.id88_Item = base.Reader.NameTable.Add("UVD_Command_RecorderOutputRange");
            this.id81_UVD_DetA_Command_Mark = base.Reader.NameTable.Add("UVD_DetA_Command_Mark");
            this.id235_XeLamp = base.Reader.NameTable.Add("XeLamp");
            this.id102_UVD_DetA_Command_Response = base.Reader.NameTable.Add("UVD_DetA_Command_Response");
            this.id66_RID_DetA_Command_PolarityType = base.Reader.NameTable.Add("RID_DetA_Command_PolarityType");
            this.id56_Item = base.Reader.NameTable.Add("RID_DetB_Command_RecorderOutputRange");
            this.id203_OvenB_Command_Temperature = base.Reader.NameTable.Add("OvenB_Command_Temperature");
            this.id242_Waste = base.Reader.NameTable.Add("Waste");
            this.id219_Syscon_Command = base.Reader.NameTable.Add("Syscon_Command");
            this.id83_UVD_DetB_Command_Zero = base.Reader.NameTable.Add("UVD_DetB_Command_Zero");
            this.id57_Item = base.Reader.NameTable.Add("RID_DetA_Command_RecorderOutputRange");
            this.id119_FLD_Command_RF_Plot = base.Reader.NameTable.Add("FLD_Command_RF_Plot");
            this.id174_Autosampler_Command_Rinse = base.Reader.NameTable.Add("Autosampler_Command_Rinse");
        }

        /// <summary>
        /// Left empty, so no read callbacks are registered through AddReadCallback. Such callbacks
        /// are only consulted when reading SOAP-encoded content that looks types up by name.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
    
    /// <summary>
    /// Abstract base that fixes which reader and writer XmlSerializer uses for the concrete
    /// subclass. XmlSerializer's public Serialize and Deserialize overloads call CreateWriter or
    /// CreateReader, initialise the returned object against the stream, and then pass it to the
    /// protected Serialize or Deserialize override.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        /// <summary>
        /// A new reader is returned on each call, so name fields set by InitIDs are never carried
        /// over to a document read through a different name table.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderMethodData();
        }
        
        /// <summary>
        /// A new writer is returned on each call. Its concrete type matters, because
        /// MethodDataSerializer.Serialize casts the writer it receives to
        /// XmlSerializationWriterMethodData.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterMethodData();
        }
    }
    
    /// <summary>
    /// Concrete serializer for the OvenMethod root. It declares no fields of its own, and all
    /// reading and writing is delegated to the objects produced by XmlSerializer1's factories.
    /// </summary>
    public sealed class MethodDataSerializer : XmlSerializer1 {
        
        /// <summary>
        /// IsStartElement first calls MoveToContent, which skips whitespace, comments and
        /// processing instructions and can therefore move the reader forward. It then requires
        /// local name OvenMethod with an empty namespace URI, so an OvenMethod element in any other
        /// namespace yields false.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"OvenMethod", @"");
        }

        /// <summary>
        /// The cast holds only because CreateWriter returns this type; a writer of any other type
        /// would throw InvalidCastException before anything is written. objectToSerialize is passed
        /// on to Write209_OvenMethod without any check here.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterMethodData)writer).Write209_OvenMethod(objectToSerialize);
        }

        /// <summary>
        /// This is the matching step on the read side: the reader comes from CreateReader, and
        /// whatever Read209_OvenMethod returns goes back through XmlSerializer.Deserialize as an
        /// object for the caller to cast.
        /// </summary>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderMethodData)reader).Read209_OvenMethod();
        }
    }

    /// <summary>
    /// Lookup through which XmlSerializer can find the serializer for MethodData. CanSerialize and
    /// GetSerializer answer by Type, while ReadMethods, WriteMethods and TypedSerializers answer by
    /// a string key. That key must be character-for-character the same in all three tables, or a
    /// lookup in one of them would miss.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// Cache for ReadMethods; it stays null until that property is first read.
        /// </summary>
        private System.Collections.Hashtable readMethods;
        
        /// <summary>
        /// Cache for WriteMethods, filled the same way on first access.
        /// </summary>
        private System.Collections.Hashtable writeMethods;
        
        /// <summary>
        /// Cache for TypedSerializers. Once set, it keeps one MethodDataSerializer instance for the
        /// lifetime of this contract object.
        /// </summary>
        private System.Collections.Hashtable typedSerializers;
        
        /// <summary>
        /// Returns a new reader on every get, so nothing is shared between readers. InitIDs only
        /// runs once such a reader has been initialised against an XmlReader.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderMethodData();
            }
        }
        
        /// <summary>
        /// Returns a new writer on every get, sharing no state with earlier writers.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterMethodData();
            }
        }
        
        /// <summary>
        /// Maps a key to the name of a read method, built on first access and cached afterwards.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                // The table is filled in a local and only then stored, and the second null test
                // leaves an already stored table in place. With no lock, two threads arriving
                // together may each build a table, but each holds the same single entry.
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The value is a method name held as a string, not a delegate. Renaming
                    // Read209_OvenMethod without updating this literal would leave the table
                    // naming a method that does not exist. The key names MethodData and the
                    // OvenMethod root.
                    _tmp[@"Calvetix.LCDriver.CBM20A.Oven.MethodData::OvenMethod:True:"] = @"Read209_OvenMethod";
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        /// <summary>
        /// This is the write-side counterpart of ReadMethods, with the same lazy build and the same
        /// key.
        /// </summary>
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // As on the read side, the value is a string that must match the name of
                    // Write209_OvenMethod exactly.
                    _tmp[@"Calvetix.LCDriver.CBM20A.Oven.MethodData::OvenMethod:True:"] = @"Write209_OvenMethod";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        /// <summary>
        /// Maps the shared key to a ready serializer instance, built once and cached.
        /// </summary>
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add is used rather than the indexer. Add would throw on a duplicate key,
                    // which cannot occur on this fresh one-entry table. The stored
                    // MethodDataSerializer is the same instance handed out on every later read of
                    // the table.
                    _tmp.Add(@"Calvetix.LCDriver.CBM20A.Oven.MethodData::OvenMethod:True:", new MethodDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// The comparison is on the exact type, so a class derived from MethodData returns false. A
        /// null argument also returns false, because it never equals typeof.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.CBM20A.Oven.MethodData))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Unlike TypedSerializers, which keeps one cached instance, this returns a new
        /// MethodDataSerializer on every call for MethodData.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.CBM20A.Oven.MethodData))) {
                return new MethodDataSerializer();
            }
            // Any other type gets null, including subclasses of MethodData and a null argument.
            return null;
        }
    }
}
