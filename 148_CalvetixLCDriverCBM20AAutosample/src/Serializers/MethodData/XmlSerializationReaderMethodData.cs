/*
 * Reads a sampler method from XML by walking an XmlReader with the helpers of
 * System.Xml.Serialization's XmlSerializationReader, which this partial class extends. Reading
 * enters through Read215_SamplerMethod, which checks that the first content node is the expected
 * root element and then hands parsing of that element to Read214_MethodData. Element and namespace
 * names are matched by comparing object references against the string fields declared here, so
 * those fields are shared state that must already hold the reader's name-table strings before any
 * Read method runs. A node that does not fit either raises an exception or goes to the base
 * class's unknown-node handling.
 */
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.Autosampler.Serializers.MethodData
{
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
    {
        /// <summary>
        /// Each of these fields holds one name string that is compared by reference, not by text,
        /// against Reader.LocalName or Reader.NamespaceURI. A field whose text is equal but whose
        /// instance differs from the string the reader returns fails the check, so the values must
        /// be the atomized instances from the reader's name table. The number after "id" is the
        /// only thing that separates the many fields that end in _Item.
        /// </summary>
        private string id242_Item;
        private string id31_RinsingPortPurgeVolume;
        private string id260_Item;
        private string id75_Pretreat_Program_EditPage;
        private string id248_Item;
        private string id254_Item;
        private string id28_RinseType;
        private string id342_DegassingUnitState;
        private string id115_Command;
        private string id93_Item;
        private string id90_Pretreat_Dilution_Comment;
        private string id96_Pretreat_Reagent_Reagent1Use;
        private string id199_UVD_Command_Lamp;
        private string id132_Subcon_Command_ValveA_Position;
        private string id80_Item;
        private string id167_Integrated_UVD_Command_Zero;
        private string id40_InternalRinse_RinseVolume;
        private string id81_Pretreat_Dilution_DiluentVial;
        private string id60_SamplerRack;
        private string id258_Item;
        private string id157_RID_Command_ThresholdLevel;
        private string id84_Item;
        private string id30_Item;
        private string id124_Item;
        private string id122_Item;
        private string id17_StackB_NeedleStrokeTable;
        private string id53_ControlVialNeedleStroke;
        private string id211_FLD_DetA_Command_Mark;
        private string id196_UVD_Command_Response;
        private string id107_Item;
        private string id292_OvenD_Command_LinearTemp;
        private string id11_StackA_NeedleStrokeOffsetValue;
        private string id343_NeedleStrokeStackData;
        private string id55_AirGapVolume;
        private string id227_FLD_Command_Gain;
        private string id147_RID_DetA_Command_PurgeStart;
        private string id98_Item;
        private string id226_FLD_DetA_Command_Sensitivity;
        private string id165_RID_DetA_Command_Response;
        private string id95_Item;
        private string id316_Syscon_Command_Purge;
        private string id291_Oven_Command_LinearTemp;
        private string id5_Type;
        private string id267_Autosampler_Command;
        private string id86_Pretreat_Dilution_MixingCount;
        private string id189_UVD_DetA_Command_Waste;
        private string id261_Item;
        private string id23_CoolerTemperature_IsUsed;
        private string id117_CommandBase;
        private string id111_Item;
        private string id191_Item;
        private string id329_Rvr;
        private string id151_Item;
        private string id186_Item;
        private string id232_Item;
        private string id235_FLD_DetA_Command_Response;
        private string id255_Item;
        private string id340_ThresholdLevel;
        private string id229_FLD_DetA_Command_Gain;
        private string id313_Item;
        private string id233_FLD_Command_Response;
        private string id335_Sensitivity;
        private string id306_Pump_Command_SolenoidValve;
        private string id36_ExternalRinse_RinseTime;
        private string id66_RackPlateM;
        private string id222_Item;
        private string id197_UVD_DetB_Command_Response;
        private string id125_Item;
        private string id298_OvenC_Command_Temperature;
        private string id330_Rv;
        private string id204_UVD_DetA_Command_Wavelength2;
        private string id195_UVD_DetA_Command_PolarityType;
        private string id133_Item;
        private string id13_StackC_NeedleStrokeOffsetValue;
        private string id129_Subcon_Command_ValveB_Position;
        private string id346_RackCode;
        private string id85_Item;
        private string id244_Item;
        private string id51_PurgeTime;
        private string id38_InternalRinse_RinsingStartTime;
        private string id114_Time;
        private string id264_Item;
        private string id284_OvenB_Command_ValveL_Position;
        private string id237_FLD_DetB_Command_Lamp;
        private string id139_RID_Command_Zero;
        private string id314_Item;
        private string id347_NeedleStroke;
        private string id203_UVD_DetB_Command_Wavelength2;
        private string id161_RID_DetB_Command_PolarityType;
        private string id33_ExternalRinse_RinseMode;
        private string id105_Item;
        private string id278_OvenC_Command_ValveR_Position;
        private string id46_Item;
        private string id240_Item;
        private string id168_Integrated_UVD_Command_Waste;
        private string id16_StackA_NeedleStrokeTable;
        private string id166_Integrated_UVD_Command;
        private string id87_Pretreat_Dilution_MixingVolume;
        private string id326_Temperature;
        private string id141_RID_DetA_Command_Zero;
        private string id213_FLD_DetB_Command_Zero;
        private string id234_FLD_DetB_Command_Response;
        private string id247_Item;
        private string id144_RID_DetA_Command_PurgeEnd;
        private string id149_RID_DetB_Command_Balance;
        private string id294_OvenB_Command_LinearTemp;
        private string id210_FLD_DetB_Command_Mark;
        private string id277_OvenD_Command_ValveR_Position;
        private string id276_Oven_Command_ValveR_Position;
        private string id348_NeedleStrokeRackData;
        private string id37_Item;
        private string id69_PretreatmentOverlapTime;
        private string id320_Power;
        private string id296_Oven_Command_Temperature;
        private string id269_Autosampler_Command_Inject;
        private string id106_Item;
        private string id295_OvenA_Command_LinearTemp;
        private string id206_UVD_DetB_Command_Wavelength1;
        private string id273_Integrated_Oven_Command_Off;
        private string id220_Item;
        private string id159_Item;
        private string id209_FLD_Command_Mark;
        private string id10_NeedleStrokeOffsetValue;
        private string id246_Item;
        private string id101_Item;
        private string id3_MethodData;
        private string id21_SamplingSpeed;
        private string id42_Item;
        private string id76_Pretreat_Program_Comment;
        private string id174_UVD_Command;
        private string id34_ExternalRinse_DipTime;
        private string id163_RID_Command_Response;
        private string id162_RID_DetA_Command_PolarityType;
        private string id334_Gain;
        private string id259_Item;
        private string id304_Item;
        private string id127_Item;
        private string id6_Model;
        private string id228_FLD_DetB_Command_Gain;
        private string id223_Item;
        private string id193_UVD_Command_PolarityType;
        private string id183_UVD_DetA_Command_SPD_Plot;
        private string id317_Syscon_Command_Start;
        private string id104_Pretreat_Reagent_Reagent3Use;
        private string id332_XeLamp;
        private string id338_Polarity;
        private string id14_StackD_NeedleStrokeOffsetValue;
        private string id92_Item;
        private string id275_Oven_Command;
        private string id311_Integrated_Syscon_Command;
        private string id146_RID_DetB_Command_PurgeStart;
        private string id4_Version;
        private string id336_RecorderRange;
        private string id322_Purge;
        private string id280_OvenA_Command_ValveR_Position;
        private string id301_Integrated_Pump_Command;
        private string id29_RinsingSpeed;
        private string id272_Item;
        private string id288_OvenC_Command_Off;
        private string id319_Syscon_Command_Power;
        private string id138_RID_DetA_Command_Mark;
        private string id243_Item;
        private string id20_InjectionVolume;
        private string id305_Pump_Command;
        private string id9_NeedleStrokeRelativeMode;
        private string id215_FLD_Command_RF_Plot;
        private string id200_UVD_DetB_Command_Lamp;
        private string id164_RID_DetB_Command_Response;
        private string id140_RID_DetB_Command_Zero;
        private string id173_Item;
        private string id282_OvenD_Command_ValveL_Position;
        private string id108_Pretreat_Reagent_MixingCount;
        private string id271_Integrated_Oven_Command;
        private string id219_Item;
        private string id119_Item;
        private string id327_LinearTemperature;
        private string id148_RID_Command_Balance;
        private string id274_Item;
        private string id112_Pretreat_Reagent_Comment;
        private string id102_Item;
        private string id349_RackNeedleStroke;
        private string id22_SampleDischargeSpeed;
        private string id137_RID_DetB_Command_Mark;
        private string id50_PurgeTimeR1;
        private string id49_PurgeTimeR0;
        private string id52_PurgeTimeR2;
        private string id187_UVD_Command_Waste;
        private string id12_StackB_NeedleStrokeOffsetValue;
        private string id65_RackPlateL;
        private string id150_RID_DetA_Command_Balance;
        private string id176_UVD_DetB_Command_Mark;
        private string id59_CheckRackInAnalysis;
        /// <summary>
        /// Local name that Read215_SamplerMethod requires on the root element. Giving this field a
        /// different instance or text changes which documents are accepted at the top level.
        /// </summary>
        private string id1_SamplerMethod;
        private string id302_Item;
        private string id221_FLD_Command_AnalogOutput1Range;
        private string id266_Item;
        private string id48_PurgeTimeML;
        private string id216_FLD_DetB_Command_RF_Plot;
        private string id256_Item;
        private string id178_UVD_Command_Zero;
        private string id231_Item;
        private string id207_UVD_DetA_Command_Wavelength1;
        private string id118_Subcon_Command;
        private string id170_Item;
        private string id337_Lamp;
        private string id71_TimeProgram;
        private string id77_Pretreat_Dilution_SourceVial;
        private string id201_UVD_DetA_Command_Lamp;
        private string id188_UVD_DetB_Command_Waste;
        private string id155_Item;
        private string id62_ChangerStackB;
        private string id63_ChangerStackC;
        private string id61_ChangerStackA;
        private string id99_Item;
        private string id64_ChangerStackD;
        private string id18_StackC_NeedleStrokeTable;
        private string id230_Item;
        private string id185_Item;
        private string id158_Item;
        private string id236_FLD_Command_Lamp;
        private string id285_OvenA_Command_ValveL_Position;
        private string id70_Pretreat_Mode;
        private string id328_Rvl;
        private string id333_Response;
        private string id318_Syscon_Command_Event;
        private string id262_Item;
        private string id130_Item;
        private string id297_OvenD_Command_Temperature;
        private string id57_LoopFillFactor;
        /// <summary>
        /// Namespace that the root element must carry, checked together with id1_SamplerMethod. An
        /// element with the right local name but any other namespace instance does not match.
        /// </summary>
        private string id2_Item;
        private string id286_Oven_Command_Off;
        private string id175_UVD_Command_Mark;
        private string id239_Item;
        private string id192_Item;
        private string id160_RID_Command_PolarityType;
        private string id257_Item;
        private string id251_Item;
        private string id245_Item;
        private string id73_Pretreat_Program_Command;
        private string id225_FLD_DetB_Command_Sensitivity;
        private string id35_ExternalRinse_RinsePumpMethod;
        private string id208_FLD_Command;
        private string id265_Item;
        private string id224_FLD_Command_Sensitivity;
        private string id194_UVD_DetB_Command_PolarityType;
        private string id7_ConfigurationXml;
        private string id26_RackM_UseTemperatureControl;
        private string id97_Item;
        private string id345_StackNeedleStroke;
        private string id250_Item;
        private string id289_OvenB_Command_Off;
        private string id47_PurgeTimeRP;
        private string id79_Item;
        private string id263_Integrated_Autosampler_Command;
        private string id41_Item;
        private string id252_Item;
        private string id217_FLD_DetA_Command_RF_Plot;
        private string id121_Item;
        private string id218_FLD_Command_AnalogOutput2Range;
        private string id83_Item;
        private string id67_RackPlateR;
        private string id116_Comment;
        private string id110_Item;
        private string id268_Autosampler_Command_Spurge;
        private string id82_Item;
        private string id25_RackL_UseTemperatureControl;
        private string id303_Integrated_Pump_Command_Port;
        private string id134_Item;
        private string id281_Oven_Command_ValveL_Position;
        private string id15_NeedleStrokeTable;
        private string id142_RID_Command_PurgeEnd;
        private string id103_Item;
        private string id300_OvenA_Command_Temperature;
        private string id307_Pump_Command_SolenoidValveD;
        private string id180_UVD_DetA_Command_Zero;
        private string id325_DegassingUnit;
        private string id310_Pump_Command_SolenoidValveA;
        private string id205_UVD_Command_Wavelength1;
        private string id308_Pump_Command_SolenoidValveC;
        private string id309_Pump_Command_SolenoidValveB;
        private string id169_Item;
        private string id238_FLD_DetA_Command_Lamp;
        private string id131_Item;
        private string id312_Item;
        private string id341_Valve;
        private string id58_ExcessVolume;
        private string id181_UVD_Command_SPD_Plot;
        private string id190_UVD_Command_CellTemperature;
        private string id44_Item;
        private string id143_RID_DetB_Command_PurgeEnd;
        private string id171_Integrated_UVD_Command_Lamp;
        private string id120_Item;
        private string id344_NeedleStrokeData;
        private string id287_OvenD_Command_Off;
        private string id39_InternalRinse_RinsingSequence;
        private string id123_Subcon_Command_ValveD_Position;
        private string id253_Item;
        private string id324_Port;
        private string id283_OvenC_Command_ValveL_Position;
        private string id54_UseAirGapVolume;
        private string id126_Subcon_Command_ValveC_Position;
        private string id145_RID_Command_PurgeStart;
        private string id154_RID_Command_CellTemperature;
        private string id241_Item;
        private string id19_StackD_NeedleStrokeTable;
        private string id331_Wavelength;
        private string id45_Item;
        private string id94_Item;
        private string id68_PretreatmentOverlapMode;
        private string id135_RID_Command;
        private string id156_Item;
        private string id321_Event;
        private string id72_TimeProgramData;
        private string id293_OvenC_Command_LinearTemp;
        private string id249_Item;
        private string id290_OvenA_Command_Off;
        private string id172_Item;
        private string id202_UVD_Command_Wavelength2;
        private string id113_ExecuteSamplerPurge;
        private string id56_LoopInjectionType;
        private string id27_RackR_UseTemperatureControl;
        private string id24_CoolerTemperature;
        private string id299_OvenB_Command_Temperature;
        private string id214_FLD_DetA_Command_Zero;
        private string id279_OvenB_Command_ValveR_Position;
        private string id128_Item;
        private string id198_UVD_DetA_Command_Response;
        private string id136_RID_Command_Mark;
        private string id182_UVD_DetB_Command_SPD_Plot;
        private string id184_Item;
        private string id177_UVD_DetA_Command_Mark;
        private string id91_Pretreat_Reagent_SourceVial;
        private string id43_Item;
        private string id109_Pretreat_Reagent_MixingVolume;
        private string id212_FLD_Command_Zero;
        private string id152_Item;
        private string id100_Pretreat_Reagent_Reagent2Use;
        private string id32_MeasuringLinePurgeVolume;
        private string id339_Waste;
        private string id78_Item;
        private string id315_Syscon_Command;
        private string id179_UVD_DetB_Command_Zero;
        private string id323_SolenoidValve;
        private string id8_UseAutosampler;
        private string id74_Pretreat_Program_StartPage;
        private string id153_Item;
        private string id89_Item;
        private string id270_Autosampler_Command_Rinse;
        private string id88_Item;

        /// <summary>
        /// Returns the object built by Read214_MethodData when the first content node is the
        /// expected root element, null when that node is not an element, and throws when it is an
        /// element with another name or namespace. The return type is object, so callers must cast
        /// the result themselves and allow for null.
        /// </summary>
        public object Read215_SamplerMethod()
        {
            // Starts as null so that the non-element branch ends with a null result instead of an
            // exception.
            object o = null;
            // MoveToContent skips the XML declaration, whitespace, comments and processing
            // instructions, so a leading declaration or blank lines do not send an otherwise valid
            // root into the non-element branch. On an empty input it stops at node type None,
            // which then takes the UnknownNode path below.
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                // The casts to object force reference equality rather than string value equality,
                // which relies on the atomized field values described above. Both tests must pass:
                // an element named SamplerMethod in another namespace fails here and reaches the
                // throw branch, just as an element with any other name does.
                if (((object)Reader.LocalName == (object)id1_SamplerMethod) && ((object)Reader.NamespaceURI == (object)id2_Item))
                {
                    // The reader is still positioned on the root element when this call is made,
                    // so Read214_MethodData begins at the element start, and its result becomes
                    // this method's return value. The two true arguments are passed as they stand.
                    o = Read214_MethodData(true, true);
                }
                else
                {
                    // CreateUnknownNodeException, from the base class, builds an exception that
                    // describes the unexpected current node. Throwing it stops reading at once, so
                    // an element of the wrong name or namespace never yields a partial object.
                    throw CreateUnknownNodeException();
                }
            }
            else
            {
                // Reached when the first content node is not an element, for example text at the
                // top level or the None node type of an empty input. UnknownNode with a null
                // object hands the node to the base class, which can raise the serializer's
                // unknown-node events. The second argument is the expected qualified name, used
                // for reporting. Nothing is assigned to o, so the method returns null.
                UnknownNode(null, @":SamplerMethod");
            }
            // Worked cases: an input whose root is SamplerMethod in the matching namespace returns
            // whatever Read214_MethodData built; an empty input returns null; an input whose root
            // is some other element throws before anything is read.
            return (object)o;
        }
    }
}
