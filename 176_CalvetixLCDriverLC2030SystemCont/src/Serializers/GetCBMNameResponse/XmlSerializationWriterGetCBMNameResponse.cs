/*
 * Writes a GetCBMNameResponse object as XML through the XmlSerializationWriter base.
 * Write4_GetCBMNameResponse is the entry point: it starts the document, handles a null root, then
 * passes the object to Write3_GetCBMNameResponse. That method emits the root element, delegates
 * its Result to Write2_ResultData, then writes the two name strings. Both private writers accept
 * only the exact declared type and throw for anything else, including subclasses.
 */
namespace Calvetix.LCDriver.LC2030.SystemController.Serializers.GetCBMNameResponse {
    using System.Xml.Serialization;
    using System;
    using System.Xml;
    using Calvetix.LCDriver.LC2030.SystemController;
    
    
    public class XmlSerializationWriterGetCBMNameResponse : System.Xml.Serialization.XmlSerializationWriter {
        
        public void Write4_GetCBMNameResponse(object o) {
            this.WriteStartDocument();
            // A null root still produces a document: a single GetCBMNameResponse element marked as
            // nil, with no children.
            if ((o == null)) {
                this.WriteNullTagLiteral(@"GetCBMNameResponse", @"");
                return;
            }
            this.TopLevelElement();
            this.Write3_GetCBMNameResponse(@"GetCBMNameResponse", @"", ((Calvetix.LCDriver.LC2030.SystemController.GetCBMNameResponse)(o)), true, false);
        }
        
        private void Write3_GetCBMNameResponse(string n, string ns, Calvetix.LCDriver.LC2030.SystemController.GetCBMNameResponse o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // With needType false, the runtime type must equal GetCBMNameResponse exactly, so a
            // derived instance reaches CreateUnknownTypeException instead of being written.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.LC2030.SystemController.GetCBMNameResponse))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) {
                this.WriteXsiType(@"GetCBMNameResponse", @"");
            }
            // Result is passed with isNullable false, so a null Result writes no Result element at
            // all rather than a nil tag; children come out in the fixed order Result, CBMName,
            // PDAName.
            this.Write2_ResultData(@"Result", @"", ((Calvetix.LCDriver.CommonData.ResultData)(o.@Result)), false, false);
            // WriteElementString skips a null value, so a null CBMName or PDAName leaves that
            // element out entirely rather than writing an empty one.
            this.WriteElementString(@"CBMName", @"", ((string)(o.@CBMName)));
            this.WriteElementString(@"PDAName", @"", ((string)(o.@PDAName)));
            this.WriteEndElement(o);
        }
        
        private void Write2_ResultData(string n, string ns, Calvetix.LCDriver.CommonData.ResultData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.ResultData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) {
                this.WriteXsiType(@"ResultData", @"");
            }
            this.WriteElementString(@"ResourceResult", @"", ((string)(o.@ResourceResult)));
            this.WriteElementString(@"ResultString", @"", ((string)(o.@ResultString)));
            this.WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
}
