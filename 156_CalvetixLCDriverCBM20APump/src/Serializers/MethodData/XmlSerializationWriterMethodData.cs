/*
 * Turns a pump method object into XML through the framework's XmlSerializationWriter base.
 * Write210_PumpMethod is the entry point: it starts the document and writes either a nil
 * PumpMethod element or hands the object to Write209_MethodData. That method writes the root start
 * tag, a Version attribute, then one child element per setting, in the exact order of the calls
 * below. The two lists are each wrapped in a container element, and every list item goes to a
 * per-item writer; Write208_TimeProgramData is one of these and passes its command on to
 * Write207_CommandBase.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.Pump;

namespace Calvetix.LCDriver.CBM20A.Pump.Serializers.MethodData {
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {

        /// <summary>
        /// Entry point for a whole document; WriteStartDocument runs before any element so the XML
        /// declaration comes first.
        /// </summary>
        public  void Write210_PumpMethod(object o) {
            WriteStartDocument();
            // A null method still yields a root element, PumpMethod marked xsi:nil, and nothing
            // else.
            if (o == null) {
                WriteNullTagLiteral(@"PumpMethod", @"");
                return;
            }
            
            // Starts fresh per-document tracking in the base writer, which WriteStartElement and
            // WriteEndElement use when they are given the object being written.
            TopLevelElement();
            // The root is named PumpMethod even though the object is a MethodData; needType false
            // means only that exact type is accepted.
            Write209_MethodData(@"PumpMethod", @"", ((Calvetix.LCDriver.CBM20A.Pump.MethodData)o), true, false);
        }

        /// <summary>
        /// n and ns name the element, isNullable decides whether null becomes a nil element or
        /// nothing, and needType asks for an xsi:type attribute so derived types can be written.
        /// </summary>
        void Write209_MethodData(string n, string ns, Calvetix.LCDriver.CBM20A.Pump.MethodData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without an xsi:type attribute a derived instance could not be told apart on reading,
            // so any type other than MethodData is rejected with an exception here.
            if (!needType && ((object) o.GetType() != typeof(Calvetix.LCDriver.CBM20A.Pump.MethodData))) throw CreateUnknownTypeException(o);

            // Passing o registers it as in use until WriteEndElement(o) at the end releases it.
            WriteStartElement(n, ns, o, false, null);
            
            if (needType) WriteXsiType(@"MethodData", @"");
            
            // The attribute has to be written while the start tag is still open, so it comes
            // before every child element.
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString(o.Version));
            // Both enum values are turned into their element text by the Write1 and Write2 helpers
            // before being written.
            WriteElementString(@"Type", @"", Write1_EnumComponentID(((Calvetix.LCDriver.CommonData.EnumComponentID)o.Type)));
            WriteElementString(@"PressureUnit", @"", Write2_EnumPressureUnit(((Calvetix.LCDriver.CommonData.EnumPressureUnit)o.PressureUnit)));
            // WriteElementString writes nothing at all for a null string, so a null
            // ConfigurationXml leaves no element rather than an empty one.
            WriteElementString(@"ConfigurationXml", @"", ((string)o.ConfigurationXml));
            // The Raw variant takes text that XmlConvert has already formatted with the invariant
            // culture, for example true becomes "true" and 1.5 becomes "1.5".
            WriteElementStringRaw(@"UseAdvancedGradientSetting", @"", System.Xml.XmlConvert.ToString(((bool)(o.UseAdvancedGradientSetting))));
            WriteElementStringRaw(@"StopTime", @"", System.Xml.XmlConvert.ToString(((double)(o.StopTime))));
            {
                // A null list omits the FlowProgram wrapper entirely, while an empty list still
                // writes an empty FlowProgram element.
                System.Collections.Generic.List<Calvetix.LCDriver.CommonData.FlowProgramData> flowPrograms = (System.Collections.Generic.List<Calvetix.LCDriver.CommonData.FlowProgramData>)o.FlowProgram;
                if (flowPrograms != null) {
                    WriteStartElement("FlowProgram", "", null, false);
                    for (int i = 0; i < ((System.Collections.ICollection) flowPrograms).Count; i++) {
                        // Items are written with isNullable true, so a null entry becomes a nil
                        // FlowProgramData element; a list of two entries yields a FlowProgram
                        // element with two FlowProgramData children.
                        Write4_FlowProgramData("FlowProgramData", "", ((Calvetix.LCDriver.CommonData.FlowProgramData)flowPrograms[i]), true, false);
                    }
                    // Closes the FlowProgram wrapper; it must come before the next sibling element
                    // is started.
                    WriteEndElement();
                }
            }
            WriteElementStringRaw(@"Flow", @"", System.Xml.XmlConvert.ToString(((double)(o.Flow))));
            WriteElementStringRaw(@"PercentB", @"", System.Xml.XmlConvert.ToString(((double)(o.PercentB))));
            WriteElementStringRaw(@"PercentC", @"", System.Xml.XmlConvert.ToString(((double)(o.PercentC))));
            WriteElementStringRaw(@"PercentD", @"", System.Xml.XmlConvert.ToString(((double)(o.PercentD))));
            // No cast here, so the XmlConvert.ToString overload is picked from the property's
            // declared type.
            WriteElementStringRaw(@"CurveB", @"", System.Xml.XmlConvert.ToString(o.CurveB));
            WriteElementStringRaw(@"CurveC", @"", System.Xml.XmlConvert.ToString(o.CurveC));
            WriteElementStringRaw(@"CurveD", @"", System.Xml.XmlConvert.ToString(o.CurveD));
            WriteElementStringRaw(@"MinimumPressureLimit", @"", System.Xml.XmlConvert.ToString(((double)(o.MinimumPressureLimit))));
            WriteElementStringRaw(@"MaximumPressureLimit", @"", System.Xml.XmlConvert.ToString(((double)(o.MaximumPressureLimit))));
            {
                // Same wrapper pattern as FlowProgram: null omits TimeProgram, an empty list
                // writes it empty.
                System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData> timePrograms = (System.Collections.Generic.List<Calvetix.LCDriver.CommonData.TimeProgramData>)o.TimeProgram;
                if (timePrograms!=null) {
                    WriteStartElement("TimeProgram", "", null, false);
                    for (int i = 0; i < ((System.Collections.ICollection) timePrograms).Count; i++) {
                        // Null entries again become nil TimeProgramData elements because
                        // isNullable is true.
                        Write208_TimeProgramData("TimeProgramData", "", ((Calvetix.LCDriver.CommonData.TimeProgramData)timePrograms[i]), true, false);
                    }
                    WriteEndElement();
                }
            }
            // Nine mixing values follow, one for each pump letter A to C paired with solvent B to
            // D.
            WriteElementStringRaw(@"PumpA_MixingPercentB", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpA_MixingPercentB))));
            WriteElementStringRaw(@"PumpA_MixingPercentC", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpA_MixingPercentC))));
            WriteElementStringRaw(@"PumpA_MixingPercentD", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpA_MixingPercentD))));
            WriteElementStringRaw(@"PumpB_MixingPercentB", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpB_MixingPercentB))));
            WriteElementStringRaw(@"PumpB_MixingPercentC", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpB_MixingPercentC))));
            WriteElementStringRaw(@"PumpB_MixingPercentD", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpB_MixingPercentD))));
            WriteElementStringRaw(@"PumpC_MixingPercentB", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpC_MixingPercentB))));
            WriteElementStringRaw(@"PumpC_MixingPercentC", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpC_MixingPercentC))));
            WriteElementStringRaw(@"PumpC_MixingPercentD", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpC_MixingPercentD))));
            // These three strings follow the null rule above, so a null valve setting leaves no
            // element.
            WriteElementString(@"SolenoidValveA", @"", ((string)o.SolenoidValveA));
            WriteElementString(@"SolenoidValveB", @"", ((string)o.SolenoidValveB));
            WriteElementString(@"SolenoidValveC", @"", ((string)o.SolenoidValveC));
            WriteElementStringRaw(@"UseCompressibilitySetting", @"", System.Xml.XmlConvert.ToString(((bool)(o.UseCompressibilitySetting))));
            // Each pump and solvent pair is written as a Value element immediately followed by its
            // Mode element.
            WriteElementStringRaw(@"PumpA_CompressA_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpA_CompressA_Value))));
            WriteElementStringRaw(@"PumpA_CompressA_Mode", @"", System.Xml.XmlConvert.ToString(o.PumpA_CompressA_Mode));
            WriteElementStringRaw(@"PumpA_CompressB_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpA_CompressB_Value))));
            WriteElementStringRaw(@"PumpA_CompressB_Mode", @"", System.Xml.XmlConvert.ToString(o.PumpA_CompressB_Mode));
            WriteElementStringRaw(@"PumpA_CompressC_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpA_CompressC_Value))));
            WriteElementStringRaw(@"PumpA_CompressC_Mode", @"", System.Xml.XmlConvert.ToString(o.PumpA_CompressC_Mode));
            WriteElementStringRaw(@"PumpA_CompressD_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpA_CompressD_Value))));
            WriteElementStringRaw(@"PumpA_CompressD_Mode", @"", System.Xml.XmlConvert.ToString(o.PumpA_CompressD_Mode));
            WriteElementStringRaw(@"PumpB_CompressA_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpB_CompressA_Value))));
            WriteElementStringRaw(@"PumpB_CompressA_Mode", @"", System.Xml.XmlConvert.ToString(o.PumpB_CompressA_Mode));
            WriteElementStringRaw(@"PumpB_CompressB_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpB_CompressB_Value))));
            WriteElementStringRaw(@"PumpB_CompressB_Mode", @"", System.Xml.XmlConvert.ToString(o.PumpB_CompressB_Mode));
            WriteElementStringRaw(@"PumpB_CompressC_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpB_CompressC_Value))));
            WriteElementStringRaw(@"PumpB_CompressC_Mode", @"", System.Xml.XmlConvert.ToString(o.PumpB_CompressC_Mode));
            WriteElementStringRaw(@"PumpB_CompressD_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpB_CompressD_Value))));
            WriteElementStringRaw(@"PumpB_CompressD_Mode", @"", System.Xml.XmlConvert.ToString(o.PumpB_CompressD_Mode));
            WriteElementStringRaw(@"PumpC_CompressA_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpC_CompressA_Value))));
            WriteElementStringRaw(@"PumpC_CompressA_Mode", @"", System.Xml.XmlConvert.ToString(o.PumpC_CompressA_Mode));
            WriteElementStringRaw(@"PumpC_CompressB_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpC_CompressB_Value))));
            WriteElementStringRaw(@"PumpC_CompressB_Mode", @"", System.Xml.XmlConvert.ToString(o.PumpC_CompressB_Mode));
            WriteElementStringRaw(@"PumpC_CompressC_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpC_CompressC_Value))));
            WriteElementStringRaw(@"PumpC_CompressC_Mode", @"", System.Xml.XmlConvert.ToString(o.PumpC_CompressC_Mode));
            WriteElementStringRaw(@"PumpC_CompressD_Value", @"", System.Xml.XmlConvert.ToString(((double)(o.PumpC_CompressD_Value))));
            WriteElementStringRaw(@"PumpC_CompressD_Mode", @"", System.Xml.XmlConvert.ToString(o.PumpC_CompressD_Mode));
            // Four purge lines are written first, then the four matching purge times, rather than
            // interleaved.
            WriteElementStringRaw(@"PurgeLine1st", @"", System.Xml.XmlConvert.ToString(o.PurgeLine1st));
            WriteElementStringRaw(@"PurgeLine2nd", @"", System.Xml.XmlConvert.ToString(o.PurgeLine2nd));
            WriteElementStringRaw(@"PurgeLine3rd", @"", System.Xml.XmlConvert.ToString(o.PurgeLine3rd));
            WriteElementStringRaw(@"PurgeLine4th", @"", System.Xml.XmlConvert.ToString(o.PurgeLine4th));
            WriteElementStringRaw(@"PurgeTime1st", @"", System.Xml.XmlConvert.ToString(o.PurgeTime1st));
            WriteElementStringRaw(@"PurgeTime2nd", @"", System.Xml.XmlConvert.ToString(o.PurgeTime2nd));
            WriteElementStringRaw(@"PurgeTime3rd", @"", System.Xml.XmlConvert.ToString(o.PurgeTime3rd));
            WriteElementStringRaw(@"PurgeTime4th", @"", System.Xml.XmlConvert.ToString(o.PurgeTime4th));
            WriteElementStringRaw(@"InitConcReplacement", @"", System.Xml.XmlConvert.ToString(((bool)(o.InitConcReplacement))));
            WriteElementStringRaw(@"InitConcReplacementTime", @"", System.Xml.XmlConvert.ToString(o.InitConcReplacementTime));
            // Closes the root element and releases o from the in-use tracking started at
            // WriteStartElement.
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes one time-program entry, with the same null, nil and exact-type checks as
        /// Write209_MethodData.
        /// </summary>
        void Write208_TimeProgramData(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object) o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData))) throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, o, false, null);
            
            if (needType) WriteXsiType(@"TimeProgramData", @"");
            
            WriteElementStringRaw(@"Time", @"", System.Xml.XmlConvert.ToString(((double)(o.Time))));
            // Passed with isNullable false, so the helper is told not to emit a nil element for a
            // null command.
            Write207_CommandBase(@"Command", @"", ((Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase)o.Command), false, false);
            // A null comment is skipped entirely, following WriteElementString's null rule.
            WriteElementString(@"Comment", @"", ((string)o.Comment));
            WriteEndElement(o);
        }
    }
}
