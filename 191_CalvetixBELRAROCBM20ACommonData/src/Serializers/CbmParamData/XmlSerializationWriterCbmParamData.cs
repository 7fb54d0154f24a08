/*
 * Writes a CbmParamData object as an XML document: Write3_CbmParamData starts the document and
 * writes a nil root for null, or calls Write2_CbmParamData to emit Command and then Value.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmParamData {
    public class XmlSerializationWriterCbmParamData : global::System.Xml.Serialization.XmlSerializationWriter {
        
        public void Write3_CbmParamData(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral(@"CbmParamData", @"");
                return;
            }
            this.TopLevelElement();
            // needType false makes Write2_CbmParamData accept only the exact CbmParamData type.
            this.Write2_CbmParamData(@"CbmParamData", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData)(o)), true, false);
        }
        
        private void Write2_CbmParamData(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // A subclass would carry no xsi:type and could not be read back as itself, so it is
            // refused.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.CbmParamData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"CbmParamData", @"");
            }
            // Text is escaped, and a null string writes no element, so the reader leaves that
            // property at its default.
            this.WriteElementString(@"Command", @"", ((string)(o.@Command)));
            this.WriteElementString(@"Value", @"", ((string)(o.@Value)));
            this.WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
}
