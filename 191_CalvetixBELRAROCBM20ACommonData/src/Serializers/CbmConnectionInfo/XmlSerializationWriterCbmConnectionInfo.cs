/*
 * Writes a CbmConnectionInfo object as an XML document: Write3_CbmConnectionInfo starts the
 * document and writes either a nil root for null or, through Write2_CbmConnectionInfo, an element
 * holding Address, Type and SubAddress in that order.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmConnectionInfo {
    public class XmlSerializationWriterCbmConnectionInfo : global::System.Xml.Serialization.XmlSerializationWriter {
        
        public void Write3_CbmConnectionInfo(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral(@"CbmConnectionInfo", @"");
                return;
            }
            this.TopLevelElement();
            // needType false means only the exact CbmConnectionInfo type passes the check in
            // Write2_CbmConnectionInfo.
            this.Write2_CbmConnectionInfo(@"CbmConnectionInfo", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo)(o)), true, false);
        }
        
        private void Write2_CbmConnectionInfo(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // A subclass would be written without xsi:type and could not be read back as itself,
            // so it throws.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.CbmConnectionInfo))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"CbmConnectionInfo", @"");
            }
            // A null string is skipped rather than written, so the reader leaves that property at
            // its default.
            this.WriteElementString(@"Address", @"", ((string)(o.@Address)));
            this.WriteElementString(@"Type", @"", ((string)(o.@Type)));
            this.WriteElementString(@"SubAddress", @"", ((string)(o.@SubAddress)));
            this.WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
}
