#pragma warning disable 1591

namespace Calvetix.LCDriver.CBM20A.FLD.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        public void Write209_RFMethod(object o) {
            WriteStartDocument();
            // A null root still yields a document: an RFMethod element marked xsi:nil, so a reader
            // gets a null back rather than an empty file.
            if ((object)(o) == null) {
                WriteNullTagLiteral(@"RFMethod", @"");
                return;
            }
            TopLevelElement();
            // isNullable is true and needType false, so no xsi:type is written and the exact-type
            // check in Write208_MethodData applies.
            Write208_MethodData(@"RFMethod", @"", ((global::Calvetix.LCDriver.CBM20A.FLD.MethodData)(o)), true, false);
        }
        
        /// <summary>
        /// n and ns give the element name and namespace; isNullable decides whether a null writes a
        /// nil tag or nothing at all; needType adds an xsi:type attribute naming MethodData.
        /// </summary>
        private void Write208_MethodData(string n, string ns, global::Calvetix.LCDriver.CBM20A.FLD.MethodData o, bool isNullable, bool needType) {
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without xsi:type, the element name alone identifies the type, so only an exact
            // MethodData is accepted; an instance of a derived class throws here instead of being
            // written as if it were the base type.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.LCDriver.CBM20A.FLD.MethodData)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"MethodData", @"");
            // Version goes out as an attribute of the element, not a child element, and is written
            // before any child.
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@Version)));
            // The two enum fields are turned into text by Write1_EnumComponentID and
            // Write2_EnumFldType and then escaped by WriteElementString.
            WriteElementString(@"Type", @"", Write1_EnumComponentID(((global::Calvetix.LCDriver.CommonData.EnumComponentID)o.@Type)));
            WriteElementString(@"Model", @"", Write2_EnumFldType(((global::Calvetix.LCDriver.CommonData.EnumFldType)o.@Model)));
            // ConfigurationXml is written escaped, so any markup inside it ends up as text content
            // rather than as nested elements.
            WriteElementString(@"ConfigurationXml", @"", ((global::System.String)o.@ConfigurationXml));
            // XmlConvert gives culture-independent text, so booleans become "true" or "false" and
            // a double such as 12.5 stays "12.5" under any locale; that output needs no escaping,
            // which is why the Raw writer is used.
            WriteElementStringRaw(@"DataAcquisition", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@DataAcquisition)));
            WriteElementStringRaw(@"UseAcquisitionStopTime", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@UseAcquisitionStopTime)));
            WriteElementStringRaw(@"AcquisitionStopTime", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@AcquisitionStopTime)));
            // These settings are cast to Int32 and written as plain integer text.
            WriteElementStringRaw(@"Lamp", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@Lamp)));
            WriteElementStringRaw(@"WavelengthMode", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@WavelengthMode)));
            WriteElementStringRaw(@"EmissionWavelength1_ZeroOrder", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@EmissionWavelength1_ZeroOrder)));
            WriteElementStringRaw(@"ExcitationWavelength1", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@ExcitationWavelength1)));
            WriteElementStringRaw(@"EmissionWavelength1", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@EmissionWavelength1)));
            WriteElementStringRaw(@"ExcitationWavelength2", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@ExcitationWavelength2)));
            WriteElementStringRaw(@"EmissionWavelength2", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@EmissionWavelength2)));
            WriteElementStringRaw(@"ExcitationWavelength3", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@ExcitationWavelength3)));
            WriteElementStringRaw(@"EmissionWavelength3", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@EmissionWavelength3)));
            WriteElementStringRaw(@"ExcitationWavelength4", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@ExcitationWavelength4)));
            WriteElementStringRaw(@"EmissionWavelength4", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@EmissionWavelength4)));
            WriteElementStringRaw(@"SamplingRateSelectMode", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@SamplingRateSelectMode)));
            WriteElementStringRaw(@"SamplingRate", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@SamplingRate)));
            WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@Response)));
            WriteElementStringRaw(@"Gain", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@Gain)));
            WriteElementStringRaw(@"Sensitivity", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@Sensitivity)));
            WriteElementStringRaw(@"UseTemperatureControl", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@UseTemperatureControl)));
            WriteElementStringRaw(@"CellTemperature", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@CellTemperature)));
            WriteElementStringRaw(@"AutoZero", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@AutoZero)));
            WriteElementStringRaw(@"AnalogOutput1Mode", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@AnalogOutput1Mode)));
            WriteElementStringRaw(@"AnalogOutput1Range", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@AnalogOutput1Range)));
            WriteElementStringRaw(@"AnalogOutput2Mode", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@AnalogOutput2Mode)));
            WriteElementStringRaw(@"AnalogOutput2Range", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@AnalogOutput2Range)));
            {
                // When TimeProgram is null the whole TimeProgram element is left out; an empty
                // list still writes an empty TimeProgram wrapper.
                System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData> a = (System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData>)((System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData>)o.@TimeProgram);
                if (a != null) {
                    WriteStartElement(@"TimeProgram", @"", null, false);
                    for (int ia = 0; ia < ((System.Collections.ICollection)a).Count; ia++) {
                        // Each entry is named TimeProgramData and written with isNullable true, so
                        // a null slot becomes a nil element and the count and order of entries are
                        // kept.
                        Write207_TimeProgramData(@"TimeProgramData", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData)a[((int)ia)]), true, false);
                    }
                    WriteEndElement();
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Follows the same null, nil and exact-type rules as Write208_MethodData, but for one
        /// time-program entry.
        /// </summary>
        private void Write207_TimeProgramData(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData o, bool isNullable, bool needType) {
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"TimeProgramData", @"");
            WriteElementStringRaw(@"Time", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@Time)));
            // Command is handed on with isNullable and needType both false; its content is written
            // by Write206_CommandBase between Time and Comment.
            Write206_CommandBase(@"Command", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase)o.@Command), false, false);
            WriteElementString(@"Comment", @"", ((global::System.String)o.@Comment));
            // Closes the TimeProgramData element opened above, after Comment, so that the children
            // stay in the order Time, Command, Comment.
            WriteEndElement(o);
        }
    }
}

#pragma warning restore 1591
