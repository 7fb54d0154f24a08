/*
 * Writes a CancelAutoPurgeRequest as XML. Write3_CancelAutoPurgeRequest starts the document and
 * writes a nil-marked root element for null input; otherwise it hands off to
 * Write2_CancelAutoPurgeRequest. That method emits the element with a single CancelLine child
 * converted through XmlConvert.ToString.
 */
using System.Xml;
using System.Xml.Serialization;


namespace Calvetix.LCDriver.LC2030.SystemController.Serializers.CancelAutoPurgeRequest
{
    public class XmlSerializationWriterCancelAutoPurgeRequest : System.Xml.Serialization.XmlSerializationWriter
    {

        protected override void InitCallbacks()
        {
        }

        public void Write3_CancelAutoPurgeRequest(object o)
        {
            WriteStartDocument();
            if (o == null)
            {
                WriteNullTagLiteral(@"CancelAutoPurgeRequest", @"");
                return;
            }
            TopLevelElement();
            Write2_CancelAutoPurgeRequest(@"CancelAutoPurgeRequest", @"", ((Calvetix.LCDriver.LC2030.SystemController.CancelAutoPurgeRequest)o), true, false);
        }

        void Write2_CancelAutoPurgeRequest(string n, string ns, Calvetix.LCDriver.LC2030.SystemController.CancelAutoPurgeRequest o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false, a subclass instance throws rather than being written as the
            // base element; only the exact type passes.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.LC2030.SystemController.CancelAutoPurgeRequest))
                throw CreateUnknownTypeException((object)o);
            WriteStartElement(n, ns, (object)o, false, null);
            if (needType)
                WriteXsiType(@"CancelAutoPurgeRequest", @"");
            WriteElementStringRaw(@"CancelLine", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.LC2030.SystemController.CancelAutoPurgeRequest)o).@CancelLine));
            WriteEndElement((object)o);
        }
    }
}
