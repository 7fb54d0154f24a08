/*
 * Turns an ADConfig XML document into a ConfigData object and exposes that reader, with a matching
 * writer, through the XmlSerializer extension points. Read6_ADConfig checks the root element and
 * passes it to Read5_ConfigData. That method reads the Version attribute, then the child elements,
 * calling Read3_ConnectionInfo for the nested ConnectionInfo element and the two enum parsers for
 * Type and Model. Names are matched by object reference against strings that InitIDs adds to the
 * reader's name table, so InitIDs must have run before any read. ConfigDataSerializer and
 * XmlSerializerContract route ConfigData serialize and deserialize calls to this reader and
 * XmlSerializationWriterConfigData.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;

namespace Calvetix.BELRARO.CBM20A.Analog.Serializers.ConfigData {
    /// <summary>
    ///<para>Provides methods for reading XML documents, deserializing, and mapping the values to the source code entities.</para>
    ///<list type="bullet">
    ///<listheader><para> This class should not be accessed directly from your code.</para></listheader>
    ///</list>
    /// </summary>
    public class XmlSerializationReaderConfigData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Each idN field holds the name table's copy of one element, attribute or type name, set
        /// in InitIDs. XmlReader hands out names from that same table, so an equal name is the same
        /// string object, and the reads below compare names with object reference equality instead
        /// of string comparison.
        /// </summary>
        private string id3_ConfigData;
        private string id10_ModelName;
        private string id5_DemoMode;
        private string id14_SharedPort;
        private string id4_Version;
        private string id13_Details;
        private string id15_SubAddress;
        private string id11_UnitID;
        private string id6_Type;
        private string id1_ADConfig;
        private string id9_Model;
        private string id7_HasDeviceConfig;
        /// <summary>
        /// Namespace that every element, attribute and xsi:type name in this reader is matched
        /// against.
        /// </summary>
        private string id2_Item;
        private string id8_ConnectionInfo;
        private string id12_Address;

        /// <summary>
        /// Entry point for deserializing. Skips leading whitespace, comments and similar nodes,
        /// then requires the root element to be ADConfig. Returns the ConfigData read from it, or
        /// null when the content is not an element.
        /// </summary>
        public object Read6_ADConfig() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // Both the local name and the namespace must match; a root with either one
                // different is rejected.
                if ((object)(Reader.LocalName) == (object)(id1_ADConfig) && (object)(Reader.NamespaceURI) == (object)(id2_Item)) {
                    // Passes isNullable and checkType as true, so an xsi:nil root yields null and
                    // an xsi:type other than ConfigData is refused.
                    o = Read5_ConfigData(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // Content that is not an element, such as end of input, goes to the base
                // unknown-node handling, and o stays null.
                UnknownNode(null, ":ADConfig");
            }
            return (object)o;
        }

        /// <summary>
        /// Builds a ConfigData from the current element: first the xsi:type and xsi:nil checks,
        /// then attributes, then child elements in any order. Any child element that is missing
        /// leaves the value set by the ConfigData constructor.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.Analog.ConfigData Read5_ConfigData(bool isNullable, bool checkType) {
            // Reads xsi:type before ReadNull, while the reader is still positioned on the
            // element's attributes.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // A missing xsi:type is accepted. Otherwise it must name ConfigData in the
                // expected namespace, or an unknown-type exception is thrown.
                if (xsiType == null
                || (((object)xsiType.Name == (object)id3_ConfigData) && ((object)xsiType.Namespace == (object)id2_Item))){}
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.Analog.ConfigData o;
            o = new Calvetix.BELRARO.CBM20A.Analog.ConfigData();
            // One flag per member: slot 0 is the Version attribute and slots 1 to 7 are the seven
            // child elements. A member is taken only the first time it appears; a repeat falls
            // through to UnknownNode.
            bool[] paramsRead = new bool[8];
            while (Reader.MoveToNextAttribute()) {
                if (!paramsRead[0] && (object)(Reader.LocalName) == (object)(id4_Version) && (object)(Reader.NamespaceURI) == (object)(id2_Item)) {
                    // XmlConvert.ToInt32 throws on text that is not an integer or is outside the
                    // Int32 range; Version="3" gives 3.
                    o.@Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[0] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o, ":Version");
                }
            }
            // Returns from the attributes to the element itself, so the emptiness check and
            // ReadStartElement act on the element.
            Reader.MoveToElement();
            // A self-closing element such as <ADConfig Version="2"/> has no children or end tag,
            // so Skip moves past it and only Version is set.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            // Loop guard state for CheckReaderCount at the end of each pass.
            int readerCount0 = ReaderCount;
            // Stops at this element's end tag, or at None when the input ends.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[1] && (object)(Reader.LocalName) == (object)(id5_DemoMode) && (object)(Reader.NamespaceURI) == (object)(id2_Item)) {
                        // XmlConvert.ToBoolean accepts true, false, 1 and 0; any other text
                        // throws.
                        o.@DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && (object)(Reader.LocalName) == (object)(id6_Type) && (object)(Reader.NamespaceURI) == (object)(id2_Item)) {
                        // The element text must exactly match one of the EnumComponentID names,
                        // including case.
                        o.@Type = Read1_EnumComponentID(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && (object)(Reader.LocalName) == (object)(id7_HasDeviceConfig) && (object)(Reader.NamespaceURI) == (object)(id2_Item)) {
                        o.@HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && (object)(Reader.LocalName) == (object)(id8_ConnectionInfo) && (object)(Reader.NamespaceURI) == (object)(id2_Item)) {
                        // Not nullable here, so xsi:nil on ConnectionInfo is not treated as null;
                        // xsi:type is still checked.
                        o.@ConnectionInfo = Read3_ConnectionInfo(false, true);
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && (object)(Reader.LocalName) == (object)(id9_Model) && (object)(Reader.NamespaceURI) == (object)(id2_Item)) {
                        o.@Model = Read4_EnumAnalogType(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && (object)(Reader.LocalName) == (object)(id10_ModelName) && (object)(Reader.NamespaceURI) == (object)(id2_Item)) {
                        o.@ModelName = Reader.ReadElementString();
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && (object)(Reader.LocalName) == (object)(id11_UnitID) && (object)(Reader.NamespaceURI) == (object)(id2_Item)) {
                        o.@UnitID = Reader.ReadElementString();
                        paramsRead[7] = true;
                    }
                    else {
                        // An element with an unexpected name, a wrong namespace or a second
                        // occurrence of a member already read ends up here.
                        UnknownNode((object)o, ":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :UnitID");
                    }
                }
                else {
                    // Non-element content between children, such as text, is also reported as
                    // unknown.
                    UnknownNode((object)o, ":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :UnitID");
                }
                Reader.MoveToContent();
                // Throws if an iteration leaves the reader where it was, so malformed input cannot
                // loop forever.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes this element's end tag so the caller continues after it.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Maps the Model element text to EnumAnalogType by exact, case-sensitive match; "ad1" is
        /// rejected.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType Read4_EnumAnalogType(string s) {
            switch (s) {
                case @"Unknown": return Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType.Unknown;
                case @"AD1": return Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType.AD1;
                case @"AD2": return Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType.AD2;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumAnalogType));
            }
        }

        /// <summary>
        /// Same pattern as Read5_ConfigData for the nested ConnectionInfo element, except that no
        /// attributes are expected and all five members are plain strings apart from SharedPort.
        /// </summary>
        private Calvetix.BELRARO.DataHelper.ConnectionInfo Read3_ConnectionInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (xsiType == null
                || (((object)xsiType.Name == (object)id8_ConnectionInfo) && ((object)xsiType.Namespace == (object)id2_Item))){}
                else
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.BELRARO.DataHelper.ConnectionInfo o;
            o = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
            // One flag per child element, in the order Address, Details, SharedPort, SubAddress,
            // Type.
            bool[] paramsRead = new bool[5];
            while (Reader.MoveToNextAttribute()) {
                // No attribute is known for this element, so every attribute other than a
                // namespace declaration is reported.
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && (object)(Reader.LocalName) == (object)(id12_Address) && (object)(Reader.NamespaceURI) == (object)(id2_Item)) {
                        o.@Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && (object)(Reader.LocalName) == (object)(id13_Details) && (object)(Reader.NamespaceURI) == (object)(id2_Item)) {
                        o.@Details = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && (object)(Reader.LocalName) == (object)(id14_SharedPort) && (object)(Reader.NamespaceURI) == (object)(id2_Item)) {
                        o.@SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && (object)(Reader.LocalName) == (object)(id15_SubAddress) && (object)(Reader.NamespaceURI) == (object)(id2_Item)) {
                        o.@SubAddress = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && (object)(Reader.LocalName) == (object)(id6_Type) && (object)(Reader.NamespaceURI) == (object)(id2_Item)) {
                        // This Type shares the name id6_Type with ConfigData's Type, but here it
                        // is stored as text with no enum mapping.
                        o.@Type = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Address, :Details, :SharedPort, :SubAddress, :Type");
                    }
                }
                else {
                    UnknownNode((object)o, ":Address, :Details, :SharedPort, :SubAddress, :Type");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Maps the ConfigData Type text to EnumComponentID; the match is exact and case-sensitive,
        /// so "uv" throws while "UV" succeeds.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID Read1_EnumComponentID(string s) {
            switch (s) {
                case @"SYSCON": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON;
                case @"ISO": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO;
                case @"BGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE;
                case @"TGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE;
                case @"LPGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE;
                case @"BINPUMP": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP;
                case @"SAMPLER": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER;
                case @"OVEN": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN;
                case @"UV": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV;
                case @"RF": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF;
                case @"AD": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD;
                case @"SUBCON": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON;
                case @"SUBCONB": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB;
                case @"PDA": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA;
                default: throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID));
            }
        }

        /// <summary>
        /// No callbacks are registered, so every type is read by the methods in this class.
        /// </summary>
        protected override void InitCallbacks() {
        }

        /// <summary>
        /// Adds each name to the reader's name table and keeps the returned instance. The base
        /// reader calls this during its setup, before any Read method runs.
        /// </summary>
        protected override void InitIDs() {
            id3_ConfigData = Reader.NameTable.Add(@"ConfigData");
            id10_ModelName = Reader.NameTable.Add(@"ModelName");
            id5_DemoMode = Reader.NameTable.Add(@"DemoMode");
            id14_SharedPort = Reader.NameTable.Add(@"SharedPort");
            id4_Version = Reader.NameTable.Add(@"Version");
            id13_Details = Reader.NameTable.Add(@"Details");
            id15_SubAddress = Reader.NameTable.Add(@"SubAddress");
            id11_UnitID = Reader.NameTable.Add(@"UnitID");
            id6_Type = Reader.NameTable.Add(@"Type");
            id1_ADConfig = Reader.NameTable.Add(@"ADConfig");
            id9_Model = Reader.NameTable.Add(@"Model");
            id7_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
            id2_Item = Reader.NameTable.Add(@"");
            id8_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            id12_Address = Reader.NameTable.Add(@"Address");
        }
    }

    /// <summary>
    ///<para>Provides access to the reader methods that deserialize and the writer methods that serialize.</para>
    ///<list type="bullet">
    ///<listheader><para> This class should not be accessed directly from your code.</para></listheader>
    ///</list>
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        /// <summary>
        /// Supplies the reader the base XmlSerializer uses for Deserialize; every call returns a
        /// fresh instance.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderConfigData();
        }

        /// <summary>
        /// Supplies the writer used for Serialize, paired with the reader above.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterConfigData();
        }
    }

    /// <summary>
    ///<para>Provides a simple "contract" that makes it easier for code generated by XML Web Services to serialize and deserialize objects using an XmlSerializer.</para>
    ///<list type="bullet">
    ///<listheader><para> This class should not be accessed directly from your code.</para></listheader>
    ///</list>
    /// </summary>
    public sealed class ConfigDataSerializer : XmlSerializer1 {
        /// <summary>
        /// True only when the reader is on an ADConfig start element in the namespace given here;
        /// the name and namespace match what Read6_ADConfig requires.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"ADConfig", @"");
        }

        /// <summary>
        /// The cast assumes the writer came from CreateWriter; any other writer type throws
        /// InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterConfigData)writer).Write6_ADConfig(objectToSerialize);
        }

        /// <summary>
        /// Delegates to the root reader, so the result is a ConfigData or null.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderConfigData)reader).Read6_ADConfig();
        }
    }

    /// <summary>
    ///<para>Provides a simple "contract" that makes it easier for XML Web Services to serialize and deserialize XML-based data using the XmlSerializer.</para>
    ///<list type="bullet">
    ///<listheader><para> This class should not be accessed directly from your code.</para></listheader>
    ///</list>
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// Every get returns a new reader, so callers never share reader state.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get { return new XmlSerializationReaderConfigData(); }
        }

        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get { return new XmlSerializationWriterConfigData(); }
        }

        /// <summary>
        /// Lazily built cache for ReadMethods.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;

        /// <summary>
        /// Maps the ConfigData mapping key to the name of its root read method. The same key is
        /// used in WriteMethods and TypedSerializers.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                if (readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.Analog.ConfigData::ADConfig:True:"] = @"Read6_ADConfig";
                    // The table is filled before it is stored, so a reader of the field never sees
                    // it half built.
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }

        private global::System.Collections.Hashtable writeMethods = null;

        /// <summary>
        /// Maps the same key to the root write method name.
        /// </summary>
        public override global::System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.Analog.ConfigData::ADConfig:True:"] = @"Write6_ADConfig";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }

        private System.Collections.Hashtable typedSerializers = null;

        /// <summary>
        /// Maps the same key to a single ConfigDataSerializer instance created on first access.
        /// </summary>
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.Analog.ConfigData::ADConfig:True:", new ConfigDataSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }

        /// <summary>
        /// Exact type match only, so a type derived from ConfigData returns false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(Calvetix.BELRARO.CBM20A.Analog.ConfigData)) return true;
            return false;
        }

        /// <summary>
        /// Returns a new ConfigDataSerializer on each call for ConfigData, and null for any other
        /// type, matching CanSerialize.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if (type == typeof(Calvetix.BELRARO.CBM20A.Analog.ConfigData)) return new ConfigDataSerializer();
            return null;
        }
    }
}
