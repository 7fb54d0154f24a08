/*
 * Connects the MethodDataB writer and reader to the helpers in the MethodData namespace, which is
 * imported under the alias Members. Enum values are checked and written by name exactly as in
 * MethodData. Every command is forwarded to Members.XmlSerializationWriterMethodData.WriteCommand,
 * so both formats share one serializer cache and the same null and nil handling. The reader's
 * entry point checks for a SubconBMethod root through the same ReadRoot. It then deserializes the
 * root into MethodDataB with a serializer kept in this class's own static field.
 */
namespace Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.MethodDataB {
    using System.Xml.Serialization;
    using Calvetix.LCDriver.CommonData;
    using Members = Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.MethodData;

    /// <summary>
    /// Members of the MethodDataB writer that its other halves call: the enum writers and the
    /// writer of one concrete command (under xsi:type, as the TimeProgramData.CommandBase
    /// XmlInclude list defines it).
    /// </summary>
    public partial class XmlSerializationWriterMethodDataB {

        /// <summary>
        /// Required by the abstract base writer; nothing is registered.
        /// </summary>
        protected override void InitCallbacks() {
        }

        /// <summary>
        /// An undefined EnumComponentID throws in WriteEnum before anything is written for it.
        /// </summary>
        private string Write1_EnumComponentID(EnumComponentID v) {
            return WriteEnum(v);
        }

        /// <summary>
        /// Same check as Write1_EnumComponentID, for EnumSubControllerType.
        /// </summary>
        private string Write2_EnumSubControllerType(EnumSubControllerType v) {
            return WriteEnum(v);
        }

        /// <summary>Name of a defined enum member; any other value throws.</summary>
        private string WriteEnum<T>(T v) where T : struct {
            // A value that matches no single member fails here, so the B format never writes a
            // bare number for one of these enums.
            if (!System.Enum.IsDefined(typeof(T), v)) {
                // The number in the message is formatted with the invariant culture, so it reads
                // the same on every machine.
                throw CreateInvalidEnumValueException(System.Convert.ToInt64(v).ToString(System.Globalization.CultureInfo.InvariantCulture), typeof(T).FullName);
            }
            // The text written is the member name exactly as ToString returns it.
            return v.ToString();
        }

        /// <summary>
        /// Forwards with this writer's current XmlWriter, so the command element is nested inside
        /// whatever element is open. The object's runtime class, not the declared CommandBase,
        /// decides which xsi:type the shared serializer writes.
        /// </summary>
        private void WriteCommand(string n, string ns, TimeProgramData.CommandBase o, bool isNullable, bool needType) {
            Members.XmlSerializationWriterMethodData.WriteCommand(Writer, n, ns, o, isNullable);
        }
    }

    /// <summary>
    /// Members of the MethodDataB reader that its other half calls: the name table fields set by
    /// InitIDs and the document entry point (SubconBMethod read into MethodDataB as its XML
    /// attributes define it).
    /// </summary>
    public partial class XmlSerializationReaderMethodDataB {

        /// <summary>
        /// Separate from the MethodData reader's field of the same name. It holds a serializer for
        /// MethodDataB and is set by the first call that passes the root check.
        /// </summary>
        private static XmlSerializer methodSerializer;

