/*
 * Turns an XML document into an AutoConfigUIData object graph by walking an XmlReader element by
 * element. Read12_AutoConfigUIData is the entry point: it checks the root element and hands off to
 * Read11. Read11 descends through Read10 for the virtual configuration, Read9 for each module and
 * Read5 to Read8 for each typed detail entry, with Read1 and Read2 mapping text to enum members.
 * Every element name and the namespace are compared against strings that InitIDs adds to the
 * reader's name table, so InitIDs must have run before any Read method. Each element reader
 * follows the same pattern: check xsi:type and nil, create the object, report stray attributes,
 * then loop over the children up to the end tag, recording which single-valued children have been
 * seen.
 */
namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.Serializers.AutoConfigUIData {
    using System.Xml;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using Calvetix.LCDriver.CBM20A.AutoConfiguration;
    using Calvetix.LCDriver.VirtualMode;
    
    
    /// <summary>
    /// Class provide XmlSerializationReader for AutoConfigUIData class
    /// </summary>
    public class XmlSerializationReaderAutoConfigUIData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// The id fields from here to id1_AutoConfigUIData stay null until InitIDs runs. After
        /// that, each holds the name-table instance of one element name, type name or namespace
        /// string that the Read methods compare with Reader.LocalName and Reader.NamespaceURI.
        /// </summary>
        private string id23_Value;
        
        private string id14_DetailDataDouble;
        
        private string id18_ID;
        
        private string id10_ModuleID;
        
        private string id11_PortNo;
        
        private string id19_Name;
        
        private string id24_DetailDataTypeOfBoolean;
        
        private string id20_ValueType;
        
        private string id15_DetailDataBool;
        
        /// <summary>
        /// Name of each child element inside a PossibleModelIDs list; every such child is parsed as
        /// an Int32.
        /// </summary>
        private string id22_int;
        
        private string id3_Address;
        
        private string id6_UseCombinedConfig;
        
        private string id17_DetailDataTypeOfString;
        
        /// <summary>
        /// Serves both as the element name of each ModuleList item and as the only xsi:type name
        /// Read9 accepts.
        /// </summary>
        private string id9_ModuleInformation;
        
        private string id21_PossibleModelIDs;

        private string id13_DetailDataInt;

        private string id26_DetailDataTypeOfInt32;

        /// <summary>
        /// Paired with every local-name check below, so an element with the right local name but a
        /// different namespace URI does not match.
        /// </summary>
        private string id2_Item;

        private string id5_VirtualAutoConfigData;

        private string id12_TypeID;

        /// <summary>
        /// Checked only as an xsi:type name in Read10; the element itself is found through
        /// id5_VirtualAutoConfigData, so element name and type name differ here.
        /// </summary>
        private string id7_VirtualAutoConfigurationData;

        private string id4_OptionType;

        private string id8_ModuleList;

        private string id25_DetailDataTypeOfDouble;

        private string id16_DetailDataString;

        /// <summary>
        /// Used as the expected root element name in Read12 and as the only accepted xsi:type name
        /// in Read11.
        /// </summary>
        private string id1_AutoConfigUIData;
        
        /// <summary>
        /// Read method
        /// </summary>
        /// <returns>Return AutoConfigUIData object that read</returns>
        public object Read12_AutoConfigUIData() {
            // Stays null when the document does not start with an element, so callers must be
            // ready for a null result as well as an object.
            object o = null;
            // MoveToContent skips the XML declaration, comments, whitespace and processing
            // instructions so the check below sees the first real node.
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // Both local name and namespace must match; a root named otherwise, for example
                // <Config>, throws instead of being skipped.
                if (((Reader.LocalName == this.id1_AutoConfigUIData) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    // Passing true, true means a root carrying xsi:nil="true" yields null and a
                    // root with a foreign xsi:type throws.
                    o = this.Read11_AutoConfigUIData(true, true);
                }
                else {
                    // A root in the wrong namespace also ends up here, even when its local name is
                    // AutoConfigUIData.
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                // Reached when no element follows, for example at the end of input; the node goes
                // through the base class's unknown-node handling and null is returned.
                this.UnknownNode(null, ":AutoConfigUIData");
            }
            return ((object)(o));
        }

        /// <summary>
        /// Read method (AutoConfigUIData element)
        /// </summary>
        /// <param name="isNullable">set true if xml element is nullable element</param>
        /// <param name="checkType">set true if read operation is check type</param>
        private AutoConfigUIData Read11_AutoConfigUIData(bool isNullable, bool checkType) {
            // The xsi:type attribute is read here, before the attribute loop below moves the
            // reader off the element.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // ReadNull is consulted only when nil is allowed; when it finds xsi:nil="true" it
            // consumes the whole element.
            if (isNullable) isNull = this.ReadNull();
            // An absent xsi:type passes; a present one must name AutoConfigUIData in the expected
            // namespace exactly, so any other type name is rejected.
            if ((checkType
                        && ((xsiType != null)
                        && ((xsiType.Name != id1_AutoConfigUIData)
                        || (xsiType.Namespace != id2_Item))))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            // Null is returned only after the type check, so an element with xsi:nil="true" and a
            // wrong xsi:type still throws.
            if (isNull) return null;
            AutoConfigUIData o;
            o = new AutoConfigUIData();
            // One flag per single-valued child: 0 Address, 1 OptionType, 2 VirtualAutoConfigData,
            // 3 UseCombinedConfig. A set flag makes a later duplicate fall through to UnknownNode.
            bool[] paramsRead = new bool[4];
            // No member is read from attributes, so every attribute except namespace declarations
            // is reported as unknown.
            while (Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            // Returns from the attribute list to the element so IsEmptyElement and
            // ReadStartElement act on the element itself.
            Reader.MoveToElement();
            // A self-closing <AutoConfigUIData/> has no children and no end tag to read, so it is
            // skipped and the freshly constructed defaults are returned.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Moves past the opening tag so the loop starts on the first child node.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // These two counters are passed to the base class's CheckReaderCount at the end of
            // each pass, which uses them to detect a loop that stops advancing the reader.
            int whileIterations11 = 0;
            int readerCount11 = base.ReaderCount;
            // Children may come in any order; the loop ends at this element's end tag, or at None
            // if the input runs out.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0]) 
                                && ((Reader.LocalName == id3_Address) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        // The Address element is stored in the IPAddress property as the element's
                        // raw text, with no format check.
                        o.IPAddress = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1]) 
                                && ((Reader.LocalName == id4_OptionType) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        // The text must be exactly Online, Offline or Virtual; Read1_EnumOption
                        // throws on anything else, including a different letter case.
                        o.OptionType = Read1_EnumOption(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2]) 
                                && ((Reader.LocalName == id5_VirtualAutoConfigData) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        // Read with isNullable false, so xsi:nil on this child is not turned into
                        // a null reference; the xsi:type check still applies.
                        o.VirtualAutoConfigData = Read10_VirtualAutoConfigurationData(false, true);
                        paramsRead[2] = true;
                    }
                    else if (((!paramsRead[3]) 
                                && ((Reader.LocalName == id6_UseCombinedConfig) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        // XmlConvert.ToBoolean accepts true, false, 1 or 0 with surrounding
                        // whitespace and throws a FormatException for other text such as True.
                        o.UseCombinedConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else {
                        // Worked case: a second <Address> after the first finds paramsRead[0]
                        // already true, fails every branch and lands here, so only the first value
                        // is kept.
                        UnknownNode(((object)(o)), ":Address, :OptionType, :VirtualAutoConfigData, :UseCombinedConfig");
                    }
                }
                else {
                    // Text, CDATA or other non-element content between children is reported and
                    // skipped here.
                    UnknownNode(((object)(o)), ":Address, :OptionType, :VirtualAutoConfigData, :UseCombinedConfig");
                }
                // Skips whitespace and comments so the loop condition tests the next meaningful
                // node.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations11, ref readerCount11);
            }
            // Consumes </AutoConfigUIData>, leaving the reader after this element for the caller.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Read method(VirtualAutoConfigData element)
        /// </summary>
        /// <param name="isNullable">set true if xml element is nullable element</param>
        /// <param name="checkType">set true if read operation is check type</param>
        /// <returns>Return VirtualAutoConfigurationData object that read</returns>
        private VirtualAutoConfigurationData Read10_VirtualAutoConfigurationData(bool isNullable, bool checkType) {
            // Same header steps as Read11, with VirtualAutoConfigurationData as the only accepted
            // xsi:type name.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if ((checkType
                        && ((xsiType != null)
                        && ((xsiType.Name != id7_VirtualAutoConfigurationData) 
                        || (xsiType.Namespace != id2_Item))))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            VirtualAutoConfigurationData o;
            o = new VirtualAutoConfigurationData();
            System.Collections.Generic.List<ModuleInformation> moduleList = null;
            // The list exists before any child is read, so even an empty or self-closing element
            // returns an object whose ModuleList is an empty list, not null.
            if ((o.ModuleList == null)) {
                o.ModuleList = new System.Collections.Generic.List<ModuleInformation>();
            }
            // moduleList is the local handle that items are added to; it is refreshed from
            // o.ModuleList whenever a ModuleList element is met.
            moduleList = o.ModuleList;
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations18 = 0;
            int readerCount18 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // paramsRead[0] is never set in this method, so several ModuleList elements
                    // are all accepted and their items go into the same list; lists of 2 and 3
                    // modules give 5 entries.
                    if ((!paramsRead[0]
                    && ((Reader.LocalName == id8_ModuleList) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        // An xsi:nil ModuleList is consumed by ReadNull and leaves the list from
                        // construction unchanged.
                        if ((ReadNull() == false)) {
                            if ((o.ModuleList == null)) {
                                o.ModuleList = new System.Collections.Generic.List<ModuleInformation>();
                            }
                            moduleList = o.ModuleList;
                            // <ModuleList/> holds no items, so it is skipped and the list stays as
                            // it is.
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                // Steps inside <ModuleList> so the nested loop sees the
                                // ModuleInformation items.
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations19 = 0;
                                int readerCount19 = base.ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        // Only ModuleInformation children become items. Each is
                                        // read as nullable, so <ModuleInformation xsi:nil="true"/>
                                        // adds a null entry to the list rather than a module.
                                        if (((Reader.LocalName == id9_ModuleInformation) 
                                                    && (Reader.NamespaceURI == id2_Item))) {
                                            if ((moduleList == null)) {
                                                Reader.Skip();
                                            }
                                            else moduleList.Add(Read9_ModuleInformation(true, true));
                                        }
                                        else {
                                            // No target object is passed because an item list is
                                            // being filled here, not a property of o.
                                            UnknownNode(null, ":ModuleInformation");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, ":ModuleInformation");
                                    }
                                    Reader.MoveToContent();
                                    // Separate counters from the outer loop, so each nested loop
                                    // is checked on its own progress.
                                    CheckReaderCount(ref whileIterations19, ref readerCount19);
                                }
                                // Consumes </ModuleList>; the outer loop then continues with the
                                // next child of the virtual configuration.
                                ReadEndElement();
                            }
                        }
                    }
                    else {
                        // Any child other than ModuleList is reported and skipped; the object
                        // keeps whatever modules it has already collected.
                        UnknownNode(((object)(o)), ":ModuleList");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":ModuleList");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations18, ref readerCount18);
            }
            // Consumes the end tag of the VirtualAutoConfigData element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Read method(ModuleInformation element)
        /// </summary>
        /// <param name="isNullable">set true if xml element is nullable element</param>
        /// <param name="checkType">set true if read operation is check type</param>
        private ModuleInformation Read9_ModuleInformation(bool isNullable, bool checkType) {
            // Header steps as in Read11; nil is honoured whenever the caller passes isNullable
            // true, which the ModuleList loop does.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if ((checkType
                        && ((xsiType != null)
                        && ((xsiType.Name != id9_ModuleInformation) 
                        || (xsiType.Namespace != id2_Item))))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            ModuleInformation o;
            o = new ModuleInformation();
            System.Collections.Generic.List<DetailDataBase> detailList = null;
            // Created up front so every returned module, even one from <ModuleInformation/>, has a
            // non-null DetailList.
            if ((o.DetailList == null)) {
                o.DetailList = new System.Collections.Generic.List<DetailDataBase>();
            }
            detailList = o.DetailList;
            // Flags 0 to 2 guard ModuleID, PortNo and TypeID; the four detail element kinds have
            // no flag because any number of them may appear.
            bool[] paramsRead = new bool[4];
            while (Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations17 = 0;
            int readerCount17 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0]) 
                                && ((Reader.LocalName == id10_ModuleID) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        // XmlConvert.ToInt32 throws FormatException on non-numeric text and
                        // OverflowException beyond the Int32 range, for example 2147483648; either
                        // stops the whole read.
                        o.ModuleID = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1]) 
                                && ((Reader.LocalName == id11_PortNo) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.PortNo = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2]) 
                                && ((Reader.LocalName == id12_TypeID) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.TypeID = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((Reader.LocalName == id13_DetailDataInt) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        // All four detail kinds append to the one DetailList in document order;
                        // Int, String, Int children give a three-entry list in that order with
                        // mixed entry types.
                        if ((detailList == null)) {
                            Reader.Skip();
                        }
                        else detailList.Add(Read5_DetailDataTypeOfInt32(false, true));
                    }
                    else if (((Reader.LocalName == id14_DetailDataDouble) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        // Detail readers are called with isNullable false, so xsi:nil on a detail
                        // child does not produce a null entry; xsi:type must still match the
                        // specific detail type.
                        if ((detailList == null)) {
                            Reader.Skip();
                        }
                        else detailList.Add(Read6_DetailDataTypeOfDouble(false, true));
                    }
                    else if (((Reader.LocalName == id15_DetailDataBool) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        if ((detailList == null)) {
                            Reader.Skip();
                        }
                        else detailList.Add(Read7_DetailDataTypeOfBoolean(false, true));
                    }
                    else if (((Reader.LocalName == id16_DetailDataString) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        if ((detailList == null)) {
                            Reader.Skip();
                        }
                        else detailList.Add(Read8_DetailDataTypeOfString(false, true));
                    }
                    else {
                        // Duplicate ModuleID, PortNo or TypeID elements also end up here once
                        // their flag is set, so the first value wins.
                        UnknownNode(((object)(o)), ":ModuleID, :PortNo, :TypeID, :DetailDataInt, :DetailDataDouble, :DetailDataBool, :DetailDataString");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":ModuleID, :PortNo, :TypeID, :DetailDataInt, :DetailDataDouble, :DetailDataBool, :DetailDataString");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations17, ref readerCount17);
            }
            // Consumes </ModuleInformation> before the module is handed back to the list loop in
            // Read10.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Read method (DetailDataTypeOfString element)
        /// </summary>
        /// <param name="isNullable">set true if xml element is nullable element</param>
        /// <param name="checkType">set true if read operation is check type</param>
        private DetailDataType<string> Read8_DetailDataTypeOfString(bool isNullable, bool checkType) {
            // Reads one string-valued detail entry; the header accepts only DetailDataTypeOfString
            // as xsi:type.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if ((checkType
                        && ((xsiType != null)
                        && ((xsiType.Name != id17_DetailDataTypeOfString) 
                        || (xsiType.Namespace != id2_Item))))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            DetailDataType<string> o;
            o = new DetailDataType<string>();
            // PossibleModelIDs starts as an empty list, so it is never null after this method,
            // even for a self-closing element.
            if ((o.PossibleModelIDs == null)) {
                o.PossibleModelIDs = new System.Collections.Generic.List<int>();
            }
            // Flags 0, 1, 2 and 4 guard ID, Name, ValueType and Value; PossibleModelIDs has no
            // flag, so repeated PossibleModelIDs elements keep adding to the same list.
            bool[] paramsRead = new bool[5];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(base.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations15 = 0;
            int readerCount15 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0]) 
                                && ((base.Reader.LocalName == id18_ID) 
                                && (base.Reader.NamespaceURI == id2_Item)))) {
                        // ID is kept as text, not converted to a number.
                        o.ID = base.Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1]) 
                                && ((base.Reader.LocalName == id19_Name) 
                                && (base.Reader.NamespaceURI == id2_Item)))) {
                        o.Name = base.Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2]) 
                                && ((base.Reader.LocalName == id20_ValueType) 
                                && (base.Reader.NamespaceURI == id2_Item)))) {
                        // ValueType comes from its own element and must be Unknown, Integer,
                        // Double, Boolean or String; nothing here compares it with the generic
                        // type of the entry.
                        o.ValueType = Read2_EnumDeitalType(base.Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((base.Reader.LocalName == id21_PossibleModelIDs) 
                                && (base.Reader.NamespaceURI == id2_Item))) {
                        // When PossibleModelIDs carries xsi:nil, ReadNull consumes it and the list
                        // keeps its current contents.
                        if ((ReadNull() == false)) {
                            if ((o.PossibleModelIDs == null)) {
                                o.PossibleModelIDs = new System.Collections.Generic.List<int>();
                            }
                            System.Collections.Generic.List<int> possibleModelIDs = o.PossibleModelIDs;
                            if (base.Reader.IsEmptyElement) {
                                base.Reader.Skip();
                            }
                            else {
                                base.Reader.ReadStartElement();
                                base.Reader.MoveToContent();
                                int whileIterations16 = 0;
                                int readerCount16 = base.ReaderCount;
                                while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        // Each <int> child adds one Int32, so
                                        // <int>3</int><int>7</int> appends 3 then 7; other child
                                        // names are reported and skipped.
                                        if (((base.Reader.LocalName == id22_int) 
                                                    && (base.Reader.NamespaceURI == id2_Item))) {
                                            if ((possibleModelIDs == null)) {
                                                Reader.Skip();
                                            }
                                            else possibleModelIDs.Add(System.Xml.XmlConvert.ToInt32(Reader.ReadElementString()));
                                        }
                                        else {
                                            UnknownNode(null, ":int");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, ":int");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations16, ref readerCount16);
                                }
                                ReadEndElement();
                            }
                        }
                    }
                    else if (((!paramsRead[4]) 
                                && ((Reader.LocalName == id23_Value) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        // Value is stored exactly as the element's text, with no conversion, since
                        // this entry's value type is string.
                        o.Value = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else {
                        // Unrecognised children, and second copies of ID, Name, ValueType or
                        // Value, are reported and skipped without changing the entry.
                        UnknownNode(((object)(o)), ":ID, :Name, :ValueType, :PossibleModelIDs, :Value");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":ID, :Name, :ValueType, :PossibleModelIDs, :Value");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations15, ref readerCount15);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Read method (EnumDeitalType type)
        /// </summary>
        /// <param name="s">string to convert from</param>
        /// <returns>Return EnumDeitalType enum object that converted</returns>
        private DetailDataBase.EnumDeitalType Read2_EnumDeitalType(string s) {
            // Maps ValueType text to EnumDeitalType by exact, case-sensitive match on the five
            // member names; "Integer" yields Integer, while "integer" or "Int32" throws.
            switch (s) {
                case "Unknown":
                    return DetailDataBase.EnumDeitalType.Unknown;
                case "Integer":
                    return DetailDataBase.EnumDeitalType.Integer;
                case "Double":
                    return DetailDataBase.EnumDeitalType.Double;
                case "Boolean":
                    return DetailDataBase.EnumDeitalType.Boolean;
                case "String":
                    return DetailDataBase.EnumDeitalType.String;
                default:
                    // The exception carries the rejected text and the target enum type; it is
                    // thrown rather than returned, so no default member is ever chosen.
                    throw CreateUnknownConstantException(s, typeof(DetailDataBase.EnumDeitalType));
            }
        }
        
        /// <summary>
        /// Read method(DetailDataTypeOfBoolean element)
        /// </summary>
        /// <param name="isNullable">set true if xml element is nullable element</param>
        /// <param name="checkType">set true if read operation is check type</param>
        private DetailDataType<bool> Read7_DetailDataTypeOfBoolean(bool isNullable, bool checkType) {
            // Same structure as Read8 except that Value is parsed as a Boolean; the accepted
            // xsi:type is DetailDataTypeOfBoolean.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if ((checkType
                        && ((xsiType != null)
                        && ((xsiType.Name != id24_DetailDataTypeOfBoolean) 
                        || (xsiType.Namespace != id2_Item))))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            DetailDataType<bool> o;
            o = new DetailDataType<bool>();
            if ((o.PossibleModelIDs == null)) {
                o.PossibleModelIDs = new System.Collections.Generic.List<int>();
            }
            bool[] paramsRead = new bool[5];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations13 = 0;
            int readerCount13 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0]) 
                                && ((Reader.LocalName == id18_ID) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.ID = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1]) 
                                && ((Reader.LocalName == id19_Name) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.Name = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2]) 
                                && ((Reader.LocalName == id20_ValueType) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.ValueType = Read2_EnumDeitalType(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((Reader.LocalName == id21_PossibleModelIDs) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        // Nested PossibleModelIDs parsing matches Read8, including appending
                        // across repeated PossibleModelIDs elements.
                        if ((ReadNull() == false)) {
                            if ((o.PossibleModelIDs == null)) {
                                o.PossibleModelIDs = new System.Collections.Generic.List<int>();
                            }
                            System.Collections.Generic.List<int> possibleModelIDs = o.PossibleModelIDs;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations14 = 0;
                                int readerCount14 = base.ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((Reader.LocalName == id22_int) 
                                                    && (Reader.NamespaceURI == id2_Item))) {
                                            if ((possibleModelIDs == null)) {
                                                Reader.Skip();
                                            }
                                            else possibleModelIDs.Add(System.Xml.XmlConvert.ToInt32(Reader.ReadElementString()));
                                        }
                                        else {
                                            UnknownNode(null, ":int");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, ":int");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations14, ref readerCount14);
                                }
                                ReadEndElement();
                            }
                        }
                    }
                    else if (((!paramsRead[4]) 
                                && ((Reader.LocalName == id23_Value) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        // XmlConvert.ToBoolean takes true, false, 1 or 0; text such as yes throws
                        // FormatException and aborts the whole read.
                        o.Value = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), ":ID, :Name, :ValueType, :PossibleModelIDs, :Value");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":ID, :Name, :ValueType, :PossibleModelIDs, :Value");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations13, ref readerCount13);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Read method (DetailDataTypeOfDouble element)
        /// </summary>
        /// <param name="isNullable">set true if xml element is nullable element</param>
        /// <param name="checkType">set true if read operation is check type</param>
        private DetailDataType<double> Read6_DetailDataTypeOfDouble(bool isNullable, bool checkType) {
            // Double-valued counterpart of Read7; xsi:type must be DetailDataTypeOfDouble.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if ((checkType
                        && ((xsiType != null)
                        && ((xsiType.Name != id25_DetailDataTypeOfDouble) 
                        || (xsiType.Namespace != id2_Item))))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            DetailDataType<double> o;
            o = new DetailDataType<double>();
            if ((o.PossibleModelIDs == null)) {
                o.PossibleModelIDs = new System.Collections.Generic.List<int>();
            }
            bool[] paramsRead = new bool[5];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations12 = 0;
            int readerCount12 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0]) 
                                && ((Reader.LocalName == id18_ID) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.ID = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1]) 
                                && ((Reader.LocalName == id19_Name) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.Name = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2]) 
                                && ((Reader.LocalName == id20_ValueType) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.ValueType = Read2_EnumDeitalType(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((Reader.LocalName == id21_PossibleModelIDs) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        if ((ReadNull() == false)) {
                            if ((o.PossibleModelIDs == null)) {
                                o.PossibleModelIDs = new System.Collections.Generic.List<int>();
                            }
                            System.Collections.Generic.List<int> possibleModelIDs = o.PossibleModelIDs;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                // These counters are locals of this nested block only; they share
                                // names with counters in other methods but are separate variables.
                                int whileIterations13 = 0;
                                int readerCount13 = base.ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((Reader.LocalName == id22_int) 
                                                    && (Reader.NamespaceURI == id2_Item))) {
                                            if ((possibleModelIDs == null)) {
                                                Reader.Skip();
                                            }
                                            else possibleModelIDs.Add(System.Xml.XmlConvert.ToInt32(Reader.ReadElementString()));
                                        }
                                        else {
                                            UnknownNode(null, ":int");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, ":int");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations13, ref readerCount13);
                                }
                                ReadEndElement();
                            }
                        }
                    }
                    else if (((!paramsRead[4]) 
                                && ((Reader.LocalName == id23_Value) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.Value = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), ":ID, :Name, :ValueType, :PossibleModelIDs, :Value");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":ID, :Name, :ValueType, :PossibleModelIDs, :Value");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations12, ref readerCount12);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Read method(DetailDataTypeOfInt32 element)
        /// </summary>
        /// <param name="isNullable">set true if xml element is nullable element</param>
        /// <param name="checkType">set true if read operation is check type</param>
        private DetailDataType<int> Read5_DetailDataTypeOfInt32(bool isNullable, bool checkType) {
            // Int32-valued counterpart of Read6; xsi:type must be DetailDataTypeOfInt32.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if ((checkType
                        && ((xsiType != null)
                        && ((xsiType.Name != id26_DetailDataTypeOfInt32) 
                        || (xsiType.Namespace != id2_Item))))) {
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            DetailDataType<int> o;
            o = new DetailDataType<int>();
            if ((o.PossibleModelIDs == null)) {
                o.PossibleModelIDs = new System.Collections.Generic.List<int>();
            }
            bool[] paramsRead = new bool[5];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations14 = 0;
            int readerCount14 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0]) 
                                && ((Reader.LocalName == id18_ID) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.ID = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1]) 
                                && ((Reader.LocalName == id19_Name) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.Name = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[2]) 
                                && ((Reader.LocalName == id20_ValueType) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.ValueType = Read2_EnumDeitalType(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((Reader.LocalName == id21_PossibleModelIDs) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        if ((ReadNull() == false)) {
                            if ((o.PossibleModelIDs == null)) {
                                o.PossibleModelIDs = new System.Collections.Generic.List<int>();
                            }
                            System.Collections.Generic.List<int> possibleModelIDs = o.PossibleModelIDs;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations15 = 0;
                                int readerCount15 = base.ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((Reader.LocalName == id22_int) 
                                                    && (Reader.NamespaceURI == id2_Item))) {
                                            if ((possibleModelIDs == null)) {
                                                Reader.Skip();
                                            }
                                            else possibleModelIDs.Add(System.Xml.XmlConvert.ToInt32(Reader.ReadElementString()));
                                        }
                                        else {
                                            UnknownNode(null, ":int");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, ":int");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations15, ref readerCount15);
                                }
                                ReadEndElement();
                            }
                        }
                    }
                    else if (((!paramsRead[4]) 
                                && ((Reader.LocalName == id23_Value) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        // Parsed with XmlConvert.ToInt32, so a value such as 3.0 throws
                        // FormatException rather than being truncated.
                        o.Value = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), ":ID, :Name, :ValueType, :PossibleModelIDs, :Value");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":ID, :Name, :ValueType, :PossibleModelIDs, :Value");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations14, ref readerCount14);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Read method (EnumOption type)
        /// </summary>
        /// <param name="s">string to convert from</param>
        /// <returns>Return EnumOption enum object that converted</returns>
        private AutoConfigUIData.EnumOption Read1_EnumOption(string s) {
            // Turns OptionType text into EnumOption; only the three exact names map, so "Virtual"
            // gives Virtual and "VIRTUAL" throws.
            switch (s) {
                case "Online":
                    return AutoConfigUIData.EnumOption.Online;
                case "Offline":
                    return AutoConfigUIData.EnumOption.Offline;
                case "Virtual":
                    return AutoConfigUIData.EnumOption.Virtual;
                default:
                    throw CreateUnknownConstantException(s, typeof(AutoConfigUIData.EnumOption));
            }
        }
        
        /// <summary>
        /// Initialize callbacks
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Initialize IDs
        /// </summary>
        protected override void InitIDs() {
            // Each Add returns the name table's single instance of that string, so the reader's
            // LocalName and NamespaceURI values for matching names are the same strings the Read
            // methods compare with.
            this.id23_Value = base.Reader.NameTable.Add("Value");
            this.id14_DetailDataDouble = base.Reader.NameTable.Add("DetailDataDouble");
            this.id18_ID = base.Reader.NameTable.Add("ID");
            this.id10_ModuleID = base.Reader.NameTable.Add("ModuleID");
            this.id11_PortNo = base.Reader.NameTable.Add("PortNo");
            this.id19_Name = base.Reader.NameTable.Add("Name");
            this.id24_DetailDataTypeOfBoolean = base.Reader.NameTable.Add("DetailDataTypeOfBoolean");
            this.id20_ValueType = base.Reader.NameTable.Add("ValueType");
            this.id15_DetailDataBool = base.Reader.NameTable.Add("DetailDataBool");
            this.id22_int = base.Reader.NameTable.Add("int");
            this.id3_Address = base.Reader.NameTable.Add("Address");
            this.id6_UseCombinedConfig = base.Reader.NameTable.Add("UseCombinedConfig");
            this.id17_DetailDataTypeOfString = base.Reader.NameTable.Add("DetailDataTypeOfString");
            this.id9_ModuleInformation = base.Reader.NameTable.Add("ModuleInformation");
            this.id21_PossibleModelIDs = base.Reader.NameTable.Add("PossibleModelIDs");
            this.id13_DetailDataInt = base.Reader.NameTable.Add("DetailDataInt");
            this.id26_DetailDataTypeOfInt32 = base.Reader.NameTable.Add("DetailDataTypeOfInt32");
            // Supplies the namespace that every element in this format must carry for any of the
            // name checks to match.
            this.id2_Item = base.Reader.NameTable.Add("");
            this.id5_VirtualAutoConfigData = base.Reader.NameTable.Add("VirtualAutoConfigData");
            this.id12_TypeID = base.Reader.NameTable.Add("TypeID");
            this.id7_VirtualAutoConfigurationData = base.Reader.NameTable.Add("VirtualAutoConfigurationData");
            this.id4_OptionType = base.Reader.NameTable.Add("OptionType");
            this.id8_ModuleList = base.Reader.NameTable.Add("ModuleList");
            this.id25_DetailDataTypeOfDouble = base.Reader.NameTable.Add("DetailDataTypeOfDouble");
            this.id16_DetailDataString = base.Reader.NameTable.Add("DetailDataString");
            // Root element name, added last; the order of these calls does not matter because each
            // field is set independently.
            this.id1_AutoConfigUIData = base.Reader.NameTable.Add("AutoConfigUIData");
        }
    }
}
