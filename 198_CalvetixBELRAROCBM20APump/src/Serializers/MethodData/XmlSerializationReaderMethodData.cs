/*
 * Reads one pump method from XML: it takes the first content node, requires it to be the expected
 * PumpMethod element, and passes reading on to Read155_MethodData. The class extends
 * XmlSerializationReader, so it reads through the inherited Reader and reports bad input through
 * the base class's exception and unknown-node helpers. It holds a long set of private name
 * strings, and the entry method checks the current node against two of them by reference rather
 * than by text. Read156_PumpMethod is the entry point: it positions the reader, checks the root
 * and returns either the MethodData result or null.
 */
namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        private string id192_Item;
        
        private string id38_PumpA_CompressB_Value;
        
        private string id219_Item;
        
        private string id166_Item;
        
        private string id198_Item;
        
        private string id204_Item;
        
        private string id231_DegassingUnitState;
        
        private string id71_Command;
        
        private string id228_RecorderRange;
        
        private string id129_Oven_Command_Off;
        
        private string id90_UVD_Command_Lamp;
        
        private string id172_Item;
        
        private string id155_Subcon_Command_ValveA_Position;
        
        private string id162_Item;
        
        private string id142_OvenC_Command_ValveL_Position;
        
        private string id98_Item;
        
        private string id93_UVD_Command_Response;
        
        private string id125_OvenD_Command_ValveR_Position;
        
        private string id163_Item;
        
        private string id154_Item;
        
        private string id62_PurgeLine3rd;
        
        private string id9_StopTime;
        
        private string id52_PumpC_CompressA_Value;
        
        private string id211_FLD_DetA_Command_Mark;
        
        private string id70_Time;
        
        private string id128_OvenB_Command_ValveR_Position;
        
        private string id122_OvenD_Command_LinearTemp;
        
        private string id25_PumpA_MixingPercentD;
        
        private string id210_FLD_Command_Mark;
        
        private string id230_SolenoidValve;
        
        private string id218_FLD_DetA_Command_Sensitivity;
        
        private string id171_FLD_Command_AnalogOutput2Range;
        
        private string id101_UVD_DetB_Command_PolarityType;
        
        private string id121_OvenB_Command_LinearTemp;
        
        private string id86_UVD_DetA_Command_Waste;
        
        private string id65_PurgeTime2nd;
        
        private string id79_Item;
        
        private string id33_SolenoidValveB;
        
        private string id46_PumpB_CompressB_Value;
        
        private string id182_Item;
        
        private string id185_FLD_DetA_Command_Response;
        
        private string id205_Item;
        
        private string id27_PumpB_MixingPercentC;
        
        private string id19_MinimumPressureLimit;
        
        private string id183_FLD_Command_Response;
        
        private string id223_Sensitivity;
        
        private string id145_Pump_Command_SolenoidValve;
        
        private string id175_Item;
        
        private string id94_UVD_DetB_Command_Response;
        
        private string id110_Syscon_Command_Purge;
        
        /// <summary>
        /// The local name required of the first element. It is matched against Reader.LocalName
        /// with ReferenceEquals, so it must be the same string instance the reader's name table
        /// hands out. A string with equal text but a different instance would fail the check and
        /// make the read throw.
        /// </summary>
        private string id1_PumpMethod;
        
        private string id135_OvenC_Command_Temperature;
        
        private string id64_PurgeTime1st;
        
        private string id31_PumpC_MixingPercentD;
        
        private string id50_PumpB_CompressD_Value;
        
        private string id18_CurveD;
        
        private string id59_PumpC_CompressD_Mode;
        
        private string id54_PumpC_CompressB_Value;
        
        private string id158_Subcon_Command_ValveB_Position;
        
        private string id75_UVD_Command_Zero;
        
        private string id194_Item;
        
        private string id40_PumpA_CompressC_Value;
        
        private string id140_OvenA_Command_ValveL_Position;
        
        private string id37_PumpA_CompressA_Mode;
        
        private string id143_OvenB_Command_ValveL_Position;
        
        private string id51_PumpB_CompressD_Mode;
        
        private string id82_UVD_DetB_Command_Wavelength2;
        
        private string id226_Temperature;
        
        private string id55_PumpC_CompressB_Mode;
        
        private string id42_PumpA_CompressD_Value;
        
        private string id113_Syscon_Command_Event;
        
        private string id5_Type;
        
        private string id120_OvenA_Command_LinearTemp;
        
        private string id206_Item;
        
        private string id214_FLD_DetB_Command_Zero;
        
        private string id197_Item;
        
        private string id215_FLD_DetA_Command_Zero;
        
        private string id212_FLD_DetB_Command_Mark;
        
        private string id41_PumpA_CompressC_Mode;
        
        private string id124_Oven_Command_ValveR_Position;
        
        private string id173_Item;
        
        private string id191_Item;
        
        private string id134_Oven_Command_Temperature;
        
        private string id115_Autosampler_Command_Inject;
        
        private string id44_PumpB_CompressA_Value;
        
        private string id48_PumpB_CompressC_Value;
        
        private string id237_Purge;
        
        private string id20_MaximumPressureLimit;
        
        private string id3_MethodData;
        
        private string id92_UVD_DetA_Command_Lamp;
        
        private string id74_UVD_Command;
        
        private string id84_UVD_Command_Waste;
        
        private string id169_FLD_DetB_Command_RF_Plot;
        
        private string id209_Item;
        
        private string id39_PumpA_CompressB_Mode;
        
        private string id236_Power;
        
        private string id178_FLD_DetB_Command_Gain;
        
        private string id225_Response;
        
        private string id99_UVD_Command_PolarityType;
        
        private string id107_UVD_DetA_Command_SPD_Plot;
        
        private string id111_Syscon_Command_Start;
        
        private string id23_PumpA_MixingPercentB;
        
        private string id12_Flow;
        
        private string id118_Oven_Command;
        
        private string id36_PumpA_CompressA_Value;
        
        private string id151_Item;
        
        private string id4_Version;
        
        private string id127_OvenA_Command_ValveR_Position;
        
        private string id6_PressureUnit;
        
        private string id132_OvenC_Command_Off;
        
        private string id112_Syscon_Command_Power;
        
        private string id144_Pump_Command;
        
        private string id220_Item;
        
        private string id61_PurgeLine2nd;
        
        private string id32_SolenoidValveA;
        
        private string id187_FLD_DetB_Command_Lamp;
        
        private string id141_OvenD_Command_ValveL_Position;
        
        private string id53_PumpC_CompressA_Mode;
        
        private string id73_CommandBase;
        
        private string id117_Autosampler_Command_Rinse;
        
        private string id234_LinearTemperature;
        
        private string id76_UVD_DetA_Command_Zero;
        
        private string id28_PumpB_MixingPercentD;
        
        private string id184_FLD_DetB_Command_Response;
        
        private string id68_InitConcReplacement;
        
        private string id35_UseCompressibilitySetting;
        
        private string id49_PumpB_CompressC_Mode;
        
        private string id29_PumpC_MixingPercentB;
        
        private string id89_UVD_DetB_Command_Mark;
        
        private string id174_FLD_Command_AnalogOutput1Range;
        
        private string id114_Autosampler_Command;
        
        private string id10_FlowProgram;
        
        private string id181_Item;
        
        private string id103_UVD_DetA_Command_Wavelength1;
        
        private string id47_PumpB_CompressB_Mode;
        
        private string id150_Subcon_Command;
        
        private string id233_Rvr;
        
        private string id21_TimeProgram;
        
        private string id85_UVD_DetB_Command_Waste;
        
        private string id216_FLD_Command_Sensitivity;
        
        private string id137_OvenA_Command_Temperature;
        
        private string id104_UVD_DetB_Command_Wavelength1;
        
        private string id180_Item;
        
        private string id176_Item;
        
        private string id186_FLD_Command_Lamp;
        
        private string id17_CurveC;
        
        private string id66_PurgeTime3rd;
        
        private string id232_Rvl;
        
        private string id221_Item;
        
        private string id11_FlowProgramData;
        
        private string id160_Item;
        
        private string id136_OvenD_Command_Temperature;
        
        /// <summary>
        /// The namespace URI required together with id1_PumpMethod. Like the local name, it is
        /// matched by reference against Reader.NamespaceURI, so it has to be the reader's atomized
        /// instance for a correct document to pass.
        /// </summary>
        private string id2_Item;
        
        private string id87_UVD_Command_Mark;
        
        private string id189_Item;
        
        private string id80_Item;
        
        private string id207_Item;
        
        private string id201_Item;
        
        private string id195_Item;
        
        private string id217_FLD_DetB_Command_Sensitivity;
        
        private string id167_FLD_Command;
        
        private string id105_UVD_Command_SPD_Plot;
        
        private string id208_Item;
        
        private string id56_PumpC_CompressC_Value;
        
        private string id7_ConfigurationXml;
        
        private string id190_Item;
        
        private string id58_PumpC_CompressD_Value;
        
        private string id200_Item;
        
        private string id133_OvenB_Command_Off;
        
        private string id202_Item;
        
        private string id170_FLD_DetA_Command_RF_Plot;
        
        private string id153_Item;
        
        private string id15_PercentD;
        
        private string id72_Comment;
        
        private string id193_Item;
        
        private string id116_Autosampler_Command_Spurge;
        
        private string id8_UseAdvancedGradientSetting;
        
        private string id157_Item;
        
        private string id139_Oven_Command_ValveL_Position;
        
        private string id196_Item;
        
        private string id24_PumpA_MixingPercentC;
        
        private string id97_Item;
        
        private string id149_Pump_Command_SolenoidValveD;
        
        private string id146_Pump_Command_SolenoidValveA;
        
        private string id147_Pump_Command_SolenoidValveC;
        
        private string id148_Pump_Command_SolenoidValveB;
        
        private string id100_UVD_DetA_Command_PolarityType;
        
        private string id109_Syscon_Command_Stop;
        
        private string id159_Item;
        
        private string id229_Valve;
        
        private string id222_Wavelength;
        
        private string id69_InitConcReplacementTime;
        
        private string id78_UVD_Command_CellTemperature;
        
        private string id63_PurgeLine4th;
        
        private string id34_SolenoidValveC;
        
        private string id152_Item;
        
        private string id45_PumpB_CompressA_Mode;
        
        private string id131_OvenD_Command_Off;
        
        private string id161_Subcon_Command_ValveD_Position;
        
        private string id203_Item;
        
        private string id26_PumpB_MixingPercentB;
        
        private string id91_UVD_DetB_Command_Lamp;
        
        private string id238_Polarity;
        
        private string id164_Subcon_Command_ValveC_Position;
        
        private string id227_Gain;
        
        private string id13_PercentB;
        
        private string id22_TimeProgramData;
        
        private string id119_Oven_Command_LinearTemp;
        
        private string id179_FLD_DetA_Command_Gain;
        
        private string id126_OvenC_Command_ValveR_Position;
        
        private string id30_PumpC_MixingPercentC;
        
        private string id235_Event;
        
        private string id239_Lamp;
        
        private string id67_PurgeTime4th;
        
        private string id123_OvenC_Command_LinearTemp;
        
        private string id199_Item;
        
        private string id130_OvenA_Command_Off;
        
        private string id16_CurveB;
        
        private string id81_UVD_Command_Wavelength2;
        
        private string id102_UVD_Command_Wavelength1;
        
        private string id83_UVD_DetA_Command_Wavelength2;
        
        private string id177_FLD_Command_Gain;
        
        private string id188_FLD_DetA_Command_Lamp;
        
        private string id165_Item;
        
        private string id95_UVD_DetA_Command_Response;
        
        private string id106_UVD_DetB_Command_SPD_Plot;
        
        private string id96_Item;
        
        private string id88_UVD_DetA_Command_Mark;
        
        private string id224_XeLamp;
        
        private string id14_PercentC;
        
        private string id213_FLD_Command_Zero;
        
        private string id138_OvenB_Command_Temperature;
        
        private string id240_Waste;
        
        private string id57_PumpC_CompressC_Mode;
        
        private string id108_Syscon_Command;
        
        private string id77_UVD_DetB_Command_Zero;
        
        private string id168_FLD_Command_RF_Plot;
        
        private string id43_PumpA_CompressD_Mode;
        
        private string id156_Item;
        
        private string id60_PurgeLine1st;
        
        /// <summary>
        /// Entry point for reading a single pump method. The result is typed as object, and it
        /// holds whatever Read155_MethodData built for a matching element. It is null when the
        /// first content node is not an element, for example when MoveToContent reaches the end of
        /// an empty input.
        /// </summary>
        public object Read156_PumpMethod() {
            // Stays null unless the root check passes. Every path therefore either returns the
            // MethodData result, returns null or throws.
            object o = null;
            // MoveToContent skips the XML declaration, document type, whitespace, comments and
            // processing instructions. Without this step, a reader still sitting on the
            // declaration would be sent to the unknown-node branch even for a valid document.
            this.Reader.MoveToContent();
            // Only an element can start a pump method. Text, an end tag or the end of input fall
            // through to the else branch instead.
            if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // Both the local name and the namespace must match. An element called PumpMethod
                // in a different namespace is rejected in the same way as an element with a
                // different name. Comparing by reference works because XmlReader atomizes names
                // through its name table, so equal names share one instance.
                if (((object.ReferenceEquals(this.Reader.LocalName, this.id1_PumpMethod) == false) 
                            || (object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item) == false))) {
                    // A wrong root element is fatal. The base class builds an exception that
                    // describes the unexpected node, and no partial object is returned.
                    throw this.CreateUnknownNodeException();
                }
                else {
                    // The start tag is not consumed here, because this method makes no Read call.
                    // The reader stays on the PumpMethod element, so Read155_MethodData sees the
                    // element with its attributes and children intact.
                    o = this.Read155_MethodData(true, true);
                }
            }
            else {
                // A non-element node is reported rather than thrown. UnknownNode passes it to the
                // base class's unknown-node handling, with ":PumpMethod" as the element that was
                // expected there, and o stays null.
                this.UnknownNode(null, @":PumpMethod");
            }
            // Returns null for the non-element case and otherwise the object read by
            // Read155_MethodData. The throwing path never reaches this line.
            return ((object)(o));
        }
    }
}
