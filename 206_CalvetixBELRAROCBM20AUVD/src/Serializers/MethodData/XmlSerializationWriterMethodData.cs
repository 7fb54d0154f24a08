/*
 * Turns a UV detector method object into XML under a root UVMethod element, with child elements in
 * a fixed order. Write157_UVMethod starts the document and hands the object to
 * Write156_MethodData. That method writes the scalar settings, then loops over the time program
 * list, passing each entry to Write155_TimeProgramData. All writers share one output stream, so
 * every opened element is closed before its caller continues.
 */
namespace Calvetix.BELRARO.CBM20A.UVD.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// A null argument still yields a document, holding only a UVMethod element marked nil.
        /// </summary>
        public void Write157_UVMethod(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"UVMethod", @"");
                return;
            }
            TopLevelElement();
            // Passing needType false means the exact-type check in Write156_MethodData applies to
            // the root object.
            Write156_MethodData(@"UVMethod", @"", ((global::Calvetix.BELRARO.CBM20A.UVD.MethodData)o), true, false);
        }
        
        /// <summary>
        /// isNullable decides whether null gives a nil element or nothing, and needType decides
        /// whether an xsi:type attribute is written instead of requiring the exact type.
        /// </summary>
        private void Write156_MethodData(string n, string ns, global::Calvetix.BELRARO.CBM20A.UVD.MethodData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without xsi:type, a derived instance could not be told apart on reading, so it is
            // rejected with an exception.
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)(t) != (object)(typeof(global::Calvetix.BELRARO.CBM20A.UVD.MethodData))) throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"MethodData", @"");
            // Version is an attribute, so it must come after WriteStartElement and before any
            // child element; for example, Version 3 gives Version="3".
            WriteAttribute(@"Version", @"", ((string)(System.Xml.XmlConvert.ToString(((int)(o.@Version))))));
            // Enum fields become text through their own Write helpers. Fields cast to int are
            // written as numbers, so Lamp 2 gives <Lamp>2</Lamp>.
            WriteElementString(@"Type", @"", Write1_EnumComponentID(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID)(o.@Type))));
            WriteElementString(@"Model", @"", Write2_EnumUvdType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType)(o.@Model))));
            // WriteElementString escapes its value, so the embedded configuration markup becomes
            // text content, not child elements.
            WriteElementString(@"ConfigurationXml", @"", ((string)(o.@ConfigurationXml)));
            // Raw writing skips escaping, which suits the invariant-culture text XmlConvert
            // returns, such as true or 0.5.
            WriteElementStringRaw(@"DataAcquisition", @"", ((string)(System.Xml.XmlConvert.ToString(((bool)(o.@DataAcquisition))))));
            WriteElementStringRaw(@"UseAcquisitionStopTime", @"", ((string)(System.Xml.XmlConvert.ToString(((bool)(o.@UseAcquisitionStopTime))))));
            WriteElementStringRaw(@"AcquisitionStopTime", @"", ((string)(System.Xml.XmlConvert.ToString(((double)(o.@AcquisitionStopTime))))));
            WriteElementStringRaw(@"Lamp", @"", ((string)(System.Xml.XmlConvert.ToString(((int)(o.@Lamp))))));
            WriteElementStringRaw(@"WavelengthMode", @"", ((string)(System.Xml.XmlConvert.ToString(((int)(o.@WavelengthMode))))));
            WriteElementStringRaw(@"Wavelength1", @"", ((string)(System.Xml.XmlConvert.ToString(((double)(o.@Wavelength1))))));
            WriteElementStringRaw(@"Wavelength2", @"", ((string)(System.Xml.XmlConvert.ToString(((double)(o.@Wavelength2))))));
            WriteElementStringRaw(@"SamplingRateSelectMode", @"", ((string)(System.Xml.XmlConvert.ToString(((int)(o.@SamplingRateSelectMode))))));
            WriteElementStringRaw(@"SamplingRate", @"", ((string)(System.Xml.XmlConvert.ToString(((int)(o.@SamplingRate))))));
            WriteElementStringRaw(@"Response", @"", ((string)(System.Xml.XmlConvert.ToString(((int)(o.@Response))))));
            WriteElementString(@"Polarity", @"", Write3_EnumPolarity(((global::Calvetix.BELRARO.CBM20A.UVD.MethodData.EnumPolarity)(o.@Polarity))));
            WriteElementStringRaw(@"UseTemperatureControl", @"", ((string)(System.Xml.XmlConvert.ToString(((bool)(o.@UseTemperatureControl))))));
            WriteElementStringRaw(@"CellTemperature", @"", ((string)(System.Xml.XmlConvert.ToString(((double)(o.@CellTemperature))))));
            WriteElementStringRaw(@"AutoZero", @"", ((string)(System.Xml.XmlConvert.ToString(((bool)(o.@AutoZero))))));
            WriteElementStringRaw(@"IntensityUnit", @"", ((string)(System.Xml.XmlConvert.ToString(((int)(o.@IntensityUnit))))));
            WriteElementStringRaw(@"AuxRange", @"", ((string)(System.Xml.XmlConvert.ToString(((int)(o.@AuxRange))))));
            WriteElementString(@"RecycleMode", @"", Write4_EnumRecycleMode(((global::Calvetix.BELRARO.CBM20A.UVD.MethodData.EnumRecycleMode)(o.@RecycleMode))));
            WriteElementStringRaw(@"RecycleThresholdLevel", @"", ((string)(System.Xml.XmlConvert.ToString(((double)(o.@RecycleThresholdLevel))))));
            WriteElementStringRaw(@"RecycleValveDelayTime", @"", ((string)(System.Xml.XmlConvert.ToString(((double)(o.@RecycleValveDelayTime))))));
            WriteElementStringRaw(@"RecorderMode", @"", ((string)(System.Xml.XmlConvert.ToString(((int)(o.@RecorderMode))))));
            WriteElementStringRaw(@"RecorderRatioRange", @"", ((string)(System.Xml.XmlConvert.ToString(((int)(o.@RecorderRatioRange))))));
            WriteElementStringRaw(@"RecorderRatioThreshold", @"", ((string)(System.Xml.XmlConvert.ToString(((double)(o.@RecorderRatioThreshold))))));
            WriteElementStringRaw(@"RecorderSyncWithIntegratorRange", @"", ((string)(System.Xml.XmlConvert.ToString(((bool)(o.@RecorderSyncWithIntegratorRange))))));
            WriteElementStringRaw(@"RecorderOutputRange", @"", ((string)(System.Xml.XmlConvert.ToString(((double)(o.@RecorderOutputRange))))));
            // A null TimeProgram leaves out the wrapper element entirely, while an empty list
            // writes an empty TimeProgram element.
            System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData> a_0 = ((System.Collections.Generic.List<global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>)(o.@TimeProgram));
            if (a_0 != null) {
                WriteStartElement(@"TimeProgram", @"", null, false);
                for (int ia_0 = 0; ia_0 < ((System.Collections.ICollection)(a_0)).Count; ia_0++) {
                    // Entries are written with isNullable true, so a null entry becomes a nil
                    // TimeProgramData element and keeps its position.
                    Write155_TimeProgramData(@"TimeProgramData", @"", ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData)a_0[ia_0]), true, false);
                }
                WriteEndElement();
            }
            // Closes the MethodData element opened with o above, after the TimeProgram child.
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one timed step (Time, Command and Comment) with the same null and exact-type
        /// rules as Write156_MethodData.
        /// </summary>
        private void Write155_TimeProgramData(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)(t) != (object)(typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData))) throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"TimeProgramData", @"");
            WriteElementStringRaw(@"Time", @"", ((string)(System.Xml.XmlConvert.ToString(((double)(o.@Time))))));
            // Command is passed with both flags false, so Write154_CommandBase decides what a null
            // or derived command produces.
            Write154_CommandBase(@"Command", @"", ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase)(o.@Command)), false, false);
            WriteElementString(@"Comment", @"", ((string)(o.@Comment)));
            WriteEndElement(o);
        }
    }
}
