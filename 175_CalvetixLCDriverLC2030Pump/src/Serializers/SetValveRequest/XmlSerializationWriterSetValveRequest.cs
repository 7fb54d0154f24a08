/*
 * Writes a SetValveRequest as an XML element named SetValveRequest, with five child elements that
 * hold the mobile phase port and the valve positions of ports A to D as text.
 * Write3_SetValveRequest starts the document and handles a null root, then passes the object to
 * Write2_SetValveRequest, which writes the element itself.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Pump.Serializers.SetValveRequest {
    using System.Xml.Serialization;
    
    
    public class XmlSerializationWriterSetValveRequest : System.Xml.Serialization.XmlSerializationWriter {
        
        public void Write3_SetValveRequest(object o) {
            WriteStartDocument();
            // A null request still produces a document, holding a nil-marked SetValveRequest
            // element instead of nothing.
            if ((o == null)) {
                WriteNullTagLiteral(@"SetValveRequest", @"");
                return;
            }
            TopLevelElement();
            this.Write2_SetValveRequest(@"SetValveRequest", @"", ((global::Calvetix.LCDriver.LC2030.Pump.SetValveRequest)(o)), true, false);
        }
        
        private void Write2_SetValveRequest(string n, string ns, global::Calvetix.LCDriver.LC2030.Pump.SetValveRequest o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable == true)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // When needType is false, only the exact SetValveRequest type passes; a subclass
            // instance throws instead of being written without its xsi:type.
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Calvetix.LCDriver.LC2030.Pump.SetValveRequest)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                WriteXsiType(@"SetValveRequest", @"");
            }
            // The children are written in this fixed order, each as the text of its string
            // property.
            WriteElementString(@"MobilePhasePort", @"", ((string)(o.MobilePhasePort)));
            WriteElementString(@"PortA_ValvePosition", @"", ((string)(o.PortA_ValvePosition)));
            WriteElementString(@"PortB_ValvePosition", @"", ((string)(o.PortB_ValvePosition)));
            WriteElementString(@"PortC_ValvePosition", @"", ((string)(o.PortC_ValvePosition)));
            WriteElementString(@"PortD_ValvePosition", @"", ((string)(o.PortD_ValvePosition)));
            WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
}

#pragma warning restore 1591
