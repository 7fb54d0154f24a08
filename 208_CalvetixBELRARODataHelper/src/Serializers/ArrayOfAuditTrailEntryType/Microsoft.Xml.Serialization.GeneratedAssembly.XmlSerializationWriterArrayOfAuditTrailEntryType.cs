/*
 * Writes an audit trail array as XML. The public Write5 method starts the document and passes the
 * root to Write4, which writes each entry through Write3, which turns the operation enum into text
 * through Write1. Each writer method rejects subclasses when no xsi:type is requested, throwing an
 * unknown-type exception instead of writing derived fields. Null handling differs by level: a null
 * root becomes a null tag, while a null entry in the array is written with isNullable false and so
 * leaves no element at all.
 */
namespace Calvetix.BELRARO.DataHelper.Serializers.ArrayOfAuditTrailEntryType {
    using System.Xml;
    using System.Xml.Serialization;
    
    
    public class XmlSerializationWriterArrayOfAuditTrailEntryType : System.Xml.Serialization.XmlSerializationWriter {
        
        public void Write5_ArrayOfAuditTrailEntryType(object o) {
            WriteStartDocument();
            if ((object)(o) == null) {
                WriteNullTagLiteral(@"ArrayOfAuditTrailEntryType", @"");
                return;
            }
            TopLevelElement();
            // The root is nullable and needs no xsi:type, so its runtime type must be exactly
            // ArrayOfAuditTrailEntryType.
            Write4_ArrayOfAuditTrailEntryType(@"ArrayOfAuditTrailEntryType", @"", ((global::Calvetix.BELRARO.DataHelper.ArrayOfAuditTrailEntryType)(o)), true, false);
        }
        
        private void Write4_ArrayOfAuditTrailEntryType(string n, string ns, global::Calvetix.BELRARO.DataHelper.ArrayOfAuditTrailEntryType o, bool isNullable, bool needType) {
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)(t) != typeof(global::Calvetix.BELRARO.DataHelper.ArrayOfAuditTrailEntryType)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            // needType is false on every call shown, so no xsi:type attribute is written here.
            if (needType) WriteXsiType(@"ArrayOfAuditTrailEntryType", @"");
            {
                global::Calvetix.BELRARO.DataHelper.AuditTrailEntryType[] a = ((global::Calvetix.BELRARO.DataHelper.AuditTrailEntryType[])o.AuditTrailEntryType);
                // A null entry array still writes an empty ArrayOfAuditTrailEntryType element with
                // no children.
                if (a != null) {
                    for (int ia = 0; ia < a.Length; ia++) {
                        Write3_AuditTrailEntryType(@"AuditTrailEntryType", @"", ((global::Calvetix.BELRARO.DataHelper.AuditTrailEntryType)a[ia]), false, false);
                    }
                }
            }
            WriteEndElement(o);
        }
        
        private void Write3_AuditTrailEntryType(string n, string ns, global::Calvetix.BELRARO.DataHelper.AuditTrailEntryType o, bool isNullable, bool needType) {
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)(t) != typeof(global::Calvetix.BELRARO.DataHelper.AuditTrailEntryType)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"AuditTrailEntryType", @"");
            // Operation is written before AuditTrailText, and the order of these two calls fixes
            // the element order.
            WriteElementString(@"Operation", @"", Write1_OperationEnum(((global::Calvetix.BELRARO.DataHelper.OperationEnum)o.Operation)));
            WriteElementString(@"AuditTrailText", @"", ((global::System.String)o.AuditTrailText));
            WriteEndElement(o);
        }
        
        private string Write1_OperationEnum(global::Calvetix.BELRARO.DataHelper.OperationEnum v) {
            string s = null;
            switch (v) {
                case global::Calvetix.BELRARO.DataHelper.OperationEnum.Added: s = @"Added"; break;
                case global::Calvetix.BELRARO.DataHelper.OperationEnum.Changed: s = @"Changed"; break;
                case global::Calvetix.BELRARO.DataHelper.OperationEnum.Deleted: s = @"Deleted"; break;
                case global::Calvetix.BELRARO.DataHelper.OperationEnum.Moved: s = @"Moved"; break;
                // Any value outside the four named members, such as (OperationEnum)7, throws, with
                // the number formatted in invariant culture.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.DataHelper.OperationEnum");
            }
            return s;
        }
        
        protected override void InitCallbacks() {
        }
    }
}
