/*
 * Reads time-program command elements from a method XML file into FLD_Command objects and into the
 * Subcon ValveB, ValveC and ValveD position objects. Each ReadNN method takes isNullable and
 * checkType. When checkType is set, it reads xsi:type; the base-type readers pass any derived name
 * they recognise to that type's reader with checkType false, so dispatch happens only once, and an
 * unlisted name throws. A reader that keeps the element honours xsi:nil, builds a new object, and
 * passes stray attributes and child nodes to UnknownNode. It returns after the closing tag is
 * consumed. The valve readers fill one integer Valve from the first Valve child, while FLD_Command
 * takes no child data. All names are compared by reference against the class's id fields, with
 * id2_Item as the single namespace.
 */
using System.Xml;
using System.Xml.Serialization;
using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;

namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData
{
    ///<summary>
    /// メソッドXMLファイルを読み込みます。
    /// </summary>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
    {
        /// <summary>
        /// <see cref="Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command"/>データのXmlを読み込みます。
        /// </summary>
        /// <param name="isNullable"></param>
        /// <param name="checkType"></param>
        /// <returns></returns>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command Read59_FLD_Command(bool isNullable, bool checkType) {
            // xsi:type is read only when checkType is true. Every derived reader below is called
            // with false, so a forwarded element is not type-checked or dispatched again. With
            // false, xsiType stays null and the element is read as exactly FLD_Command.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // isNull stays false unless the caller allows null. In that case ReadNull looks for
            // xsi:nil="true" and, when it finds it, consumes the element, so the later return of
            // null leaves the reader past it.
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // The (object) casts make these reference comparisons, not string-value
                // comparisons. A name matches only when the reader's string is the same instance
                // as the id field. A missing xsi:type, or the base name id167_FLD_Command in
                // id2_Item, takes the empty branch and falls through to building a plain
                // FLD_Command.
                if (((object)xsiType == null) || ((object)xsiType.Name == (string)this.id167_FLD_Command && (object)xsiType.Namespace == (string)this.id2_Item))
                {
                }
                else
                {
                    // Any other xsi:type is tried against 54 derived names in turn, all in
                    // namespace id2_Item. The first match hands the element to that type's reader
                    // and returns its result typed as FLD_Command. Example: a name equal to
                    // id168_FLD_Command_RF_Plot returns Read39_FLD_Command_RF_Plot(isNullable,
                    // false).
                    if ((object)xsiType.Name == (string)this.id168_FLD_Command_RF_Plot && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read39_FLD_Command_RF_Plot(isNullable, false);
                    }
                    // Reader numbers do not follow the order of the names (Read57 follows Read39,
                    // then Read40 follows). When branches are edited, each id field must stay
                    // paired with its own ReadNN method.
                    if ((object)xsiType.Name == (string)this.id169_FLD_DetB_Command_RF_Plot && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read57_FLD_DetB_Command_RF_Plot(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id170_FLD_DetA_Command_RF_Plot && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read40_FLD_DetA_Command_RF_Plot(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id171_FLD_Command_AnalogOutput2Range && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read37_FLD_Command_AnalogOutput2Range(isNullable, false);
                    }
                    // Fields ending in _Item are matched exactly like the spelled-out names. Each
                    // one leads to its own ReadNN_Item method, and this branch is the only place
                    // that pairs the two.
                    if ((object)xsiType.Name == (string)this.id172_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read56_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id173_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read38_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id174_FLD_Command_AnalogOutput1Range && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read35_FLD_Command_AnalogOutput1Range(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id175_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read55_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id176_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read36_Item(isNullable, false);
                    }
                    // The Gain, Response, Lamp, Mark, Zero and Sensitivity names each appear in a
                    // plain form and in DetA and DetB forms. Each form is its own branch with its
                    // own reader.
                    if ((object)xsiType.Name == (string)this.id177_FLD_Command_Gain && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read33_FLD_Command_Gain(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id178_FLD_DetB_Command_Gain && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read53_FLD_DetB_Command_Gain(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id179_FLD_DetA_Command_Gain && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read34_FLD_DetA_Command_Gain(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id180_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read31_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id181_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read52_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id182_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read32_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id183_FLD_Command_Response && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read29_FLD_Command_Response(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id184_FLD_DetB_Command_Response && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read51_FLD_DetB_Command_Response(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id185_FLD_DetA_Command_Response && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read30_FLD_DetA_Command_Response(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id186_FLD_Command_Lamp && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read27_FLD_Command_Lamp(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id187_FLD_DetB_Command_Lamp && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read50_FLD_DetB_Command_Lamp(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id188_FLD_DetA_Command_Lamp && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read28_FLD_DetA_Command_Lamp(isNullable, false);
                    }
                    // A run of _Item names follows, each matched and dispatched on its own. As
                    // with every branch here, the first match returns, so later branches are never
                    // consulted for that element.
                    if ((object)xsiType.Name == (string)this.id189_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read25_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id190_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read49_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id191_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read26_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id192_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read23_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id193_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read48_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id194_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read24_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id195_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read21_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id196_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read47_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id197_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read22_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id198_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read19_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id199_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read46_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id200_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read20_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id201_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read17_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id202_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read45_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id203_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read18_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id204_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read15_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id205_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read44_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id206_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read16_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id207_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read13_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id208_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read43_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id209_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read14_Item(isNullable, false);
                    }
                    // The three Mark forms. The DetA form goes to Read41 and the DetB form to
                    // Read12, which differs from the DetB-before-DetA order used in most other
                    // groups.
                    if ((object)xsiType.Name == (string)this.id210_FLD_Command_Mark && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read11_FLD_Command_Mark(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id211_FLD_DetA_Command_Mark && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read41_FLD_DetA_Command_Mark(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id212_FLD_DetB_Command_Mark && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read12_FLD_DetB_Command_Mark(isNullable, false);
                    }
                    // The three Zero forms, whose readers are numbered Read9, Read58 and Read10.
                    if ((object)xsiType.Name == (string)this.id213_FLD_Command_Zero && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read9_FLD_Command_Zero(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id214_FLD_DetB_Command_Zero && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read58_FLD_DetB_Command_Zero(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id215_FLD_DetA_Command_Zero && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read10_FLD_DetA_Command_Zero(isNullable, false);
                    }
                    // The three Sensitivity forms. They are followed by three _Item names that
                    // close the list.
                    if ((object)xsiType.Name == (string)this.id216_FLD_Command_Sensitivity && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read7_FLD_Command_Sensitivity(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id217_FLD_DetB_Command_Sensitivity && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read54_FLD_DetB_Command_Sensitivity(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id218_FLD_DetA_Command_Sensitivity && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read8_FLD_DetA_Command_Sensitivity(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id219_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read5_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id220_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read42_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id221_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read6_Item(isNullable, false);
                    }
                    // No branch matched. CreateUnknownTypeException builds an exception that names
                    // the unexpected xsi:type, and throwing it aborts the read instead of reading
                    // the element as a plain FLD_Command.
                    throw CreateUnknownTypeException(xsiType);
                }
            }

            // Only the base type reaches this line. A nil element returns null here, after the
            // type check. This means a nil element that carries an unlisted xsi:type has already
            // thrown above.
            if (isNull) return null;
            // A fresh object is made for each element, so every value it holds comes from the
            // FLD_Command constructor.
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command();
            // Each attribute is visited in turn. Namespace declarations are passed over, and every
            // other attribute is handed to UnknownNode, because FLD_Command maps no attributes.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            // MoveToElement returns the reader from the last attribute to the element node.
            // IsEmptyElement and ReadStartElement need the reader on the element, not on an
            // attribute.
            Reader.MoveToElement();
            // A self-closing element has no content and no end tag. Skip consumes it whole, and
            // the object is returned with its constructor values; ReadEndElement would have found
            // no end tag.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }

            // ReadStartElement moves past the start tag. MoveToContent then skips whitespace,
            // comments and processing instructions, leaving the reader on a child element, text,
            // or the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // This counter pair is handed to CheckReaderCount at the end of each pass. It lets the
            // base class detect a loop that has stopped advancing the reader and fail instead of
            // spinning.
            int whileIterations199 = 0;
            int readerCount199 = base.ReaderCount;
            // The loop ends at the matching end tag, or at NodeType None when the input runs out.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                // FLD_Command has no child members, so both branches give the node to UnknownNode
                // with an empty expected-name list. UnknownNode consumes the node, skipping a
                // whole child element including its subtree.
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    UnknownNode((object)o, "");
                }
                else {
                    UnknownNode((object)o, "");
                }
                // Ignorable nodes are skipped again before the loop condition is checked, so
                // whitespace between children never counts as content.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations199, ref readerCount199);
            }

            // ReadEndElement consumes the closing tag, leaving the reader on whatever follows for
            // the caller to read.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// <see cref="Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position"/>データのXmlを読み込みます。
        /// </summary>
        /// <param name="isNullable"></param>
        /// <param name="checkType"></param>
        /// <returns></returns>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position Read61_Item(bool isNullable, bool checkType) {
            // Reads the SubconB form of the ValveC position. It is reached directly with checkType
            // true, or from Read60_Subcon_Command_ValveC_Position when xsi:type matches
            // id166_Item, in which case the check below is skipped.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // This type has no derived names. Only a missing xsi:type, or id166_Item in
                // id2_Item, is accepted, and any other name throws at once.
                if (((object)xsiType == null) || ((object)xsiType.Name == (string)this.id166_Item && (object)xsiType.Namespace == (string)this.id2_Item))
                {
                }
                else
                    throw CreateUnknownTypeException(xsiType);
            }

            // A nil element ends here with null, once the type check has passed.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position();
            // sawVal163 has one slot, for the single element-backed member Valve. It records
            // whether a Valve child has already been read.
            bool[] sawVal163 = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty element returns with Valve left at whatever the constructor set, because no
            // child was read.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            // The reader now stands on the first child node, or on the end tag when the element
            // holds only ignorable content.
            Reader.MoveToContent();
            int whileIterations200 = 0;
            int readerCount200 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The first Valve child in namespace id2_Item sets Valve through the
                    // Subcon_Command_ValveC_Position base type. The value is parsed with
                    // XmlConvert.ToInt32: <Valve>3</Valve> gives 3, and surrounding whitespace or
                    // a sign such as -2 is accepted. Text like 3.5, an empty Valve element, or a
                    // value above 2147483647 throws instead of being stored.
                    if (!sawVal163[0] &&(object)Reader.LocalName == (string)this.id229_Valve && (object)Reader.NamespaceURI == (string)this.id2_Item) {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)o).Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // Once the flag is set, any later Valve child goes to UnknownNode. With
                        // two Valve children, the first value is the one kept.
                        sawVal163[0] = true;
                    }
                    else {
                        // Elements with any other name, and repeated Valve elements, go to
                        // UnknownNode with ":Valve" as the expected-name list, and are consumed
                        // there.
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    // Text and other non-element content inside the element is reported and
                    // consumed too, so stray text never reaches Valve or stalls the loop.
                    UnknownNode((object)o, ":Valve");
                }
                Reader.MoveToContent();
                // This loop keeps its own counter pair, separate from the other readers' loops.
                CheckReaderCount(ref whileIterations200, ref readerCount200);
            }

            // Consumes the closing tag of the SubconB ValveC element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// <see cref="Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position"/>データのXmlを読み込みます。
        /// </summary>
        /// <param name="isNullable"></param>
        /// <param name="checkType"></param>
        /// <returns></returns>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position Read68_Item(bool isNullable, bool checkType) {
            // Reads the SubconA form of the ValveC position. Read60_Subcon_Command_ValveC_Position
            // forwards an element here when xsi:type matches id165_Item. It parses exactly like
            // the SubconB reader, differing only in the accepted type name and the object created.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // Only a missing xsi:type, or id165_Item in id2_Item, passes. A SubconB name
                // (id166_Item) given directly to this reader throws rather than being redirected.
                if (((object)xsiType == null) || ((object)xsiType.Name == (string)this.id165_Item && (object)xsiType.Namespace == (string)this.id2_Item))
                {
                }
                else
                    throw CreateUnknownTypeException(xsiType);
            }

            // Null is returned for a nil element only when the caller allowed null.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position();
            // One flag slot for Valve, set by the first matching child.
            bool[] sawVal166 = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                // An empty SubconA element returns with its constructor values.
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations201 = 0;
            int readerCount201 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The SubconA object also gets Valve through the ValveC base type. Parsing and
                    // the first-one-wins rule are the same as in Read61_Item.
                    if (!sawVal166[0] &&(object)Reader.LocalName == (string)this.id229_Valve && (object)Reader.NamespaceURI == (string)this.id2_Item) {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)o).Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        sawVal166[0] = true;
                    }
                    else {
                        // Non-Valve and repeated Valve elements are reported and skipped.
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    // Non-element content is reported and consumed.
                    UnknownNode((object)o, ":Valve");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations201, ref readerCount201);
            }

            // The end tag is consumed before the SubconA object is returned.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// <see cref="Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position"/>データのXmlを読み込みます。
        /// </summary>
        /// <param name="isNullable"></param>
        /// <param name="checkType"></param>
        /// <returns></returns>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position Read60_Subcon_Command_ValveC_Position(bool isNullable, bool checkType) {
            // Base reader for the ValveC position, and the entry point for either Subcon form.
            // Callers that pass checkType true get the SubconA or SubconB object whenever xsi:type
            // names one of them.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // A missing xsi:type, or the base name id164_Subcon_Command_ValveC_Position, reads
                // a plain base object below.
                if (((object)xsiType == null) || ((object)xsiType.Name == (string)this.id164_Subcon_Command_ValveC_Position && (object)xsiType.Namespace == (string)this.id2_Item))
                {
                }
                else {
                    // id165_Item is forwarded to Read68_Item (SubconA) and id166_Item to
                    // Read61_Item (SubconB). Both are called with checkType false so they do not
                    // read xsi:type again.
                    if ((object)xsiType.Name == (string)this.id165_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read68_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id166_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read61_Item(isNullable, false);
                    }
                    // Any other xsi:type throws. A ValveB or ValveD name under a ValveC element is
                    // rejected, not converted.
                    throw CreateUnknownTypeException(xsiType);
                }
            }

            // From here the element is a plain ValveC position.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position();
            // Same one-slot Valve flag as in the derived readers.
            bool[] sawVal167 = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                // An empty base element returns with constructor values.
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations202 = 0;
            int readerCount202 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Here Valve is set on the base object directly, with no cast, using the same
                    // integer parsing and first-one-wins rule.
                    if (!sawVal167[0] &&(object)Reader.LocalName == (string)this.id229_Valve && (object)Reader.NamespaceURI == (string)this.id2_Item) {
                        o.Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        sawVal167[0] = true;
                    }
                    else {
                        // Unexpected or repeated child elements go to UnknownNode.
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    // Non-element content goes to UnknownNode.
                    UnknownNode((object)o, ":Valve");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations202, ref readerCount202);
            }

            // Consumes the closing tag of the base ValveC element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// <see cref="Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position"/>データのXmlを読み込みます。
        /// </summary>
        /// <param name="isNullable"></param>
        /// <param name="checkType"></param>
        /// <returns></returns>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position Read63_Item(bool isNullable, bool checkType) {
            // Reads the SubconB form of the ValveD position. Read62_Subcon_Command_ValveD_Position
            // forwards an element here when xsi:type matches id163_Item.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // Only a missing xsi:type, or id163_Item in id2_Item, is accepted, and any other
                // name throws.
                if (((object)xsiType == null) || ((object)xsiType.Name == (string)this.id163_Item && (object)xsiType.Namespace == (string)this.id2_Item))
                {
                }
                else
                    throw CreateUnknownTypeException(xsiType);
            }

            // A nil element yields null here when nulls are allowed.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position();
            // One flag slot for the single Valve member.
            bool[] sawVal164 = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                // An empty element returns with Valve untouched.
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations203 = 0;
            int readerCount203 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The Valve element name, id229_Valve, is the same one the ValveC and ValveB
                    // readers use. The value is stored through the Subcon_Command_ValveD_Position
                    // base type, parsed with XmlConvert.ToInt32 as in the other valve readers.
                    if (!sawVal164[0] &&(object)Reader.LocalName == (string)this.id229_Valve && (object)Reader.NamespaceURI == (string)this.id2_Item) {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)o).Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // Later Valve children are ignored in favour of the first.
                        sawVal164[0] = true;
                    }
                    else {
                        // Unexpected child elements are reported and skipped.
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    // Stray non-element content is reported and consumed.
                    UnknownNode((object)o, ":Valve");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations203, ref readerCount203);
            }

            // Closing tag of the SubconB ValveD element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// <see cref="Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position"/>データのXmlを読み込みます。
        /// </summary>
        /// <param name="isNullable"></param>
        /// <param name="checkType"></param>
        /// <returns></returns>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position Read69_Item(bool isNullable, bool checkType) {
            // Reads the SubconA form of the ValveD position, reached from
            // Read62_Subcon_Command_ValveD_Position through id162_Item.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // Only a missing xsi:type, or id162_Item in id2_Item, passes.
                if (((object)xsiType == null) || ((object)xsiType.Name == (string)this.id162_Item && (object)xsiType.Namespace == (string)this.id2_Item))
                {
                }
                else
                    throw CreateUnknownTypeException(xsiType);
            }

            // Null is returned for a nil element when allowed.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveD_Position();
            // Flag slot for Valve.
            bool[] sawVal165 = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                // An empty element returns with constructor values.
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations204 = 0;
            int readerCount204 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The first Valve child sets Valve through the ValveD base type. Non-integer
                    // or out-of-range text throws.
                    if (!sawVal165[0] &&(object)Reader.LocalName == (string)this.id229_Valve && (object)Reader.NamespaceURI == (string)this.id2_Item) {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)o).Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // The flag stops a second Valve child from overwriting the first.
                        sawVal165[0] = true;
                    }
                    else {
                        // Other elements are reported and skipped.
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    // Non-element content is reported and consumed.
                    UnknownNode((object)o, ":Valve");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations204, ref readerCount204);
            }

            // Closing tag of the SubconA ValveD element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// <see cref="Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position"/>データのXmlを読み込みます。
        /// </summary>
        /// <param name="isNullable"></param>
        /// <param name="checkType"></param>
        /// <returns></returns>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position Read62_Subcon_Command_ValveD_Position(bool isNullable, bool checkType) {
            // Base reader for the ValveD position, dispatching to its SubconA and SubconB forms in
            // the same way as the ValveC base reader.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // A missing xsi:type, or id161_Subcon_Command_ValveD_Position, reads a plain base
                // object.
                if (((object)xsiType == null) || ((object)xsiType.Name == (string)this.id161_Subcon_Command_ValveD_Position && (object)xsiType.Namespace == (string)this.id2_Item))
                {
                }
                else {
                    // id162_Item goes to Read69_Item (SubconA) and id163_Item to Read63_Item
                    // (SubconB), each called without a second type check.
                    if ((object)xsiType.Name == (string)this.id162_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read69_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id163_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read63_Item(isNullable, false);
                    }
                    // Any other xsi:type throws.
                    throw CreateUnknownTypeException(xsiType);
                }
            }

            // From here on the element is read as the plain ValveD position.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position();
            // Flag slot for Valve.
            bool[] sawVal168 = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                // An empty base element returns with constructor values.
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations205 = 0;
            int readerCount205 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!sawVal168[0] &&(object)Reader.LocalName == (string)this.id229_Valve && (object)Reader.NamespaceURI == (string)this.id2_Item) {
                        // Valve is assigned directly on the base object, using the same parsing as
                        // the derived forms.
                        o.Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        sawVal168[0] = true;
                    }
                    else {
                        // Unexpected or repeated elements are reported and skipped.
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    // Non-element content is reported and consumed.
                    UnknownNode((object)o, ":Valve");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations205, ref readerCount205);
            }

            // Closing tag of the base ValveD element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// <see cref="Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position"/>データのXmlを読み込みます。
        /// </summary>
        /// <param name="isNullable"></param>
        /// <param name="checkType"></param>
        /// <returns></returns>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position Read65_Item(bool isNullable, bool checkType) {
            // Reads the SubconB form of the ValveB position. Read64_Subcon_Command_ValveB_Position
            // forwards an element here when xsi:type matches id160_Item.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // Only a missing xsi:type, or id160_Item in id2_Item, is accepted.
                if (((object)xsiType == null) || ((object)xsiType.Name == (string)this.id160_Item && (object)xsiType.Namespace == (string)this.id2_Item))
                {
                }
                else
                    throw CreateUnknownTypeException(xsiType);
            }

            // A nil element yields null when allowed.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveB_Position();
            // Flag slot for Valve.
            bool[] sawVal159 = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                // An empty element returns with constructor values.
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations206 = 0;
            int readerCount206 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Valve is set through the Subcon_Command_ValveB_Position base type from the
                    // first Valve child, parsed as a 32-bit integer.
                    if (!sawVal159[0] &&(object)Reader.LocalName == (string)this.id229_Valve && (object)Reader.NamespaceURI == (string)this.id2_Item) {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)o).Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // Repeated Valve children are left to UnknownNode.
                        sawVal159[0] = true;
                    }
                    else {
                        // Other elements are reported and skipped.
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    // Non-element content is reported and consumed.
                    UnknownNode((object)o, ":Valve");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations206, ref readerCount206);
            }

            // Closing tag of the SubconB ValveB element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// <see cref="Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position"/>データのXmlを読み込みます。
        /// </summary>
        /// <param name="isNullable"></param>
        /// <param name="checkType"></param>
        /// <returns></returns>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position Read75_Item(bool isNullable, bool checkType) {
            // Reads the SubconA form of the ValveB position, reached from
            // Read64_Subcon_Command_ValveB_Position through id159_Item.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // Only a missing xsi:type, or id159_Item in id2_Item, passes.
                if (((object)xsiType == null) || ((object)xsiType.Name == (string)this.id159_Item && (object)xsiType.Namespace == (string)this.id2_Item))
                {
                }
                else
                    throw CreateUnknownTypeException(xsiType);
            }

            // A nil element yields null when allowed.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveB_Position();
            // Flag slot for Valve.
            bool[] sawVal171 = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                // An empty element returns with constructor values.
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations207 = 0;
            int readerCount207 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The first Valve child sets Valve through the ValveB base type.
                    if (!sawVal171[0] &&(object)Reader.LocalName == (string)this.id229_Valve && (object)Reader.NamespaceURI == (string)this.id2_Item) {
                        ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position)o).Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // The flag keeps the first Valve value.
                        sawVal171[0] = true;
                    }
                    else {
                        // Other elements are reported and skipped.
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    // Non-element content is reported and consumed.
                    UnknownNode((object)o, ":Valve");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations207, ref readerCount207);
            }

            // Closing tag of the SubconA ValveB element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// <see cref="Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position"/>データのXmlを読み込みます。
        /// </summary>
        /// <param name="isNullable"></param>
        /// <param name="checkType"></param>
        /// <returns></returns>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position Read64_Subcon_Command_ValveB_Position(bool isNullable, bool checkType) {
            // Base reader for the ValveB position, with the same dispatch pattern as the ValveC
            // and ValveD base readers.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // A missing xsi:type, or id158_Subcon_Command_ValveB_Position, reads a plain base
                // object.
                if (((object)xsiType == null) || ((object)xsiType.Name == (string)this.id158_Subcon_Command_ValveB_Position && (object)xsiType.Namespace == (string)this.id2_Item))
                {
                }
                else {
                    // id159_Item goes to Read75_Item (SubconA) and id160_Item to Read65_Item
                    // (SubconB), each without a repeated type check.
                    if ((object)xsiType.Name == (string)this.id159_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read75_Item(isNullable, false);
                    }
                    if ((object)xsiType.Name == (string)this.id160_Item && (object)xsiType.Namespace == (string)this.id2_Item) {
                        return Read65_Item(isNullable, false);
                    }
                    // Any other xsi:type throws.
                    throw CreateUnknownTypeException(xsiType);
                }
            }

            // From here on the element is read as the plain ValveB position.
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveB_Position();
            // Flag slot for Valve.
            bool[] sawVal170 = new bool[1];
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                // An empty base element returns with constructor values.
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations208 = 0;
            int readerCount208 = base.ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!sawVal170[0] &&(object)Reader.LocalName == (string)this.id229_Valve && (object)Reader.NamespaceURI == (string)this.id2_Item) {
                        // Valve is assigned directly on the base object, with the same integer
                        // parsing.
                        o.Valve = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        sawVal170[0] = true;
                    }
                    else {
                        // Unexpected or repeated elements are reported and skipped.
                        UnknownNode((object)o, ":Valve");
                    }
                }
                else {
                    // Non-element content is reported and consumed.
                    UnknownNode((object)o, ":Valve");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations208, ref readerCount208);
            }

            // Closing tag of the base ValveB element. The reader is left on the next node for the
            // caller.
            ReadEndElement();
            return o;
        }
    }
}
