/*
 * Writes an oven method object as XML under a root element named CombinedOvenMethod, using the
 * XmlSerializationWriter base helpers. The public entry point opens the document and passes the
 * object to a method-level writer, which emits the scalar fields as attributes or child elements.
 * That writer then loops over the timed program list and hands each entry to an entry writer,
 * which hands the entry's command to a command writer. A null root, or a null list entry, becomes
 * a nil-marked element rather than being dropped.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.LC2030.Oven.Serializers.MethodData;



namespace Calvetix.LCDriver.LC2030.Oven.Serializers.MethodData
{
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
    {
        public void Write210_CombinedOvenMethod(object o)
        {
            WriteStartDocument();
            if (o == null)
            {
                // A null root still yields a well-formed document: one nil-marked
                // CombinedOvenMethod element with no children.
                WriteNullTagLiteral("CombinedOvenMethod", "");
                return;
            }
            TopLevelElement();
            // needType false means only an exact MethodData is accepted, and no xsi:type attribute
            // is emitted.
            Write209_MethodData("CombinedOvenMethod", "", ((global::Calvetix.LCDriver.LC2030.Oven.MethodData)o), true, false);
        }

        private void Write209_MethodData(string n, string ns, global::Calvetix.LCDriver.LC2030.Oven.MethodData o, bool isNullable, bool needType)
        {
        if (o == null)
        {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // Without an xsi:type, a reader could not restore a derived type, so subclasses are
        // rejected rather than written as the base type.
        if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.LC2030.Oven.MethodData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("MethodData", "");
            WriteAttribute("Version", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.LC2030.Oven.MethodData)o).Version));
            WriteElementString("Type", "", Write1_EnumComponentID(((global::Calvetix.LCDriver.LC2030.Oven.MethodData)o).Type));
            WriteElementString("Model", "", Write2_EnumIntegratedLCModel(((global::Calvetix.LCDriver.LC2030.Oven.MethodData)o).Model));
            WriteElementString("ConfigurationXml", "", ((global::Calvetix.LCDriver.LC2030.Oven.MethodData)o).ConfigurationXml);
            // XmlConvert produces culture-invariant text (true becomes "true" and 35.5 becomes
            // "35.5"), and the raw write skips escaping because these strings need none.
            WriteElementStringRaw("UseTemperatureControl", "", System.Xml.XmlConvert.ToString((bool)((global::Calvetix.LCDriver.LC2030.Oven.MethodData)o).UseTemperatureControl));
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.LC2030.Oven.MethodData)o).Temperature));
            WriteElementStringRaw("MaximumTemperatureLimit", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.LC2030.Oven.MethodData)o).MaximumTemperatureLimit));
            WriteElementString("ValvePosition", "", Write3_EnumValvePosition(((global::Calvetix.LCDriver.LC2030.Oven.MethodData)o).ValvePosition));
            System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData> a2 = ((global::Calvetix.LCDriver.LC2030.Oven.MethodData)o).TimeProgram;
            // A null list omits the TimeProgram element entirely, while an empty list writes an
            // empty wrapper, so the two cases stay distinct in the output.
            if (a2 != null) {
                WriteStartElement("TimeProgram", "", null, false);
                for (int ia = 0; ia < ((System.Collections.ICollection)a2).Count; ia++) {
                    // Passing isNullable true turns a null entry into a nil element, so entry
                    // positions are preserved.
                    Write208_TimeProgramData("TimeProgramData", "", ((global::Calvetix.LCDriver.CommonData.TimeProgramData)a2[ia]), true, false);
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }

        private void Write208_TimeProgramData(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData o, bool isNullable, bool needType)
        {
        if ((object)o == null)
        {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && ((object)o).GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("TimeProgramData", "");
            WriteElementStringRaw("Time", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData)o).Time));
            Write207_CommandBase("Command", "", ((global::Calvetix.LCDriver.CommonData.TimeProgramData)o).Command, false, false);
            // A null Comment produces no Comment element at all.
            WriteElementString("Comment", "", ((global::Calvetix.LCDriver.CommonData.TimeProgramData)o).Comment);
            WriteEndElement(o);
        }
    }
}
