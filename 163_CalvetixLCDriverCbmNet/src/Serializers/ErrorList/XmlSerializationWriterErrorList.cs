/*
 * Writes an ErrorList object as XML in the shape the ErrorList reader expects. The output is an
 * ErrorList root in no namespace with one Error element per array entry, each holding ErrorType,
 * ErrorCode, ErrorUnit and ErrorMsg. Write4_ErrorList is the entry point; it calls
 * Write3_ErrorList, which calls Write2_ErrorListError for each entry.
 */
namespace Calvetix.LCDriver.CbmNet.Serializers.ErrorList {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public class XmlSerializationWriterErrorList : System.Xml.Serialization.XmlSerializationWriter {
        
        public void Write4_ErrorList(System.Object o) {
            WriteStartDocument();
            // A null root still produces an ErrorList element marked with xsi:nil, which the
            // reader turns back into null.
            if ((o == null)) {
                WriteNullTagLiteral(@"ErrorList", @"");
                return;
            }
            // TopLevelElement marks the next element as the document root, so namespace
            // declarations are written on it.
            TopLevelElement();
            Write3_ErrorList(@"ErrorList", @"", ((Calvetix.LCDriver.CbmNet.ErrorList)(o)), true, false);
        }
        
        private void Write3_ErrorList(string n, string ns, Calvetix.LCDriver.CbmNet.ErrorList o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                // With needType false only the exact class is allowed; a subclass instance throws
                // instead of being written with xsi:type.
                if ((o.GetType() != typeof(Calvetix.LCDriver.CbmNet.ErrorList))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                WriteXsiType(@"ErrorList", @"");
            }
            global::Calvetix.LCDriver.CbmNet.ErrorListError[] a_0 = ((global::Calvetix.LCDriver.CbmNet.ErrorListError[])(o.@Error));
            // A null Error array writes no Error children, and the reader then reads it back as
            // null.
            if ((a_0 != null)) {
                int ia_0 = 0;
                for (ia_0 = 0; (ia_0 < a_0.Length); ia_0++) {
                    // Passing isNullable false means a null entry in the array is skipped
                    // silently, so the array read back is shorter.
                    Write2_ErrorListError(@"Error", @"", ((global::Calvetix.LCDriver.CbmNet.ErrorListError)(a_0[ia_0])), false, false);
                }
            }
            WriteEndElement(o);
        }
        
        private void Write2_ErrorListError(string n, string ns, Calvetix.LCDriver.CbmNet.ErrorListError o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                if ((o.GetType() != typeof(Calvetix.LCDriver.CbmNet.ErrorListError))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                WriteXsiType(@"ErrorListError", @"");
            }
            // Integers are written in XmlConvert's invariant form, matching XmlConvert.ToInt32 on
            // the read side. The string fields are written escaped, and a null string writes no
            // element at all.
            WriteElementStringRaw(@"ErrorType", @"", System.Xml.XmlConvert.ToString(((int)(o.@ErrorType))));
            WriteElementString(@"ErrorCode", @"", ((string)(o.@ErrorCode)));
            WriteElementStringRaw(@"ErrorUnit", @"", System.Xml.XmlConvert.ToString(((int)(o.@ErrorUnit))));
            WriteElementString(@"ErrorMsg", @"", ((string)(o.@ErrorMsg)));
            WriteEndElement(o);
        }
        
        protected override void InitCallbacks() {
        }
    }
}
