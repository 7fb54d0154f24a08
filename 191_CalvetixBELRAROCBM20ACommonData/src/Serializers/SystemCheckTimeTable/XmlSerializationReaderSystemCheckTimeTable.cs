/*
 * Parses a TimeTable document into a SystemCheckTimeTable object. Read4_TimeTable checks the root
 * element and passes it to Read3_SystemCheckTimeTable, which fills the Components array by calling
 * Read2_SystemCheckComponent for each Component child. Element names are compared against the id
 * fields, which InitIDs fills from the reader's NameTable, and every name must be in the empty
 * namespace. Unexpected attributes and elements go to UnknownNode instead of stopping the parse.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemCheckTimeTable {
    using Calvetix.BELRARO.CBM20A.CommonData;
    using System.Xml.Serialization;
    using System.Xml;

    public class XmlSerializationReaderSystemCheckTimeTable : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Name strings shared by all the read methods; each stays null until InitIDs runs.
        /// </summary>
        private string @id7_Name;
        
        private string @id1_TimeTable;
        
        private string @id8_EstimatedTime;
        
        private string @id3_SystemCheckTimeTable;
        
        /// <summary>
        /// Holds the empty string, so every element match in this reader requires no namespace.
        /// </summary>
        private string @id2_Item;
        
        private string @id4_Components;
        
        private string @id6_SystemCheckComponent;
        
        private string @id5_Component;
        
        public object Read4_TimeTable() {
            object o = null;
            // Skips whitespace, comments and the XML declaration to reach the root. A root with
            // another name throws; if no element is found at all, UnknownNode is called and null
            // is returned.
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((Reader.LocalName == id1_TimeTable) 
                            && (Reader.NamespaceURI == id2_Item))) {
                    // Both nullable and type-checked, so a root marked xsi:nil yields null and a
                    // root with a foreign xsi:type throws.
                    o = Read3_SystemCheckTimeTable(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":TimeTable");
            }
            return (object)o;
        }
        
        private Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable Read3_SystemCheckTimeTable(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            // The type check runs before the nil check, so a nil element that names another
            // xsi:type still throws rather than returning null.
            if ((checkType 
                        && ((xsiType != null) 
                        && (((xsiType.Name == id3_SystemCheckTimeTable) == false) 
                        || ((xsiType.Namespace == id2_Item) == false))))) {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable o = new Calvetix.BELRARO.CBM20A.CommonData.SystemCheckTimeTable();
            // Any attribute other than a namespace declaration is reported to UnknownNode and
            // otherwise ignored.
            while (Reader.MoveToNextAttribute()) {
                if ((IsXmlnsAttribute(Reader.Name) == false)) {
                    UnknownNode(((object)(o)));
                }
            }
            // Moves the reader from the attributes back to the element, which IsEmptyElement and
            // ReadStartElement need.
            Reader.MoveToElement();
            // An empty TimeTable element yields a new object whose Components keep whatever the
            // constructor set.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Reads children until the closing tag or the end of input; CheckReaderCount receives
            // the loop counter and the reader position taken before the loop, so the base class
            // can detect a loop that stops advancing.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // There is no read-once flag here, so a second Components element replaces the
                    // array built from the first.
                    if (((Reader.LocalName == id4_Components) 
                                && (Reader.NamespaceURI == id2_Item))) {
                        // A Components element marked xsi:nil leaves the property unassigned
                        // rather than setting it to null.
                        if ((ReadNull() == false)) {
                            Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent[] a = null;
                            int ca = 0;
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations1 = 0;
                                int readerCount1 = ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((Reader.LocalName == id5_Component) 
                                                    && (Reader.NamespaceURI == id2_Item))) {
                                            // EnsureArrayIndex returns an array with room at index
                                            // ca, growing it when full; ca counts the components
                                            // read so far.
                                            a = ((Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent[])(EnsureArrayIndex(a, ca, typeof(Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent))));
                                            // A Component marked xsi:nil stores a null entry
                                            // instead of being skipped.
                                            a[ca++] = Read2_SystemCheckComponent(true, true);
                                        }
                                        else {
                                            // Foreign elements inside Components are reported to
                                            // UnknownNode with no owning object and consumed.
                                            UnknownNode(null, @":Component");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":Component");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                ReadEndElement();
                            }
                            // ShrinkArray trims the array to the ca entries read. For example,
                            // three Component children give a length-3 array, and an empty
                            // Components element gives a zero-length array rather than null,
                            // because isNullable is false.
                            o.@Components = ((Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent[])(ShrinkArray(a, ca, typeof(Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent), false)));
                        }
                    }
                    else {
                        UnknownNode(((object)(o)), @":Components");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Components");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            ReadEndElement();
            return o;
        }
        
        private Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent Read2_SystemCheckComponent(bool isNullable, bool checkType) {
            // Same xsi:type and xsi:nil handling as Read3_SystemCheckTimeTable, checked against
            // the SystemCheckComponent type name.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            if ((checkType 
                        && ((xsiType != null) 
                        && (((xsiType.Name == id6_SystemCheckComponent) == false) 
                        || ((xsiType.Namespace == id2_Item) == false))))) {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent o = new Calvetix.BELRARO.CBM20A.CommonData.SystemCheckComponent();
            // One flag per child element, Name then EstimatedTime, so each is taken at most once
            // and a repeated one goes to UnknownNode. The children may come in either order, and a
            // missing one leaves its property at the constructor value.
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                if ((IsXmlnsAttribute(Reader.Name) == false)) {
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
            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((Reader.LocalName == id7_Name) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        o.@Name = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (((paramsRead[1] == false) 
                                && ((Reader.LocalName == id8_EstimatedTime) 
                                && (Reader.NamespaceURI == id2_Item)))) {
                        // XmlConvert parses independently of culture, so the text 90 gives 90,
                        // while 1.5, an empty value or a number outside the Int32 range throws.
                        o.@EstimatedTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else {
                        UnknownNode(((object)(o)), @":Name, :EstimatedTime");
                    }
                }
                else {
                    UnknownNode(((object)(o)), @":Name, :EstimatedTime");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Adds each element and type name to the reader's NameTable and keeps the returned string,
        /// which the read methods compare against.
        /// </summary>
        protected override void InitIDs() {
            id7_Name = Reader.NameTable.Add(@"Name");
            id1_TimeTable = Reader.NameTable.Add(@"TimeTable");
            id8_EstimatedTime = Reader.NameTable.Add(@"EstimatedTime");
            id3_SystemCheckTimeTable = Reader.NameTable.Add(@"SystemCheckTimeTable");
            id2_Item = Reader.NameTable.Add(@"");
            id4_Components = Reader.NameTable.Add(@"Components");
            id6_SystemCheckComponent = Reader.NameTable.Add(@"SystemCheckComponent");
            id5_Component = Reader.NameTable.Add(@"Component");
        }

        protected override void InitCallbacks() {
        }
    }
}
