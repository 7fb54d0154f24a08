/*
 * Turns XML into Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData objects and ties that reader, and a
 * matching writer, into the XmlSerializer machinery. XmlSerializationReaderModuleStatusData
 * atomizes every element name in InitIDs, checks the root element in Read3_ModuleStatusData, and
 * then fills one object field by field in Read2_ModuleStatusData. XmlSerializer1 supplies the
 * reader and writer instances. ModuleStatusDataSerializer casts them back to route Serialize and
 * Deserialize to the typed entry points. XmlSerializerContract publishes the same entry points,
 * looked up by the type key, together with a ready serializer.
 */
#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.ModuleStatusData {
    /// <summary>
    /// Reads one ModuleStatusData element and its twenty-one child elements; the name fields below
    /// must be filled by InitIDs before any Read method runs.
    /// </summary>
    public class XmlSerializationReaderModuleStatusData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Each id field holds the copy of one name returned by the reader's NameTable; the read
        /// methods compare these to Reader.LocalName and Reader.NamespaceURI by reference, which
        /// only matches because both come from the same NameTable.
        /// </summary>
        private string id6_CompressA_Value;
        private string id8_CompressC_Value;
        private string id17_SolventB_Remaining;
        private string id7_CompressB_Value;
        private string id22_MixingPercentD;
        private string id12_SolventA_Capacity;
        private string id3_Pressure;
        private string id15_SolventD_Capacity;
        private string id14_SolventC_Capacity;
        private string id18_SolventC_Remaining;
        private string id16_SolventA_Remaining;
        private string id23_PumpOn;
        private string id9_CompressD_Value;
        private string id11_TotalDeliveredVolumeR;
        private string id20_MixingPercentB;
        private string id4_ValvePosition;
        private string id13_SolventB_Capacity;
        private string id2_Item;
        private string id19_SolventD_Remaining;
        private string id5_DegasPressure;
        private string id1_ModuleStatusData;
        private string id10_TotalDeliveredVolumeL;
        private string id21_MixingPercentC;

        /// <summary>
        /// Entry point for a whole document: skips leading whitespace and comments to the first
        /// content node and accepts it only if both its name and namespace match the expected root.
        /// </summary>
        public object Read3_ModuleStatusData() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // Reference equality rather than string equality is enough here because the reader
                // hands back atomized names from the NameTable that InitIDs filled.
                if (((object)Reader.LocalName == (object)id1_ModuleStatusData) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read2_ModuleStatusData(true, true);
                }
                else                     throw CreateUnknownNodeException();
            }
            else {
                // A non-element first node, for example text or end of input, is reported and the
                // method returns null instead of an object.
                UnknownNode(null, @":ModuleStatusData");
            }
            return (object)o;
        }

        /// <summary>
        /// Builds one ModuleStatusData from the current element; child elements may come in any
        /// order, and fields whose elements are missing keep the values the parameterless
        /// constructor gave them.
        /// </summary>
        Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData Read2_ModuleStatusData(bool isNullable, bool checkType) {
            // An xsi:type attribute, if present, must name this exact type and namespace, or
            // CreateUnknownTypeException is thrown; no derived types are accepted.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (!(xsiType == null)) {
                if (((object)xsiType.Name != (object)id1_ModuleStatusData) || ((object)xsiType.Namespace != (object)id2_Item)) throw CreateUnknownTypeException(xsiType);
            }
            }
            // An element marked as nil yields null, but only after the xsi:type check above has
            // passed.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData o;
            o = new Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData();
            // One flag per field, in the same order as the branches below, so each field is taken
            // from its first matching element only; a second Pressure element, for example, finds
            // paramsRead[0] already true and falls through to UnknownNode.
            bool[] paramsRead = new bool[21];
            // Namespace declarations are allowed on the element, while every other attribute is
            // reported as unknown and otherwise ignored.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            // Returns the reader from the last attribute to the element itself, which
            // IsEmptyElement and ReadStartElement below need.
            Reader.MoveToElement();
            // A self-closing element such as <ModuleStatusData/> gives an object with all default
            // field values and consumes the element.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Walks the children until the closing tag, or until input ends if the document is cut
            // short.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id3_Pressure) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.Pressure = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id4_ValvePosition) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // Integer fields go through XmlConvert.ToInt32, which throws on fractions
                        // or on values outside the Int32 range, for example 2147483648.
                        o.ValvePosition = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id5_DegasPressure) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.DegasPressure = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id6_CompressA_Value) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.CompressA_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id7_CompressB_Value) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.CompressB_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id8_CompressC_Value) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.CompressC_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id9_CompressD_Value) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.CompressD_Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id10_TotalDeliveredVolumeL) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.TotalDeliveredVolumeL = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object)Reader.LocalName == (object)id11_TotalDeliveredVolumeR) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.TotalDeliveredVolumeR = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object)Reader.LocalName == (object)id12_SolventA_Capacity) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SolventA_Capacity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object)Reader.LocalName == (object)id13_SolventB_Capacity) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SolventB_Capacity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object)Reader.LocalName == (object)id14_SolventC_Capacity) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SolventC_Capacity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)Reader.LocalName == (object)id15_SolventD_Capacity) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SolventD_Capacity = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object)Reader.LocalName == (object)id16_SolventA_Remaining) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SolventA_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object)Reader.LocalName == (object)id17_SolventB_Remaining) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SolventB_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object)Reader.LocalName == (object)id18_SolventC_Remaining) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SolventC_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object)Reader.LocalName == (object)id19_SolventD_Remaining) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SolventD_Remaining = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((object)Reader.LocalName == (object)id20_MixingPercentB) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.MixingPercentB = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object)Reader.LocalName == (object)id21_MixingPercentC) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.MixingPercentC = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (!paramsRead[19] && ((object)Reader.LocalName == (object)id22_MixingPercentD) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.MixingPercentD = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (!paramsRead[20] && ((object)Reader.LocalName == (object)id23_PumpOn) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToBoolean takes the XML Schema forms "true", "false", "1" and
                        // "0" and rejects anything else, such as "yes".
                        o.PumpOn = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[20] = true;
                    }
                    else {
                        // An element with an unknown name, a wrong namespace or a repeated name is
                        // handed to UnknownNode, which reports it and skips past it; the list
                        // names the expected elements.
                        UnknownNode((object)o, @":Pressure, :ValvePosition, :DegasPressure, :CompressA_Value, :CompressB_Value, :CompressC_Value, :CompressD_Value, :TotalDeliveredVolumeL, :TotalDeliveredVolumeR, :SolventA_Capacity, :SolventB_Capacity, :SolventC_Capacity, :SolventD_Capacity, :SolventA_Remaining, :SolventB_Remaining, :SolventC_Remaining, :SolventD_Remaining, :MixingPercentB, :MixingPercentC, :MixingPercentD, :PumpOn");
                    }
                }
                else {
                    // Non-element nodes between the children, such as text, take the same
                    // unknown-node path.
                    UnknownNode((object)o, @":Pressure, :ValvePosition, :DegasPressure, :CompressA_Value, :CompressB_Value, :CompressC_Value, :CompressD_Value, :TotalDeliveredVolumeL, :TotalDeliveredVolumeR, :SolventA_Capacity, :SolventB_Capacity, :SolventC_Capacity, :SolventD_Capacity, :SolventA_Remaining, :SolventB_Remaining, :SolventC_Remaining, :SolventD_Remaining, :MixingPercentB, :MixingPercentC, :MixingPercentD, :PumpOn");
                }
                Reader.MoveToContent();
                // Guards against an endless loop by throwing if the reader position stops moving
                // between iterations.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag so the caller's reader sits just after this element.
            ReadEndElement();
            return o;
        }


        /// <summary>
        /// No callbacks are needed, since this type has no referenced or encoded members.
        /// </summary>
        protected override void InitCallbacks() {
        }

        /// <summary>
        /// Called by the base class when it is set up with a reader; it must run before any Read
        /// method, or every id field is null and no element name can match.
        /// </summary>
        protected override void InitIDs() {
            id6_CompressA_Value = Reader.NameTable.Add(@"CompressA_Value");
            id8_CompressC_Value = Reader.NameTable.Add(@"CompressC_Value");
            id17_SolventB_Remaining = Reader.NameTable.Add(@"SolventB_Remaining");
            id7_CompressB_Value = Reader.NameTable.Add(@"CompressB_Value");
            id22_MixingPercentD = Reader.NameTable.Add(@"MixingPercentD");
            id12_SolventA_Capacity = Reader.NameTable.Add(@"SolventA_Capacity");
            id3_Pressure = Reader.NameTable.Add(@"Pressure");
            id15_SolventD_Capacity = Reader.NameTable.Add(@"SolventD_Capacity");
            id14_SolventC_Capacity = Reader.NameTable.Add(@"SolventC_Capacity");
            id18_SolventC_Remaining = Reader.NameTable.Add(@"SolventC_Remaining");
            id16_SolventA_Remaining = Reader.NameTable.Add(@"SolventA_Remaining");
            id23_PumpOn = Reader.NameTable.Add(@"PumpOn");
            id9_CompressD_Value = Reader.NameTable.Add(@"CompressD_Value");
            id11_TotalDeliveredVolumeR = Reader.NameTable.Add(@"TotalDeliveredVolumeR");
            id20_MixingPercentB = Reader.NameTable.Add(@"MixingPercentB");
            id4_ValvePosition = Reader.NameTable.Add(@"ValvePosition");
            id13_SolventB_Capacity = Reader.NameTable.Add(@"SolventB_Capacity");
            id2_Item = Reader.NameTable.Add(@"");
            id19_SolventD_Remaining = Reader.NameTable.Add(@"SolventD_Remaining");
            id5_DegasPressure = Reader.NameTable.Add(@"DegasPressure");
            id1_ModuleStatusData = Reader.NameTable.Add(@"ModuleStatusData");
            id10_TotalDeliveredVolumeL = Reader.NameTable.Add(@"TotalDeliveredVolumeL");
            id21_MixingPercentC = Reader.NameTable.Add(@"MixingPercentC");
        }
    }

    /// <summary>
    /// Base for the typed serializer that pairs this namespace's reader with its matching writer.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderModuleStatusData();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterModuleStatusData();
        }
    }

    /// <summary>
    /// Serializer for ModuleStatusData that skips reflection by calling the typed read and write
    /// methods directly.
    /// </summary>
    public sealed class ModuleStatusDataSerializer : XmlSerializer1 {

        /// <summary>
        /// Only says whether the reader is positioned on a start element with the expected root
        /// name and namespace; it does not check the content.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"ModuleStatusData", @"");
        }

        /// <summary>
        /// The cast requires the writer to be the one that CreateWriter supplies; any other writer
        /// type throws InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterModuleStatusData)writer).Write3_ModuleStatusData(objectToSerialize);
        }

        /// <summary>
        /// Same cast rule for the reader; the result may be null when the root node is not an
        /// element.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderModuleStatusData)reader).Read3_ModuleStatusData();
        }
    }

    /// <summary>
    /// Maps the type key "Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData::" to the read and write methods
    /// and to a ready serializer.
    /// </summary>
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// Built on first access to ReadMethods and then reused.
        /// </summary>
        System.Collections.Hashtable readMethods = null;
        /// <summary>
        /// Each access returns a fresh reader instance rather than a shared one.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderModuleStatusData(); } }
        System.Collections.Hashtable writeMethods = null;
        public override System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterModuleStatusData(); } }

        public override System.Collections.Hashtable ReadMethods {
            get {
                // The table is filled in a local and assigned to the field only once it is
                // complete, so the field never holds a half-built table.
                if (readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The value is the name of the read method to use for the type key, not a
                    // delegate.
                    _tmp[@"Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData::"] = @"Read3_ModuleStatusData";
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }

        public override System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData::"] = @"Write3_ModuleStatusData";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }

        /// <summary>
        /// Built lazily like the method tables and kept for later calls.
        /// </summary>
        System.Collections.Hashtable typedSerializers = null;

        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add cannot meet a duplicate key here, because the table is new and gets only
                    // this one entry.
                    _tmp.Add(@"Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData::", new ModuleStatusDataSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }

        /// <summary>
        /// Exact type match only, so a subclass of ModuleStatusData returns false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData)) return true;
            return false;
        }

        /// <summary>
        /// Returns a new serializer on each call for the exact type, and null for any other type,
        /// including subclasses.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if (type == typeof(Calvetix.BELRARO.CBM20A.Pump.ModuleStatusData)) return new ModuleStatusDataSerializer();
            return null;
        }
    }
}

#pragma warning restore 1591
