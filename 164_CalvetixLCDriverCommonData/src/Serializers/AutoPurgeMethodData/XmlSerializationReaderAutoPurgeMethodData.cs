/*
 * Turns an AutoPurgeMethod XML document into an AutoPurgeMethodData object for XmlSerializer.
 * Read4_AutoPurgeMethod checks the root, and Read3_AutoPurgeMethodData builds the object and loops
 * over its children. ReadMember assigns each known child by name, and ReadArray and
 * Read1_EnumPumpMode handle the array and enum members. Unexpected nodes go to UnknownNode, while
 * a wrong root or xsi:type, an unknown enum name or badly formatted text throws.
 * AutoPurgeMethodDataSerializer creates this reader and the matching writer through
 * XmlSerializer1.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CommonData.Serializers.AutoPurgeMethodData {
    
    
    /// <summary>
    /// Reads back what XmlSerializationWriterAutoPurgeMethodData writes: an unqualified
    /// AutoPurgeMethod root whose children may come in any order, each taken at most once. A
    /// missing child leaves the value the AutoPurgeMethodData constructor gave it; an empty array
    /// element gives an empty array.
    /// </summary>
    public class XmlSerializationReaderAutoPurgeMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// The names reported to UnknownNode as the expected children. They match the cases in
        /// ReadMember, so the two must change together.
        /// </summary>
        private const string EXPECTED = ":PumpOperationMode, :PurgeLine, :PurgeTime, :PurgeSampler, :SamplerRinseType, :SamplerRinsingPortSolution, :SamplerPurgeTime, :InitConc, :InitConcTime, :WaitTime, :Flow, :FlowB, :FlowC, :FlowD, :PumpOnAfterPurge, :OvenOnAfterPurge, :RIDetectorA_ExecutePurge, :RIDetectorA_PurgeTime, :RIDetectorB_ExecutePurge, :RIDetectorB_PurgeTime, :Flow_RIDPurge, :FlowB_RIDPurge, :FlowC_RIDPurge, :FlowD_RIDPurge, :RIDAModeLargeScale, :RIDBModeLargeScale";
        
        /// <summary>
        /// Entry point for a whole document. Only AutoPurgeMethod in no namespace is accepted as
        /// the root; an xsi:nil root gives null.
        /// </summary>
        public object Read4_AutoPurgeMethod() {
            object o = null;
            // MoveToContent skips the declaration, comments and whitespace so that the first
            // element is the one tested.
            this.Reader.MoveToContent();
            if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((this.Reader.LocalName == "AutoPurgeMethod") && (this.Reader.NamespaceURI == ""))) {
                    o = this.Read3_AutoPurgeMethodData(true, true);
                }
                else {
                    // A root with another name or any namespace throws instead of being skipped.
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                // With no element left, UnknownNode is called and null is returned.
                this.UnknownNode(null, ":AutoPurgeMethod");
            }
            return o;
        }
        
        private Calvetix.LCDriver.CommonData.AutoPurgeMethodData Read3_AutoPurgeMethodData(bool isNullable, bool checkType) {
            // xsi:type is checked only when checkType is true. If present, it must name
            // AutoPurgeMethodData in no namespace, or the read throws before the nil test, even
            // for a nil element.
            System.Xml.XmlQualifiedName xsiType = ((checkType == true) ? this.GetXsiType() : null);
            // ReadNull is true for xsi:nil="true" and consumes that element, so null is returned
            // without reading any children.
            bool isNull = ((isNullable == true) && this.ReadNull());
            if (((xsiType != null) && ((xsiType.Name != "AutoPurgeMethodData") || (xsiType.Namespace != "")))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if ((isNull == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.AutoPurgeMethodData o = new Calvetix.LCDriver.CommonData.AutoPurgeMethodData();
            // Holds the names already assigned. A repeated child, such as a second Flow, goes to
            // UnknownNode, so the first value wins.
            System.Collections.Generic.List<string> read = new System.Collections.Generic.List<string>();
            // Any attribute other than an xmlns declaration is reported to UnknownNode.
            // MoveToElement then returns the reader to the element so that IsEmptyElement tests
            // the element rather than an attribute.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(o);
                }
            }
            this.Reader.MoveToElement();
            // An empty <AutoPurgeMethod/> gives an object holding only constructor values.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            // CheckReaderCount compares ReaderCount across passes, letting the base class stop a
            // loop that no longer advances the reader.
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                string name = this.Reader.LocalName;
                // The conditions run left to right, so ReadMember is reached only for an
                // unqualified element not yet read. A name it does not know returns false and is
                // reported with EXPECTED.
                if (((this.Reader.NodeType != System.Xml.XmlNodeType.Element) || (this.Reader.NamespaceURI != "") || read.Contains(name) || !this.ReadMember(o, name))) {
                    this.UnknownNode(o, EXPECTED);
                }
                else {
                    read.Add(name);
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag, leaving the reader after the root element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the element the reader stands on into the member of that name. Returns false,
        /// reading nothing, for a name that is no member.
        /// </summary>
        private bool ReadMember(Calvetix.LCDriver.CommonData.AutoPurgeMethodData o, string name) {
            switch (name) {
                // ReadElementString takes the element's text and moves past it, so each case
                // consumes exactly one child.
                case "PumpOperationMode": o.PumpOperationMode = this.Read1_EnumPumpMode(this.Reader.ReadElementString()); break;
                // The current array is passed in so that an xsi:nil PurgeLine keeps it instead of
                // setting null.
                case "PurgeLine": o.PurgeLine = (int[])this.ReadArray("int", typeof(int), o.PurgeLine); break;
                case "PurgeTime": o.PurgeTime = (int[])this.ReadArray("int", typeof(int), o.PurgeTime); break;
                // XmlConvert expects XML Schema forms: "true", "false", "1" or "0" for booleans,
                // and "INF" rather than "Infinity" for doubles. It throws FormatException on other
                // text.
                case "PurgeSampler": o.PurgeSampler = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString()); break;
                case "SamplerRinseType": o.SamplerRinseType = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString()); break;
                case "SamplerRinsingPortSolution": o.SamplerRinsingPortSolution = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString()); break;
                case "SamplerPurgeTime": o.SamplerPurgeTime = (double[])this.ReadArray("double", typeof(double), o.SamplerPurgeTime); break;
                case "InitConc": o.InitConc = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString()); break;
                case "InitConcTime": o.InitConcTime = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString()); break;
                case "WaitTime": o.WaitTime = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString()); break;
                case "Flow": o.Flow = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString()); break;
                case "FlowB": o.FlowB = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString()); break;
                case "FlowC": o.FlowC = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString()); break;
                case "FlowD": o.FlowD = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString()); break;
                case "PumpOnAfterPurge": o.PumpOnAfterPurge = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString()); break;
                case "OvenOnAfterPurge": o.OvenOnAfterPurge = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString()); break;
                case "RIDetectorA_ExecutePurge": o.RIDetectorA_ExecutePurge = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString()); break;
                case "RIDetectorA_PurgeTime": o.RIDetectorA_PurgeTime = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString()); break;
                case "RIDetectorB_ExecutePurge": o.RIDetectorB_ExecutePurge = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString()); break;
                case "RIDetectorB_PurgeTime": o.RIDetectorB_PurgeTime = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString()); break;
                case "Flow_RIDPurge": o.Flow_RIDPurge = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString()); break;
                case "FlowB_RIDPurge": o.FlowB_RIDPurge = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString()); break;
                case "FlowC_RIDPurge": o.FlowC_RIDPurge = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString()); break;
                case "FlowD_RIDPurge": o.FlowD_RIDPurge = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString()); break;
                case "RIDAModeLargeScale": o.RIDAModeLargeScale = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString()); break;
                case "RIDBModeLargeScale": o.RIDBModeLargeScale = System.Xml.XmlConvert.ToBoolean(this.Reader.ReadElementString()); break;
                // Returning false before anything is read leaves the element for the caller to
                // pass to UnknownNode.
                default: return false;
            }
            return true;
        }
        
        /// <summary>
        /// Reads an array element whose items are named itemName (int or double). An xsi:nil
        /// array keeps the current value.
        /// </summary>
        private System.Array ReadArray(string itemName, System.Type itemType, System.Array current) {
            // ReadNull consumes a nil element, so the current array is returned untouched.
            if (this.ReadNull()) {
                return current;
            }
            System.Array a = null;
            int count = 0;
            // An empty element leaves a null array and a count of 0. ShrinkArray then returns a
            // zero-length array of itemType because isNullable is false.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
            }
            else {
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations1 = 0;
                int readerCount1 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if (((this.Reader.NodeType == System.Xml.XmlNodeType.Element) && (this.Reader.LocalName == itemName) && (this.Reader.NamespaceURI == ""))) {
                        // EnsureArrayIndex grows the array as needed, and ShrinkArray below trims
                        // it to count. For example,
                        // <PurgeLine><int>5</int><int>10</int></PurgeLine> gives {5, 10}.
                        a = this.EnsureArrayIndex(a, count, itemType);
                        string text = this.Reader.ReadElementString();
                        // Any itemType other than int is parsed as double; only int and double are
                        // passed in.
                        a.SetValue(((itemType == typeof(int)) ? (object)System.Xml.XmlConvert.ToInt32(text) : (object)System.Xml.XmlConvert.ToDouble(text)), count++);
                    }
                    else {
                        // Children with another name, such as a double item inside PurgeLine, are
                        // reported rather than converted.
                        this.UnknownNode(null, ":" + itemName);
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations1, ref readerCount1);
                }
                this.ReadEndElement();
            }
            return this.ShrinkArray(a, count, itemType, false);
        }
        
        /// <summary>
        /// The names Write1_EnumPumpMode writes; anything else throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumPumpMode Read1_EnumPumpMode(string s) {
            // Matching is exact and case-sensitive, so "iso" or " ISO" throws.
            switch (s) {
                case "ISO": return Calvetix.LCDriver.CommonData.EnumPumpMode.ISO;
                case "BGE": return Calvetix.LCDriver.CommonData.EnumPumpMode.BGE;
                case "TGE": return Calvetix.LCDriver.CommonData.EnumPumpMode.TGE;
                case "LPGE": return Calvetix.LCDriver.CommonData.EnumPumpMode.LPGE;
                default: throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumPumpMode));
            }
        }
        
        /// <summary>
        /// The base class requires both overrides. They stay empty because names here are compared
        /// as plain strings, so no IDs are set up.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        protected override void InitIDs() {
        }
    }
    
    /// <summary>
    /// Ties XmlSerializer to the reader and writer for AutoPurgeMethodData. This XmlSerializer1
    /// is separate from the classes of the same name in the other serializer namespaces.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        /// <summary>
        /// XmlSerializer calls these to get a fresh reader or writer for each Deserialize or
        /// Serialize call.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderAutoPurgeMethodData();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterAutoPurgeMethodData();
        }
    }
    
    /// <summary>
    /// Claims only the AutoPurgeMethod root and routes both directions through the entry methods of
    /// the reader and writer that XmlSerializer1 builds.
    /// </summary>
    public sealed class AutoPurgeMethodDataSerializer : XmlSerializer1 {
        
        /// <summary>
        /// IsStartElement first moves to content, then matches the local name and the empty
        /// namespace exactly.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("AutoPurgeMethod", "");
        }
        
        /// <summary>
        /// The writer is the one CreateWriter made, so the cast holds; Write4_AutoPurgeMethod
        /// writes the whole document.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterAutoPurgeMethodData)writer).Write4_AutoPurgeMethod(objectToSerialize);
        }
        
        /// <summary>
        /// Returns null for an xsi:nil root, and the reader throws for a root with another name.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderAutoPurgeMethodData)reader).Read4_AutoPurgeMethod();
        }
    }
}
