/*
 * Serializes a MethodData object to XML under the root element ADMethod. Write155_ADMethod starts
 * the document and hands a non-null object to Write154_MethodData. Write154_MethodData writes
 * Version as an attribute, then the scalar fields as child elements in a fixed order, then a
 * TimeProgram wrapper. Inside that wrapper, Write153_TimeProgramData writes one TimeProgramData
 * element per list entry. Command is written by Write152_CommandBase between Time and Comment.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.Analog;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.Analog.Serializers.MethodData
{
    /// <summary>
    /// XmlSerializationWriterMethodData の代替クラス。
    /// </summary>
    public partial class XmlSerializationWriterMethodData : XmlSerializationWriter
    {
        public void Write155_ADMethod(object o)
        {
            WriteStartDocument();

            // A null root produces only a nil-tagged ADMethod element, and nothing else is
            // written.
            if (o == null)
            {
                WriteNullTagLiteral("ADMethod", "");
                return;
            }
            TopLevelElement();

            Write154_MethodData("ADMethod", "", ((Calvetix.BELRARO.CBM20A.Analog.MethodData)o), true, false);
        }

        private void Write154_MethodData(string n, string ns, Calvetix.BELRARO.CBM20A.Analog.MethodData o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(n, ns);
                return;
            }
            Type t;
            // When needType is false, only the exact MethodData type is accepted, and a derived
            // instance throws. The xsi:type attribute is written only when needType is true.
            if (!needType)
            {
                t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.Analog.MethodData))
                    throw CreateUnknownTypeException(o);
            }

            WriteStartElement(n, ns, o, false, null);

            if (needType) WriteXsiType("MethodData", "");

            WriteAttribute("Version", "", System.Xml.XmlConvert.ToString(o.Version));
            WriteElementString("Type", "", Write1_EnumComponentID(o.Type));
            WriteElementString("Model", "", Write2_EnumAnalogType(o.Model));
            WriteElementString("ConfigurationXml", "", o.ConfigurationXml);
            // XmlConvert produces culture-invariant text, for example a bool true becomes "true"
            // and 0.5 becomes "0.5". The Raw variant then writes that text as is.
            WriteElementStringRaw("DataAcquisition", "", System.Xml.XmlConvert.ToString(o.DataAcquisition));
            WriteElementStringRaw("UseAcquisitionStopTime", "", System.Xml.XmlConvert.ToString(o.UseAcquisitionStopTime));
            WriteElementStringRaw("AcquisitionStopTime", "", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.AcquisitionStopTime)));
            WriteElementStringRaw("SamplingRateSelectMode", "", System.Xml.XmlConvert.ToString(o.SamplingRateSelectMode));
            WriteElementStringRaw("SamplingRate", "", System.Xml.XmlConvert.ToString(o.SamplingRate));
            System.Collections.Generic.List<TimeProgramData> a = o.TimeProgram;
            // A null list omits TimeProgram entirely, while an empty list still writes an empty
            // TimeProgram element.
            if (a != null)
            {
                WriteStartElement("TimeProgram", "", null, false);

                for (int ia = 0; ia < ((ICollection)a).Count; ia++)
                {
                    // Because isNullable is true, a null list entry becomes a nil TimeProgramData
                    // element rather than being skipped.
                    Write153_TimeProgramData("TimeProgramData", "", a[ia], true, false);
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }

        private void Write153_TimeProgramData(string n, string ns, TimeProgramData o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                if (t != typeof(TimeProgramData))
                    throw CreateUnknownTypeException(o);
            }

            WriteStartElement(n, ns, o, false, null);

            if (needType) WriteXsiType("TimeProgramData", "");

            WriteElementStringRaw("Time", "", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.Time)));
            // Because isNullable is false, a null Command writes no Command element at all.
            Write152_CommandBase("Command", "", o.Command, false, false);
            WriteElementString("Comment", "", o.Comment);
            WriteEndElement(o);
        }
    }
}
