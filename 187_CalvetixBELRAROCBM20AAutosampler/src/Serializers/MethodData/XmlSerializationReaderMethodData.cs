#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Each of these fields holds one XML name that the reader matches against. The number and
        /// suffix in a field's name only label it: fields ending in Item give no hint of their
        /// text. Matching uses reference equality, so a field matches only when it holds the very
        /// string instance the reader reports. A field left null matches no node, because the
        /// reader's LocalName and NamespaceURI are never null.
        /// </summary>
        private string id235_Item;
        
        private string id30_RinsingPortPurgeVolume;
        
        private string id262_Item;
        
        private string id74_Pretreat_Program_EditPage;
        
        private string id241_Item;
        
        private string id247_Item;
        
        private string id27_RinseType;
        
        private string id274_DegassingUnitState;
        
        private string id114_Command;
        
        private string id92_Item;
        
        private string id89_Pretreat_Dilution_Comment;
        
        private string id95_Pretreat_Reagent_Reagent1Use;
        
        private string id133_UVD_Command_Lamp;
        
        private string id198_Subcon_Command_ValveA_Position;
        
        private string id68_PretreatmentOverlapTime;
        
        private string id80_Pretreat_Dilution_DiluentVial;
        
        private string id59_SamplerRack;
        
        private string id185_OvenC_Command_ValveL_Position;
        
        private string id83_Item;
        
        private string id29_Item;
        
        private string id206_Item;
        
        private string id197_Item;
        
        private string id17_StackB_NeedleStrokeTable;
        
        private string id52_ControlVialNeedleStroke;
        
        private string id254_FLD_DetA_Command_Mark;
        
        private string id136_UVD_Command_Response;
        
        private string id106_Item;
        
        private string id165_OvenD_Command_LinearTemp;
        
        private string id11_StackA_NeedleStrokeOffsetValue;
        
        private string id284_NeedleStrokeStackData;
        
        private string id220_FLD_Command_Gain;
        
        private string id97_Item;
        
        private string id261_FLD_DetA_Command_Sensitivity;
        
        private string id94_Item;
        
        private string id144_UVD_DetB_Command_PolarityType;
        
        private string id164_OvenB_Command_LinearTemp;
        
        private string id85_Pretreat_Dilution_MixingCount;
        
        private string id129_UVD_DetA_Command_Waste;
        
        private string id263_Item;
        
        private string id22_CoolerTemperature_IsUsed;
        
        private string id116_CommandBase;
        
        private string id279_Power;
        
        private string id110_Item;
        
        private string id122_Item;
        
        private string id276_Rvr;
        
        private string id225_Item;
        
        private string id228_FLD_DetA_Command_Response;
        
        private string id248_Item;
        
        private string id222_FLD_DetA_Command_Gain;
        
        private string id226_FLD_Command_Response;
        
        private string id266_Sensitivity;
        
        private string id188_Pump_Command_SolenoidValve;
        
        private string id35_ExternalRinse_RinseTime;
        
        private string id65_RackPlateM;
        
        private string id218_Item;
        
        private string id137_UVD_DetB_Command_Response;
        
        private string id153_Syscon_Command_Purge;
        
        private string id178_OvenC_Command_Temperature;
        
        private string id143_UVD_DetA_Command_PolarityType;
        
        private string id199_Item;
        
        private string id13_StackC_NeedleStrokeOffsetValue;
        
        private string id201_Subcon_Command_ValveB_Position;
        
        private string id287_RackCode;
        
        private string id84_Item;
        
        private string id237_Item;
        
        private string id50_PurgeTime;
        
        private string id37_InternalRinse_RinsingStartTime;
        
        private string id113_Time;
        
        private string id186_OvenB_Command_ValveL_Position;
        
        private string id98_Item;
        
        private string id125_UVD_DetB_Command_Wavelength2;
        
        private string id32_ExternalRinse_RinseMode;
        
        private string id104_Item;
        
        private string id45_Item;
        
        private string id233_Item;
        
        private string id156_Syscon_Command_Event;
        
        private string id5_Type;
        
        private string id163_OvenA_Command_LinearTemp;
        
        private string id249_Item;
        
        private string id257_FLD_DetB_Command_Zero;
        
        private string id227_FLD_DetB_Command_Response;
        
        private string id240_Item;
        
        private string id54_AirGapVolume;
        
        private string id255_FLD_DetB_Command_Mark;
        
        private string id168_OvenD_Command_ValveR_Position;
        
        private string id167_Oven_Command_ValveR_Position;
        
        private string id289_NeedleStrokeRackData;
        
        private string id36_Item;
        
        private string id172_Oven_Command_Off;
        
        private string id234_Item;
        
        private string id177_Oven_Command_Temperature;
        
        private string id158_Autosampler_Command_Inject;
        
        private string id105_Item;
        
        private string id195_Item;
        
        private string id196_Item;
        
        private string id216_Item;
        
        private string id288_NeedleStroke;
        
        private string id280_Purge;
        
        private string id10_NeedleStrokeOffsetValue;
        
        private string id239_Item;
        
        private string id100_Item;
        
        private string id3_MethodData;
        
        private string id20_SamplingSpeed;
        
        private string id41_Item;
        
        private string id75_Pretreat_Program_Comment;
        
        private string id117_UVD_Command;
        
        private string id33_ExternalRinse_DipTime;
        
        private string id212_FLD_DetB_Command_RF_Plot;
        
        private string id252_Item;
        
        private string id209_Item;
        
        private string id6_Model;
        
        private string id221_FLD_DetB_Command_Gain;
        
        private string id268_Response;
        
        private string id142_UVD_Command_PolarityType;
        
        private string id259_FLD_Command_Sensitivity;
        
        private string id150_UVD_DetA_Command_SPD_Plot;
        
        private string id154_Syscon_Command_Start;
        
        private string id282_Lamp;
        
        private string id267_XeLamp;
        
        private string id281_Polarity;
        
        private string id14_StackD_NeedleStrokeOffsetValue;
        
        private string id91_Item;
        
        private string id161_Oven_Command;
        
        private string id194_Item;
        
        private string id4_Version;
        
        private string id271_RecorderRange;
        
        private string id170_OvenA_Command_ValveR_Position;
        
        private string id28_RinsingSpeed;
        
        private string id175_OvenC_Command_Off;
        
        private string id155_Syscon_Command_Power;
        
        private string id236_Item;
        
        private string id78_Item;
        
        private string id187_Pump_Command;
        
        private string id9_NeedleStrokeRelativeMode;
        
        private string id211_FLD_Command_RF_Plot;
        
        private string id134_UVD_DetB_Command_Lamp;
        
        private string id230_FLD_DetB_Command_Lamp;
        
        private string id184_OvenD_Command_ValveL_Position;
        
        private string id107_Pretreat_Reagent_MixingCount;
        
        private string id215_Item;
        
        private string id58_CheckRackInAnalysis;
        
        private string id277_LinearTemperature;
        
        private string id119_UVD_DetA_Command_Zero;
        
        private string id111_Pretreat_Reagent_Comment;
        
        private string id101_Item;
        
        private string id290_RackNeedleStroke;
        
        private string id21_SampleDischargeSpeed;
        
        private string id102_Item;
        
        private string id49_PurgeTimeR1;
        
        private string id48_PurgeTimeR0;
        
        private string id51_PurgeTimeR2;
        
        private string id127_UVD_Command_Waste;
        
        private string id12_StackB_NeedleStrokeOffsetValue;
        
        private string id64_RackPlateL;
        
        private string id132_UVD_DetB_Command_Mark;
        
        private string id181_OvenB_Command_Temperature;
        
        /// <summary>
        /// Compared by reference with Reader.LocalName in Read161_SamplerMethod. The root element
        /// is accepted only when its local name is this exact string instance.
        /// </summary>
        private string id1_SamplerMethod;
        
        private string id217_FLD_Command_AnalogOutput1Range;
        
        private string id47_PurgeTimeML;
        
        private string id157_Autosampler_Command;
        
        private string id118_UVD_Command_Zero;
        
        private string id224_Item;
        
        private string id146_UVD_DetA_Command_Wavelength1;
        
        private string id193_Subcon_Command;
        
        private string id246_Item;
        
        private string id76_Pretreat_Dilution_SourceVial;
        
        private string id135_UVD_DetA_Command_Lamp;
        
        private string id253_FLD_Command_Mark;
        
        private string id56_LoopFillFactor;
        
        private string id203_Item;
        
        private string id61_ChangerStackB;
        
        private string id62_ChangerStackC;
        
        private string id60_ChangerStackA;
        
        private string id147_UVD_DetB_Command_Wavelength1;
        
        private string id63_ChangerStackD;
        
        private string id18_StackC_NeedleStrokeTable;
        
        private string id223_Item;
        
        private string id219_Item;
        
        private string id229_FLD_Command_Lamp;
        
        private string id183_OvenA_Command_ValveL_Position;
        
        private string id86_Pretreat_Dilution_MixingVolume;
        
        private string id69_Pretreat_Mode;
        
        private string id275_Rvl;
        
        private string id42_Item;
        
        private string id264_Item;
        
        private string id43_Item;
        
        private string id128_UVD_DetB_Command_Waste;
        
        private string id179_OvenD_Command_Temperature;
        
        /// <summary>
        /// Paired with id1_SamplerMethod as the namespace the root element must carry. The accepted
        /// namespace is whatever string instance this field holds, matched by reference against
        /// Reader.NamespaceURI.
        /// </summary>
        private string id2_Item;
        
        private string id180_OvenA_Command_Temperature;
        
        private string id130_UVD_Command_Mark;
        
        private string id232_Item;
        
        private string id123_Item;
        
        private string id250_Item;
        
        private string id244_Item;
        
        private string id238_Item;
        
        private string id72_Pretreat_Program_Command;
        
        private string id260_FLD_DetB_Command_Sensitivity;
        
        private string id283_Waste;
        
        private string id34_ExternalRinse_RinsePumpMethod;
        
        private string id210_FLD_Command;
        
        private string id251_Item;
        
        private string id7_ConfigurationXml;
        
        private string id25_RackM_UseTemperatureControl;
        
        private string id96_Item;
        
        private string id286_StackNeedleStroke;
        
        private string id243_Item;
        
        private string id176_OvenB_Command_Off;
        
        private string id46_PurgeTimeRP;
        
        private string id38_InternalRinse_RinsingSequence;
        
        private string id40_Item;
        
        private string id245_Item;
        
        private string id213_FLD_DetA_Command_RF_Plot;
        
        private string id79_Item;
        
        private string id214_FLD_Command_AnalogOutput2Range;
        
        private string id82_Item;
        
        private string id66_RackPlateR;
        
        private string id115_Comment;
        
        private string id109_Item;
        
        private string id159_Autosampler_Command_Spurge;
        
        private string id81_Item;
        
        private string id24_RackL_UseTemperatureControl;
        
        private string id200_Item;
        
        private string id182_Oven_Command_ValveL_Position;
        
        private string id15_NeedleStrokeTable;
        
        private string id140_Item;
        
        private string id192_Pump_Command_SolenoidValveD;
        
        private string id189_Pump_Command_SolenoidValveA;
        
        private string id145_UVD_Command_Wavelength1;
        
        private string id190_Pump_Command_SolenoidValveC;
        
        private string id191_Pump_Command_SolenoidValveB;
        
        private string id231_FLD_DetA_Command_Lamp;
        
        private string id152_Syscon_Command_Stop;
        
        private string id202_Item;
        
        private string id272_Valve;
        
        private string id57_ExcessVolume;
        
        private string id148_UVD_Command_SPD_Plot;
        
        private string id121_UVD_Command_CellTemperature;
        
        private string id67_PretreatmentOverlapMode;
        
        private string id16_StackA_NeedleStrokeTable;
        
        private string id285_NeedleStrokeData;
        
        private string id174_OvenD_Command_Off;
        
        private string id39_InternalRinse_RinseVolume;
        
        private string id204_Subcon_Command_ValveD_Position;
        
        private string id53_UseAirGapVolume;
        
        private string id70_TimeProgram;
        
        private string id270_Gain;
        
        private string id55_LoopInjectionType;
        
        private string id71_TimeProgramData;
        
        private string id162_Oven_Command_LinearTemp;
        
        private string id19_StackD_NeedleStrokeTable;
        
        private string id265_Wavelength;
        
        private string id44_Item;
        
        private string id93_Item;
        
        private string id169_OvenC_Command_ValveR_Position;
        
        private string id205_Item;
        
        private string id207_Subcon_Command_ValveC_Position;
        
        private string id166_OvenC_Command_LinearTemp;
        
        private string id242_Item;
        
        private string id173_OvenA_Command_Off;
        
        private string id103_Pretreat_Reagent_Reagent3Use;
        
        private string id124_UVD_Command_Wavelength2;
        
        private string id112_ExecuteSamplerPurge;
        
        private string id126_UVD_DetA_Command_Wavelength2;
        
        private string id26_RackR_UseTemperatureControl;
        
        private string id23_CoolerTemperature;
        
        private string id258_FLD_DetA_Command_Zero;
        
        private string id171_OvenB_Command_ValveR_Position;
        
        private string id208_Item;
        
        private string id138_UVD_DetA_Command_Response;
        
        private string id149_UVD_DetB_Command_SPD_Plot;
        
        private string id139_Item;
        
        private string id141_Item;
        
        private string id90_Pretreat_Reagent_SourceVial;
        
        private string id131_UVD_DetA_Command_Mark;
        
        private string id108_Pretreat_Reagent_MixingVolume;
        
        private string id256_FLD_Command_Zero;
        
        private string id269_Temperature;
        
        private string id99_Pretreat_Reagent_Reagent2Use;
        
        private string id31_MeasuringLinePurgeVolume;
        
        private string id278_Event;
        
        private string id77_Item;
        
        private string id151_Syscon_Command;
        
        private string id120_UVD_DetB_Command_Zero;
        
        private string id273_SolenoidValve;
        
        private string id8_UseAutosampler;
        
        private string id73_Pretreat_Program_StartPage;
        
        private string id88_Item;
        
        private string id160_Autosampler_Command_Rinse;
        
        private string id87_Item;
        
        /// <summary>
        /// Entry point for a whole document. It moves past the prolog to the first content node and
        /// hands a matching SamplerMethod element to Read160_MethodData. The return type is object,
        /// so callers must cast the result. It can also return null without throwing, when the
        /// reader is not positioned on an element.
        /// </summary>
        public object Read161_SamplerMethod() {
            // Stays null on the UnknownNode path, which is how a document with no root element
            // comes back as null instead of an exception.
            object o = null;
            // MoveToContent skips whitespace, comments, processing instructions and the XML
            // declaration, so a leading declaration followed by blank lines does not count as the
            // root. At end of input it stops with NodeType None, which sends control to the else
            // branch below.
            Reader.MoveToContent();
            // Only an element can start a method. Text, CDATA or an end tag reached here after
            // MoveToContent is treated as having no usable root.
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // The casts to object force reference comparison instead of string value equality.
                // This is cheap, but it relies on the reader and these fields sharing atomized
                // strings. An element whose name has the right text but comes from a different
                // string instance would be rejected. Both the local name and the namespace must
                // match: a SamplerMethod element in another namespace fails this test.
                if (((object)(Reader.LocalName) == (object)(id1_SamplerMethod) && (object)(Reader.NamespaceURI) == (object)(id2_Item))) {
                    // Example: for input whose first content node is a SamplerMethod element in
                    // the namespace held by id2_Item, both reference checks succeed. Whatever
                    // Read160_MethodData builds becomes the method's result. The two true
                    // arguments are passed unchanged to that reader.
                    o = Read160_MethodData(true, true);
                }
                else {
                    // Reached when the root is an element with a different name or namespace, for
                    // example a Method element. CreateUnknownNodeException from the base class
                    // builds an exception that describes the current node. Throwing it ends the
                    // read with no partial result.
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // For a non-element node, the base class's unknown-node handling reports the node
                // instead of throwing. The string ":SamplerMethod" names the element that was
                // expected there. Nothing is assigned to o, so the method returns null.
                UnknownNode(null, @":SamplerMethod");
            }
            // Returns either the object built by Read160_MethodData or null. The thrown case never
            // reaches this line.
            return ((object)(o));
        }
    }
}
#pragma warning restore 1591
