/*
 * Writes a ModuleStatusData object as one ModuleStatusData root element with 21 child elements, in
 * a fixed order. Write3_ModuleStatusData handles the document start and a null object, then hands
 * off to Write2_ModuleStatusData for the fields. All values are numbers or a bool, so each one is
 * formatted with XmlConvert in culture-independent text.
 */
using System;
using System.CodeDom;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.ModuleStatusData {
    public class XmlSerializationWriterModuleStatusData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Entry point. A null object is written as a nil-tagged ModuleStatusData root, not as an
        /// empty document.
        /// </summary>
        public void Write3_ModuleStatusData(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"ModuleStatusData", @"");
                return;
            }
            
            TopLevelElement();
            Write2_ModuleStatusData(@"ModuleStatusData", @"", ((Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData)o), true, false);
        }
        
        /// <summary>
        /// Writes the element named n. With needType false, the object must be exactly
        /// ModuleStatusData, and a subclass throws. With needType true, an xsi:type attribute names
        /// the type.
        /// </summary>
        private void Write2_ModuleStatusData(string n, string ns, Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType(@"ModuleStatusData", @"");
            // Doubles use XmlConvert.ToString, which gives round-trippable invariant text. For
            // example, 12.5 becomes "12.5", and NaN and infinity become "NaN" and "INF", not
            // culture-specific forms.
            WriteElementStringRaw(@"Pressure", @"", System.Xml.XmlConvert.ToString((double)((double)o.@Pressure)));
            WriteElementStringRaw(@"ValvePosition", @"", System.Xml.XmlConvert.ToString((int)o.@ValvePosition));
            WriteElementStringRaw(@"DegasPressure", @"", System.Xml.XmlConvert.ToString((double)((double)o.@DegasPressure)));
            WriteElementStringRaw(@"CompressA_Value", @"", System.Xml.XmlConvert.ToString((double)((double)o.@CompressA_Value)));
            WriteElementStringRaw(@"CompressB_Value", @"", System.Xml.XmlConvert.ToString((double)((double)o.@CompressB_Value)));
            WriteElementStringRaw(@"CompressC_Value", @"", System.Xml.XmlConvert.ToString((double)((double)o.@CompressC_Value)));
            WriteElementStringRaw(@"CompressD_Value", @"", System.Xml.XmlConvert.ToString((double)((double)o.@CompressD_Value)));
            // The delivered-volume, capacity and remaining fields are written as ints, so their
            // text has no decimal point. For example, 1000 becomes "1000".
            WriteElementStringRaw(@"TotalDeliveredVolumeL", @"", System.Xml.XmlConvert.ToString((int)o.@TotalDeliveredVolumeL));
            WriteElementStringRaw(@"TotalDeliveredVolumeR", @"", System.Xml.XmlConvert.ToString((int)o.@TotalDeliveredVolumeR));
            WriteElementStringRaw(@"SolventA_Capacity", @"", System.Xml.XmlConvert.ToString((int)o.@SolventA_Capacity));
            WriteElementStringRaw(@"SolventB_Capacity", @"", System.Xml.XmlConvert.ToString((int)o.@SolventB_Capacity));
            WriteElementStringRaw(@"SolventC_Capacity", @"", System.Xml.XmlConvert.ToString((int)o.@SolventC_Capacity));
            WriteElementStringRaw(@"SolventD_Capacity", @"", System.Xml.XmlConvert.ToString((int)o.@SolventD_Capacity));
            WriteElementStringRaw(@"SolventA_Remaining", @"", System.Xml.XmlConvert.ToString((int)o.@SolventA_Remaining));
            WriteElementStringRaw(@"SolventB_Remaining", @"", System.Xml.XmlConvert.ToString((int)o.@SolventB_Remaining));
            WriteElementStringRaw(@"SolventC_Remaining", @"", System.Xml.XmlConvert.ToString((int)o.@SolventC_Remaining));
            WriteElementStringRaw(@"SolventD_Remaining", @"", System.Xml.XmlConvert.ToString((int)o.@SolventD_Remaining));
            WriteElementStringRaw(@"MixingPercentB", @"", System.Xml.XmlConvert.ToString((double)((double)o.@MixingPercentB)));
            WriteElementStringRaw(@"MixingPercentC", @"", System.Xml.XmlConvert.ToString((double)((double)o.@MixingPercentC)));
            WriteElementStringRaw(@"MixingPercentD", @"", System.Xml.XmlConvert.ToString((double)((double)o.@MixingPercentD)));
            // PumpOn is written as "true" or "false". It comes last in the fixed output order, and
            // any reader that relies on order must expect it there.
            WriteElementStringRaw(@"PumpOn", @"", System.Xml.XmlConvert.ToString((bool)o.@PumpOn));
            WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
        
    }
}
