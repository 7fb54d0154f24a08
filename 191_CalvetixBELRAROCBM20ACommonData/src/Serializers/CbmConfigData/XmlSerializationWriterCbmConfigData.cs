/*
 * Writes a CbmConfigData object as an XML document. Write3_CbmConfigData starts the document and
 * either writes a nil root for null or calls Write2_CbmConfigData. Write2_CbmConfigData emits the
 * nine child elements in a fixed order, which the reader accepts in any order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.CbmConfigData {
    public class XmlSerializationWriterCbmConfigData : global::System.Xml.Serialization.XmlSerializationWriter {
        
        public void Write3_CbmConfigData(object o) {
            this.WriteStartDocument();
            // A null object still produces a root element, marked nil, so the reader gets null
            // back.
            if ((o == null)) {
                this.WriteNullTagLiteral(@"CbmConfigData", @"");
                return;
            }
            this.TopLevelElement();
            // needType false demands the exact CbmConfigData type, so a subclass throws in
            // Write2_CbmConfigData.
            this.Write2_CbmConfigData(@"CbmConfigData", @"", ((global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData)(o)), true, false);
        }
        
        private void Write2_CbmConfigData(string n, string ns, global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Without an xsi:type attribute a subclass could not be told apart when read back, so
            // it is refused here.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"CbmConfigData", @"");
            }
            // Numbers go through XmlConvert and are written raw because their digits need no
            // escaping; the reader parses each one back with the matching XmlConvert method.
            this.WriteElementStringRaw(@"CH", @"", System.Xml.XmlConvert.ToString(((byte)(o.@CH))));
            this.WriteElementStringRaw(@"ID", @"", System.Xml.XmlConvert.ToString(((byte)(o.@ID))));
            this.WriteElementStringRaw(@"Port", @"", System.Xml.XmlConvert.ToString(((byte)(o.@Port))));
            // WriteElementString escapes the text, and a null string writes no element, so that
            // property reads back as its default.
            this.WriteElementString(@"Name", @"", ((string)(o.@Name)));
            this.WriteElementString(@"RomVersion", @"", ((string)(o.@RomVersion)));
            this.WriteElementString(@"SerialNo", @"", ((string)(o.@SerialNo)));
            this.WriteElementStringRaw(@"SubID", @"", System.Xml.XmlConvert.ToString(((ushort)(o.@SubID))));
            this.WriteElementStringRaw(@"Data", @"", System.Xml.XmlConvert.ToString(((uint)(o.@Data))));
            this.WriteElementStringRaw(@"CbmData", @"", System.Xml.XmlConvert.ToString(((uint)(o.@CbmData))));
            this.WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
}
