/*
 * Turns XML method data back into objects. Two helpers convert enumeration text into component and
 * controller-type values. InitIDs fills the atom fields that every reader method compares names
 * against. The UVD command readers build command objects, and hand off to a more specific reader
 * when an xsi:type attribute names one of the variants they list. InitIDs must run on the reader's
 * name table before any Read method, because the type checks compare strings by reference and only
 * match instances returned by that same table. The abstract XmlSerializer1 at the end ties this
 * reader and a matching writer to the XmlSerializer machinery.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
    
namespace Calvetix.BELRARO.CBM20A.SystemController.Serializers.MethodData {
    using Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
    using Calvetix.BELRARO.CBM20A.CommonData;
    
    /// <summary>
    ///Xml Serializer 読み込みクラス
    /// </summary>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Value以外のEnum属性タイプ変換クラス
        /// </summary>
        /// <param name="enumValue">先計算済み値</param>
        /// <returns>コンポーネントEnum属性</returns>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID Read1_EnumComponentID(string enumValue)
        {
            // Matching is exact and case-sensitive because a C# string switch compares ordinally,
            // so "uv" or " UV" with a leading space reaches the default branch. Example: "PDA"
            // returns EnumComponentID.PDA, while "XYZ" throws.
            switch (enumValue) {
                // Each case maps the XML text to the member of the same name; the order of the
                // cases has no effect because each label is distinct.
                case "SYSCON": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON;
                case "ISO": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO;
                case "BGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE;
                case "TGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE;
                case "LPGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE;
                case "BINPUMP": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP;
                case "SAMPLER": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER;
                case "OVEN": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN;
                case "UV": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV;
                case "RF": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF;
                case "AD": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD;
                case "SUBCON": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON;
                case "SUBCONB": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB;
                case "PDA": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA;
                // CreateUnknownConstantException only builds the exception, so this throw is what
                // stops deserialization; the message carries the rejected text and the target enum
                // type.
                default: throw CreateUnknownConstantException(enumValue, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID));
            }
        }

        /// <summary>
        /// Value以外のEnum属性タイプ変換クラス
        /// </summary>
        /// <param name="enumValue">先計算済み値</param>
        /// <returns>装置タイプEnum属性</returns>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumSysconType Read2_EnumSysconType(string enumValue)
        {
            // The same exact, case-sensitive matching as Read1_EnumComponentID applies; three
            // texts are accepted and anything else throws.
            switch (enumValue) {
                case "Unknown": return Calvetix.BELRARO.CBM20A.CommonData.EnumSysconType.Unknown;
                case "CBM20A": return Calvetix.BELRARO.CBM20A.CommonData.EnumSysconType.CBM20A;
                // Here the XML text and the member name differ: "CBM20Alite" maps to CBM20AL. The
                // text "CBM20AL" itself has no case, so it falls to the default branch and throws.
                case "CBM20Alite": return Calvetix.BELRARO.CBM20A.CommonData.EnumSysconType.CBM20AL;
                // An empty or unrecognized value is rejected rather than mapped to Unknown;
                // Unknown is returned only for the literal text "Unknown".
                default: throw CreateUnknownConstantException(enumValue, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumSysconType));
            }
        }

        /// <summary>
        /// InitCallbacks must be overridden because the base class declares it abstract; this
        /// reader registers no custom read callbacks, so the body stays empty.
        /// </summary>
        protected override void InitCallbacks() {
        }

        /// <summary>
        /// XmlSerializer で使用された文字列、Enum属性値データの初期化
        /// </summary>
        protected override void InitIDs() {
            // Each Add returns the single string instance the name table holds for that text,
            // adding it on first use. The readers below compare xsi:type names against these
            // fields with reference equality, so a field that is never set stays null and matches
            // nothing.
            id26_UVD_Command_Zero = Reader.NameTable.Add("UVD_Command_Zero");
            // id2_Item is the namespace atom that every type check in this class pairs with the
            // type name, so a variant is accepted only when both its name and its namespace match.
            id2_Item = Reader.NameTable.Add("");
            id27_UVD_DetA_Command_Zero = Reader.NameTable.Add("UVD_DetA_Command_Zero");
            id28_UVD_DetB_Command_Zero = Reader.NameTable.Add("UVD_DetB_Command_Zero");
            id25_UVD_Command = Reader.NameTable.Add("UVD_Command");
            id29_UVD_Command_CellTemperature = Reader.NameTable.Add("UVD_Command_CellTemperature");
            // Some fields end in Item instead of the type name, but only the text they hold
            // matters: id30_Item holds the DetB cell-temperature name and is tested in
            // Read151_UVD_Command.
            id30_Item = Reader.NameTable.Add("UVD_DetB_Command_CellTemperature");
            id31_Item = Reader.NameTable.Add("UVD_DetA_Command_CellTemperature");
            id32_UVD_Command_Wavelength2 = Reader.NameTable.Add("UVD_Command_Wavelength2");
            id33_UVD_DetB_Command_Wavelength2 = Reader.NameTable.Add("UVD_DetB_Command_Wavelength2");
            id34_UVD_DetA_Command_Wavelength2 = Reader.NameTable.Add("UVD_DetA_Command_Wavelength2");
            id35_UVD_Command_Waste = Reader.NameTable.Add("UVD_Command_Waste");
            id36_UVD_DetB_Command_Waste = Reader.NameTable.Add("UVD_DetB_Command_Waste");
            // The order of these Add calls is free; each assigns its own field, and adding text
            // that is already in the table returns the existing instance.
            id37_UVD_DetA_Command_Waste = Reader.NameTable.Add("UVD_DetA_Command_Waste");
            id38_UVD_Command_Mark = Reader.NameTable.Add("UVD_Command_Mark");
            id39_UVD_DetA_Command_Mark = Reader.NameTable.Add("UVD_DetA_Command_Mark");
            id40_UVD_DetB_Command_Mark = Reader.NameTable.Add("UVD_DetB_Command_Mark");
            id41_UVD_Command_Lamp = Reader.NameTable.Add("UVD_Command_Lamp");
            id42_UVD_DetB_Command_Lamp = Reader.NameTable.Add("UVD_DetB_Command_Lamp");
            id43_UVD_DetA_Command_Lamp = Reader.NameTable.Add("UVD_DetA_Command_Lamp");
            id44_UVD_Command_Response = Reader.NameTable.Add("UVD_Command_Response");
            id45_UVD_DetB_Command_Response = Reader.NameTable.Add("UVD_DetB_Command_Response");
            id46_UVD_DetA_Command_Response = Reader.NameTable.Add("UVD_DetA_Command_Response");
            // id47_Item to id49_Item hold the three recorder-output-range names, and
            // Read151_UVD_Command compares them as one group of branches.
            id47_Item = Reader.NameTable.Add("UVD_Command_RecorderOutputRange");
            id48_Item = Reader.NameTable.Add("UVD_DetB_Command_RecorderOutputRange");
            id49_Item = Reader.NameTable.Add("UVD_DetA_Command_RecorderOutputRange");
            id50_UVD_Command_PolarityType = Reader.NameTable.Add("UVD_Command_PolarityType");
            id51_UVD_DetA_Command_PolarityType = Reader.NameTable.Add("UVD_DetA_Command_PolarityType");
            id52_UVD_DetB_Command_PolarityType = Reader.NameTable.Add("UVD_DetB_Command_PolarityType");
            id53_UVD_Command_Wavelength1 = Reader.NameTable.Add("UVD_Command_Wavelength1");
            id54_UVD_DetA_Command_Wavelength1 = Reader.NameTable.Add("UVD_DetA_Command_Wavelength1");
            id55_UVD_DetB_Command_Wavelength1 = Reader.NameTable.Add("UVD_DetB_Command_Wavelength1");
            id56_UVD_Command_SPD_Plot = Reader.NameTable.Add("UVD_Command_SPD_Plot");
            id57_UVD_DetB_Command_SPD_Plot = Reader.NameTable.Add("UVD_DetB_Command_SPD_Plot");
            id58_UVD_DetA_Command_SPD_Plot = Reader.NameTable.Add("UVD_DetA_Command_SPD_Plot");
            // From here on, the names cover other command families (system controller,
            // autosampler, oven, pump, sub-controller and fluorescence detector), all atomized
            // into the same table.
            id22_Command = Reader.NameTable.Add("Command");
            id59_Syscon_Command = Reader.NameTable.Add("Syscon_Command");
            id60_Syscon_Command_Stop = Reader.NameTable.Add("Syscon_Command_Stop");
            id61_Syscon_Command_Purge = Reader.NameTable.Add("Syscon_Command_Purge");
            id62_Syscon_Command_Start = Reader.NameTable.Add("Syscon_Command_Start");
            id63_Syscon_Command_Power = Reader.NameTable.Add("Syscon_Command_Power");
            id64_Syscon_Command_Event = Reader.NameTable.Add("Syscon_Command_Event");
            id65_Autosampler_Command = Reader.NameTable.Add("Autosampler_Command");
            id66_Autosampler_Command_Inject = Reader.NameTable.Add("Autosampler_Command_Inject");
            id67_Autosampler_Command_Spurge = Reader.NameTable.Add("Autosampler_Command_Spurge");
            id68_Autosampler_Command_Rinse = Reader.NameTable.Add("Autosampler_Command_Rinse");
            id69_Oven_Command = Reader.NameTable.Add("Oven_Command");
            id70_Oven_Command_LinearTemp = Reader.NameTable.Add("Oven_Command_LinearTemp");
            id71_OvenA_Command_LinearTemp = Reader.NameTable.Add("OvenA_Command_LinearTemp");
            id72_OvenB_Command_LinearTemp = Reader.NameTable.Add("OvenB_Command_LinearTemp");
            id73_OvenD_Command_LinearTemp = Reader.NameTable.Add("OvenD_Command_LinearTemp");
            id74_OvenC_Command_LinearTemp = Reader.NameTable.Add("OvenC_Command_LinearTemp");
            id75_Oven_Command_ValveR_Position = Reader.NameTable.Add("Oven_Command_ValveR_Position");
            id76_OvenD_Command_ValveR_Position = Reader.NameTable.Add("OvenD_Command_ValveR_Position");
            id77_OvenC_Command_ValveR_Position = Reader.NameTable.Add("OvenC_Command_ValveR_Position");
            id78_OvenA_Command_ValveR_Position = Reader.NameTable.Add("OvenA_Command_ValveR_Position");
            id79_OvenB_Command_ValveR_Position = Reader.NameTable.Add("OvenB_Command_ValveR_Position");
            id80_Oven_Command_Off = Reader.NameTable.Add("Oven_Command_Off");
            id81_OvenA_Command_Off = Reader.NameTable.Add("OvenA_Command_Off");
            id82_OvenD_Command_Off = Reader.NameTable.Add("OvenD_Command_Off");
            id83_OvenC_Command_Off = Reader.NameTable.Add("OvenC_Command_Off");
            id84_OvenB_Command_Off = Reader.NameTable.Add("OvenB_Command_Off");
            id85_Oven_Command_Temperature = Reader.NameTable.Add("Oven_Command_Temperature");
            id86_OvenC_Command_Temperature = Reader.NameTable.Add("OvenC_Command_Temperature");
            id87_OvenD_Command_Temperature = Reader.NameTable.Add("OvenD_Command_Temperature");
            id88_OvenA_Command_Temperature = Reader.NameTable.Add("OvenA_Command_Temperature");
            id89_OvenB_Command_Temperature = Reader.NameTable.Add("OvenB_Command_Temperature");
            id90_Oven_Command_ValveL_Position = Reader.NameTable.Add("Oven_Command_ValveL_Position");
            id91_OvenA_Command_ValveL_Position = Reader.NameTable.Add("OvenA_Command_ValveL_Position");
            id92_OvenD_Command_ValveL_Position = Reader.NameTable.Add("OvenD_Command_ValveL_Position");
            id93_OvenC_Command_ValveL_Position = Reader.NameTable.Add("OvenC_Command_ValveL_Position");
            id94_OvenB_Command_ValveL_Position = Reader.NameTable.Add("OvenB_Command_ValveL_Position");
            id95_Pump_Command = Reader.NameTable.Add("Pump_Command");
            id96_Pump_Command_SolenoidValve = Reader.NameTable.Add("Pump_Command_SolenoidValve");
            id97_Pump_Command_SolenoidValveA = Reader.NameTable.Add("Pump_Command_SolenoidValveA");
            id98_Pump_Command_SolenoidValveC = Reader.NameTable.Add("Pump_Command_SolenoidValveC");
            id99_Pump_Command_SolenoidValveB = Reader.NameTable.Add("Pump_Command_SolenoidValveB");
            id100_Pump_Command_SolenoidValveD = Reader.NameTable.Add("Pump_Command_SolenoidValveD");
            // The sub-controller names mix named fields and Item fields; as elsewhere, the string
            // passed to Add, not the field name, decides what a comparison matches.
            id101_Subcon_Command = Reader.NameTable.Add("Subcon_Command");
            id102_Item = Reader.NameTable.Add("Subcon_Command_DegassingUnitMode");
            id103_Item = Reader.NameTable.Add("SubconA_Command_DegassingUnitMode");
            id104_Item = Reader.NameTable.Add("Subcon_Command_SolenoidValve_Position");
            id105_Item = Reader.NameTable.Add("SubconA_Command_SolenoidValve_Position");
            id106_Subcon_Command_ValveA_Position = Reader.NameTable.Add("Subcon_Command_ValveA_Position");
            id107_Item = Reader.NameTable.Add("SubconB_Command_ValveA_Position");
            id108_Item = Reader.NameTable.Add("SubconA_Command_ValveA_Position");
            id109_Subcon_Command_ValveB_Position = Reader.NameTable.Add("Subcon_Command_ValveB_Position");
            id110_Item = Reader.NameTable.Add("SubconA_Command_ValveB_Position");
            id111_Item = Reader.NameTable.Add("SubconB_Command_ValveB_Position");
            id112_Subcon_Command_ValveD_Position = Reader.NameTable.Add("Subcon_Command_ValveD_Position");
            id113_Item = Reader.NameTable.Add("SubconA_Command_ValveD_Position");
            id114_Item = Reader.NameTable.Add("SubconB_Command_ValveD_Position");
            id115_Subcon_Command_ValveC_Position = Reader.NameTable.Add("Subcon_Command_ValveC_Position");
            id116_Item = Reader.NameTable.Add("SubconA_Command_ValveC_Position");
            id117_Item = Reader.NameTable.Add("SubconB_Command_ValveC_Position");
            id118_FLD_Command = Reader.NameTable.Add("FLD_Command");
            id119_FLD_Command_RF_Plot = Reader.NameTable.Add("FLD_Command_RF_Plot");
            id120_FLD_DetB_Command_RF_Plot = Reader.NameTable.Add("FLD_DetB_Command_RF_Plot");
            id121_FLD_DetA_Command_RF_Plot = Reader.NameTable.Add("FLD_DetA_Command_RF_Plot");
            id122_FLD_Command_AnalogOutput2Range = Reader.NameTable.Add("FLD_Command_AnalogOutput2Range");
            id123_Item = Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput2Range");
            id124_Item = Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput2Range");
            id125_FLD_Command_AnalogOutput1Range = Reader.NameTable.Add("FLD_Command_AnalogOutput1Range");
            id126_Item = Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput1Range");
            id127_Item = Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput1Range");
            id128_FLD_Command_Gain = Reader.NameTable.Add("FLD_Command_Gain");
            id129_FLD_DetB_Command_Gain = Reader.NameTable.Add("FLD_DetB_Command_Gain");
            id130_FLD_DetA_Command_Gain = Reader.NameTable.Add("FLD_DetA_Command_Gain");
            id131_Item = Reader.NameTable.Add("FLD_Command_UseTemperatureControl");
            id132_Item = Reader.NameTable.Add("FLD_DetB_Command_UseTemperatureControl");
            id133_Item = Reader.NameTable.Add("FLD_DetA_Command_UseTemperatureControl");
            id134_FLD_Command_Response = Reader.NameTable.Add("FLD_Command_Response");
            id135_FLD_DetB_Command_Response = Reader.NameTable.Add("FLD_DetB_Command_Response");
            id136_FLD_DetA_Command_Response = Reader.NameTable.Add("FLD_DetA_Command_Response");
            id137_FLD_Command_Lamp = Reader.NameTable.Add("FLD_Command_Lamp");
            id138_FLD_DetB_Command_Lamp = Reader.NameTable.Add("FLD_DetB_Command_Lamp");
            id139_FLD_DetA_Command_Lamp = Reader.NameTable.Add("FLD_DetA_Command_Lamp");
            id140_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength4");
            id141_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength4");
            id142_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength4");
            id143_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength4");
            id144_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength4");
            id145_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength4");
            id146_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength3");
            id147_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength3");
            id148_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength3");
            id149_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength3");
            id150_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength3");
            id151_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength3");
            id152_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength2");
            id153_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength2");
            id154_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength2");
            id155_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength2");
            id156_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength2");
            id157_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength2");
            id158_Item = Reader.NameTable.Add("FLD_Command_EmissionWavelength1");
            id159_Item = Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength1");
            id160_Item = Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength1");
            id161_FLD_Command_Mark = Reader.NameTable.Add("FLD_Command_Mark");
            id162_FLD_DetA_Command_Mark = Reader.NameTable.Add("FLD_DetA_Command_Mark");
            id163_FLD_DetB_Command_Mark = Reader.NameTable.Add("FLD_DetB_Command_Mark");
            id164_FLD_Command_Zero = Reader.NameTable.Add("FLD_Command_Zero");
            id165_FLD_DetB_Command_Zero = Reader.NameTable.Add("FLD_DetB_Command_Zero");
            id166_FLD_DetA_Command_Zero = Reader.NameTable.Add("FLD_DetA_Command_Zero");
            id167_FLD_Command_Sensitivity = Reader.NameTable.Add("FLD_Command_Sensitivity");
            id168_FLD_DetB_Command_Sensitivity = Reader.NameTable.Add("FLD_DetB_Command_Sensitivity");
            id169_FLD_DetA_Command_Sensitivity = Reader.NameTable.Add("FLD_DetA_Command_Sensitivity");
            id170_Item = Reader.NameTable.Add("FLD_Command_ExcitationWavelength1");
            id171_Item = Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength1");
            id172_Item = Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength1");
            // Element names of the surrounding method document, such as the root, the version and
            // the time-program entries, are added alongside the type names; the name table does
            // not tell element names and type names apart.
            id1_SysconMethod = Reader.NameTable.Add("SysconMethod");
            id3_MethodData = Reader.NameTable.Add("MethodData");
            id4_Version = Reader.NameTable.Add("Version");
            id5_Type = Reader.NameTable.Add("Type");
            id6_Model = Reader.NameTable.Add("Model");
            id7_ConfigurationXml = Reader.NameTable.Add("ConfigurationXml");
            id8_StopTime = Reader.NameTable.Add("StopTime");
            id9_TimeProgram = Reader.NameTable.Add("TimeProgram");
            id10_TimeProgramData = Reader.NameTable.Add("TimeProgramData");
            id11_Power = Reader.NameTable.Add("Power");
            id12_Event = Reader.NameTable.Add("Event");
            id13_ExecuteAutoPurge = Reader.NameTable.Add("ExecuteAutoPurge");
            id14_WarmUpWaitTime = Reader.NameTable.Add("WarmUpWaitTime");
            id15_WarmUpFlow = Reader.NameTable.Add("WarmUpFlow");
            id16_WarmUpFlowB = Reader.NameTable.Add("WarmUpFlowB");
            id17_WarmUpFlowC = Reader.NameTable.Add("WarmUpFlowC");
            id18_WarmUpFlowD = Reader.NameTable.Add("WarmUpFlowD");
            id19_ReccoveryPumpState = Reader.NameTable.Add("ReccoveryPumpState");
            id20_OvenTurnOnAfterPurge = Reader.NameTable.Add("OvenTurnOnAfterPurge");
            id21_Time = Reader.NameTable.Add("Time");
            id23_Comment = Reader.NameTable.Add("Comment");
            id24_CommandBase = Reader.NameTable.Add("CommandBase");
            // Short property element names such as Wavelength and Lamp are added once here and can
            // then be compared by reference wherever they appear.
            id173_Wavelength = Reader.NameTable.Add("Wavelength");
            id174_Sensitivity = Reader.NameTable.Add("Sensitivity");
            id175_XeLamp = Reader.NameTable.Add("XeLamp");
            id176_Response = Reader.NameTable.Add("Response");
            id177_Temperature = Reader.NameTable.Add("Temperature");
            id178_Gain = Reader.NameTable.Add("Gain");
            id179_RecorderRange = Reader.NameTable.Add("RecorderRange");
            id180_Valve = Reader.NameTable.Add("Valve");
            id181_SolenoidValve = Reader.NameTable.Add("SolenoidValve");
            id182_DegassingUnitState = Reader.NameTable.Add("DegassingUnitState");
            id183_Rvl = Reader.NameTable.Add("Rvl");
            id184_Rvr = Reader.NameTable.Add("Rvr");
            id185_LinearTemperature = Reader.NameTable.Add("LinearTemperature");
            id186_Purge = Reader.NameTable.Add("Purge");
            id187_Polarity = Reader.NameTable.Add("Polarity");
            id188_Lamp = Reader.NameTable.Add("Lamp");
            id189_Waste = Reader.NameTable.Add("Waste");
        }

        /// <summary>
        /// UVD_Command_Zero XML解析クラス
        /// </summary>
        /// <param name="isNullable">nil属性有無判定</param>
        /// <param name="checkType">type属性有無判定</param>
        /// <returns>UVD_Command_Zero XML解析完了クラス</returns>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero Read142_UVD_Command_Zero(bool isNullable, bool checkType)
        {
            // The xsi:type attribute is read only when the caller asks for it. The readers this
            // method hands off to are called with checkType false, so they do not repeat the
            // dispatch done here.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                // ReadNull checks the current element for xsi:nil. The result is held until after
                // the type dispatch, so a more specific reader can take over first.
                isNull = ReadNull();
            }

            // With no xsi:type, or one naming UVD_Command_Zero in id2_Item's namespace, control
            // skips this block and a plain UVD_Command_Zero is built.
            if (checkType && !(xsiType == null)) {
                // Casting to object forces reference comparison, which is valid only because both
                // sides come from the same name table. Example: xsi:type="UVD_DetA_Command_Zero"
                // fails this equality test, enters the block and is routed to Read144.
                if ((object) ((XmlQualifiedName) xsiType).Name != (object) id26_UVD_Command_Zero || (object) ((XmlQualifiedName) xsiType).Namespace != (object) id2_Item) {
                    // The nested reader gets isNullable unchanged and checkType false, so it
                    // builds its own type without dispatching again.
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id27_UVD_DetA_Command_Zero && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read144_UVD_DetA_Command_Zero(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id28_UVD_DetB_Command_Zero && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read143_UVD_DetB_Command_Zero(isNullable, false);
                    // Any other type name is rejected with an exception rather than read as
                    // UVD_Command_Zero. This includes a sibling such as UVD_Command_Mark, which
                    // this method has no branch for.
                    throw CreateUnknownTypeException((XmlQualifiedName) xsiType);
                }
            }

            // A nil element yields null instead of an object.
            if (isNull) return null;
            // The new object keeps its constructor defaults, because nothing below assigns any of
            // its members.
            UVD_Command_Zero ob = new UVD_Command_Zero();

            // Every attribute other than a namespace declaration (xmlns or xmlns:prefix) goes to
            // UnknownNode, because this type reads no attributes.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)){
                    UnknownNode((object) ob);
                }
            }
            // MoveToElement returns the reader from the last attribute to the element, so
            // IsEmptyElement describes the element itself.
            Reader.MoveToElement();
            // For a self-closing element, Skip moves past it and the object is returned as built.
            // Without this step, the later ReadEndElement would find no end tag to consume.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return ob;
            }
            // ReadStartElement consumes the opening tag, and MoveToContent skips whitespace,
            // comments and processing instructions so the loop starts on a child node or on the
            // end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();

            // whileIterations1 and readerCount feed CheckReaderCount, which lets the base class
            // detect loop passes that stop advancing the reader and stop with an error instead of
            // spinning.
            int whileIterations1 = 0;
            int readerCount = base.ReaderCount;
            // The loop ends at this element's end tag or at the end of input (NodeType None).
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // A child element is handed to UnknownNode, which moves the reader past it,
                    // because the type has no member elements to read.
                    UnknownNode((object) ob , "");
                }
                else {
                    // Text and other non-element content is also passed to UnknownNode, so a value
                    // written inside this element is not stored on ob.
                    UnknownNode((object) ob , "");
                }
                // MoveToContent skips any ignorable nodes after the unknown one, so NodeType is
                // tested on real content at the next pass.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount);
            }

            // ReadEndElement consumes the closing tag, so the caller resumes on the node that
            // follows this element.
            ReadEndElement();
            return ob;
        }

        /// <summary>
        /// UVD_Command XML解析クラス
        /// </summary>
        /// <param name="isNullable">nil属性有無判定</param>
        /// <param name="checkType">type属性有無判定</param>
        /// <returns>UVD_Command XML解析完了クラス</returns>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command Read151_UVD_Command(bool isNullable, bool checkType)
        {
            // Uses the same nullable and xsi:type handling as Read142_UVD_Command_Zero, but this
            // reader routes to every UVD command variant tested below.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }

            if (checkType && !(xsiType == null)) {
                // The branches are tested in order and the first match returns. Example:
                // xsi:type="UVD_DetB_Command_Lamp" passes over the earlier names and calls
                // Read147_UVD_DetB_Command_Lamp(isNullable, false). xsi:type="UVD_Command", or no
                // attribute at all, skips the whole block.
                if ((object) ((XmlQualifiedName) xsiType).Name != (object) id25_UVD_Command || (object) ((XmlQualifiedName) xsiType).Namespace != (object) id2_Item) {
                    // UVD_Command_Zero goes to its own reader with checkType false, so that reader
                    // builds a UVD_Command_Zero directly and does not re-enter its own dispatch.
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id26_UVD_Command_Zero && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read142_UVD_Command_Zero(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id27_UVD_DetA_Command_Zero && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read144_UVD_DetA_Command_Zero(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id28_UVD_DetB_Command_Zero && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read143_UVD_DetB_Command_Zero(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id29_UVD_Command_CellTemperature && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read139_UVD_Command_CellTemperature(isNullable, false);
                    // id30_Item and id31_Item carry the DetB and DetA cell-temperature names, and
                    // the Read148_Item and Read140_Item names do not say which is which. Changing
                    // a pairing here changes which class gets created.
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id30_Item && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read148_Item(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id31_Item && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read140_Item(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id32_UVD_Command_Wavelength2 && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read137_UVD_Command_Wavelength2(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id33_UVD_DetB_Command_Wavelength2 && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read141_UVD_DetB_Command_Wavelength2(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id34_UVD_DetA_Command_Wavelength2 && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read138_UVD_DetA_Command_Wavelength2(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id35_UVD_Command_Waste && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read133_UVD_Command_Waste(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id36_UVD_DetB_Command_Waste && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read149_UVD_DetB_Command_Waste(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id37_UVD_DetA_Command_Waste && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read134_UVD_DetA_Command_Waste(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id38_UVD_Command_Mark && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read131_UVD_Command_Mark(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id39_UVD_DetA_Command_Mark && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read145_UVD_DetA_Command_Mark(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id40_UVD_DetB_Command_Mark && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read132_UVD_DetB_Command_Mark(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id41_UVD_Command_Lamp && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read129_UVD_Command_Lamp(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id42_UVD_DetB_Command_Lamp && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read147_UVD_DetB_Command_Lamp(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id43_UVD_DetA_Command_Lamp && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read130_UVD_DetA_Command_Lamp(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id44_UVD_Command_Response && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read127_UVD_Command_Response(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id45_UVD_DetB_Command_Response && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read146_UVD_DetB_Command_Response(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id46_UVD_DetA_Command_Response && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read128_UVD_DetA_Command_Response(isNullable, false);
                    // The recorder-output-range names map to Read124_Item, Read150_Item and
                    // Read125_Item. Adding another variant needs both an atom in InitIDs and a
                    // branch in this list.
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id47_Item && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read124_Item(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id48_Item && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read150_Item(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id49_Item && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read125_Item(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id50_UVD_Command_PolarityType && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read122_UVD_Command_PolarityType(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id51_UVD_DetA_Command_PolarityType && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read126_UVD_DetA_Command_PolarityType(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id52_UVD_DetB_Command_PolarityType && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read123_UVD_DetB_Command_PolarityType(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id53_UVD_Command_Wavelength1 && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read120_UVD_Command_Wavelength1(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id54_UVD_DetA_Command_Wavelength1 && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read136_UVD_DetA_Command_Wavelength1(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id55_UVD_DetB_Command_Wavelength1 && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read121_UVD_DetB_Command_Wavelength1(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id56_UVD_Command_SPD_Plot && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read118_UVD_Command_SPD_Plot(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id57_UVD_DetB_Command_SPD_Plot && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read135_UVD_DetB_Command_SPD_Plot(isNullable, false);
                    if ((object) ((XmlQualifiedName) xsiType).Name == (object) id58_UVD_DetA_Command_SPD_Plot && (object) ((XmlQualifiedName) xsiType).Namespace == (object) id2_Item)
                        return Read119_UVD_DetA_Command_SPD_Plot(isNullable, false);
                    // An xsi:type with no matching branch throws, so a type name not listed here
                    // cannot be read through this method.
                    throw CreateUnknownTypeException((XmlQualifiedName) xsiType);
                }
            }

            // This point is reached only for UVD_Command itself or when no xsi:type was given: a
            // nil element returns null, otherwise a plain UVD_Command is built.
            if (isNull) return null;
            UVD_Command ob = new UVD_Command();

            // Attributes and children are handed to UnknownNode exactly as in
            // Read142_UVD_Command_Zero, since this method reads no members from XML.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)){
                    UnknownNode((object) ob);
                }
            }
            // MoveToElement is needed before IsEmptyElement because the attribute loop leaves the
            // reader positioned on an attribute.
            Reader.MoveToElement();
            // A self-closing element is skipped and returned with constructor defaults; there is
            // no end tag to read.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return ob;
            }
            // After the opening tag, MoveToContent places the reader on the first child node or on
            // the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations1 = 0;
            int readerCount = base.ReaderCount;
            // Every node up to the end tag or the end of input is treated as unknown; both
            // branches make the same call.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    UnknownNode((object) ob , "");
                }
                else {
                    UnknownNode((object) ob , "");
                }
                Reader.MoveToContent();
                // If a pass does not move the reader, CheckReaderCount lets the base class stop
                // the loop with an error instead of spinning.
                CheckReaderCount(ref whileIterations1, ref readerCount);
            }

            // Consuming the end tag here keeps the caller's position in step with the document.
            ReadEndElement();
            return ob;
        }
    }
    
    /// <summary>
    /// XmlSerializer1 シリアル化を行うクラス
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        /// <summary>
        /// CreateReader returns a new XmlSerializationReaderMethodData each time it is called, so
        /// the atom fields set by InitIDs belong to that reader instance.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderMethodData();
        }
        /// <summary>
        /// CreateWriter supplies XmlSerializationWriterMethodData for the writing direction, so
        /// classes derived from XmlSerializer1 get a matched reader and writer pair.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterMethodData();
        }
    }
}
