/*
 * Serializes an oven method object to XML through the XmlSerializationWriter helpers.
 * Write155_OvenMethod starts the document and writes an OvenMethod root element, or a nil root
 * when given null. Write154_MethodData writes the Version attribute, then the scalar child
 * elements in a fixed order, then a TimeProgram wrapper. Each entry in that wrapper goes through
 * Write153_TimeProgramData, which passes its Command to Write152_CommandBase.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

namespace Calvetix.BELRARO.CBM20A.Oven.Serializers.MethodData
{

    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
    {

        public void Write155_OvenMethod(object o)
        {
            WriteStartDocument();
            if (o == null)
            {
                WriteNullTagLiteral(@"OvenMethod", @"");
                return;
            }
            // Marks the element written next as the top-level element of the document.
            TopLevelElement();
            Write154_MethodData(@"OvenMethod", @"", ((global::Calvetix.BELRARO.CBM20A.Oven.MethodData)o), true, false);
        }

        private void Write154_MethodData(string n, string ns, global::Calvetix.BELRARO.CBM20A.Oven.MethodData o, bool isNullable,
            bool needType)
        {
            if (o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false, an instance of a subclass throws instead of being written as
            // MethodData, since nothing here would emit the xsi:type that a reader needs to
            // rebuild it.
            if (!needType)
            {
                Type t = o.GetType();
                if (t != typeof (global::Calvetix.BELRARO.CBM20A.Oven.MethodData))
                    throw CreateUnknownTypeException(o);
            }


            WriteStartElement(n, ns, o, false, null);
            if (needType)
                WriteXsiType(@"MethodData", @"");

            // Version goes out as an attribute before any child element, because attributes can
            // only be written while the start tag is still open.
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString(o.Version));
            WriteElementString(@"Type", @"", Write1_EnumComponentID((global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID)o.Type));
            WriteElementString(@"Model", @"", Write2_EnumOvenType((global::Calvetix.BELRARO.CBM20A.Oven.EnumOvenType)o.Model));
            WriteElementString(@"ConfigurationXml", @"", ((System.String)o.ConfigurationXml));
            // Booleans and doubles use XmlConvert, which gives culture-independent text such as
            // "true" or "1.5". The raw writer is used because that text needs no escaping.
            WriteElementStringRaw(@"UseTemperatureControl", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.UseTemperatureControl)));
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.Temperature)));
            WriteElementStringRaw(@"MaximumTemperatureLimit", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.MaximumTemperatureLimit)));
            WriteElementStringRaw(@"ValveL_Position", @"", System.Xml.XmlConvert.ToString(o.ValveL_Position));
            WriteElementStringRaw(@"ValveR_Position", @"", System.Xml.XmlConvert.ToString(o.ValveR_Position));
            WriteElementStringRaw(@"WaitOven", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.WaitOven)));
            WriteElementStringRaw(@"HeatCompensationMode", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.HeatCompensationMode)));
            WriteElementStringRaw(@"HeatCompensationFlow", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.HeatCompensationFlow)));
            {
                global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData> timeProgram = (global::System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>)o.TimeProgram;
                // A null list writes no TimeProgram element at all, while an empty list still
                // writes an empty TimeProgram element.
                if (timeProgram != null)
                {
                    WriteStartElement(@"TimeProgram", @"", null, false);


                    for (int index = 0; index < ((System.Collections.ICollection)timeProgram).Count; index++)
                    {
                        // Null entries are written as nil TimeProgramData elements because
                        // isNullable is passed as true.
                        Write153_TimeProgramData(@"TimeProgramData", @"", ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData)timeProgram[index]), true, false);
                    }


                    WriteEndElement();
                }
            }
            WriteEndElement(o);
        }
        private void Write153_TimeProgramData(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData o, bool isNullable, bool needType)
        {
            // The cast to object makes this a reference check that cannot be changed by an
            // overloaded == operator.
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType)
            {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData))
                    throw CreateUnknownTypeException(o);
            }


            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"TimeProgramData", @"");

            WriteElementStringRaw(@"Time", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.Time)));
            // Command is passed with isNullable false, so a null command leaves no Command element
            // in the output.
            Write152_CommandBase(@"Command", @"", ((global::Calvetix.BELRARO.CBM20A.LCBase.CommandBase)o.Command), false, false);
            WriteElementString(@"Comment", @"", ((System.String)o.Comment));
            // Closes the element opened with this same object in the WriteStartElement call above.
            WriteEndElement(o);
        }

    }

}
