/*
 * Reads an oven method document into MethodData. The class derives from XmlSerializationReader, so
 * its Reader property is the XmlReader the calling serializer sets, and reading goes straight to
 * one shared XmlSerializer for MethodData. That serializer maps elements and attributes to
 * properties as MethodData's XML attributes define them, and takes each time program command's
 * concrete class from its xsi:type. Nothing in the shown members keeps state between reads except
 * that serializer.
 */
namespace Calvetix.LCDriver.CBM20A.Oven.Serializers.MethodData {
    using System.Xml.Serialization;

    /// <summary>
    /// The root of the method-data reader: OvenMethod is read as MethodData's XML attributes define
    /// it (time program commands by their xsi:type). The name ids are those InitIDs fills.
    /// </summary>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Built once when the type is first used and shared by every reader instance, so the cost
        /// of constructing an XmlSerializer is paid only once per process. If MethodData cannot be
        /// mapped to XML, the constructor throws, and that failure surfaces as a
        /// TypeInitializationException the first time this class is used.
        /// </summary>
        private static readonly XmlSerializer _methodData = new XmlSerializer(typeof(global::Calvetix.LCDriver.CBM20A.Oven.MethodData));

        /// <summary>
        /// These hold the element and attribute names the reader works with; InitIDs must fill them
        /// before a read for any comparison against the reader's names to hold.
        /// </summary>
        string id1_OvenMethod, id2_Item, id3_MethodData, id4_Version, id5_Type, id6_Model,
            id7_ConfigurationXml, id8_UseTemperatureControl, id9_Temperature, id10_MaximumTemperatureLimit,
            id11_ValveL_Position, id12_ValveR_Position, id13_WaitOven, id14_HeatCompensationMode,
            id15_HeatCompensationFlow, id16_TimeProgram, id17_TimeProgramData, id18_Time, id19_Command,
            id20_Comment, id21_CommandBase, id22_Subcon_Command, id23_Item, id24_Item, id25_Item, id26_Item,
            id27_Subcon_Command_ValveD_Position, id28_Item, id29_Item, id30_Subcon_Command_ValveC_Position,
            id31_Item, id32_Item, id33_Subcon_Command_ValveB_Position, id34_Item, id35_Item,
            id36_Subcon_Command_ValveA_Position, id37_Item, id38_Item, id39_RID_Command,
            id40_RID_Command_Mark, id41_RID_DetB_Command_Mark, id42_RID_DetA_Command_Mark,
            id43_RID_Command_Zero, id44_RID_DetB_Command_Zero, id45_RID_DetA_Command_Zero,
            id46_RID_Command_PurgeEnd, id47_RID_DetB_Command_PurgeEnd, id48_RID_DetA_Command_PurgeEnd,
            id49_RID_Command_PurgeStart, id50_RID_DetB_Command_PurgeStart, id51_RID_DetA_Command_PurgeStart,
            id52_RID_Command_Balance, id53_RID_DetB_Command_Balance, id54_RID_DetA_Command_Balance,
            id55_Item, id56_Item, id57_Item, id58_RID_Command_CellTemperature, id59_Item, id60_Item,
            id61_RID_Command_ThresholdLevel, id62_Item, id63_Item, id64_RID_Command_PolarityType,
            id65_RID_DetB_Command_PolarityType, id66_RID_DetA_Command_PolarityType,
            id67_RID_Command_Response, id68_RID_DetB_Command_Response, id69_RID_DetA_Command_Response,
            id70_Integrated_UVD_Command, id71_Integrated_UVD_Command_Zero, id72_Integrated_UVD_Command_Waste,
            id73_Item, id74_Item, id75_Integrated_UVD_Command_Lamp, id76_Item, id77_Item, id78_UVD_Command,
            id79_UVD_Command_Mark, id80_UVD_DetB_Command_Mark, id81_UVD_DetA_Command_Mark,
            id82_UVD_Command_Zero, id83_UVD_DetB_Command_Zero, id84_UVD_DetA_Command_Zero,
            id85_UVD_Command_SPD_Plot, id86_UVD_DetB_Command_SPD_Plot, id87_UVD_DetA_Command_SPD_Plot,
            id88_Item, id89_Item, id90_Item, id91_UVD_Command_Waste, id92_UVD_DetB_Command_Waste,
            id93_UVD_DetA_Command_Waste, id94_UVD_Command_CellTemperature, id95_Item, id96_Item,
            id97_UVD_Command_PolarityType, id98_UVD_DetB_Command_PolarityType,
            id99_UVD_DetA_Command_PolarityType, id100_UVD_Command_Response, id101_UVD_DetB_Command_Response,
            id102_UVD_DetA_Command_Response, id103_UVD_Command_Lamp, id104_UVD_DetB_Command_Lamp,
            id105_UVD_DetA_Command_Lamp, id106_UVD_Command_Wavelength2, id107_UVD_DetB_Command_Wavelength2,
            id108_UVD_DetA_Command_Wavelength2, id109_UVD_Command_Wavelength1,
            id110_UVD_DetB_Command_Wavelength1, id111_UVD_DetA_Command_Wavelength1, id112_FLD_Command,
            id113_FLD_Command_Mark, id114_FLD_DetB_Command_Mark, id115_FLD_DetA_Command_Mark,
            id116_FLD_Command_Zero, id117_FLD_DetB_Command_Zero, id118_FLD_DetA_Command_Zero,
            id119_FLD_Command_RF_Plot, id120_FLD_DetB_Command_RF_Plot, id121_FLD_DetA_Command_RF_Plot,
            id122_FLD_Command_AnalogOutput2Range, id123_Item, id124_Item,
            id125_FLD_Command_AnalogOutput1Range, id126_Item, id127_Item, id128_FLD_Command_Sensitivity,
            id129_FLD_DetB_Command_Sensitivity, id130_FLD_DetA_Command_Sensitivity, id131_FLD_Command_Gain,
            id132_FLD_DetB_Command_Gain, id133_FLD_DetA_Command_Gain, id134_Item, id135_Item, id136_Item,
            id137_FLD_Command_Response, id138_FLD_DetB_Command_Response, id139_FLD_DetA_Command_Response,
            id140_FLD_Command_Lamp, id141_FLD_DetB_Command_Lamp, id142_FLD_DetA_Command_Lamp, id143_Item,
            id144_Item, id145_Item, id146_Item, id147_Item, id148_Item, id149_Item, id150_Item, id151_Item,
            id152_Item, id153_Item, id154_Item, id155_Item, id156_Item, id157_Item, id158_Item, id159_Item,
            id160_Item, id161_Item, id162_Item, id163_Item, id164_Item, id165_Item, id166_Item,
            id167_Integrated_Autosampler_Command, id168_Item, id169_Item, id170_Item,
            id171_Autosampler_Command, id172_Autosampler_Command_Spurge, id173_Autosampler_Command_Inject,
            id174_Autosampler_Command_Rinse, id175_Integrated_Oven_Command, id176_Item,
            id177_Integrated_Oven_Command_Off, id178_Item, id179_Oven_Command,
            id180_Oven_Command_ValveR_Position, id181_OvenD_Command_ValveR_Position,
            id182_OvenC_Command_ValveR_Position, id183_OvenB_Command_ValveR_Position,
            id184_OvenA_Command_ValveR_Position, id185_Oven_Command_ValveL_Position,
            id186_OvenD_Command_ValveL_Position, id187_OvenC_Command_ValveL_Position,
            id188_OvenB_Command_ValveL_Position, id189_OvenA_Command_ValveL_Position, id190_Oven_Command_Off,
            id191_OvenD_Command_Off, id192_OvenC_Command_Off, id193_OvenB_Command_Off,
            id194_OvenA_Command_Off, id195_Oven_Command_LinearTemp, id196_OvenD_Command_LinearTemp,
            id197_OvenC_Command_LinearTemp, id198_OvenB_Command_LinearTemp, id199_OvenA_Command_LinearTemp,
            id200_Oven_Command_Temperature, id201_OvenD_Command_Temperature, id202_OvenC_Command_Temperature,
            id203_OvenB_Command_Temperature, id204_OvenA_Command_Temperature, id205_Integrated_Pump_Command,
            id206_Item, id207_Integrated_Pump_Command_Port, id208_Item, id209_Pump_Command,
            id210_Pump_Command_SolenoidValve, id211_Pump_Command_SolenoidValveD,
            id212_Pump_Command_SolenoidValveC, id213_Pump_Command_SolenoidValveB,
            id214_Pump_Command_SolenoidValveA, id215_Integrated_Syscon_Command, id216_Item, id217_Item,
            id218_Item, id219_Syscon_Command, id220_Syscon_Command_Purge, id221_Syscon_Command_Start,
            id222_Syscon_Command_Event, id223_Syscon_Command_Power, id224_Power, id225_Event, id226_Purge,
            id227_SolenoidValve, id228_Port, id229_DegassingUnit, id230_LinearTemperature, id231_Rvl,
            id232_Rvr, id233_Rv, id234_Wavelength, id235_XeLamp, id236_Response, id237_Gain,
            id238_Sensitivity, id239_RecorderRange, id240_Lamp, id241_Polarity, id242_Waste,
            id243_ThresholdLevel, id244_Valve, id245_DegassingUnitState;

        /// <summary>
        /// Deserialize reads the element at the reader's current position, and it throws
        /// InvalidOperationException when that element is not the root MethodData expects or the
        /// content cannot be read, so a wrong document never returns a partial object.
        /// </summary>
        public object Read209_OvenMethod() {
            return _methodData.Deserialize(base.Reader);
        }
    }
}
