/*
 * Converts ArrayOfAuditTrailEntryType to and from XML by hand, with one writer class, one reader
 * class and an XmlSerializer subclass that joins them. XmlSerializer calls CreateWriter or
 * CreateReader, then the Serialize or Deserialize override, which casts to the matching class and
 * calls Write5 or Read5. Each entry becomes an AuditTrailEntryType element holding Operation, as
 * the enum member name, and AuditTrailText. A null object is written as a nil root and read back
 * as null. Null entries are dropped on writing, and unknown elements are skipped on reading.
 */
namespace Calvetix.LCDriver.DataHelper.Serializers.ArrayOfAuditTrailEntryType {
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;
    using Calvetix.LCDriver.DataHelper;

    /// <summary>
    /// Writes an ArrayOfAuditTrailEntryType root with one AuditTrailEntryType element (Operation,
    /// AuditTrailText) per entry; every element is unqualified.
    /// </summary>
    public class XmlSerializationWriterArrayOfAuditTrailEntryType : XmlSerializationWriter {

        public void Write5_ArrayOfAuditTrailEntryType(object o) {
            WriteStartDocument();
            if (o == null) {
                // A null object gives a root marked xsi:nil. Read5 recognises it through ReadNull
                // and returns null, so null round-trips as null.
                WriteNullTagLiteral(@"ArrayOfAuditTrailEntryType", @"");
                return;
            }
            TopLevelElement();
            var array = (global::Calvetix.LCDriver.DataHelper.ArrayOfAuditTrailEntryType)o;
            WriteStartElement(@"ArrayOfAuditTrailEntryType", @"", array, false, null);
            // A null entry array writes an empty root, and the reader turns that into an empty
            // array, not null.
            if (array.AuditTrailEntryType != null) {
                foreach (AuditTrailEntryType entry in array.AuditTrailEntryType) {
                    // Null entries are left out, as the generated writers do.
                    if (entry == null) continue;
                    WriteStartElement(@"AuditTrailEntryType", @"", entry, false, null);
                    // ToString writes the enum member name, which is the form ReadEntry checks
                    // with Enum.IsDefined.
                    WriteElementString(@"Operation", @"", entry.Operation.ToString());
                    // XmlSerializationWriter omits the element when the string is null, so a null
                    // text reads back as whatever a new AuditTrailEntryType holds.
                    WriteElementString(@"AuditTrailText", @"", entry.AuditTrailText);
                    WriteEndElement(entry);
                }
            }
            WriteEndElement(array);
        }

        protected override void InitCallbacks() {
        }
    }

    /// <summary>
    /// Reads what XmlSerializationWriterArrayOfAuditTrailEntryType writes; unknown elements are skipped.
    /// </summary>
    public class XmlSerializationReaderArrayOfAuditTrailEntryType : XmlSerializationReader {

        /// <summary>
        /// Expects the reader on or before the root element; any other first element throws from
        /// CreateUnknownNodeException before anything is built.
        /// </summary>
        public object Read5_ArrayOfAuditTrailEntryType() {
            Reader.MoveToContent();
            if (!Reader.IsStartElement(@"ArrayOfAuditTrailEntryType", @"")) {
                throw CreateUnknownNodeException();
            }
            // ReadNull is true for the xsi:nil root that the writer emits for a null object.
            if (ReadNull()) {
                return null;
            }
            var array = new global::Calvetix.LCDriver.DataHelper.ArrayOfAuditTrailEntryType();
            var entries = new List<AuditTrailEntryType>();
            // A self-closing root yields an empty array. Skip moves past it so that the reader
            // ends after the root in both branches.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
            }
            else {
                Reader.ReadStartElement();
                while (Reader.MoveToContent() == XmlNodeType.Element) {
                    if (Reader.IsStartElement(@"AuditTrailEntryType", @"")) {
                        entries.Add(ReadEntry());
                    }
                    else {
                        // UnknownNode consumes the unexpected element, so the loop moves on
                        // instead of seeing the same node again.
                        UnknownNode(array);
                    }
                }
                ReadEndElement();
            }
            // Entries keep document order.
            array.AuditTrailEntryType = entries.ToArray();
            return array;
        }

        /// <summary>
        /// Called with the reader on an entry's start tag, and returns with the reader past its end
        /// tag. An empty entry element gives an entry with default values.
        /// </summary>
        private AuditTrailEntryType ReadEntry() {
            var entry = new AuditTrailEntryType();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return entry;
            }
            Reader.ReadStartElement();
            while (Reader.MoveToContent() == XmlNodeType.Element) {
                if (Reader.IsStartElement(@"Operation", @"")) {
                    string s = Reader.ReadElementString();
                    // The check is case sensitive and accepts only a single defined member name,
                    // so any other text throws instead of parsing.
                    if (!System.Enum.IsDefined(typeof(OperationEnum), s)) {
                        throw CreateUnknownConstantException(s, typeof(OperationEnum));
                    }
                    entry.Operation = (OperationEnum)System.Enum.Parse(typeof(OperationEnum), s);
                }
                else if (Reader.IsStartElement(@"AuditTrailText", @"")) {
                    // If an element is repeated, the later one overwrites the value read earlier.
                    entry.AuditTrailText = Reader.ReadElementString();
                }
                else {
                    UnknownNode(entry);
                }
            }
            ReadEndElement();
            return entry;
        }

        protected override void InitCallbacks() {
        }

        protected override void InitIDs() {
        }
    }

    public sealed class ArrayOfAuditTrailEntryTypeSerializer : XmlSerializer {

        protected override XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderArrayOfAuditTrailEntryType();
        }

        protected override XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterArrayOfAuditTrailEntryType();
        }

        /// <summary>
        /// Looks only at the root name and namespace, and does not read past the start tag.
        /// </summary>
        public override bool CanDeserialize(XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"ArrayOfAuditTrailEntryType", @"");
        }

        protected override void Serialize(object objectToSerialize, XmlSerializationWriter writer) {
            ((XmlSerializationWriterArrayOfAuditTrailEntryType)writer).Write5_ArrayOfAuditTrailEntryType(objectToSerialize);
        }

        protected override object Deserialize(XmlSerializationReader reader) {
            return ((XmlSerializationReaderArrayOfAuditTrailEntryType)reader).Read5_ArrayOfAuditTrailEntryType();
        }
    }
}
