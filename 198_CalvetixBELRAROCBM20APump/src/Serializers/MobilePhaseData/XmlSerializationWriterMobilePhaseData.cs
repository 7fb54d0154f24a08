/*
 * Serializes a MobilePhaseData object to XML: the public entry point writes the document start and
 * then either a nil-marked MobilePhaseData element or hands the object to the element writer,
 * which emits five float fields and then four solvent-name strings in a fixed order.
 */
using System;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MobilePhaseData {
    public class XmlSerializationWriterMobilePhaseData : System.Xml.Serialization.XmlSerializationWriter {
        
        public void Write3_MobilePhaseData(object o) {
            WriteStartDocument();
            // A null root still produces an empty, nil-marked MobilePhaseData element rather than
            // an empty document.
            if (o == null) {
                WriteNullTagLiteral(@"MobilePhaseData", @"");
                return;
            }
            TopLevelElement();
            Write2_MobilePhaseData(@"MobilePhaseData", @"", ((global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData)o), true, false);
        }
        
        void Write2_MobilePhaseData(string n, string ns, global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is false, only the exact MobilePhaseData type is accepted; a subclass
            // instance throws instead of being written without its extra members.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.Pump.MobilePhaseData)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"MobilePhaseData", @"");
            // XmlConvert formats floats independently of culture, so 12.5 stays "12.5" even under
            // a locale that uses a comma as the decimal separator.
            WriteElementStringRaw(@"SetVolumeA", @"", System.Xml.XmlConvert.ToString((System.Single)((System.Single)o.@SetVolumeA)));
            WriteElementStringRaw(@"SetVolumeB", @"", System.Xml.XmlConvert.ToString((System.Single)((System.Single)o.@SetVolumeB)));
            WriteElementStringRaw(@"SetVolumeC", @"", System.Xml.XmlConvert.ToString((System.Single)((System.Single)o.@SetVolumeC)));
            WriteElementStringRaw(@"SetVolumeD", @"", System.Xml.XmlConvert.ToString((System.Single)((System.Single)o.@SetVolumeD)));
            WriteElementStringRaw(@"AlarmLevel", @"", System.Xml.XmlConvert.ToString((System.Single)((System.Single)o.@AlarmLevel)));
            // A null solvent name leaves out its element.
            WriteElementString(@"SolventNameA", @"", ((global::System.String)o.@SolventNameA));
            WriteElementString(@"SolventNameB", @"", ((global::System.String)o.@SolventNameB));
            WriteElementString(@"SolventNameC", @"", ((global::System.String)o.@SolventNameC));
            WriteElementString(@"SolventNameD", @"", ((global::System.String)o.@SolventNameD));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// This empty override registers no type callbacks.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
