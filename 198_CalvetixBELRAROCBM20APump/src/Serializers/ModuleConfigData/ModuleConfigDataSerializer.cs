/*
 * Turns a ModuleConfigData object into XML and back: one root element named ModuleConfigData with
 * 13 child elements, one per field. On the write side, Write6_ModuleConfigData starts the document
 * and hands off to Write5_ModuleConfigData. That method writes the fields in a fixed order and
 * uses the Write1–Write3 helpers to turn enums into text. On the read side, Read6_ModuleConfigData
 * checks the root and hands off to Read5_ModuleConfigData, which accepts the child elements in any
 * order and uses the Read1–Read3 helpers to turn text back into enums. ModuleConfigDataSerializer
 * and XmlSerializerContract plug these reader and writer classes into XmlSerializer, and both
 * cover only this one type.
 */
using System;
using System.Collections;
using System.CodeDom;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.ModuleConfigData {
    public class XmlSerializationWriterModuleConfigData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Entry point for writing. A null object becomes a nil-tagged ModuleConfigData element, so
        /// the output still has a root element that a reader can see as null.
        /// </summary>
        public void Write6_ModuleConfigData(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"ModuleConfigData", @"");
                return;
            }
            
            TopLevelElement();
            // Passes isNullable true and needType false, so Write5 will reject any subclass
            // instead of writing an xsi:type for it.
            Write5_ModuleConfigData(@"ModuleConfigData", @"", ((Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData)o), true, false);
        }
        
        /// <summary>
        /// Writes one ModuleConfigData element named n in namespace ns. If needType is true, it
        /// writes an xsi:type attribute. If it is false, the runtime type must be exactly
        /// ModuleConfigData.
        /// </summary>
        private void Write5_ModuleConfigData(string n, string ns, Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // A derived type would throw here. Its extra members could not be written, and a
            // reader would rebuild only the base type.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType(@"ModuleConfigData", @"");
            // Writes the fields in the same order as the reader's paramsRead slots 0–12.
            // Reordering changes the output, but the reader still accepts any order.
            WriteElementString(@"Model", @"", Write1_EnumPumpType(((Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType)o.@Model)));
            WriteElementString(@"ModelName", @"", ((string)o.@ModelName));
            WriteElementString(@"ModulePort", @"", Write2_EnumModulePort(((Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort)o.@ModulePort)));
            WriteElementString(@"SerialNumber", @"", ((string)o.@SerialNumber));
            WriteElementString(@"ROMVersion", @"", ((string)o.@ROMVersion));
            WriteElementString(@"UnitID", @"", ((string)o.@UnitID));
            // Ints and bools go through XmlConvert and WriteElementStringRaw because their text
            // needs no escaping. For example, true becomes "true" and 250 becomes "250", both
            // culture-independent.
            WriteElementStringRaw(@"FlowChannelValveType", @"", System.Xml.XmlConvert.ToString((int)o.@FlowChannelValveType));
            WriteElementStringRaw(@"ValveInstalled", @"", System.Xml.XmlConvert.ToString((bool)o.@ValveInstalled));
            // Valve_Model is always written, even when ValveInstalled is false. The reader gets
            // back whatever enum value the object held.
            WriteElementString(@"Valve_Model", @"", Write3_EnumSolenoidValveType(((Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType)o.@Valve_Model)));
            WriteElementString(@"Valve_SerialNumber", @"", ((string)o.@Valve_SerialNumber));
            WriteElementString(@"Valve_UnitID", @"", ((string)o.@Valve_UnitID));
            WriteElementStringRaw(@"Valve_MobilePhaseMixingEnabled", @"", System.Xml.XmlConvert.ToString((bool)o.@Valve_MobilePhaseMixingEnabled));
            WriteElementStringRaw(@"SystemCheck_TotalDeliveredVolume", @"", System.Xml.XmlConvert.ToString((int)o.@SystemCheck_TotalDeliveredVolume));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each of the 8 EnumSolenoidValveType members to its exact member name. Any other
        /// numeric value throws rather than writing a name the reader could not parse back.
        /// </summary>
        private string Write3_EnumSolenoidValveType(Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType v) {
            string s = null;
            switch (v) {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@None: s = @"None"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@LPGEUnit: s = @"LPGEUnit"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@FCV10AL: s = @"FCV10AL"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@FCV10ALvp: s = @"FCV10ALvp"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@FCV11AL: s = @"FCV11AL"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@FCV11ALS: s = @"FCV11ALS"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@FCV15AL: s = @"FCV15AL"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@RSV30A: s = @"RSV30A"; break;
                // The exception reports the raw number in invariant culture. For example, a value
                // cast from 42 is reported as "42".
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType");
            }
            return s;
        }
        
        /// <summary>
        /// Maps the four ports A–D to single-letter names. Any other value, such as
        /// (EnumModulePort)9, throws and stops the whole write.
        /// </summary>
        private string Write2_EnumModulePort(Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort v) {
            string s = null;
            switch (v) {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.@A: s = @"A"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.@B: s = @"B"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.@C: s = @"C"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.@D: s = @"D"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort");
            }
            return s;
        }
        
        /// <summary>
        /// Maps the four EnumPumpType members to their names. Unknown is a real member and is
        /// written as "Unknown"; only values outside the enum throw.
        /// </summary>
        private string Write1_EnumPumpType(Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType v) {
            string s = null;
            switch (v) {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.@Unknown: s = @"Unknown"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.@LC30AD: s = @"LC30AD"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.@LC20AD: s = @"LC20AD"; break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.@LC20AT: s = @"LC20AT"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType");
            }
            return s;
        }
        
        protected override void InitCallbacks() {
        }
        
    }
    
    /// <summary>
    /// Reads a ModuleConfigData document. Element names are matched by reference against the
    /// strings InitIDs atomized into the reader's name table. InitIDs must therefore run against
    /// the same reader before any Read method, or every comparison fails.
    /// </summary>
    public class XmlSerializationReaderModuleConfigData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Entry point for reading. It returns null when the root is not an element or is a nil
        /// element, and it throws when the root element has a different name or namespace.
        /// </summary>
        public object Read6_ModuleConfigData() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // Reference equality works only because both sides come from the same
                // XmlNameTable, which hands back one string instance per distinct name.
                if (((object) Reader.LocalName == (object)id1_ModuleConfigData) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read5_ModuleConfigData(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // A root that is not an element, for example an empty stream, goes to UnknownNode
                // with the expected name. Then o stays null and null is returned.
                UnknownNode(null, @":ModuleConfigData");
            }
            return (object)o;
        }
        
        /// <summary>
        /// Builds one ModuleConfigData from the current element. Fields with no matching child keep
        /// the values set by the constructor, so a partial document still produces an object.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData Read5_ModuleConfigData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) { 
                // An xsi:type naming any other type throws. If there is no xsi:type, the element
                // is read as ModuleConfigData.
                if (xsiType != null && (((object)xsiType.Name != (object)this.id1_ModuleConfigData) || ((object)xsiType.Namespace != (object)this.id2_Item))) throw CreateUnknownTypeException(xsiType);
            }
            // The null check comes after the type check, so a nil element with the wrong xsi:type
            // still throws.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData o;
            o = new Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData();
            // One flag per field, in the same order as the branches below. A flag set by the first
            // matching element makes a repeated element fall through to UnknownNode, so the first
            // value wins.
            bool[] paramsRead = new bool[13];
            // The type has no XML attributes. Namespace declarations are skipped, and every other
            // attribute goes to UnknownNode.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(o);
                }
            }
            Reader.MoveToElement();
            // A self-closing element such as <ModuleConfigData/> yields an object with only
            // constructor defaults.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Walks the child nodes until the parent's end tag or the end of input. Each branch
            // consumes its element with ReadElementString, which moves the reader past it.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)id3_Model) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        // Enum text must match a member name exactly, including case. For example,
                        // "lc20ad" throws in Read1_EnumPumpType.
                        o.@Model = Read1_EnumPumpType(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id4_ModelName) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ModelName = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id5_ModulePort) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ModulePort = Read2_EnumModulePort(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object) Reader.LocalName == (object)id6_SerialNumber) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SerialNumber = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object) Reader.LocalName == (object)id7_ROMVersion) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@ROMVersion = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object) Reader.LocalName == (object)id8_UnitID) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@UnitID = Reader.ReadElementString();
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object) Reader.LocalName == (object)id9_FlowChannelValveType) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToInt32 throws on text that is not a valid int, such as
                        // "12.5" or a value above Int32.MaxValue. It does not clamp or default.
                        o.@FlowChannelValveType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object) Reader.LocalName == (object)id10_ValveInstalled) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToBoolean accepts "true", "false", "1" and "0", so a document
                        // may use either form.
                        o.@ValveInstalled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object) Reader.LocalName == (object)id11_Valve_Model) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Valve_Model = Read3_EnumSolenoidValveType(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object) Reader.LocalName == (object)id12_Valve_SerialNumber) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Valve_SerialNumber = Reader.ReadElementString();
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object) Reader.LocalName == (object)id13_Valve_UnitID) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Valve_UnitID = Reader.ReadElementString();
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object) Reader.LocalName == (object)id14_Valve_MobilePhaseMixingEnabled) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@Valve_MobilePhaseMixingEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object) Reader.LocalName == (object)id15_Item) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.@SystemCheck_TotalDeliveredVolume = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else {
                        // Unrecognized or repeated elements land here. The list passed in names
                        // the expected elements for the exception or event that UnknownNode
                        // raises.
                        UnknownNode(o, @":Model, :ModelName, :ModulePort, :SerialNumber, :ROMVersion, :UnitID, :FlowChannelValveType, :ValveInstalled, :Valve_Model, :Valve_SerialNumber, :Valve_UnitID, :Valve_MobilePhaseMixingEnabled, :SystemCheck_TotalDeliveredVolume");
                    }
                }
                else {
                    // Non-element content between fields, such as text, also goes to UnknownNode.
                    // Whitespace and comments are already skipped by MoveToContent.
                    UnknownNode(o, @":Model, :ModelName, :ModulePort, :SerialNumber, :ROMVersion, :UnitID, :FlowChannelValveType, :ValveInstalled, :Valve_Model, :Valve_SerialNumber, :Valve_UnitID, :Valve_MobilePhaseMixingEnabled, :SystemCheck_TotalDeliveredVolume");
                }
                Reader.MoveToContent();
                // Tracks how many loop passes ran against how far the reader moved, so a pass that
                // consumes nothing cannot repeat forever.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing ModuleConfigData tag. Leaving it out would leave the reader
            // inside the element for the caller.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Inverse of Write3_EnumSolenoidValveType. It accepts the same 8 names, and any other
        /// string throws with the offending text and the enum type.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType Read3_EnumSolenoidValveType(string s) {
            switch (s) {
                case @"None": return Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@None;
                case @"LPGEUnit": return Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@LPGEUnit;
                case @"FCV10AL": return Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@FCV10AL;
                case @"FCV10ALvp": return Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@FCV10ALvp;
                case @"FCV11AL": return Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@FCV11AL;
                case @"FCV11ALS": return Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@FCV11ALS;
                case @"FCV15AL": return Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@FCV15AL;
                case @"RSV30A": return Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.@RSV30A;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType));
            }
        }
        
        /// <summary>
        /// Inverse of Write2_EnumModulePort. Only "A" to "D" are accepted; for example, " A" with a
        /// space throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort Read2_EnumModulePort(string s) {
            switch (s) {
                case @"A": return Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.@A;
                case @"B": return Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.@B;
                case @"C": return Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.@C;
                case @"D": return Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort.@D;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort));
            }
        }
        
        /// <summary>
        /// Inverse of Write1_EnumPumpType. It accepts the four member names and rejects everything
        /// else, including numeric strings such as "1".
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType Read1_EnumPumpType(string s) {
            switch (s) {
                case @"Unknown": return Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.@Unknown;
                case @"LC30AD": return Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.@LC30AD;
                case @"LC20AD": return Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.@LC20AD;
                case @"LC20AT": return Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType.@LC20AT;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumPumpType));
            }
        }
        
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Atomizes every element name through the reader's name table and stores the results in
        /// the id fields. The order of the Add calls does not matter; all of them must have run
        /// before a Read method compares names.
        /// </summary>
        protected override void InitIDs() {
            id10_ValveInstalled = Reader.NameTable.Add(@"ValveInstalled");
            id13_Valve_UnitID = Reader.NameTable.Add(@"Valve_UnitID");
            id4_ModelName = Reader.NameTable.Add(@"ModelName");
            id15_Item = Reader.NameTable.Add(@"SystemCheck_TotalDeliveredVolume");
            id14_Valve_MobilePhaseMixingEnabled = Reader.NameTable.Add(@"Valve_MobilePhaseMixingEnabled");
            id12_Valve_SerialNumber = Reader.NameTable.Add(@"Valve_SerialNumber");
            id11_Valve_Model = Reader.NameTable.Add(@"Valve_Model");
            id6_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
            id5_ModulePort = Reader.NameTable.Add(@"ModulePort");
            id7_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
            id8_UnitID = Reader.NameTable.Add(@"UnitID");
            // id2_Item is the namespace value every element here is compared against, both the
            // root and each field.
            id2_Item = Reader.NameTable.Add(@"");
            id3_Model = Reader.NameTable.Add(@"Model");
            id1_ModuleConfigData = Reader.NameTable.Add(@"ModuleConfigData");
            id9_FlowChannelValveType = Reader.NameTable.Add(@"FlowChannelValveType");
        }
        private string id10_ValveInstalled;
        
        private string id13_Valve_UnitID;
        
        private string id4_ModelName;
        
        /// <summary>
        /// id15_Item holds the SystemCheck_TotalDeliveredVolume name; its field name does not
        /// follow the pattern of the other id fields.
        /// </summary>
        private string id15_Item;
        
        private string id14_Valve_MobilePhaseMixingEnabled;
        
        private string id12_Valve_SerialNumber;
        
        private string id11_Valve_Model;
        
        private string id6_SerialNumber;
        
        private string id5_ModulePort;
        
        private string id7_ROMVersion;
        
        private string id8_UnitID;
        
        private string id2_Item;
        
        private string id3_Model;
        
        private string id1_ModuleConfigData;
        
        private string id9_FlowChannelValveType;
    }
    
    /// <summary>
    /// Base class that pairs the ModuleConfigData reader and writer. Each serialization gets a new
    /// instance from these factory methods, so no reader or writer state carries over between
    /// calls.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderModuleConfigData();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterModuleConfigData();
        }
    }
    
    /// <summary>
    /// XmlSerializer for ModuleConfigData alone.
    /// </summary>
    public sealed class ModuleConfigDataSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Reports true only when the reader is on a ModuleConfigData start element in the id2_Item
        /// namespace. Other roots are refused before Deserialize runs.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"ModuleConfigData", @"");
        }
        
        /// <summary>
        /// The cast assumes the writer came from CreateWriter in XmlSerializer1. Any other writer
        /// type would throw InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterModuleConfigData)writer).Write6_ModuleConfigData(objectToSerialize);
        }
        
        /// <summary>
        /// Returns null for a nil root, otherwise a ModuleConfigData instance.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderModuleConfigData)reader).Read6_ModuleConfigData();
        }
    }
    
    /// <summary>
    /// Lookup table that XmlSerializer consults for this assembly. It maps the single supported
    /// type to its read and write methods and to a ModuleConfigDataSerializer.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// Each access to Reader or Writer creates a new instance, so callers never share one.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderModuleConfigData(); } }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterModuleConfigData(); } }
        
        /// <summary>
        /// Built lazily on first access. Two threads racing here may each build a table, but both
        /// tables hold the same single entry, so either one is fine to keep.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                if (readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The key is the full type name followed by "::". Any lookup for this type
                    // must build the same string, or it finds nothing.
                    _tmp[@"Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData::"] = @"Read6_ModuleConfigData";
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }
        
        public override System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData::"] = @"Write6_ModuleConfigData";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }
        
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add, unlike the indexer used above, would throw on a duplicate key. The
                    // table is new and has only one entry, so that cannot happen here.
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData::", new ModuleConfigDataSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }
        
        /// <summary>
        /// Exact type match only: a subclass of ModuleConfigData returns false, which fits the
        /// writer's rejection of derived types.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData)) return true;
            return false;
        }
        
        /// <summary>
        /// Returns a new serializer for ModuleConfigData and null for any other type, including
        /// subclasses.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if (type == typeof(Calvetix.BELRARO.CBM20A.Pump.ModuleConfigData)) return new ModuleConfigDataSerializer();
            return null;
        }
        
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
    }
}
