/*
 * Reads a pump method document from XML, as a subclass of the standard XmlSerializationReader. A
 * large set of string fields holds names, and the reader's current element is compared against
 * them by object reference rather than by text. Read210_PumpMethod moves the reader to the first
 * content node. It accepts a root element whose local name and namespace are the very instances
 * held in id1_PumpMethod and id2_Item, passes it to Read209_MethodData, and returns that result as
 * a plain object. A root element with any other name raises an exception; a non-element node goes
 * to the base class's unknown-node handling and yields null.
 */
namespace Calvetix.LCDriver.CBM20A.Pump.Serializers.MethodData
{
    using System.Xml;
    using System.Xml.Serialization;

    public partial class XmlSerializationReaderMethodData : XmlSerializationReader
    {
        /// <summary>
        /// Each field holds a name string used in reference comparisons against names returned by
        /// the reader. A comparison only succeeds when the field holds the same string instance the
        /// reader hands back, as when both come from the reader's NameTable. So the fields a Read
        /// method uses must be set before that method runs. Of these fields, only id1_PumpMethod
        /// and id2_Item are read in the code here.
        /// </summary>
        private string id5_Type;
        private string id198_Item;
        private string id38_PumpA_CompressB_Value;
        private string id216_Item;
        private string id83_Item;
        private string id204_Item;
        private string id210_Item;
        private string id71_Command;
        private string id292_RecorderRange;
        private string id97_RID_DetA_Command_Zero;
        private string id155_UVD_Command_Lamp;
        private string id175_Item;
        private string id117_RID_DetB_Command_PolarityType;
        private string id123_Integrated_UVD_Command_Zero;
        private string id126_Item;
        private string id230_Item;
        private string id214_Item;
        private string id142_Item;
        private string id233_OvenD_Command_ValveR_Position;
        private string id80_Item;
        private string id78_Item;
        private string id62_PurgeLine3rd;
        private string id52_PumpC_CompressA_Value;
        private string id167_FLD_DetA_Command_Mark;
        private string id9_StopTime;
        private string id64_PurgeTime1st;
        private string id259_Integrated_Pump_Command_Port;
        private string id25_PumpA_MixingPercentD;
        private string id103_RID_DetA_Command_PurgeStart;
        private string id279_SolenoidValve;
        private string id182_FLD_DetA_Command_Sensitivity;
        private string id121_RID_DetA_Command_Response;
        private string id152_UVD_Command_Response;
        private string id272_Syscon_Command_Purge;
        private string id254_OvenC_Command_Temperature;
        private string id150_UVD_DetB_Command_PolarityType;
        private string id223_Autosampler_Command;
        private string id88_Subcon_Command_ValveA_Position;
        private string id24_PumpA_MixingPercentC;
        private string id145_UVD_DetA_Command_Waste;
        private string id65_PurgeTime2nd;
        private string id228_Item;
        private string id147_Item;
        private string id33_SolenoidValveB;
        private string id46_PumpB_CompressB_Value;
        private string id107_Item;
        private string id188_Item;
        private string id191_FLD_DetA_Command_Response;
        private string id211_Item;
        private string id27_PumpB_MixingPercentC;
        private string id185_FLD_DetA_Command_Gain;
        private string id269_Item;
        private string id189_FLD_Command_Response;
        private string id291_Sensitivity;
        private string id262_Pump_Command_SolenoidValve;
        private string id113_RID_Command_ThresholdLevel;
        private string id178_Item;
        private string id153_UVD_DetB_Command_Response;
        private string id81_Item;
        /// <summary>
        /// Compared by reference with Reader.LocalName to recognise the root element. If this field
        /// were still null, no element could match, because a reader's LocalName on an element is
        /// never null. Every document would then end in the unknown-node exception.
        /// </summary>
        private string id1_PumpMethod;
        private string id57_PumpC_CompressC_Mode;
        private string id200_Item;
        private string id31_PumpC_MixingPercentD;
        private string id296_ThresholdLevel;
        private string id50_PumpB_CompressD_Value;
        private string id18_CurveD;
        private string id89_Item;
        private string id54_PumpC_CompressB_Value;
        private string id85_Subcon_Command_ValveB_Position;
        private string id134_UVD_Command_Zero;
        private string id173_FLD_DetA_Command_RF_Plot;
        private string id40_PumpA_CompressC_Value;
        private string id70_Time;
        private string id37_PumpA_CompressA_Mode;
        private string id240_OvenB_Command_ValveL_Position;
        private string id193_FLD_DetB_Command_Lamp;
        private string id95_RID_Command_Zero;
        private string id270_Item;
        private string id224_Autosampler_Command_Spurge;
        private string id159_UVD_DetB_Command_Wavelength2;
        private string id282_Temperature;
        private string id55_PumpC_CompressB_Mode;
        private string id42_PumpA_CompressD_Value;
        private string id122_Integrated_UVD_Command;
        private string id91_RID_Command;
        private string id212_Item;
        private string id169_FLD_DetB_Command_Zero;
        private string id203_Item;
        private string id100_RID_DetA_Command_PurgeEnd;
        private string id105_RID_DetB_Command_Balance;
        private string id166_FLD_DetB_Command_Mark;
        private string id102_RID_DetB_Command_PurgeStart;
        private string id41_PumpA_CompressC_Mode;
        private string id232_Oven_Command_ValveR_Position;
        private string id286_Rv;
        private string id206_Item;
        private string id252_Oven_Command_Temperature;
        private string id225_Autosampler_Command_Inject;
        private string id293_Lamp;
        private string id174_FLD_Command_AnalogOutput2Range;
        private string id229_Integrated_Oven_Command_Off;
        private string id176_Item;
        private string id115_Item;
        private string id165_FLD_Command_Mark;
        private string id20_MaximumPressureLimit;
        private string id101_RID_Command_PurgeStart;
        private string id3_MethodData;
        private string id29_PumpC_MixingPercentB;
        private string id157_UVD_DetA_Command_Lamp;
        private string id227_Integrated_Oven_Command;
        private string id130_UVD_Command;
        private string id119_RID_Command_Response;
        private string id118_RID_DetA_Command_PolarityType;
        private string id215_Item;
        private string id260_Item;
        private string id251_OvenA_Command_LinearTemp;
        private string id168_FLD_Command_Zero;
        private string id12_Flow;
        private string id184_FLD_DetB_Command_Gain;
        private string id289_Response;
        private string id59_PumpC_CompressD_Mode;
        private string id149_UVD_Command_PolarityType;
        private string id39_PumpA_CompressB_Mode;
        private string id273_Syscon_Command_Start;
        private string id23_PumpA_MixingPercentB;
        private string id49_PumpB_CompressC_Mode;
        private string id68_InitConcReplacement;
        private string id231_Oven_Command;
        private string id36_PumpA_CompressA_Value;
        private string id75_Item;
        private string id264_Pump_Command_SolenoidValveC;
        private string id4_Version;
        private string id278_Purge;
        private string id236_OvenA_Command_ValveR_Position;
        private string id257_Integrated_Pump_Command;
        private string id6_PressureUnit;
        private string id249_OvenC_Command_LinearTemp;
        private string id19_MinimumPressureLimit;
        private string id15_PercentD;
        private string id94_RID_DetA_Command_Mark;
        private string id261_Pump_Command;
        private string id217_Item;
        private string id120_RID_DetB_Command_Response;
        private string id61_PurgeLine2nd;
        private string id96_RID_DetB_Command_Zero;
        private string id32_SolenoidValveA;
        private string id129_Item;
        private string id238_OvenD_Command_ValveL_Position;
        private string id53_PumpC_CompressA_Mode;
        private string id73_CommandBase;
        private string id226_Autosampler_Command_Rinse;
        private string id283_LinearTemperature;
        private string id104_RID_Command_Balance;
        private string id248_OvenD_Command_LinearTemp;
        private string id28_PumpB_MixingPercentD;
        private string id190_FLD_DetB_Command_Response;
        private string id93_RID_DetB_Command_Mark;
        private string id35_UseCompressibilitySetting;
        private string id48_PumpB_CompressC_Value;
        private string id143_UVD_Command_Waste;
        private string id170_FLD_DetA_Command_Zero;
        private string id284_Rvl;
        private string id106_RID_DetA_Command_Balance;
        private string id132_UVD_DetB_Command_Mark;
        private string id258_Item;
        private string id177_FLD_Command_AnalogOutput1Range;
        private string id222_Item;
        private string id172_FLD_DetB_Command_RF_Plot;
        private string id10_FlowProgram;
        private string id244_OvenC_Command_Off;
        private string id187_Item;
        private string id163_UVD_DetA_Command_Wavelength1;
        private string id47_PumpB_CompressB_Mode;
        private string id74_Subcon_Command;
        private string id285_Rvr;
        private string id21_TimeProgram;
        private string id250_OvenB_Command_LinearTemp;
        private string id144_UVD_DetB_Command_Waste;
        private string id111_Item;
        private string id276_Power;
        private string id256_OvenA_Command_Temperature;
        private string id162_UVD_DetB_Command_Wavelength1;
        private string id186_Item;
        private string id179_Item;
        private string id114_Item;
        private string id192_FLD_Command_Lamp;
        private string id17_CurveC;
        private string id66_PurgeTime3rd;
        private string id128_Item;
        private string id274_Syscon_Command_Event;
        private string id218_Item;
        private string id11_FlowProgramData;
        private string id86_Item;
        private string id253_OvenD_Command_Temperature;
        /// <summary>
        /// Compared by reference with Reader.NamespaceURI in the root check. A root with the right
        /// local name but a namespace string other than this instance is rejected just like a
        /// wrongly named element.
        /// </summary>
        private string id2_Item;
        private string id242_Oven_Command_Off;
        private string id131_UVD_Command_Mark;
        private string id195_Item;
        private string id148_Item;
        private string id116_RID_Command_PolarityType;
        private string id213_Item;
        private string id207_Item;
        private string id201_Item;
        private string id181_FLD_DetB_Command_Sensitivity;
        private string id164_FLD_Command;
        private string id137_UVD_Command_SPD_Plot;
        private string id180_FLD_Command_Sensitivity;
        private string id56_PumpC_CompressC_Value;
        private string id7_ConfigurationXml;
        private string id196_Item;
        private string id58_PumpC_CompressD_Value;
        private string id208_Item;
        private string id245_OvenB_Command_Off;
        private string id247_Oven_Command_LinearTemp;
        private string id219_Integrated_Autosampler_Command;
        private string id298_DegassingUnitState;
        private string id51_PumpB_CompressD_Mode;
        private string id77_Item;
        private string id124_Integrated_UVD_Command_Waste;
        private string id139_UVD_DetA_Command_SPD_Plot;
        private string id72_Comment;
        private string id199_Item;
        private string id44_PumpB_CompressA_Value;
        private string id8_UseAdvancedGradientSetting;
        private string id220_Item;
        private string id90_Item;
        private string id237_Oven_Command_ValveL_Position;
        private string id202_Item;
        private string id98_RID_Command_PurgeEnd;
        private string id141_Item;
        private string id263_Pump_Command_SolenoidValveD;
        private string id136_UVD_DetA_Command_Zero;
        private string id281_DegassingUnit;
        private string id266_Pump_Command_SolenoidValveA;
        private string id34_SolenoidValveC;
        private string id265_Pump_Command_SolenoidValveB;
        private string id125_Item;
        private string id151_UVD_DetA_Command_PolarityType;
        private string id87_Item;
        private string id268_Item;
        private string id297_Valve;
        private string id287_Wavelength;
        private string id69_InitConcReplacementTime;
        private string id146_UVD_Command_CellTemperature;
        private string id63_PurgeLine4th;
        private string id99_RID_DetB_Command_PurgeEnd;
        private string id127_Integrated_UVD_Command_Lamp;
        private string id76_Item;
        private string id45_PumpB_CompressA_Mode;
        private string id243_OvenD_Command_Off;
        private string id79_Subcon_Command_ValveD_Position;
        private string id209_Item;
        private string id26_PumpB_MixingPercentB;
        private string id280_Port;
        private string id239_OvenC_Command_ValveL_Position;
        private string id156_UVD_DetB_Command_Lamp;
        private string id294_Polarity;
        private string id82_Subcon_Command_ValveC_Position;
        private string id290_Gain;
        private string id13_PercentB;
        private string id110_RID_Command_CellTemperature;
        private string id197_Item;
        private string id241_OvenA_Command_ValveL_Position;
        private string id234_OvenC_Command_ValveR_Position;
        private string id30_PumpC_MixingPercentC;
        private string id112_Item;
        private string id277_Event;
        private string id22_TimeProgramData;
        private string id67_PurgeTime4th;
        private string id194_FLD_DetA_Command_Lamp;
        private string id205_Item;
        private string id246_OvenA_Command_Off;
        private string id16_CurveB;
        private string id158_UVD_Command_Wavelength2;
        private string id161_UVD_Command_Wavelength1;
        private string id160_UVD_DetA_Command_Wavelength2;
        private string id275_Syscon_Command_Power;
        private string id183_FLD_Command_Gain;
        private string id235_OvenB_Command_ValveR_Position;
        private string id84_Item;
        private string id154_UVD_DetA_Command_Response;
        private string id92_RID_Command_Mark;
        private string id138_UVD_DetB_Command_SPD_Plot;
        private string id140_Item;
        private string id133_UVD_DetA_Command_Mark;
        private string id288_XeLamp;
        private string id14_PercentC;
        private string id108_Item;
        private string id267_Integrated_Syscon_Command;
        private string id255_OvenB_Command_Temperature;
        private string id295_Waste;
        private string id221_Item;
        private string id271_Syscon_Command;
        private string id135_UVD_DetB_Command_Zero;
        private string id109_Item;
        private string id171_FLD_Command_RF_Plot;
        private string id43_PumpA_CompressD_Mode;
        private string id60_PurgeLine1st;
        /// <summary>
        /// Entry point for reading a whole document. It returns object, so callers must cast the
        /// result to the type they expect. The result is null when no element is found where the
        /// root should be, so callers should check for null before casting.
        /// </summary>
        public object Read210_PumpMethod()
        {
            // Stays null on every path except the matching-root branch. Null is therefore what the
            // caller receives when the reader is not on an element.
            object o = null;
            // XmlReader.MoveToContent skips processing instructions, document type declarations,
            // comments and whitespace, and moves from an attribute back to its element. An XML
            // declaration or leading comments before the root therefore do not reach the checks
            // below. At end of input the node type is None.
            Reader.MoveToContent();
            // After MoveToContent the node may be an element, text, CDATA, an entity reference, an
            // end element, an end entity, or None at end of input. Only an element goes on to the
            // name check; all other kinds fall through to the else branch.
            if (Reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                // The casts to object turn == into reference equality rather than string
                // comparison, which is why the fields must hold the reader's own name instances.
                // Both tests must pass. For example, an element named PumpMethod under a different
                // namespace URI fails the second test and reaches the throw below.
                if (((object)Reader.LocalName == (object)id1_PumpMethod) && ((object)Reader.NamespaceURI == (object)id2_Item))
                {
                    // The matching element, with everything under it, is handed to
                    // Read209_MethodData, and whatever it returns becomes this method's result.
                    // The two true arguments are passed unchanged.
                    o = Read209_MethodData(true, true);
                }
                else
                {
                    // CreateUnknownNodeException only builds the exception, so it is thrown here
                    // explicitly. An element with the wrong name stops reading with an error
                    // instead of returning null. There is no attempt to skip the element or search
                    // further for a matching one.
                    throw CreateUnknownNodeException();
                }
            }
            else
            {
                // Reached when the reader is not on an element, for example at end of input or on
                // text at top level. The base class's unknown-node handling receives no target
                // object, plus a string naming the expected PumpMethod element. No exception is
                // raised on this path, and control falls through to return null.
                UnknownNode(null, ":PumpMethod");
            }
            // Returns null from the non-element path, or the Read209_MethodData result from the
            // matching-element path. The wrong-name path never gets here because it throws.
            return o;
        }
    }
}
