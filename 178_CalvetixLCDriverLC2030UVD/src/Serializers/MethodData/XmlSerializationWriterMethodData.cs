/*
 * Turns a MethodData object into XML whose root element is CombinedUVDMethod, building on the
 * XmlSerializationWriter base class. The public entry point starts the document and hands off to
 * the MethodData writer. That writer emits one attribute and then a fixed sequence of child
 * elements, converting enum fields through the numbered enum helpers and other values with
 * XmlConvert. The time program list is written item by item through the TimeProgramData writer,
 * which passes its command on to the CommandBase writer. The order of the calls sets the order of
 * the elements in the output.
 */
using Calvetix.LCDriver.CommonData;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.UVD.Serializers.MethodData
{
    public partial class XmlSerializationWriterMethodData : XmlSerializationWriter
    {
        /// <summary>
        /// Expects o to be a MethodData; any other non-null type fails at the cast below with an
        /// InvalidCastException.
        /// </summary>
        public void Write212_CombinedUVDMethod(object o)
        {
            WriteStartDocument();
            // A null argument produces a nil root element instead of an exception.
            if (o == null)
            {
                WriteNullTagLiteral("CombinedUVDMethod", "");
                return;
            }

            TopLevelElement();
            // needType is false, so a subclass of MethodData is rejected by the exact type check
            // rather than written with an xsi:type attribute.
            Write211_MethodData("CombinedUVDMethod", "", (Calvetix.LCDriver.LC2030.UVD.MethodData)o, true, false);
        }

        /// <summary>
        /// n and ns name the element. isNullable decides whether a null object gets a nil element
        /// or nothing at all. needType adds an xsi:type attribute and lets derived types through
        /// the type check.
        /// </summary>
        private void Write211_MethodData(string n, string ns, Calvetix.LCDriver.LC2030.UVD.MethodData o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.LC2030.UVD.MethodData))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, o, false, null);
            if (needType)
                WriteXsiType("MethodData", "");

            // Version is an attribute of the element just opened, so it has to be written before
            // any child element.
            WriteAttribute("Version", "", XmlConvert.ToString(o.Version));
            WriteElementString("Type", "", Write1_EnumComponentID(o.Type));
            WriteElementString("Model", "", Write2_EnumIntegratedLCModel(o.Model));
            WriteElementString("ConfigurationXml", "", o.ConfigurationXml);
            // Values formatted by XmlConvert go out through the Raw variant without escaping. Enum
            // names and the free-text ConfigurationXml go through WriteElementString, which
            // escapes them.
            WriteElementStringRaw("DataAcquisition", "", XmlConvert.ToString(o.DataAcquisition));
            WriteElementStringRaw("UseAcquisitionStopTime", "", XmlConvert.ToString(o.UseAcquisitionStopTime));
            WriteElementStringRaw("AcquisitionStopTime", "", XmlConvert.ToString(o.AcquisitionStopTime));
            WriteElementString("Lamp", "", Write3_EnumLampType(o.Lamp));
            WriteElementStringRaw("WavelengthMode", "", XmlConvert.ToString(o.WavelengthMode));
            WriteElementStringRaw("Wavelength1", "", XmlConvert.ToString(o.Wavelength1));
            WriteElementStringRaw("Wavelength2", "", XmlConvert.ToString(o.Wavelength2));
            WriteElementStringRaw("SamplingRateSelectMode", "", XmlConvert.ToString(o.SamplingRateSelectMode));
            WriteElementStringRaw("SamplingPeriod", "", XmlConvert.ToString(o.SamplingPeriod));
            WriteElementStringRaw("Response", "", XmlConvert.ToString(o.Response));
            WriteElementString("Polarity", "", Write4_EnumPolarity(o.Polarity));
            WriteElementStringRaw("UseTemperatureControl", "", XmlConvert.ToString(o.UseTemperatureControl));
            WriteElementStringRaw("CellTemperature", "", XmlConvert.ToString(o.CellTemperature));
            WriteElementStringRaw("AutoZero", "", XmlConvert.ToString(o.AutoZero));
            WriteElementStringRaw("AuxRange1", "", XmlConvert.ToString(o.AuxRange1));
            WriteElementStringRaw("AuxRange2", "", XmlConvert.ToString(o.AuxRange2));
            WriteElementString("RecycleMode", "", Write5_EnumRecycleMode(o.RecycleMode));
            WriteElementStringRaw("RecycleThresholdLevel", "", XmlConvert.ToString(o.RecycleThresholdLevel));
            WriteElementStringRaw("RecycleValveDelayTime", "", XmlConvert.ToString(o.RecycleValveDelayTime));

            // A null list leaves out the TimeProgram element entirely, while an empty list yields
            // an empty TimeProgram element.
            List<TimeProgramData> timeProgram = o.TimeProgram;
            if (timeProgram != null)
            {
                WriteStartElement("TimeProgram", "", null, false);
                int count = ((ICollection)timeProgram).Count;
                for (int i = 0; i < count; i++)
                    Write210_TimeProgramData("TimeProgramData", "", timeProgram[i], true, false);
                WriteEndElement();
            }

            WriteEndElement(o);
        }

        /// <summary>
        /// Follows the same null and exact-type rules as the MethodData writer, then writes Time,
        /// Command and Comment in that order.
        /// </summary>
        private void Write210_TimeProgramData(string n, string ns, TimeProgramData o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && ((object)o).GetType() != typeof(TimeProgramData))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, o, false, null);
            if (needType)
                WriteXsiType("TimeProgramData", "");

            WriteElementStringRaw("Time", "", XmlConvert.ToString(o.Time));
            Write209_CommandBase("Command", "", o.Command, false, false);
            WriteElementString("Comment", "", o.Comment);
            WriteEndElement(o);
        }
    }
}
