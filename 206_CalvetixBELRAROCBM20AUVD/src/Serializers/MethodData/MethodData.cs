/*
 * Reads and writes MethodData as XML under the root element UVMethod. The reader part adds each
 * XML name it matches to the reader's name table. XmlSerializer1 binds the matching reader and
 * writer types to XmlSerializer. MethodDataSerializer sends Serialize and Deserialize to
 * Write157_UVMethod and Read157_UVMethod. XmlSerializerContract exposes the same pieces through
 * lookup tables that all use one shared key string. Each Serialize or Deserialize call gets a
 * freshly created reader or writer, so no reader or writer state passes from one document to the
 * next.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using Calvetix.UniversalControl.Types;

namespace Calvetix.BELRARO.CBM20A.UVD.Serializers.MethodData
{
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
    {
        /// <summary>
        /// The XmlSerializationReader base calls this during its initialization, after Reader has
        /// been attached, so Reader.NameTable is available here. NameTable.Add returns the single
        /// atomized instance for a string. That means each idN field holds the same object the
        /// XmlReader returns as a name when it meets that text. Name checks against these fields
        /// can therefore use reference equality instead of comparing characters. Adding a string
        /// that is already in the table returns the existing instance rather than a new one, so
        /// repeated initialization does not grow the table.
        /// </summary>
        protected override void InitIDs()
        {
            // Fields whose names end in _Item carry no readable suffix, so the string passed to
            // Add is the only record of the name each one holds. When adding or renaming an entry,
            // keep each field and its string together on one line.
            this.id156_Item = this.Reader.NameTable.Add("FLD_Command_ExcitationWavelength4");
            this.id183_Item = this.Reader.NameTable.Add("FLD_Command_ExcitationWavelength1");
            this.id162_Item = this.Reader.NameTable.Add("FLD_Command_ExcitationWavelength3");
            this.id168_Item = this.Reader.NameTable.Add("FLD_Command_ExcitationWavelength2");
            // The order of these assignments has no effect, because each Add call is independent.
            // The number inside a field name also does not follow the order of the lines, for
            // example id35 comes right after id168.
            this.id35_Command = this.Reader.NameTable.Add("Command");
            this.id47_UVD_DetA_Command_Wavelength2 = this.Reader.NameTable.Add("UVD_DetA_Command_Wavelength2");
            this.id191_RecorderRange = this.Reader.NameTable.Add("RecorderRange");
            this.id93_Oven_Command_Off = this.Reader.NameTable.Add("Oven_Command_Off");
            this.id54_UVD_Command_Lamp = this.Reader.NameTable.Add("UVD_Command_Lamp");
            this.id119_Subcon_Command_ValveA_Position = this.Reader.NameTable.Add("Subcon_Command_ValveA_Position");
            this.id126_Item = this.Reader.NameTable.Add("SubconA_Command_ValveD_Position");
            this.id106_OvenC_Command_ValveL_Position = this.Reader.NameTable.Add("OvenC_Command_ValveL_Position");
            this.id28_RecorderRatioRange = this.Reader.NameTable.Add("RecorderRatioRange");
            this.id62_Item = this.Reader.NameTable.Add("UVD_DetA_Command_RecorderOutputRange");
            this.id41_UVD_DetB_Command_Zero = this.Reader.NameTable.Add("UVD_DetB_Command_Zero");
            this.id127_Item = this.Reader.NameTable.Add("SubconB_Command_ValveD_Position");
            this.id118_Item = this.Reader.NameTable.Add("SubconA_Command_SolenoidValve_Position");
            this.id16_SamplingRate = this.Reader.NameTable.Add("SamplingRate");
            this.id175_FLD_DetA_Command_Mark = this.Reader.NameTable.Add("FLD_DetA_Command_Mark");
            this.id92_OvenB_Command_ValveR_Position = this.Reader.NameTable.Add("OvenB_Command_ValveR_Position");
            this.id86_OvenD_Command_LinearTemp = this.Reader.NameTable.Add("OvenD_Command_LinearTemp");
            this.id141_FLD_Command_Gain = this.Reader.NameTable.Add("FLD_Command_Gain");
            this.id174_FLD_Command_Mark = this.Reader.NameTable.Add("FLD_Command_Mark");
            this.id193_SolenoidValve = this.Reader.NameTable.Add("SolenoidValve");
            this.id182_FLD_DetA_Command_Sensitivity = this.Reader.NameTable.Add("FLD_DetA_Command_Sensitivity");
            this.id57_UVD_Command_Response = this.Reader.NameTable.Add("UVD_Command_Response");
            this.id23_AuxRange = this.Reader.NameTable.Add("AuxRange");
            this.id65_UVD_DetB_Command_PolarityType = this.Reader.NameTable.Add("UVD_DetB_Command_PolarityType");
            this.id85_OvenB_Command_LinearTemp = this.Reader.NameTable.Add("OvenB_Command_LinearTemp");
            this.id50_UVD_DetA_Command_Waste = this.Reader.NameTable.Add("UVD_DetA_Command_Waste");
            this.id37_CommandBase = this.Reader.NameTable.Add("CommandBase");
            this.id43_Item = this.Reader.NameTable.Add("UVD_DetB_Command_CellTemperature");
            this.id196_Rvr = this.Reader.NameTable.Add("Rvr");
            this.id30_Item = this.Reader.NameTable.Add("RecorderSyncWithIntegratorRange");
            this.id146_Item = this.Reader.NameTable.Add("FLD_DetA_Command_UseTemperatureControl");
            this.id149_FLD_DetA_Command_Response = this.Reader.NameTable.Add("FLD_DetA_Command_Response");
            this.id169_Item = this.Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength2");
            this.id143_FLD_DetA_Command_Gain = this.Reader.NameTable.Add("FLD_DetA_Command_Gain");
            this.id147_FLD_Command_Response = this.Reader.NameTable.Add("FLD_Command_Response");
            this.id187_Sensitivity = this.Reader.NameTable.Add("Sensitivity");
            this.id109_Pump_Command_SolenoidValve = this.Reader.NameTable.Add("Pump_Command_SolenoidValve");
            this.id139_Item = this.Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput1Range");
            this.id58_UVD_DetB_Command_Response = this.Reader.NameTable.Add("UVD_DetB_Command_Response");
            this.id74_Syscon_Command_Purge = this.Reader.NameTable.Add("Syscon_Command_Purge");
            this.id99_OvenC_Command_Temperature = this.Reader.NameTable.Add("OvenC_Command_Temperature");
            this.id133_FLD_DetB_Command_RF_Plot = this.Reader.NameTable.Add("FLD_DetB_Command_RF_Plot");
            this.id64_UVD_DetA_Command_PolarityType = this.Reader.NameTable.Add("UVD_DetA_Command_PolarityType");
            this.id120_Item = this.Reader.NameTable.Add("SubconB_Command_ValveA_Position");
            this.id122_Subcon_Command_ValveB_Position = this.Reader.NameTable.Add("Subcon_Command_ValveB_Position");
            this.id39_UVD_Command_Zero = this.Reader.NameTable.Add("UVD_Command_Zero");
            this.id158_Item = this.Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength4");
            this.id34_Time = this.Reader.NameTable.Add("Time");
            this.id107_OvenB_Command_ValveL_Position = this.Reader.NameTable.Add("OvenB_Command_ValveL_Position");
            this.id46_UVD_DetB_Command_Wavelength2 = this.Reader.NameTable.Add("UVD_DetB_Command_Wavelength2");
            this.id26_RecycleValveDelayTime = this.Reader.NameTable.Add("RecycleValveDelayTime");
            this.id189_Temperature = this.Reader.NameTable.Add("Temperature");
            this.id154_Item = this.Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength4");
            this.id77_Syscon_Command_Event = this.Reader.NameTable.Add("Syscon_Command_Event");
            this.id31_RecorderOutputRange = this.Reader.NameTable.Add("RecorderOutputRange");
            this.id5_Type = this.Reader.NameTable.Add("Type");
            this.id84_OvenA_Command_LinearTemp = this.Reader.NameTable.Add("OvenA_Command_LinearTemp");
            this.id170_Item = this.Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength2");
            // The name table matches whole strings only. Wavelength1 is therefore its own entry,
            // distinct from longer names that contain it, such as UVD_Command_Wavelength1 on
            // another line.
            this.id13_Wavelength1 = this.Reader.NameTable.Add("Wavelength1");
            this.id14_Wavelength2 = this.Reader.NameTable.Add("Wavelength2");
            this.id176_FLD_DetB_Command_Mark = this.Reader.NameTable.Add("FLD_DetB_Command_Mark");
            this.id8_DataAcquisition = this.Reader.NameTable.Add("DataAcquisition");
            this.id89_OvenD_Command_ValveR_Position = this.Reader.NameTable.Add("OvenD_Command_ValveR_Position");
            this.id88_Oven_Command_ValveR_Position = this.Reader.NameTable.Add("Oven_Command_ValveR_Position");
            this.id164_Item = this.Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength3");
            this.id199_Power = this.Reader.NameTable.Add("Power");
            this.id21_AutoZero = this.Reader.NameTable.Add("AutoZero");
            this.id98_Oven_Command_Temperature = this.Reader.NameTable.Add("Oven_Command_Temperature");
            this.id79_Autosampler_Command_Inject = this.Reader.NameTable.Add("Autosampler_Command_Inject");
            this.id27_RecorderMode = this.Reader.NameTable.Add("RecorderMode");
            this.id22_IntensityUnit = this.Reader.NameTable.Add("IntensityUnit");
            this.id200_Purge = this.Reader.NameTable.Add("Purge");
            this.id160_Item = this.Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength3");
            this.id3_MethodData = this.Reader.NameTable.Add("MethodData");
            this.id17_Response = this.Reader.NameTable.Add("Response");
            this.id38_UVD_Command = this.Reader.NameTable.Add("UVD_Command");
            this.id1_UVMethod = this.Reader.NameTable.Add("UVMethod");
            this.id9_UseAcquisitionStopTime = this.Reader.NameTable.Add("UseAcquisitionStopTime");
            this.id130_Item = this.Reader.NameTable.Add("SubconB_Command_ValveC_Position");
            this.id6_Model = this.Reader.NameTable.Add("Model");
            this.id142_FLD_DetB_Command_Gain = this.Reader.NameTable.Add("FLD_DetB_Command_Gain");
            this.id63_UVD_Command_PolarityType = this.Reader.NameTable.Add("UVD_Command_PolarityType");
            this.id71_UVD_DetA_Command_SPD_Plot = this.Reader.NameTable.Add("UVD_DetA_Command_SPD_Plot");
            this.id75_Syscon_Command_Start = this.Reader.NameTable.Add("Syscon_Command_Start");
            this.id18_Polarity = this.Reader.NameTable.Add("Polarity");
            this.id82_Oven_Command = this.Reader.NameTable.Add("Oven_Command");
            this.id115_Item = this.Reader.NameTable.Add("Subcon_Command_DegassingUnitMode");
            this.id4_Version = this.Reader.NameTable.Add("Version");
            this.id91_OvenA_Command_ValveR_Position = this.Reader.NameTable.Add("OvenA_Command_ValveR_Position");
            this.id96_OvenC_Command_Off = this.Reader.NameTable.Add("OvenC_Command_Off");
            this.id25_RecycleThresholdLevel = this.Reader.NameTable.Add("RecycleThresholdLevel");
            this.id108_Pump_Command = this.Reader.NameTable.Add("Pump_Command");
            this.id184_Item = this.Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength1");
            this.id178_FLD_DetB_Command_Zero = this.Reader.NameTable.Add("FLD_DetB_Command_Zero");
            this.id151_FLD_DetB_Command_Lamp = this.Reader.NameTable.Add("FLD_DetB_Command_Lamp");
            this.id105_OvenD_Command_ValveL_Position = this.Reader.NameTable.Add("OvenD_Command_ValveL_Position");
            this.id136_Item = this.Reader.NameTable.Add("FLD_DetB_Command_AnalogOutput2Range");
            this.id197_LinearTemperature = this.Reader.NameTable.Add("LinearTemperature");
            this.id40_UVD_DetA_Command_Zero = this.Reader.NameTable.Add("UVD_DetA_Command_Zero");
            this.id148_FLD_DetB_Command_Response = this.Reader.NameTable.Add("FLD_DetB_Command_Response");
            this.id24_RecycleMode = this.Reader.NameTable.Add("RecycleMode");
            this.id48_UVD_Command_Waste = this.Reader.NameTable.Add("UVD_Command_Waste");
            this.id179_FLD_DetA_Command_Zero = this.Reader.NameTable.Add("FLD_DetA_Command_Zero");
            this.id53_UVD_DetB_Command_Mark = this.Reader.NameTable.Add("UVD_DetB_Command_Mark");
            this.id138_FLD_Command_AnalogOutput1Range = this.Reader.NameTable.Add("FLD_Command_AnalogOutput1Range");
            this.id78_Autosampler_Command = this.Reader.NameTable.Add("Autosampler_Command");
            this.id161_Item = this.Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength3");
            this.id67_UVD_DetA_Command_Wavelength1 = this.Reader.NameTable.Add("UVD_DetA_Command_Wavelength1");
            this.id114_Subcon_Command = this.Reader.NameTable.Add("Subcon_Command");
            this.id32_TimeProgram = this.Reader.NameTable.Add("TimeProgram");
            this.id56_UVD_DetA_Command_Lamp = this.Reader.NameTable.Add("UVD_DetA_Command_Lamp");
            this.id49_UVD_DetB_Command_Waste = this.Reader.NameTable.Add("UVD_DetB_Command_Waste");
            this.id180_FLD_Command_Sensitivity = this.Reader.NameTable.Add("FLD_Command_Sensitivity");
            this.id101_OvenA_Command_Temperature = this.Reader.NameTable.Add("OvenA_Command_Temperature");
            this.id10_AcquisitionStopTime = this.Reader.NameTable.Add("AcquisitionStopTime");
            this.id68_UVD_DetB_Command_Wavelength1 = this.Reader.NameTable.Add("UVD_DetB_Command_Wavelength1");
            this.id144_Item = this.Reader.NameTable.Add("FLD_Command_UseTemperatureControl");
            this.id140_Item = this.Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput1Range");
            this.id150_FLD_Command_Lamp = this.Reader.NameTable.Add("FLD_Command_Lamp");
            this.id104_OvenA_Command_ValveL_Position = this.Reader.NameTable.Add("OvenA_Command_ValveL_Position");
            this.id195_Rvl = this.Reader.NameTable.Add("Rvl");
            this.id185_Item = this.Reader.NameTable.Add("FLD_DetA_Command_ExcitationWavelength1");
            this.id124_Item = this.Reader.NameTable.Add("SubconB_Command_ValveB_Position");
            this.id100_OvenD_Command_Temperature = this.Reader.NameTable.Add("OvenD_Command_Temperature");
            this.id45_UVD_Command_Wavelength2 = this.Reader.NameTable.Add("UVD_Command_Wavelength2");
            this.id2_Item = this.Reader.NameTable.Add("");
            this.id51_UVD_Command_Mark = this.Reader.NameTable.Add("UVD_Command_Mark");
            this.id153_Item = this.Reader.NameTable.Add("FLD_Command_EmissionWavelength4");
            this.id137_Item = this.Reader.NameTable.Add("FLD_DetA_Command_AnalogOutput2Range");
            this.id44_Item = this.Reader.NameTable.Add("UVD_DetA_Command_CellTemperature");
            this.id171_Item = this.Reader.NameTable.Add("FLD_Command_EmissionWavelength1");
            this.id165_Item = this.Reader.NameTable.Add("FLD_Command_EmissionWavelength2");
            this.id159_Item = this.Reader.NameTable.Add("FLD_Command_EmissionWavelength3");
            this.id181_FLD_DetB_Command_Sensitivity = this.Reader.NameTable.Add("FLD_DetB_Command_Sensitivity");
            this.id131_FLD_Command = this.Reader.NameTable.Add("FLD_Command");
            this.id172_Item = this.Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength1");
            this.id7_ConfigurationXml = this.Reader.NameTable.Add("ConfigurationXml");
            this.id145_Item = this.Reader.NameTable.Add("FLD_DetB_Command_UseTemperatureControl");
            this.id166_Item = this.Reader.NameTable.Add("FLD_DetB_Command_EmissionWavelength2");
            this.id97_OvenB_Command_Off = this.Reader.NameTable.Add("OvenB_Command_Off");
            this.id194_DegassingUnitState = this.Reader.NameTable.Add("DegassingUnitState");
            this.id134_FLD_DetA_Command_RF_Plot = this.Reader.NameTable.Add("FLD_DetA_Command_RF_Plot");
            this.id117_Item = this.Reader.NameTable.Add("Subcon_Command_SolenoidValve_Position");
            this.id135_FLD_Command_AnalogOutput2Range = this.Reader.NameTable.Add("FLD_Command_AnalogOutput2Range");
            this.id36_Comment = this.Reader.NameTable.Add("Comment");
            this.id157_Item = this.Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength4");
            this.id80_Autosampler_Command_Spurge = this.Reader.NameTable.Add("Autosampler_Command_Spurge");
            this.id121_Item = this.Reader.NameTable.Add("SubconA_Command_ValveA_Position");
            this.id103_Oven_Command_ValveL_Position = this.Reader.NameTable.Add("Oven_Command_ValveL_Position");
            this.id61_Item = this.Reader.NameTable.Add("UVD_DetB_Command_RecorderOutputRange");
            this.id113_Pump_Command_SolenoidValveD = this.Reader.NameTable.Add("Pump_Command_SolenoidValveD");
            this.id110_Pump_Command_SolenoidValveA = this.Reader.NameTable.Add("Pump_Command_SolenoidValveA");
            this.id111_Pump_Command_SolenoidValveC = this.Reader.NameTable.Add("Pump_Command_SolenoidValveC");
            this.id112_Pump_Command_SolenoidValveB = this.Reader.NameTable.Add("Pump_Command_SolenoidValveB");
            this.id152_FLD_DetA_Command_Lamp = this.Reader.NameTable.Add("FLD_DetA_Command_Lamp");
            this.id73_Syscon_Command_Stop = this.Reader.NameTable.Add("Syscon_Command_Stop");
            this.id123_Item = this.Reader.NameTable.Add("SubconA_Command_ValveB_Position");
            this.id173_Item = this.Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength1");
            this.id192_Valve = this.Reader.NameTable.Add("Valve");
            this.id186_Wavelength = this.Reader.NameTable.Add("Wavelength");
            this.id69_UVD_Command_SPD_Plot = this.Reader.NameTable.Add("UVD_Command_SPD_Plot");
            this.id42_UVD_Command_CellTemperature = this.Reader.NameTable.Add("UVD_Command_CellTemperature");
            this.id198_Event = this.Reader.NameTable.Add("Event");
            this.id116_Item = this.Reader.NameTable.Add("SubconA_Command_DegassingUnitMode");
            this.id29_RecorderRatioThreshold = this.Reader.NameTable.Add("RecorderRatioThreshold");
            this.id95_OvenD_Command_Off = this.Reader.NameTable.Add("OvenD_Command_Off");
            this.id125_Subcon_Command_ValveD_Position = this.Reader.NameTable.Add("Subcon_Command_ValveD_Position");
            this.id167_Item = this.Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength2");
            this.id55_UVD_DetB_Command_Lamp = this.Reader.NameTable.Add("UVD_DetB_Command_Lamp");
            this.id128_Subcon_Command_ValveC_Position = this.Reader.NameTable.Add("Subcon_Command_ValveC_Position");
            this.id190_Gain = this.Reader.NameTable.Add("Gain");
            this.id33_TimeProgramData = this.Reader.NameTable.Add("TimeProgramData");
            this.id83_Oven_Command_LinearTemp = this.Reader.NameTable.Add("Oven_Command_LinearTemp");
            this.id90_OvenC_Command_ValveR_Position = this.Reader.NameTable.Add("OvenC_Command_ValveR_Position");
            this.id15_SamplingRateSelectMode = this.Reader.NameTable.Add("SamplingRateSelectMode");
            this.id87_OvenC_Command_LinearTemp = this.Reader.NameTable.Add("OvenC_Command_LinearTemp");
            this.id163_Item = this.Reader.NameTable.Add("FLD_DetB_Command_ExcitationWavelength3");
            this.id94_OvenA_Command_Off = this.Reader.NameTable.Add("OvenA_Command_Off");
            this.id155_Item = this.Reader.NameTable.Add("FLD_DetA_Command_EmissionWavelength4");
            this.id66_UVD_Command_Wavelength1 = this.Reader.NameTable.Add("UVD_Command_Wavelength1");
            this.id19_UseTemperatureControl = this.Reader.NameTable.Add("UseTemperatureControl");
            this.id76_Syscon_Command_Power = this.Reader.NameTable.Add("Syscon_Command_Power");
            this.id129_Item = this.Reader.NameTable.Add("SubconA_Command_ValveC_Position");
            this.id70_UVD_DetB_Command_SPD_Plot = this.Reader.NameTable.Add("UVD_DetB_Command_SPD_Plot");
            this.id60_Item = this.Reader.NameTable.Add("UVD_Command_RecorderOutputRange");
            this.id52_UVD_DetA_Command_Mark = this.Reader.NameTable.Add("UVD_DetA_Command_Mark");
            this.id188_XeLamp = this.Reader.NameTable.Add("XeLamp");
            this.id59_UVD_DetA_Command_Response = this.Reader.NameTable.Add("UVD_DetA_Command_Response");
            this.id177_FLD_Command_Zero = this.Reader.NameTable.Add("FLD_Command_Zero");
            this.id102_OvenB_Command_Temperature = this.Reader.NameTable.Add("OvenB_Command_Temperature");
            this.id201_Waste = this.Reader.NameTable.Add("Waste");
            this.id72_Syscon_Command = this.Reader.NameTable.Add("Syscon_Command");
            this.id11_Lamp = this.Reader.NameTable.Add("Lamp");
            this.id132_FLD_Command_RF_Plot = this.Reader.NameTable.Add("FLD_Command_RF_Plot");
            this.id12_WavelengthMode = this.Reader.NameTable.Add("WavelengthMode");
            this.id81_Autosampler_Command_Rinse = this.Reader.NameTable.Add("Autosampler_Command_Rinse");
            this.id20_CellTemperature = this.Reader.NameTable.Add("CellTemperature");
        }
    }

    /// <summary>
    /// This abstract base ties XmlSerializer to this namespace's reader and writer pair. A subclass
    /// only decides which root read or write method to call. XmlSerializer asks these factories for
    /// a reader or writer on each serialization, then passes the result to the subclass's Serialize
    /// or Deserialize override.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
    {
        /// <summary>
        /// A new reader is returned on every call. A reader holds per-document state, such as the
        /// attached XmlReader and the atomized name fields set in InitIDs, so sharing one instance
        /// between calls could mix two documents.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
        {
            return new XmlSerializationReaderMethodData();
        }
        /// <summary>
        /// A new writer is returned on every call, for the same reason as CreateReader: a writer
        /// holds the output state of one document.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriterMethodData();
        }
    }

    /// <summary>
    /// Handles a single root, the UVMethod element in the empty namespace, mapped to MethodData.
    /// The class is sealed, so the routing to the 157 read and write methods cannot be overridden
    /// further down.
    /// </summary>
    public sealed class MethodDataSerializer : XmlSerializer1
    {

        /// <summary>
        /// IsStartElement first moves the reader past whitespace, comments and processing
        /// instructions to the next content node. Because of that, it can advance the XmlReader
        /// even when it returns false. It returns true only for a start element whose local name is
        /// UVMethod and whose namespace is empty. A UVMethod element in any non-empty namespace
        /// gives false, and so does an element with a different name.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader)
        {
            return xmlReader.IsStartElement(@"UVMethod", @"");
        }

        /// <summary>
        /// The cast relies on the writer coming from CreateWriter above. Passing any other
        /// XmlSerializationWriter type raises InvalidCastException before anything is written.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterMethodData)writer).Write157_UVMethod(objectToSerialize);
        }

        /// <summary>
        /// Returns whatever Read157_UVMethod produces for the current document. Like Serialize, the
        /// cast relies on the reader having been created by CreateReader.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
        {
            return ((XmlSerializationReaderMethodData)reader).Read157_UVMethod();
        }
    }

    /// <summary>
    /// Exposes the UVMethod serializer through the XmlSerializerImplementation lookups. It knows
    /// exactly one type, MethodData. Each of its three tables holds one entry under the same key
    /// string, so a lookup with that key finds the read method name, the write method name and a
    /// ready serializer together.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation
    {
        /// <summary>
        /// Each get builds a new reader. A caller that needs one reader for a whole document should
        /// keep the returned instance rather than reading the property again.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderMethodData(); } }

        /// <summary>
        /// Each get builds a new writer, so two reads of this property never return the same
        /// object.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterMethodData(); } }

        /// <summary>
        /// Cache behind ReadMethods. It stays null until the first get fills it and is then reused.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;

        public override System.Collections.Hashtable ReadMethods
        {
            get
            {
                // The table is filled in the local _tmp and only then stored in the field, so the
                // field never holds a partly filled table. The inner null check keeps a table that
                // is already stored instead of replacing it. There is no lock, so two first calls
                // at the same moment can each build a table; both tables have the same content.
                if (readMethods == null)
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Maps the key to the name of the read method that
                    // MethodDataSerializer.Deserialize calls. The key must match the ones in
                    // WriteMethods and TypedSerializers character for character, because all three
                    // tables are searched with the same string.
                    _tmp[@"Calvetix.BELRARO.CBM20A.UVD.MethodData::UVMethod:True:"] = @"Read157_UVMethod";

                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }

        /// <summary>
        /// Cache behind WriteMethods, built lazily in the same way as readMethods.
        /// </summary>
        private System.Collections.Hashtable writeMethods = null;

        public override System.Collections.Hashtable WriteMethods
        {
            get
            {
                if (writeMethods == null)
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Names Write157_UVMethod, the method MethodDataSerializer.Serialize calls. It
                    // uses the same key as the read table.
                    _tmp[@"Calvetix.BELRARO.CBM20A.UVD.MethodData::UVMethod:True:"] = @"Write157_UVMethod";

                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }

        /// <summary>
        /// Cache behind TypedSerializers. Once filled, it holds one MethodDataSerializer that every
        /// reader of the table shares.
        /// </summary>
        private System.Collections.Hashtable typedSerializers = null;

        public override System.Collections.Hashtable TypedSerializers
        {
            get
            {
                if (typedSerializers == null)
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Hashtable.Add throws ArgumentException on a duplicate key, which cannot
                    // happen with one entry in a fresh table. The serializer stored here is shared
                    // by everyone who uses this table. GetSerializer, by contrast, creates a new
                    // one on each call.
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.UVD.MethodData::UVMethod:True:", new MethodDataSerializer());

                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }

        /// <summary>
        /// The test is exact type equality. A type derived from MethodData returns false, and so
        /// does a null type, since typeof never equals null.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type)
        {
            if (type == typeof(global::Calvetix.BELRARO.CBM20A.UVD.MethodData)) return true;
            return false;
        }

        /// <summary>
        /// Creates a new MethodDataSerializer on every call. For any type other than exactly
        /// MethodData, including derived types and null, it returns null rather than throwing, so
        /// the caller gets no exception for an unsupported type.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(Type type)
        {
            if (type == typeof(global::Calvetix.BELRARO.CBM20A.UVD.MethodData)) return new MethodDataSerializer();
            return null;
        }
    }
}
