/*
 * Writes a standalone ResultData object as the root ResultData element in the empty namespace. A
 * null object produces a root element marked xsi:nil="true". Otherwise Write2_ResultData emits
 * ResourceResult and ResultString in that order, leaving out any that are null.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.ResultData {
    using System.Xml.Serialization;
    
    
    public class XmlSerializationWriterResultData : System.Xml.Serialization.XmlSerializationWriter {
        
        public void Write3_ResultData(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral("ResultData", "");
                return;
            }
            this.TopLevelElement();
            this.Write2_ResultData("ResultData", "", ((Calvetix.BELRARO.CBM20A.CommonData.ResultData)(o)), true, false);
        }
        
        private void Write2_ResultData(string n, string ns, Calvetix.BELRARO.CBM20A.CommonData.ResultData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // With needType false, only the exact ResultData type is accepted; a subclass throws.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.CommonData.ResultData))) {
                    throw this.CreateUnknownTypeException(((object)(o)));
                }
            }
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) {
                this.WriteXsiType("ResultData", "");
            }
            this.WriteElementString("ResourceResult", "", ((string)(o.ResourceResult)));
            this.WriteElementString("ResultString", "", ((string)(o.ResultString)));
            this.WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
}
