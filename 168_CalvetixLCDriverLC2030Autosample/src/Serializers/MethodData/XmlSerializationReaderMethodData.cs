#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Provides a managed type for parsing raw XML that adheres to a schema.
    /// </summary>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Each of these fields holds one name string used in reference comparisons of the form
        /// (object)Reader.LocalName == (object)field. Such a comparison checks identity, not
        /// characters. If a field held an equal but separate string instance, the check would fail
        /// even though the text matched, so the reading logic would treat the node as unknown. A
        /// field whose value was still null would never match a name the reader reports. The number
        /// in each field name does not follow the order of declaration, so a field's position here
        /// carries no meaning.
        /// </summary>
        private string id46_Pretreat_Reagent_SourceTray;
        
        private string id61_Item;
        
        private string id225_Item;
        
        private string id213_Item;
        
        private string id219_Item;
        
        private string id57_Item;
        
        private string id80_Command;
        
        private string id44_Pretreat_Dilution_Comment;

        private string id106_RID_DetA_Command_Zero;

        private string id164_UVD_Command_Lamp;

        private string id56_Pretreat_Reagent_Reagent2Vial;

        private string id281_Syscon_Command_Purge;

        private string id126_RID_DetB_Command_PolarityType;

        private string id132_Integrated_UVD_Command_Zero;

        private string id21_PretreatmentOverlapTime;

        private string id37_Pretreat_Dilution_DiluentVial;

        private string id239_Item;

        private string id35_Pretreat_Dilution_SourceOffset;
        
        private string id151_Item;

        private string id38_Item;
        
        private string id89_Item;
        
        private string id87_Item;

        /// <summary>
        /// Compared by reference with Reader.LocalName in Read213_CombinedSamplerMethod to
        /// recognize the root element; if it does not hold the reader's own instance of that name,
        /// even a correct document is rejected by CreateUnknownNodeException.
        /// </summary>
        private string id1_CombinedSamplerMethod;

        private string id117_Item;

        private string id176_FLD_DetA_Command_Mark;

        private string id244_OvenB_Command_ValveR_Position;

        private string id71_Item;

        private string id279_Item;

        private string id24_AirGapVolume;

        private string id192_FLD_Command_Gain;

        private string id112_RID_DetA_Command_PurgeStart;

        private string id288_SolenoidValve;

        private string id191_FLD_DetA_Command_Sensitivity;

        private string id130_RID_DetA_Command_Response;

        private string id161_UVD_Command_Response;

        private string id223_Item;

        private string id159_UVD_DetB_Command_PolarityType;

        private string id232_Autosampler_Command;

        private string id31_PretreatMode;

        private string id40_Pretreat_Dilution_MixingCount;

        private string id154_UVD_DetA_Command_Waste;

        private string id226_Item;
        
        private string id82_CommandBase;
        
        private string id65_Item;

        private string id156_Item;

        private string id294_Rvr;

        private string id116_Item;

        private string id197_Item;

        private string id200_FLD_DetA_Command_Response;

        private string id220_Item;

        private string id305_ThresholdLevel;

        private string id194_FLD_DetA_Command_Gain;

        private string id278_Item;

        private string id198_FLD_Command_Response;

        private string id300_Sensitivity;

        private string id271_Pump_Command_SolenoidValve;

        private string id78_Pretreat_CoInjection_Comment;

        private string id187_Item;

        private string id162_UVD_DetB_Command_Response;
        
        private string id90_Item;
        
        private string id263_OvenC_Command_Temperature;

        private string id295_Rv;

        private string id188_Item;

        private string id160_UVD_DetA_Command_PolarityType;
        
        private string id98_Item;
        
        private string id97_Subcon_Command_ValveA_Position;
        
        private string id94_Subcon_Command_ValveB_Position;
        
        private string id143_UVD_Command_Zero;

        private string id209_Item;

        private string id13_PurgeTime;

        private string id79_Time;

        private string id229_Item;

        private string id249_OvenB_Command_ValveL_Position;

        private string id202_FLD_DetB_Command_Lamp;

        private string id104_RID_Command_Zero;
        
        private string id53_Item;

        private string id168_UVD_DetB_Command_Wavelength2;

        private string id12_CoolerTemperature;

        private string id205_Item;

        private string id133_Integrated_UVD_Command_Waste;

        private string id19_UseOnTimeInjection;

        private string id131_Integrated_UVD_Command;
        
        private string id5_Type;

        private string id41_Pretreat_Dilution_MixingVolume;
        
        private string id69_Item;

        private string id291_Temperature;

        private string id221_Item;

        private string id178_FLD_DetB_Command_Zero;

        private string id212_Item;

        private string id109_RID_DetA_Command_PurgeEnd;

        private string id114_RID_DetB_Command_Balance;

        private string id175_FLD_DetB_Command_Mark;

        private string id111_RID_DetB_Command_PurgeStart;

        private string id242_OvenD_Command_ValveR_Position;

        private string id241_Oven_Command_ValveR_Position;

        private string id20_PretreatmentOverlap;

        private string id285_Power;

        private string id261_Oven_Command_Temperature;

        private string id234_Autosampler_Command_Inject;

        private string id301_RecorderRange;

        private string id260_OvenA_Command_LinearTemp;

        private string id39_Item;

        private string id185_Item;

        private string id124_Item;

        private string id174_FLD_Command_Mark;

        private string id77_Item;

        private string id211_Item;

        private string id110_RID_Command_PurgeStart;

        private string id3_MethodData;

        private string id166_UVD_DetA_Command_Lamp;

        private string id58_Pretreat_Reagent_Reagent3Use;

        private string id139_UVD_Command;

        private string id128_RID_Command_Response;

        private string id127_RID_DetA_Command_PolarityType;

        private string id36_Pretreat_Dilution_DiluentTray;

        private string id269_Item;
        
        private string id92_Item;
        
        private string id6_Model;

        private string id193_FLD_DetB_Command_Gain;

        private string id298_Response;

        private string id158_UVD_Command_PolarityType;

        private string id307_DegassingUnitState;

        private string id148_UVD_DetA_Command_SPD_Plot;

        private string id282_Syscon_Command_Start;

        private string id302_Lamp;

        private string id297_XeLamp;

        private string id303_Polarity;

        private string id240_Oven_Command;

        private string id276_Integrated_Syscon_Command;

        private string id84_Item;

        private string id273_Pump_Command_SolenoidValveC;

        private string id4_Version;

        private string id287_Purge;

        private string id75_Item;

        private string id122_RID_Command_ThresholdLevel;

        private string id17_RinsingSpeed;

        private string id253_OvenC_Command_Off;

        private string id284_Syscon_Command_Power;

        private string id103_RID_DetA_Command_Mark;

        private string id208_Item;

        private string id9_InjectionVolume;

        private string id270_Pump_Command;

        private string id180_FLD_Command_RF_Plot;

        private string id165_UVD_DetB_Command_Lamp;

        private string id129_RID_DetB_Command_Response;

        private string id105_RID_DetB_Command_Zero;

        private string id138_Item;

        private string id247_OvenD_Command_ValveL_Position;

        private string id135_Item;

        private string id236_Integrated_Oven_Command;

        private string id184_Item;

        private string id25_CheckRackInAnalysis;

        private string id292_LinearTemperature;

        private string id113_RID_Command_Balance;

        private string id257_OvenD_Command_LinearTemp;

        private string id66_Pretreat_Reagent_Comment;

        private string id237_Item;

        private string id222_Item;

        private string id199_FLD_DetB_Command_Response;

        private string id102_RID_DetB_Command_Mark;

        private string id50_Pretreat_Reagent_Reagent1Use;

        private string id152_UVD_Command_Waste;

        private string id179_FLD_DetA_Command_Zero;

        private string id26_RackPlateL;

        private string id115_RID_DetA_Command_Balance;

        private string id141_UVD_DetB_Command_Mark;

        private string id267_Item;

        private string id186_FLD_Command_AnalogOutput1Range;

        private string id181_FLD_DetB_Command_RF_Plot;

        private string id228_Integrated_Autosampler_Command;

        private string id196_Item;

        private string id68_Item;

        private string id83_Subcon_Command;

        private string id33_Pretreat_Dilution_SourceTray;

        private string id245_OvenA_Command_ValveR_Position;

        private string id28_TimeProgram;

        private string id34_Pretreat_Dilution_SourceVial;

        private string id153_UVD_DetB_Command_Waste;

        private string id120_Item;

        private string id22_RinseSolutionName;

        private string id189_FLD_Command_Sensitivity;

        private string id265_OvenA_Command_Temperature;

        private string id67_Item;

        private string id171_UVD_DetB_Command_Wavelength1;

        private string id52_Pretreat_Reagent_Reagent1Vial;

        private string id195_Item;

        private string id16_RinseVolume;

        private string id123_Item;

        private string id62_Pretreat_Reagent_MixingCount;

        private string id250_OvenA_Command_ValveL_Position;

        private string id55_Pretreat_Reagent_Reagent2Tray;

        private string id293_Rvl;

        private string id283_Syscon_Command_Event;

        private string id227_Item;

        private string id95_Item;

        private string id262_OvenD_Command_Temperature;

        private string id214_Item;

        /// <summary>
        /// Compared by reference with Reader.NamespaceURI in Read213_CombinedSamplerMethod, so the
        /// root element must carry exactly the namespace this instance holds; an element with the
        /// right local name in any other namespace is still rejected.
        /// </summary>
        private string id2_Item;
        
        private string id251_Oven_Command_Off;

        private string id140_UVD_Command_Mark;

        private string id204_Item;

        private string id157_Item;

        private string id125_RID_Command_PolarityType;

        private string id30_ExecuteSamplerPurge;

        private string id216_Item;

        private string id210_Item;

        private string id190_FLD_DetB_Command_Sensitivity;

        private string id119_RID_Command_CellTemperature;

        private string id230_Item;

        private string id72_Item;

        private string id7_ConfigurationXml;

        private string id173_FLD_Command;

        private string id215_Item;

        private string id254_OvenB_Command_Off;

        private string id256_Oven_Command_LinearTemp;

        private string id259_OvenB_Command_LinearTemp;

        private string id217_Item;

        private string id182_FLD_DetA_Command_RF_Plot;

        private string id86_Item;

        private string id183_FLD_Command_AnalogOutput2Range;

        private string id45_Pretreat_Reagent_SourceMode;

        private string id27_RackPlateR;

        private string id81_Comment;

        private string id64_Item;

        private string id233_Autosampler_Command_Spurge;

        private string id231_Item;

        private string id10_RackL_UseTemperatureControl;
        
        private string id99_Item;

        private string id246_Oven_Command_ValveL_Position;

        private string id11_RackR_UseTemperatureControl;

        private string id107_RID_Command_PurgeEnd;

        private string id150_Item;

        private string id18_SamplingSpeed;

        private string id272_Pump_Command_SolenoidValveD;

        private string id145_UVD_DetA_Command_Zero;

        private string id290_DegassingUnit;

        private string id275_Pump_Command_SolenoidValveA;

        private string id32_Pretreat_Dilution_SourceMode;

        private string id274_Pump_Command_SolenoidValveB;

        private string id134_Item;

        private string id172_UVD_DetA_Command_Wavelength1;
        
        private string id96_Item;

        private string id224_Item;

        private string id277_Item;

        private string id306_Valve;

        private string id296_Wavelength;

        private string id146_UVD_Command_SPD_Plot;

        private string id155_UVD_Command_CellTemperature;

        private string id286_Event;

        private string id108_RID_DetB_Command_PurgeEnd;

        private string id136_Integrated_UVD_Command_Lamp;
        
        private string id85_Item;
        
        private string id73_Item;

        private string id238_Integrated_Oven_Command_Off;

        private string id203_FLD_DetA_Command_Lamp;

        private string id252_OvenD_Command_Off;

        private string id88_Subcon_Command_ValveD_Position;

        private string id218_Item;

        private string id289_Port;

        private string id248_OvenC_Command_ValveL_Position;
        
        private string id23_UseAirGapVolume;

        private string id51_Pretreat_Reagent_Reagent1Tray;

        private string id91_Subcon_Command_ValveC_Position;

        private string id299_Gain;

        private string id14_RinseMode;

        private string id15_RinseDipTime;

        private string id206_Item;

        private string id49_Pretreat_Reagent_SourceVolume;

        private string id70_Item;

        private string id243_OvenC_Command_ValveR_Position;

        private string id100_RID_Command;
        
        private string id59_Pretreat_Reagent_Reagent3Tray;

        private string id121_Item;

        private string id29_TimeProgramData;

        private string id207_Item;

        private string id258_OvenC_Command_LinearTemp;

        private string id74_Item;

        private string id48_Pretreat_Reagent_SourceOffset;

        private string id60_Pretreat_Reagent_Reagent3Vial;

        private string id255_OvenA_Command_Off;

        private string id137_Item;

        private string id167_UVD_Command_Wavelength2;

        private string id170_UVD_Command_Wavelength1;

        private string id169_UVD_DetA_Command_Wavelength2;

        private string id268_Integrated_Pump_Command_Port;

        private string id93_Item;
        
        private string id101_RID_Command_Mark;

        private string id147_UVD_DetB_Command_SPD_Plot;

        private string id149_Item;

        private string id142_UVD_DetA_Command_Mark;

        private string id47_Pretreat_Reagent_SourceVial;

        private string id163_UVD_DetA_Command_Response;

        private string id63_Pretreat_Reagent_MixingVolume;

        private string id177_FLD_Command_Zero;

        private string id76_Item;

        private string id54_Pretreat_Reagent_Reagent2Use;

        private string id264_OvenB_Command_Temperature;

        private string id304_Waste;

        private string id280_Syscon_Command;

        private string id144_UVD_DetB_Command_Zero;

        private string id8_UseAutosampler;

        private string id118_Item;

        private string id266_Integrated_Pump_Command;

        private string id43_Item;

        private string id235_Autosampler_Command_Rinse;
        
        private string id201_FLD_Command_Lamp;
        
        private string id42_Item;
        
        /// <summary>
        /// Parses the XML element "CombinedSamplerMethod" and returns its value.
        /// </summary>
        public object Read213_CombinedSamplerMethod() {
            // Starts as null and changes only in the matching branch, so the method returns null
            // when the first content node is not an element and the unknown-node handler returns
            // normally.
            object e = null;
            // MoveToContent skips whitespace, comments, processing instructions and the XML
            // declaration, and leaves the reader on the first element, text, end tag or end of
            // input. Without this step a leading declaration or comment would be taken as the
            // current node and the element check below would fail for a valid document.
            Reader.MoveToContent();
            // The node type is checked before the names, so a document that holds no element (an
            // empty stream, for example) never reaches the name comparison. It takes the
            // unknown-node path instead of throwing.
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // Both parts of the qualified name must match by reference: the local name against
                // id1_CombinedSamplerMethod and the namespace URI against id2_Item. For example, a
                // root CombinedSamplerMethod element in the expected namespace passes. A root
                // named MethodData, or a CombinedSamplerMethod element in another namespace, fails
                // and goes to the throw below.
                if ((((object)(Reader.LocalName) == (object)(this.id1_CombinedSamplerMethod)) 
                            && ((object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                    // Parsing of the element's content is handed entirely to Read212_MethodData
                    // with both flags set to true. Whatever it returns, including null, becomes
                    // this method's result as an object. Callers must cast it to the type that
                    // method produces.
                    e = this.Read212_MethodData(true, true);
                }
                else {
                    // An element with an unexpected name is treated as a hard error.
                    // CreateUnknownNodeException builds an exception that describes the current
                    // node, and this method throws it, so the caller sees an exception rather than
                    // a null result when the root element is wrong.
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                // A node that is not an element is passed to the base class's UnknownNode together
                // with the expected element name in the namespace:name form that method takes.
                // That method reports the node through the serializer's unknown-node events and
                // skips past it. Execution then falls through with e still null.
                this.UnknownNode(null, @":CombinedSamplerMethod");
            }
            // The result is either the object built by Read212_MethodData or null when the first
            // content node was not an element. A wrong root element never gets here because it
            // throws first.
            return e;
        }
    }
}

#pragma warning restore 1591
