/*
 * Reads a serialized pump method from XML. The entry method moves the underlying XmlReader to the
 * document's first content node. It accepts only a root element whose local name and namespace are
 * the same string instances held in two of the cached name fields, and hands that element to
 * Read218_MethodData, returning its result as object. The long list of string fields is a cache of
 * XML names that the read methods compare by reference, so those fields must hold the instances
 * from base.Reader.NameTable before any read starts. A wrong root element raises an exception,
 * while a reader positioned on no element yields null.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData
{
    using System.Xml.Serialization;

    public partial class XmlSerializationReaderMethodData : XmlSerializationReader
    {
        /// <summary>
        /// Each field caches one XML name string, and the numbered names are used as they stand.
        /// The read methods test names with (object)a == (object)b, so a match needs the very
        /// instance the reader's name table hands out, not just equal text. A string built
        /// separately with the same characters fails the test, and the node then goes down the
        /// unknown-node or exception path. While a field is still null, every comparison against it
        /// fails, because the reader's LocalName and NamespaceURI are non-null strings.
        /// </summary>
        private string id205_Item;
        private string id223_Item;
        private string id90_Item;
        private string id211_Item;
        private string id24_GradientAdjustmentMode;
        private string id78_Command;
        private string id299_RecorderRange;
        private string id104_RID_DetA_Command_Zero;
        private string id162_UVD_Command_Lamp;
        private string id47_CompressC2_Value;
        private string id124_RID_DetB_Command_PolarityType;
        private string id130_Integrated_UVD_Command_Zero;
        private string id237_Item;
        private string id221_Item;
        private string id149_Item;
        private string id189_FLD_DetA_Command_Sensitivity;
        private string id39_CompressA2_Value;
        private string id87_Item;
        private string id85_Item;
        private string id67_PurgeLine3rd;
        private string id174_FLD_DetA_Command_Mark;
        private string id242_OvenB_Command_ValveR_Position;
        private string id71_PurgeTime1st;
        private string id266_Integrated_Pump_Command_Port;
        private string id11_StopTime;
        private string id110_RID_DetA_Command_PurgeStart;
        private string id286_SolenoidValve;
        private string id137_UVD_Command;
        private string id128_RID_DetA_Command_Response;
        private string id159_UVD_Command_Response;
        private string id279_Syscon_Command_Purge;
        private string id157_UVD_DetB_Command_PolarityType;
        private string id230_Autosampler_Command;
        private string id95_Subcon_Command_ValveA_Position;
        private string id152_UVD_DetA_Command_Waste;
        private string id72_PurgeTime2nd;
        private string id58_MobilePhaseC2Name;
        private string id154_Item;
        private string id292_Rvr;
        private string id276_Item;
        private string id62_UseDegassingUnit;
        private string id60_MobilePhaseD2Name;
        private string id195_Item;
        private string id198_FLD_DetA_Command_Response;
        private string id218_Item;
        private string id45_CompressC1_Value;
        private string id21_MinimumPressureLimit;
        private string id50_CompressD1_Type;
        private string id42_CompressB1_Type;
        private string id196_FLD_Command_Response;
        private string id57_MobilePhaseC1Name;
        private string id269_Pump_Command_SolenoidValve;
        private string id120_RID_Command_ThresholdLevel;
        private string id81_Subcon_Command;
        private string id185_Item;
        private string id160_UVD_DetB_Command_Response;
        private string id88_Item;
        private string id261_OvenC_Command_Temperature;
        private string id293_Rv;
        private string id303_ThresholdLevel;
        private string id20_CurveD;
        private string id96_Item;
        private string id59_MobilePhaseD1Name;
        private string id92_Subcon_Command_ValveB_Position;
        private string id141_UVD_Command_Zero;
        private string id207_Item;
        private string id77_Time;
        private string id227_Item;
        private string id243_OvenA_Command_ValveR_Position;
        private string id200_FLD_DetB_Command_Lamp;
        private string id102_RID_Command_Zero;
        private string id277_Item;
        private string id166_UVD_DetB_Command_Wavelength2;
        private string id23_Channel;
        private string id289_Temperature;
        private string id203_Item;
        private string id15_PercentB;
        private string id129_Integrated_UVD_Command;
        private string id5_Type;
        private string id258_OvenA_Command_LinearTemp;
        private string id219_Item;
        private string id176_FLD_DetB_Command_Zero;
        private string id66_PurgeLine2ndValue;
        private string id210_Item;
        private string id107_RID_DetA_Command_PurgeEnd;
        private string id112_RID_DetB_Command_Balance;
        private string id257_OvenB_Command_LinearTemp;
        private string id173_FLD_DetB_Command_Mark;
        private string id228_Item;
        private string id240_OvenD_Command_ValveR_Position;
        private string id239_Oven_Command_ValveR_Position;
        private string id35_PortD_ValvePosition;
        private string id213_Item;
        private string id259_Oven_Command_Temperature;
        private string id232_Autosampler_Command_Inject;
        private string id181_FLD_Command_AnalogOutput2Range;
        private string id14_Flow;
        private string id282_Syscon_Command_Power;
        private string id236_Integrated_Oven_Command_Off;
        private string id183_Item;
        private string id122_Item;
        private string id172_FLD_Command_Mark;
        private string id63_PurgeLine1st;
        private string id22_MaximumPressureLimit;
        private string id108_RID_Command_PurgeStart;
        private string id37_CompressA1_Value;
        private string id164_UVD_DetA_Command_Lamp;
        private string id234_Integrated_Oven_Command;
        private string id30_SolenoidValveModel;
        private string id126_RID_Command_Response;
        private string id125_RID_DetA_Command_PolarityType;
        private string id222_Item;
        private string id267_Item;
        private string id8_OperationMode;
        private string id6_Model;
        private string id68_PurgeLine3rdValue;
        private string id296_Response;
        private string id156_UVD_Command_PolarityType;
        private string id146_UVD_DetA_Command_SPD_Plot;
        private string id280_Syscon_Command_Start;
        private string id300_Lamp;
        private string id27_GradientAdjustmentValue_Time;
        private string id238_Oven_Command;
        private string id274_Integrated_Syscon_Command;
        private string id109_RID_DetB_Command_PurgeStart;
        private string id272_Pump_Command_SolenoidValveB;
        private string id4_Version;
        private string id285_Purge;
        private string id114_Item;
        private string id264_Integrated_Pump_Command;
        private string id7_PressureUnit;
        private string id256_OvenC_Command_LinearTemp;
        /// <summary>
        /// The namespace the root element must carry, compared by reference at the same time as the
        /// local name. An element with the right local name in another namespace is therefore
        /// rejected just like a wrong element.
        /// </summary>
        private string id2_Item;
        private string id17_PercentD;
        private string id101_RID_DetA_Command_Mark;
        private string id268_Pump_Command;
        private string id224_Item;
        private string id127_RID_DetB_Command_Response;
        private string id65_PurgeLine2nd;
        private string id103_RID_DetB_Command_Zero;
        private string id247_OvenB_Command_ValveL_Position;
        private string id136_Item;
        private string id245_OvenD_Command_ValveL_Position;
        private string id133_Item;
        private string id80_CommandBase;
        private string id82_Item;
        private string id290_LinearTemperature;
        private string id111_RID_Command_Balance;
        private string id100_RID_DetB_Command_Mark;
        private string id255_OvenD_Command_LinearTemp;
        private string id278_Syscon_Command;
        private string id235_Item;
        private string id197_FLD_DetB_Command_Response;
        private string id75_InitConcReplacement;
        private string id36_UseCompressibilitySetting;
        private string id150_UVD_Command_Waste;
        private string id177_FLD_DetA_Command_Zero;
        private string id291_Rvl;
        private string id113_RID_DetA_Command_Balance;
        private string id139_UVD_DetB_Command_Mark;
        private string id244_Oven_Command_ValveL_Position;
        private string id182_Item;
        private string id265_Item;
        private string id184_FLD_Command_AnalogOutput1Range;
        private string id229_Item;
        private string id179_FLD_DetB_Command_RF_Plot;
        private string id12_FlowProgram;
        private string id251_OvenC_Command_Off;
        private string id51_CompressD2_Value;
        private string id170_UVD_DetA_Command_Wavelength1;
        private string id70_PurgeLine4thValue;
        private string id52_CompressD2_Type;
        private string id28_TimeProgram;
        private string id38_CompressA1_Type;
        private string id151_UVD_DetB_Command_Waste;
        private string id118_Item;
        private string id283_Power;
        private string id263_OvenA_Command_Temperature;
        private string id169_UVD_DetB_Command_Wavelength1;
        private string id46_CompressC1_Type;
        private string id191_FLD_DetB_Command_Gain;
        private string id193_Item;
        private string id186_Item;
        private string id121_Item;
        private string id199_FLD_Command_Lamp;
        private string id19_CurveC;
        private string id73_PurgeTime3rd;
        private string id135_Item;
        private string id138_UVD_Command_Mark;
        private string id281_Syscon_Command_Event;
        private string id225_Item;
        private string id13_FlowProgramData;
        private string id93_Item;
        private string id260_OvenD_Command_Temperature;
        private string id32_PortA_ValvePosition;
        private string id249_Oven_Command_Off;
        private string id158_UVD_DetA_Command_PolarityType;
        private string id202_Item;
        private string id155_Item;
        private string id123_RID_Command_PolarityType;
        private string id220_Item;
        private string id214_Item;
        private string id208_Item;
        private string id188_FLD_DetB_Command_Sensitivity;
        private string id171_FLD_Command;
        private string id144_UVD_Command_SPD_Plot;
        private string id119_Item;
        private string id187_FLD_Command_Sensitivity;
        private string id9_ConfigurationXml;
        private string id194_Item;
        private string id215_Item;
        private string id252_OvenB_Command_Off;
        private string id254_Oven_Command_LinearTemp;
        private string id226_Integrated_Autosampler_Command;
        private string id305_DegassingUnitState;
        private string id180_FLD_DetA_Command_RF_Plot;
        private string id84_Item;
        private string id131_Integrated_UVD_Command_Waste;
        private string id64_PurgeLine1stValue;
        private string id79_Comment;
        private string id206_Item;
        private string id231_Autosampler_Command_Spurge;
        private string id10_UseAdvancedGradientSetting;
        private string id97_Item;
        private string id56_MobilePhaseB2Name;
        private string id209_Item;
        private string id105_RID_Command_PurgeEnd;
        private string id148_Item;
        private string id270_Pump_Command_SolenoidValveD;
        private string id143_UVD_DetA_Command_Zero;
        private string id288_DegassingUnit;
        private string id273_Pump_Command_SolenoidValveA;
        private string id271_Pump_Command_SolenoidValveC;
        private string id34_PortC_ValvePosition;
        private string id132_Item;
        private string id48_CompressC2_Type;
        private string id298_Sensitivity;
        private string id94_Item;
        private string id25_GradientAdjustmentUnit;
        private string id275_Item;
        private string id304_Valve;
        private string id294_Wavelength;
        private string id76_InitConcReplacementTime;
        private string id153_UVD_Command_CellTemperature;
        private string id69_PurgeLine4th;
        private string id106_RID_DetB_Command_PurgeEnd;
        private string id134_Integrated_UVD_Command_Lamp;
        private string id83_Item;
        private string id31_MobilePhasePort;
        private string id55_MobilePhaseB1Name;
        private string id43_CompressB2_Value;
        private string id250_OvenD_Command_Off;
        private string id26_GradientAdjustmentValue_Volume;
        private string id86_Subcon_Command_ValveD_Position;
        private string id216_Item;
        private string id54_MobilePhaseA2Name;
        private string id287_Port;
        private string id246_OvenC_Command_ValveL_Position;
        private string id163_UVD_DetB_Command_Lamp;
        private string id301_Polarity;
        private string id217_Item;
        private string id89_Subcon_Command_ValveC_Position;
        private string id297_Gain;
        private string id44_CompressB2_Type;
        private string id117_RID_Command_CellTemperature;
        private string id204_Item;
        private string id248_OvenA_Command_ValveL_Position;
        private string id192_FLD_DetA_Command_Gain;
        private string id241_OvenC_Command_ValveR_Position;
        private string id98_RID_Command;
        private string id53_MobilePhaseA1Name;
        private string id284_Event;
        private string id29_TimeProgramData;
        private string id74_PurgeTime4th;
        private string id201_FLD_DetA_Command_Lamp;
        private string id212_Item;
        private string id253_OvenA_Command_Off;
        private string id18_CurveB;
        private string id165_UVD_Command_Wavelength2;
        private string id168_UVD_Command_Wavelength1;
        private string id167_UVD_DetA_Command_Wavelength2;
        private string id3_MethodData;
        private string id190_FLD_Command_Gain;
        private string id91_Item;
        private string id161_UVD_DetA_Command_Response;
        private string id99_RID_Command_Mark;
        private string id145_UVD_DetB_Command_SPD_Plot;
        private string id147_Item;
        private string id140_UVD_DetA_Command_Mark;
        private string id295_XeLamp;
        private string id16_PercentC;
        private string id175_FLD_Command_Zero;
        private string id115_Item;
        private string id262_OvenB_Command_Temperature;
        private string id302_Waste;
        private string id61_LPGEMode;
        private string id142_UVD_DetB_Command_Zero;
        private string id49_CompressD1_Value;
        private string id41_CompressB1_Value;
        private string id116_Item;
        private string id178_FLD_Command_RF_Plot;
        private string id233_Autosampler_Command_Rinse;
        private string id33_PortB_ValvePosition;
        /// <summary>
        /// The local name of the only root element Read219_CombinedPumpMethod accepts. A mismatch
        /// here throws instead of being skipped.
        /// </summary>
        private string id1_CombinedPumpMethod;
        private string id40_CompressA2_Type;

        /// <summary>
        /// Entry point for deserializing a whole document. It decides only about the first content
        /// node and leaves everything inside the root element to Read218_MethodData. The result is
        /// typed as object, so callers must cast it to whatever type Read218_MethodData produces
        /// and must allow for null.
        /// </summary>
        public object Read219_CombinedPumpMethod()
        {
            // Stays null unless a matching root element is found. The non-element branch returns
            // it still null.
            object obj2 = null;
            // MoveToContent skips the XML declaration, whitespace, comments, processing
            // instructions and the document type, and stops on an element, text, CDATA, entity
            // reference, end tag or end of input. For example, a document with a declaration, a
            // comment and a blank line before its root lands directly on the root element.
            base.Reader.MoveToContent();
            // Only an element can serve as the root. Anything else, such as stray top-level text
            // or a reader already at end of input with NodeType None, goes to the else branch.
            if (base.Reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                // Reference equality works because XmlReader atomizes element names and namespace
                // URIs through its NameTable, so equal names from the same table are the same
                // instance. This holds only if the id fields were taken from that same table.
                // Example: a root named CombinedPumpMethod in the namespace held by id2_Item
                // passes both tests. The same local name in a different namespace fails the second
                // test and throws below.
                if (((object)base.Reader.LocalName == (object)this.id1_CombinedPumpMethod) && ((object)base.Reader.NamespaceURI == (object)this.id2_Item))
                {
                    // Whatever Read218_MethodData returns is passed back unchanged as this
                    // method's result. The two true arguments are fixed for the root call.
                    obj2 = this.Read218_MethodData(true, true);
                }
                else
                {
                    // CreateUnknownNodeException builds an InvalidOperationException that
                    // describes the current node. A document rooted at any other element therefore
                    // fails loudly instead of returning null, which keeps a wrong file from
                    // looking like an empty method.
                    throw base.CreateUnknownNodeException();
                }
            }
            else
            {
                // UnknownNode reports the unexpected node through the serializer's unknown-node
                // event, using the string to list CombinedPumpMethod as the expected name, and
                // does not throw here. Execution then falls through with obj2 still null.
                base.UnknownNode(null, ":CombinedPumpMethod");
            }
            // Null means no root element was read, for example when the input holds only
            // whitespace or comments. A caller that casts the result without checking it gets a
            // null reference, not an exception from this method.
            return obj2;
        }
    }
}
