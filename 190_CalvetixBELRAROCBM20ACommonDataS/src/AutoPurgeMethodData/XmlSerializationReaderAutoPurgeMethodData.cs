/*
 * Reads an AutoPurgeMethod XML document back into an AutoPurgeMethodData object.
 * Read3_AutoPurgeMethod checks the root element and passes it to Read2_AutoPurgeMethodData. That
 * method honours xsi:type and xsi:nil, then walks the child elements in any order and sets one
 * property per element. Three repeated-item lists become int or double arrays, and the other
 * twelve elements are single bool, int or double values. Element names are matched by reference
 * against strings that InitIDs places in the reader's name table, so those ids must come from the
 * same Reader that the Read methods use. Elements or attributes that match nothing go to
 * UnknownNode instead of failing the read.
 */
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoPurgeMethodData {
    public class XmlSerializationReaderAutoPurgeMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Each idN_ field holds the name-table instance of one element, type or namespace name.
        /// XmlReader returns atomized names from that table, so the Read methods compare object
        /// references instead of string contents. A field left null would never match any element.
        /// </summary>
        private string id14_WaitTime;
        
        private string id4_PurgeLine;
        
        private string id10_SamplerPurgeTime;
        
        private string id9_SamplerRinsingPortSolution;
        
        private string id1_AutoPurgeMethod;
        
        private string id3_AutoPurgeMethodData;
        
        private string id17_FlowC;
        
        private string id12_InitConc;
        
        private string id15_Flow;
        
        private string id11_double;
        
        private string id8_SamplerRinseType;
        
        private string id18_FlowD;
        
        private string id7_PurgeSampler;
        
        private string id6_PurgeTime;
        
        private string id2_Item;
        
        private string id5_int;
        
        private string id13_InitConcTime;
        
        private string id19_PumpOnAfterPurge;
        
        private string id16_FlowB;
        
        private string id20_OvenOnAfterPurge;
        
        /// <summary>
        /// Called by AutoPurgeMethodDataSerializer.Deserialize. Returns the AutoPurgeMethodData as
        /// object, or null when the first content node is not an element or when the root carries
        /// xsi:nil.
        /// </summary>
        public object Read3_AutoPurgeMethod() {
            object o = null;
            // Skips the XML declaration, whitespace and comments, so NodeType shows the first real
            // node.
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // Only a root named AutoPurgeMethod in the id2_Item namespace is accepted, and it
                // is read with both the nullable and the type checks turned on.
                if (((object)(Reader.LocalName) == (object)(this.id1_AutoPurgeMethod) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                    o = this.Read2_AutoPurgeMethodData(true, true);
                }
                else {
                    // Any other root element ends the read with an exception; it is not skipped.
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                // Non-element content at the top, such as end of input, is reported through
                // UnknownNode, and o stays null.
                this.UnknownNode(null, ":AutoPurgeMethod");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Builds one AutoPurgeMethodData from the current element. isNullable lets xsi:nil produce
        /// null, and checkType makes a present xsi:type be checked. Any property whose element is
        /// absent keeps the value the AutoPurgeMethodData constructor gave it.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeMethodData Read2_AutoPurgeMethodData(bool isNullable, bool checkType) {
            // xsi:type is read before ReadNull because ReadNull consumes a nil element, and its
            // attributes can't be read after that.
            System.Xml.XmlQualifiedName xsiType = ((checkType == true) ? this.GetXsiType() : null);
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Only AutoPurgeMethodData in the id2_Item namespace is accepted as xsi:type; a
                // derived or foreign type name throws.
                if (((object)(xsiType.Name) != (object)(this.id3_AutoPurgeMethodData) || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Nil is honoured only after the type check, so a nil element with a wrong xsi:type
            // still throws.
            if ((isNull == true)) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeMethodData o = new Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeMethodData();
            // One flag per member, indexed by the member's position in the expected-name list
            // below. Scalar members set their flag, so a second occurrence is rejected. The array
            // members at positions 0, 1 and 5 never test theirs, so a repeated array element
            // replaces the earlier array.
            bool[] paramsRead = new bool[15];
            // Attributes other than namespace declarations are passed to UnknownNode and otherwise
            // ignored.
            while (Reader.MoveToNextAttribute()) {
                if ((base.IsXmlnsAttribute(Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Moves from the attribute list back to the element, because IsEmptyElement and
            // ReadStartElement need the reader on the element node.
            Reader.MoveToElement();
            // An empty AutoPurgeMethod element yields an object that keeps all of its constructor
            // defaults.
            if ((Reader.IsEmptyElement == true)) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // These counters let the base CheckReaderCount watch for loop passes that do not
            // advance the reader.
            int whileIterations0 = 0;
            int readerCount0 = base.ReaderCount;
            // Stops at the closing AutoPurgeMethod tag; the None test also ends the loop if input
            // runs out before that tag.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // PurgeLine is a wrapper whose int children become o.PurgeLine. Items gather
                    // in a_0, and ca_0 counts how many are filled.
                    if (((object)(Reader.LocalName) == (object)(this.id4_PurgeLine) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // ReadNull consumes a nil PurgeLine element and leaves o.PurgeLine
                        // unchanged.
                        if (!this.ReadNull()) {
                            int[] a_0 = null;
                            int ca_0 = 0;
                            // An empty PurgeLine has no items, so a_0 stays null, and ShrinkArray
                            // below turns that into a zero-length array.
                            if ((Reader.IsEmptyElement == true)) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations1 = 0;
                                int readerCount1 = base.ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)(this.id5_int) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                            // EnsureArrayIndex returns a_0 as it is while index
                                            // ca_0 fits. Otherwise it returns a larger array with
                                            // the items copied, so the buffer can be longer than
                                            // the item count.
                                            a_0 = ((int[])(base.EnsureArrayIndex(a_0, ca_0, typeof(int))));
                                            // XmlConvert parses with invariant rules. Text that is
                                            // not an integer, or that is outside the Int32 range,
                                            // throws and aborts the whole read.
                                            a_0[ca_0++] = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                        }
                                        else {
                                            // Children with other names are skipped through
                                            // UnknownNode and add no item.
                                            this.UnknownNode(null, ":int");
                                        }
                                    }
                                    else {
                                        this.UnknownNode(null, ":int");
                                    }
                                    Reader.MoveToContent();
                                    base.CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                ReadEndElement();
                            }
                            // Trims the buffer to ca_0 items; for example, three int children give
                            // an array of length 3.
                            o.PurgeLine = ((int[])(base.ShrinkArray(a_0, ca_0, typeof(int), false)));
                        }
                    }
                    else if (((object)(Reader.LocalName) == (object)(this.id6_PurgeTime) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // PurgeTime is read the same way as PurgeLine, using a_1 and ca_1.
                        if (!this.ReadNull()) {
                            int[] a_1 = null;
                            int ca_1 = 0;
                            if ((Reader.IsEmptyElement == true)) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations2 = 0;
                                int readerCount2 = base.ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)(this.id5_int) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                            a_1 = ((int[])(base.EnsureArrayIndex(a_1, ca_1, typeof(int))));
                                            a_1[ca_1++] = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                        }
                                        else {
                                            this.UnknownNode(null, ":int");
                                        }
                                    }
                                    else {
                                        this.UnknownNode(null, ":int");
                                    }
                                    Reader.MoveToContent();
                                    base.CheckReaderCount(ref whileIterations2, ref readerCount2);
                                }
                                ReadEndElement();
                            }
                            o.PurgeTime = ((int[])(base.ShrinkArray(a_1, ca_1, typeof(int), false)));
                        }
                    }
                    else if (((paramsRead[2] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id7_PurgeSampler) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // XmlConvert.ToBoolean accepts true, false, 1 and 0, with surrounding
                        // whitespace allowed; any other text throws.
                        o.PurgeSampler = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        // Marks PurgeSampler as read, so a duplicate element goes to UnknownNode
                        // instead of overwriting the value.
                        paramsRead[2] = true;
                    }
                    else if (((paramsRead[3] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id8_SamplerRinseType) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // SamplerRinseType is a plain integer here, and no range is checked beyond
                        // Int32.
                        o.SamplerRinseType = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (((paramsRead[4] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id9_SamplerRinsingPortSolution) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.SamplerRinsingPortSolution = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (((object)(Reader.LocalName) == (object)(this.id10_SamplerPurgeTime) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // SamplerPurgeTime holds doubles; each double child becomes one item in
                        // a_2.
                        if (!this.ReadNull()) {
                            double[] a_2 = null;
                            int ca_2 = 0;
                            if ((Reader.IsEmptyElement == true)) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations3 = 0;
                                int readerCount3 = base.ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)(this.id11_double) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                            a_2 = ((double[])(base.EnsureArrayIndex(a_2, ca_2, typeof(double))));
                                            // Uses invariant number format, so 2.5 parses and 2,5
                                            // throws; XmlConvert also accepts INF, -INF and NaN.
                                            a_2[ca_2++] = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                                        }
                                        else {
                                            this.UnknownNode(null, ":double");
                                        }
                                    }
                                    else {
                                        this.UnknownNode(null, ":double");
                                    }
                                    Reader.MoveToContent();
                                    base.CheckReaderCount(ref whileIterations3, ref readerCount3);
                                }
                                ReadEndElement();
                            }
                            // An empty SamplerPurgeTime wrapper also yields a zero-length double
                            // array.
                            o.SamplerPurgeTime = ((double[])(base.ShrinkArray(a_2, ca_2, typeof(double), false)));
                        }
                    }
                    else if (((paramsRead[6] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id12_InitConc) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // InitConc, InitConcTime and WaitTime follow the same once-only scalar
                        // pattern, with flags 6, 7 and 8.
                        o.InitConc = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (((paramsRead[7] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id13_InitConcTime) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.InitConcTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (((paramsRead[8] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id14_WaitTime) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.WaitTime = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if (((paramsRead[9] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id15_Flow) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // Flow and FlowB to FlowD are doubles parsed with invariant rules; for
                        // example, a Flow element holding 0.25 sets Flow to 0.25.
                        o.Flow = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if (((paramsRead[10] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id16_FlowB) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.FlowB = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (((paramsRead[11] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id17_FlowC) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.FlowC = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (((paramsRead[12] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id18_FlowD) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.FlowD = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (((paramsRead[13] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id19_PumpOnAfterPurge) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // PumpOnAfterPurge and OvenOnAfterPurge are booleans guarded by flags 13
                        // and 14.
                        o.PumpOnAfterPurge = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else if (((paramsRead[14] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id20_OvenOnAfterPurge) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.OvenOnAfterPurge = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else {
                        // Reached for unexpected names and for repeats of a scalar already read.
                        // UnknownNode receives the element together with the list of names that
                        // would have been accepted.
                        this.UnknownNode(((object)(o)), ":PurgeLine, :PurgeTime, :PurgeSampler, :SamplerRinseType, :SamplerRinsingPortSolution, :SamplerPurgeTime, :InitConc, :InitConcTime, :WaitTime, :Flow, :FlowB, :FlowC, :FlowD, :PumpOnAfterPurge, :OvenOnAfterPurge");
                    }
                }
                else {
                    // Non-element content between the children, such as stray text, is reported
                    // the same way.
                    this.UnknownNode(((object)(o)), ":PurgeLine, :PurgeTime, :PurgeSampler, :SamplerRinseType, :SamplerRinsingPortSolution, :SamplerPurgeTime, :InitConc, :InitConcTime, :WaitTime, :Flow, :FlowB, :FlowC, :FlowD, :PumpOnAfterPurge, :OvenOnAfterPurge");
                }
                // Moves past whitespace to the next child before the progress check.
                Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing AutoPurgeMethod tag, which leaves the reader just after the
            // element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Registers nothing; the methods above read every value inline.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Add returns the name table's existing instance for a name, and keeping that instance is
        /// what makes the reference comparisons above succeed.
        /// </summary>
        protected override void InitIDs() {
            this.id14_WaitTime = Reader.NameTable.Add("WaitTime");
            this.id4_PurgeLine = Reader.NameTable.Add("PurgeLine");
            this.id10_SamplerPurgeTime = Reader.NameTable.Add("SamplerPurgeTime");
            this.id9_SamplerRinsingPortSolution = Reader.NameTable.Add("SamplerRinsingPortSolution");
            this.id1_AutoPurgeMethod = Reader.NameTable.Add("AutoPurgeMethod");
            this.id3_AutoPurgeMethodData = Reader.NameTable.Add("AutoPurgeMethodData");
            this.id17_FlowC = Reader.NameTable.Add("FlowC");
            this.id12_InitConc = Reader.NameTable.Add("InitConc");
            this.id15_Flow = Reader.NameTable.Add("Flow");
            this.id11_double = Reader.NameTable.Add("double");
            this.id8_SamplerRinseType = Reader.NameTable.Add("SamplerRinseType");
            this.id18_FlowD = Reader.NameTable.Add("FlowD");
            this.id7_PurgeSampler = Reader.NameTable.Add("PurgeSampler");
            this.id6_PurgeTime = Reader.NameTable.Add("PurgeTime");
            // Every matched element and xsi:type must carry the namespace held in id2_Item.
            this.id2_Item = Reader.NameTable.Add("");
            this.id5_int = Reader.NameTable.Add("int");
            this.id13_InitConcTime = Reader.NameTable.Add("InitConcTime");
            this.id19_PumpOnAfterPurge = Reader.NameTable.Add("PumpOnAfterPurge");
            this.id16_FlowB = Reader.NameTable.Add("FlowB");
            this.id20_OvenOnAfterPurge = Reader.NameTable.Add("OvenOnAfterPurge");
        }
    }
}