        /// <summary>
        /// InitIDs fills these strings. id1_SubconBMethod and id2_Item are passed to ReadRoot as
        /// the expected root name and namespace.
        /// </summary>
        private string id1_SubconBMethod, id2_Item, id3_MethodDataB, id4_Version, id5_Type, id6_Model;
        /// <summary>
        /// The number in each field name is a list position, not a value. The MethodData reader's
        /// list also has SolenoidValve_Position and DegassingUnitMode entries, so a name shared by
        /// both lists carries a different number here. For example, ValveA_Position is id9 there
        /// and id8 here, and from TimeProgram onward the gap is two (id14_TimeProgram there,
        /// id12_TimeProgram here).
        /// </summary>
        private string id7_ConfigurationXml, id8_ValveA_Position, id9_ValveB_Position, id10_ValveC_Position, id11_ValveD_Position, id12_TimeProgram;
        private string id13_TimeProgramData, id14_Time, id15_Command, id16_Comment, id17_CommandBase, id18_Subcon_Command;
        private string id19_Item, id20_Item, id21_Item, id22_Item, id23_Subcon_Command_ValveD_Position, id24_Item;
        private string id25_Item, id26_Subcon_Command_ValveC_Position, id27_Item, id28_Item, id29_Subcon_Command_ValveB_Position, id30_Item;
        private string id31_Item, id32_Subcon_Command_ValveA_Position, id33_Item, id34_Item, id35_RID_Command, id36_RID_Command_Mark;
        private string id37_RID_DetB_Command_Mark, id38_RID_DetA_Command_Mark, id39_RID_Command_Zero, id40_RID_DetB_Command_Zero, id41_RID_DetA_Command_Zero, id42_RID_Command_PurgeEnd;
        private string id43_RID_DetB_Command_PurgeEnd, id44_RID_DetA_Command_PurgeEnd, id45_RID_Command_PurgeStart, id46_RID_DetB_Command_PurgeStart, id47_RID_DetA_Command_PurgeStart, id48_RID_Command_Balance;
        private string id49_RID_DetB_Command_Balance, id50_RID_DetA_Command_Balance, id51_Item, id52_Item, id53_Item, id54_RID_Command_CellTemperature;
        private string id55_Item, id56_Item, id57_RID_Command_ThresholdLevel, id58_Item, id59_Item, id60_RID_Command_PolarityType;
        private string id61_RID_DetB_Command_PolarityType, id62_RID_DetA_Command_PolarityType, id63_RID_Command_Response, id64_RID_DetB_Command_Response, id65_RID_DetA_Command_Response, id66_Integrated_UVD_Command;
        private string id67_Integrated_UVD_Command_Zero, id68_Integrated_UVD_Command_Waste, id69_Item, id70_Item, id71_Integrated_UVD_Command_Lamp, id72_Item;
        private string id73_Item, id74_UVD_Command, id75_UVD_Command_Mark, id76_UVD_DetB_Command_Mark, id77_UVD_DetA_Command_Mark, id78_UVD_Command_Zero;
        private string id79_UVD_DetB_Command_Zero, id80_UVD_DetA_Command_Zero, id81_UVD_Command_SPD_Plot, id82_UVD_DetB_Command_SPD_Plot, id83_UVD_DetA_Command_SPD_Plot, id84_Item;
        private string id85_Item, id86_Item, id87_UVD_Command_Waste, id88_UVD_DetB_Command_Waste, id89_UVD_DetA_Command_Waste, id90_UVD_Command_CellTemperature;
        private string id91_Item, id92_Item, id93_UVD_Command_PolarityType, id94_UVD_DetB_Command_PolarityType, id95_UVD_DetA_Command_PolarityType, id96_UVD_Command_Response;
        private string id97_UVD_DetB_Command_Response, id98_UVD_DetA_Command_Response, id99_UVD_Command_Lamp, id100_UVD_DetB_Command_Lamp, id101_UVD_DetA_Command_Lamp, id102_UVD_Command_Wavelength2;
        private string id103_UVD_DetB_Command_Wavelength2, id104_UVD_DetA_Command_Wavelength2, id105_UVD_Command_Wavelength1, id106_UVD_DetB_Command_Wavelength1, id107_UVD_DetA_Command_Wavelength1, id108_FLD_Command;
        private string id109_FLD_Command_Mark, id110_FLD_DetB_Command_Mark, id111_FLD_DetA_Command_Mark, id112_FLD_Command_Zero, id113_FLD_DetB_Command_Zero, id114_FLD_DetA_Command_Zero;
        private string id115_FLD_Command_RF_Plot, id116_FLD_DetB_Command_RF_Plot, id117_FLD_DetA_Command_RF_Plot, id118_FLD_Command_AnalogOutput2Range, id119_Item, id120_Item;
        private string id121_FLD_Command_AnalogOutput1Range, id122_Item, id123_Item, id124_FLD_Command_Sensitivity, id125_FLD_DetB_Command_Sensitivity, id126_FLD_DetA_Command_Sensitivity;
        private string id127_FLD_Command_Gain, id128_FLD_DetB_Command_Gain, id129_FLD_DetA_Command_Gain, id130_Item, id131_Item, id132_Item;
        private string id133_FLD_Command_Response, id134_FLD_DetB_Command_Response, id135_FLD_DetA_Command_Response, id136_FLD_Command_Lamp, id137_FLD_DetB_Command_Lamp, id138_FLD_DetA_Command_Lamp;
        private string id139_Item, id140_Item, id141_Item, id142_Item, id143_Item, id144_Item;
        private string id145_Item, id146_Item, id147_Item, id148_Item, id149_Item, id150_Item;
        private string id151_Item, id152_Item, id153_Item, id154_Item, id155_Item, id156_Item;
        private string id157_Item, id158_Item, id159_Item, id160_Item, id161_Item, id162_Item;
        private string id163_Integrated_Autosampler_Command, id164_Item, id165_Item, id166_Item, id167_Autosampler_Command, id168_Autosampler_Command_Spurge;
        private string id169_Autosampler_Command_Inject, id170_Autosampler_Command_Rinse, id171_Integrated_Oven_Command, id172_Item, id173_Integrated_Oven_Command_Off, id174_Item;
        private string id175_Oven_Command, id176_Oven_Command_ValveR_Position, id177_OvenD_Command_ValveR_Position, id178_OvenC_Command_ValveR_Position, id179_OvenB_Command_ValveR_Position, id180_OvenA_Command_ValveR_Position;
        private string id181_Oven_Command_ValveL_Position, id182_OvenD_Command_ValveL_Position, id183_OvenC_Command_ValveL_Position, id184_OvenB_Command_ValveL_Position, id185_OvenA_Command_ValveL_Position, id186_Oven_Command_Off;
        private string id187_OvenD_Command_Off, id188_OvenC_Command_Off, id189_OvenB_Command_Off, id190_OvenA_Command_Off, id191_Oven_Command_LinearTemp, id192_OvenD_Command_LinearTemp;
        private string id193_OvenC_Command_LinearTemp, id194_OvenB_Command_LinearTemp, id195_OvenA_Command_LinearTemp, id196_Oven_Command_Temperature, id197_OvenD_Command_Temperature, id198_OvenC_Command_Temperature;
        private string id199_OvenB_Command_Temperature, id200_OvenA_Command_Temperature, id201_Integrated_Pump_Command, id202_Item, id203_Integrated_Pump_Command_Port, id204_Item;
        private string id205_Pump_Command, id206_Pump_Command_SolenoidValve, id207_Pump_Command_SolenoidValveD, id208_Pump_Command_SolenoidValveC, id209_Pump_Command_SolenoidValveB, id210_Pump_Command_SolenoidValveA;
        private string id211_Integrated_Syscon_Command, id212_Item, id213_Item, id214_Item, id215_Syscon_Command, id216_Syscon_Command_Purge;
        private string id217_Syscon_Command_Start, id218_Syscon_Command_Event, id219_Syscon_Command_Power, id220_Power, id221_Event, id222_Purge;
        private string id223_SolenoidValve, id224_Port, id225_DegassingUnit, id226_Temperature, id227_LinearTemperature, id228_Rvl;
        private string id229_Rvr, id230_Rv, id231_Wavelength, id232_XeLamp, id233_Response, id234_Gain;
        private string id235_Sensitivity, id236_RecorderRange, id237_Lamp, id238_Polarity, id239_Waste, id240_ThresholdLevel;
        private string id241_Valve, id242_DegassingUnitState;

        /// <summary>
        /// Required override of the abstract base reader member; no callbacks are registered.
        /// </summary>
        protected override void InitCallbacks() {
        }

        /// <summary>
        /// A SubconMethod root is rejected by this entry point, just as a SubconBMethod root is
        /// rejected by the MethodData reader.
        /// </summary>
        public object Read209_SubconBMethod() {
            // Passing methodSerializer by ref lets the shared ReadRoot create it once and store it
            // in this class's static field. An empty reader makes this method return null as well.
            return Members.XmlSerializationReaderMethodData.ReadRoot(Reader, id1_SubconBMethod, id2_Item, typeof(global::Calvetix.LCDriver.CBM20A.Subcontroller.MethodDataB), ref methodSerializer);
        }
    }
}
