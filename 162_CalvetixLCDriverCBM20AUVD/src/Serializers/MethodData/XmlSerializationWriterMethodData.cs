/*
 * Serializes a UV detector method object to XML. The public entry Write211_UVMethod starts the
 * document and writes an empty nil UVMethod element for null input. Otherwise it hands the object
 * to Write210_MethodData, which writes a Version attribute and then a fixed sequence of child
 * elements. Enum fields get their text from per-enum Write helpers, and numbers and booleans go
 * through XmlConvert. Each time-program entry is nested through Write209_TimeProgramData, which
 * passes its Command on to Write208_CommandBase. The isNullable and needType flags passed down
 * decide whether nulls become nil tags and whether xsi:type is written.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

namespace Calvetix.LCDriver.CBM20A.UVD.Serializers.MethodData
{
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
    {
        public void Write211_UVMethod(System.Object o)
        {
            WriteStartDocument();
            // A null method still yields a complete document: WriteNullTagLiteral writes a
            // UVMethod element marked xsi:nil, and nothing else follows.
            if (((object)(o)) == null)
            {
                WriteNullTagLiteral(@"UVMethod", @"");
                return;
            }
            // Marks the next element as the document's top-level element for the base writer
            // before the method element is started.
            TopLevelElement();
            // Passing needType false means only an exact MethodData instance is accepted, and a
            // subclass instance throws in Write210_MethodData.
            Write210_MethodData(@"UVMethod", @"", ((global::Calvetix.LCDriver.CBM20A.UVD.MethodData)o), true, false);
        }

        /// <summary>
        /// The name is n in namespace ns. With isNullable true, null gives a nil element and with
        /// false it gives nothing. With needType true, an xsi:type attribute is written and derived
        /// types are allowed.
        /// </summary>
        private void Write210_MethodData(string n, string ns, global::Calvetix.LCDriver.CBM20A.UVD.MethodData o, bool isNullable, bool needType)
        {
            if (((object)(o)) == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)(o.GetType()) != typeof(global::Calvetix.LCDriver.CBM20A.UVD.MethodData)))
                throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"MethodData", @"");
            // Version must be written before any child element, because attributes cannot follow
            // content. For example, Version 3 becomes Version="3".
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString((System.UInt32)((global::System.UInt32)(((global::System.UInt32)o.Version)))));
            {
                global::Calvetix.LCDriver.CommonData.EnumComponentID enumElement = o.@Type;
                // The enum helper supplies the text, and WriteElementString escapes it as ordinary
                // element content.
                WriteElementString(@"Type", @"", Write1_EnumComponentID(enumElement));
            }
            {
                global::Calvetix.LCDriver.CommonData.EnumUvdType enumElement = o.@Model;
                WriteElementString(@"Model", @"", Write2_EnumUvdType(enumElement));
            }
            // This is the only plain string field in the method, so it uses the escaping
            // WriteElementString. The numeric and boolean fields use the Raw variant because
            // XmlConvert output needs no escaping.
            WriteElementString(@"ConfigurationXml", @"", ((global::System.String)o.@ConfigurationXml));
            // Booleans are written as lowercase "true" or "false".
            WriteElementStringRaw(@"DataAcquisition", @"", System.Xml.XmlConvert.ToString((System.Boolean)((global::System.Boolean)(o.@DataAcquisition))));
            WriteElementStringRaw(@"UseAcquisitionStopTime", @"", System.Xml.XmlConvert.ToString((System.Boolean)((global::System.Boolean)(o.@UseAcquisitionStopTime))));
            // XmlConvert formats doubles independently of the current culture, so 1.5 is always
            // written "1.5" and never "1,5". Infinity becomes "INF".
            WriteElementStringRaw(@"AcquisitionStopTime", @"", System.Xml.XmlConvert.ToString((System.Double)((global::System.Double)(((global::System.Double)o.@AcquisitionStopTime)))));
            // Int32 fields such as Lamp, WavelengthMode and Response are written as plain decimal
            // integers, e.g. 2 becomes "2".
            WriteElementStringRaw(@"Lamp", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::System.Int32)(o.@Lamp))));
            WriteElementStringRaw(@"WavelengthMode", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::System.Int32)(o.@WavelengthMode))));
            WriteElementStringRaw(@"Wavelength1", @"", System.Xml.XmlConvert.ToString((System.Double)((global::System.Double)(((global::System.Double)o.@Wavelength1)))));
            WriteElementStringRaw(@"Wavelength2", @"", System.Xml.XmlConvert.ToString((System.Double)((global::System.Double)(((global::System.Double)o.@Wavelength2)))));
            WriteElementStringRaw(@"SamplingRateSelectMode", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::System.Int32)(o.@SamplingRateSelectMode))));
            WriteElementStringRaw(@"SamplingRate", @"", System.Xml.XmlConvert.ToString((System.Double)((global::System.Double)(o.@SamplingRate))));
            WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::System.Int32)(o.@Response))));
            {
                global::Calvetix.LCDriver.CBM20A.UVD.MethodData.EnumPolarity enumElement = o.@Polarity;
                WriteElementString(@"Polarity", @"", Write3_EnumPolarity(enumElement));
            }
            WriteElementStringRaw(@"UseTemperatureControl", @"", System.Xml.XmlConvert.ToString((System.Boolean)((global::System.Boolean)(o.@UseTemperatureControl))));
            WriteElementStringRaw(@"CellTemperature", @"", System.Xml.XmlConvert.ToString((System.Double)((global::System.Double)(((global::System.Double)o.@CellTemperature)))));
            WriteElementStringRaw(@"AutoZero", @"", System.Xml.XmlConvert.ToString((System.Boolean)((global::System.Boolean)(o.@AutoZero))));
            WriteElementStringRaw(@"IntensityUnit", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::System.Int32)(o.@IntensityUnit))));
            WriteElementStringRaw(@"AuxRange", @"", System.Xml.XmlConvert.ToString((System.Double)((global::System.Double)(o.@AuxRange))));
            {
                global::Calvetix.LCDriver.CBM20A.UVD.MethodData.EnumRecycleMode enumElement = o.@RecycleMode;
                WriteElementString(@"RecycleMode", @"", Write4_EnumRecycleMode(enumElement));
            }
            WriteElementStringRaw(@"RecycleThresholdLevel", @"", System.Xml.XmlConvert.ToString((System.Double)((global::System.Double)(((global::System.Double)o.@RecycleThresholdLevel)))));
            WriteElementStringRaw(@"RecycleValveDelayTime", @"", System.Xml.XmlConvert.ToString((System.Double)((global::System.Double)(((global::System.Double)o.@RecycleValveDelayTime)))));
            WriteElementStringRaw(@"RecorderMode", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::System.Int32)(o.@RecorderMode))));
            WriteElementStringRaw(@"RecorderRatioRange", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::System.Int32)(o.@RecorderRatioRange))));
            WriteElementStringRaw(@"RecorderRatioThreshold", @"", System.Xml.XmlConvert.ToString((System.Double)((global::System.Double)(((global::System.Double)o.@RecorderRatioThreshold)))));
            WriteElementStringRaw(@"RecorderSyncWithIntegratorRange", @"", System.Xml.XmlConvert.ToString((System.Boolean)((global::System.Boolean)(o.@RecorderSyncWithIntegratorRange))));
            WriteElementStringRaw(@"RecorderOutputRange", @"", System.Xml.XmlConvert.ToString((System.Double)((global::System.Double)(((global::System.Double)o.@RecorderOutputRange)))));
            {
                System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData> timeProgram = (System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData>)((global::System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData>)o.@TimeProgram);
                // A null list leaves out the TimeProgram element entirely, whereas an empty list
                // writes an empty TimeProgram element. A reader can therefore tell the two cases
                // apart.
                if (timeProgram != null)
                {
                    WriteStartElement(@"TimeProgram", @"", null, false);
                    for (int index = 0; index < ((System.Collections.ICollection)timeProgram).Count; index++)
                    {
                        // Entries are passed with isNullable true, so a null entry becomes a nil
                        // TimeProgramData element instead of being skipped. This keeps each
                        // entry's position in the list.
                        Write209_TimeProgramData(@"TimeProgramData", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData)timeProgram[index]), true, false);
                    }
                    WriteEndElement();
                }
            }
            // Closes the element opened by WriteStartElement(n, ns, o, ...), passing the same
            // object.
            WriteEndElement(o);
        }

        /// <summary>
        /// Follows the same null, type and needType rules as Write210_MethodData, but for one
        /// time-program entry.
        /// </summary>
        private void Write209_TimeProgramData(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData o, bool isNullable, bool needType)
        {
            if (((object)(o)) == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)(o.GetType()) != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData)))
                throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"TimeProgramData", @"");
            // Time is written in the same culture-invariant double format as the method-level
            // values.
            WriteElementStringRaw(@"Time", @"", System.Xml.XmlConvert.ToString((System.Double)((global::System.Double)(o.@Time))));
            // Command is passed with isNullable false, so a null command writes no Command element
            // at all rather than a nil one.
            Write208_CommandBase(@"Command", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase)o.@Command), false, false);
            // Comment is free text, so it goes through the escaping WriteElementString.
            WriteElementString(@"Comment", @"", ((global::System.String)o.@Comment));
            WriteEndElement(o);
        }
    }

}
