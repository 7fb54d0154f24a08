/*
 * Converts ConfigDataB objects, with their nested ConnectionInfo, to and from XML whose root
 * element is SubconBConfig in the empty namespace. ConfigDataBSerializer plugs into XmlSerializer:
 * its Serialize override hands the object to the writer class, and its Deserialize override hands
 * the input to the reader class. The writer emits Version as an attribute and every other field as
 * a child element in a fixed order, turning enums into their member names. The reader accepts
 * child elements in any order and maps member names back to enum values. Repeated or unknown names
 * go to UnknownNode. The reader compares names by reference against strings that InitIDs atomizes
 * into the reader's name table, so those IDs must be set before any Read method runs.
 */
namespace Calvetix.BELRARO.CBM20A.Subcontroller.Serializers.ConfigDataB
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    #pragma warning disable  1591

    /// <remarks/>
    public class XmlSerializationWriterConfigDataB : System.Xml.Serialization.XmlSerializationWriter
    {
        /// <summary>
        /// Entry point for writing one document. A null argument produces a single nil
        /// SubconBConfig element and nothing else. A non-null argument is cast to ConfigDataB, so
        /// an object of any other type fails with InvalidCastException before its element is
        /// written.
        /// </summary>
        public void Write8_SubconBConfig(object o)
        {
            // The document start is written ahead of the null check, so both the nil case and the
            // normal case produce a complete document.
            WriteStartDocument();
            if (o == null)
            {
                WriteNullTagLiteral(@"SubconBConfig", @"");
                return;
            }
            TopLevelElement();

            // isNullable true matches the nil handling above. needType false means no xsi:type
            // attribute is written, and Write7_ConfigDataB then insists that the object is exactly
            // a ConfigDataB.
            Write7_ConfigDataB(@"SubconBConfig", @"", ((global::Calvetix.BELRARO.CBM20A.Subcontroller.ConfigDataB)o), true, false);
        }

        /// <summary>
        /// Writes one ConfigDataB as element n in namespace ns. For null, it writes a nil element
        /// only when isNullable is true, and otherwise writes nothing. When needType is false, the
        /// runtime type must equal ConfigDataB exactly. When needType is true, that check is
        /// skipped and an xsi:type of ConfigDataB is added.
        /// </summary>
        void Write7_ConfigDataB(string n, string ns, global::Calvetix.BELRARO.CBM20A.Subcontroller.ConfigDataB o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.BELRARO.CBM20A.Subcontroller.ConfigDataB))
                {
                }
                else
                {
                    // This branch is also reached by instances of derived classes, because the
                    // test compares Type identity rather than assignability.
                    throw CreateUnknownTypeException(o);
                }
            }

            // Opens the element. Everything up to WriteEndElement(o) becomes its content, so the
            // attribute below has to come first.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ConfigDataB", @"");
            // Version is written as an attribute, which is only possible while the start tag is
            // still open, so it must stay ahead of every element write. XmlConvert formats it
            // independently of culture; for example, 12 becomes Version="12" with no group
            // separators. The reader parses it back with XmlConvert.ToInt32.
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)o.@Version)));
            // XmlConvert writes booleans as the lowercase text true or false, which needs no
            // escaping, hence the Raw call. The reader's XmlConvert.ToBoolean accepts these two
            // values and also 1 and 0.
            WriteElementStringRaw(@"DemoMode", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@DemoMode)));
            // Enum fields are written as member names, not numbers, through the switch helpers
            // below. A value outside the listed members throws, which aborts the write with the
            // document only partly written.
            WriteElementString(@"Type", @"", Write1_EnumComponentID(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID)o.@Type)));
            WriteElementStringRaw(@"HasDeviceConfig", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@HasDeviceConfig)));
            // ConnectionInfo is written nested with isNullable false. A null ConnectionInfo
            // therefore produces no element at all rather than a nil tag, and on reading the
            // property keeps whatever the ConfigDataB constructor assigned.
            Write3_ConnectionInfo(@"ConnectionInfo", @"", ((global::Calvetix.BELRARO.DataHelper.ConnectionInfo)o.@ConnectionInfo), false, false);
            WriteElementString(@"Model", @"", Write4_EnumSubControllerType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType)o.@Model)));
            // Plain strings go through WriteElementString, which escapes markup characters, unlike
            // the Raw calls used for XmlConvert output.
            WriteElementString(@"ModelName", @"", ((System.String)o.@ModelName));
            WriteElementString(@"SerialNumber", @"", ((System.String)o.@SerialNumber));
            WriteElementString(@"ROMVersion", @"", ((System.String)o.@ROMVersion));
            WriteElementString(@"UnitID", @"", ((System.String)o.@UnitID));
            // The valve groups A to D each write Installed, Model, SerialNumber and UnitID in that
            // order. Groups A and B use EnumTwoValveType and groups C and D use EnumSixValveType,
            // and the reader decodes them with the matching Read5 and Read6 helpers.
            WriteElementStringRaw(@"ValveA_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@ValveA_Installed)));
            WriteElementString(@"ValveA_Model", @"", Write5_EnumTwoValveType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType)o.@ValveA_Model)));
            WriteElementString(@"ValveA_SerialNumber", @"", ((System.String)o.@ValveA_SerialNumber));
            WriteElementString(@"ValveA_UnitID", @"", ((System.String)o.@ValveA_UnitID));
            WriteElementStringRaw(@"ValveB_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@ValveB_Installed)));
            WriteElementString(@"ValveB_Model", @"", Write5_EnumTwoValveType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType)o.@ValveB_Model)));
            WriteElementString(@"ValveB_SerialNumber", @"", ((System.String)o.@ValveB_SerialNumber));
            WriteElementString(@"ValveB_UnitID", @"", ((System.String)o.@ValveB_UnitID));
            WriteElementStringRaw(@"ValveC_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@ValveC_Installed)));
            WriteElementString(@"ValveC_Model", @"", Write6_EnumSixValveType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType)o.@ValveC_Model)));
            WriteElementString(@"ValveC_SerialNumber", @"", ((System.String)o.@ValveC_SerialNumber));
            WriteElementString(@"ValveC_UnitID", @"", ((System.String)o.@ValveC_UnitID));
            WriteElementStringRaw(@"ValveD_Installed", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@ValveD_Installed)));
            WriteElementString(@"ValveD_Model", @"", Write6_EnumSixValveType(((global::Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType)o.@ValveD_Model)));
            WriteElementString(@"ValveD_SerialNumber", @"", ((System.String)o.@ValveD_SerialNumber));
            WriteElementString(@"ValveD_UnitID", @"", ((System.String)o.@ValveD_UnitID));
            // Closes the element opened above. The order written here is fixed, but the reader
            // does not depend on it.
            WriteEndElement(o);
        }

        /// <summary>
        /// Maps an EnumSixValveType to its member name; for example, FCV13AL becomes the text
        /// FCV13AL. Any other numeric value, such as one produced by casting an int, throws an
        /// exception whose message carries the number formatted in the invariant culture.
        /// Read6_EnumSixValveType holds the inverse table, so a name added to one switch must be
        /// added to the other.
        /// </summary>
        string Write6_EnumSixValveType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType v)
        {
            string s = null;
            switch (v)
            {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType.@None: s = @"None"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType.@FCV13AL: s = @"FCV13AL"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType.@FCV14AH: s = @"FCV14AH"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType");
            }
            return s;
        }

        /// <summary>
        /// Same scheme as Write6_EnumSixValveType, for EnumTwoValveType. None, FCV12AH and FCV32AH
        /// are the only values that can be written. Read5_EnumTwoValveType is the inverse and must
        /// list the same names.
        /// </summary>
        string Write5_EnumTwoValveType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType v)
        {
            string s = null;
            switch (v)
            {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType.@None: s = @"None"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType.@FCV12AH: s = @"FCV12AH"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType.@FCV32AH: s = @"FCV32AH"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType");
            }
            return s;
        }

        /// <summary>
        /// Writes the Model field. Unknown, OptionBoxVp and OptionBoxVpB are spelled exactly as
        /// Read4_EnumSubControllerType expects them, and any other value throws.
        /// </summary>
        string Write4_EnumSubControllerType(global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType v)
        {
            string s = null;
            switch (v)
            {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.@Unknown: s = @"Unknown"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.@OptionBoxVp: s = @"OptionBoxVp"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.@OptionBoxVpB: s = @"OptionBoxVpB"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType");
            }
            return s;
        }

        /// <summary>
        /// Writes the nested ConnectionInfo element with the same null and exact-type rules as
        /// Write7_ConfigDataB. It has no attributes. Its five children are written in the order the
        /// reader's error text lists them, although the reader accepts any order.
        /// </summary>
        void Write3_ConnectionInfo(string n, string ns, global::Calvetix.BELRARO.DataHelper.ConnectionInfo o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.BELRARO.DataHelper.ConnectionInfo))
                {
                }
                else
                {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ConnectionInfo", @"");
            WriteElementString(@"Address", @"", ((System.String)o.@Address));
            WriteElementString(@"Details", @"", ((System.String)o.@Details));
            // SharedPort is the only non-string field of ConnectionInfo, so it alone goes through
            // XmlConvert and the Raw writer.
            WriteElementStringRaw(@"SharedPort", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@SharedPort)));
            WriteElementString(@"SubAddress", @"", ((System.String)o.@SubAddress));
            // This Type is a plain string, unlike ConfigDataB.Type, even though both use the
            // element name Type.
            WriteElementString(@"Type", @"", ((System.String)o.@Type));
            WriteEndElement(o);
        }

        /// <summary>
        /// Converts the Type field to one of fourteen member names, and any value not listed
        /// throws. The switch must stay identical, name for name, to Read1_EnumComponentID, or data
        /// written here cannot be read back.
        /// </summary>
        string Write1_EnumComponentID(global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID v)
        {
            string s = null;
            switch (v)
            {
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SYSCON: s = @"SYSCON"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@ISO: s = @"ISO"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@BGE: s = @"BGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@TGE: s = @"TGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@LPGE: s = @"LPGE"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@BINPUMP: s = @"BINPUMP"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SAMPLER: s = @"SAMPLER"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@OVEN: s = @"OVEN"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@UV: s = @"UV"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@RF: s = @"RF"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@AD: s = @"AD"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SUBCON: s = @"SUBCON"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SUBCONB: s = @"SUBCONB"; break;
                case global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@PDA: s = @"PDA"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID");
            }
            return s;
        }

        /// <summary>
        /// The override is required because the base member is abstract. It registers nothing.
        /// </summary>
        protected override void InitCallbacks()
        {
        }
    }

    /// <remarks/>
    public class XmlSerializationReaderConfigDataB : System.Xml.Serialization.XmlSerializationReader
    {
        /// <summary>
        /// Reads the root. MoveToContent skips the declaration, whitespace and comments, and then
        /// the current node must be an element named SubconBConfig in the empty namespace. A
        /// different element name throws. A non-element, for instance end of input, is passed to
        /// UnknownNode, and null is returned. A nil root, which is what Write8_SubconBConfig writes
        /// for null, also comes back as null.
        /// </summary>
        public object Read8_SubconBConfig()
        {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                // Reference equality works because both sides are atoms from the same name table.
                // The reader returns atomized names, and InitIDs stored the same instances.
                if (((object)Reader.LocalName == (object)id1_SubconBConfig) && ((object)Reader.NamespaceURI == (object)id2_Item))
                {
                    // Both flags are true here. A nil root yields null, and an xsi:type attribute,
                    // if present, must name ConfigDataB.
                    o = Read7_ConfigDataB(true, true);
                }
                else
                {
                    throw CreateUnknownNodeException();
                }
            }
            else
            {
                UnknownNode(null, @":SubconBConfig");
            }
            return (object)o;
        }

        /// <summary>
        /// Builds a ConfigDataB from the current element in three steps. First it checks the
        /// xsi:type (if asked to and present) and the nil flag. Then it reads the Version
        /// attribute. Finally it consumes child elements until the matching end tag. Each field is
        /// set at most once, tracked by paramsRead: index 0 is the Version attribute and indexes 1
        /// to 25 are the child elements in the order tested below. Fields absent from the XML keep
        /// the values the parameterless constructor gives them.
        /// </summary>
        global::Calvetix.BELRARO.CBM20A.Subcontroller.ConfigDataB Read7_ConfigDataB(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType)
            {
                // An absent xsi:type is accepted. A present one must be exactly ConfigDataB in the
                // empty namespace, or the read fails even when the content would fit.
                if (!(xsiType == null) && ((object)xsiType.Name != (object)id3_ConfigDataB || (object)xsiType.Namespace != (object)id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }
            // Null is returned only after the type check, so a nil element carrying a foreign
            // xsi:type still throws.
            if (isNull) return null;
            global::Calvetix.BELRARO.CBM20A.Subcontroller.ConfigDataB o = new global::Calvetix.BELRARO.CBM20A.Subcontroller.ConfigDataB();
            // The array has 26 slots: one attribute plus 25 child elements. Adding a field means
            // enlarging the array and adding a branch with the next index.
            bool[] paramsRead = new bool[26];
            // Namespace declarations are ignored. Any attribute other than a first Version is
            // passed to UnknownNode instead of being stored.
            while (Reader.MoveToNextAttribute())
            {
                if (!paramsRead[0] && ((object)Reader.LocalName == (object)id4_Version) && ((object)Reader.NamespaceURI == (object)id2_Item))
                {
                    // XmlConvert.ToInt32 throws on text that is not a valid Int32, such as 1.5 or
                    // a value above 2147483647. That exception ends the whole read.
                    o.@Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[0] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(o, @":Version");
                }
            }
            // Returns from the attributes to the element itself, so that IsEmptyElement and
            // ReadStartElement act on it.
            Reader.MoveToElement();
            // A self-closing element such as <SubconBConfig Version="3"/> has no children. The
            // object is returned with only Version set, and Skip moves past the element so the
            // caller sees the next node.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            // whileIterations0 and readerCount0 feed CheckReaderCount. That call detects a loop
            // pass that leaves the reader where it was and stops the read instead of looping
            // forever.
            int readerCount0 = ReaderCount;
            // The loop stops at this element's end tag, or at None when the reader has no more
            // nodes.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Each branch needs a matching name atom and a flag that is still false.
                    // Element order is free, so <Model> before <DemoMode> reads the same as the
                    // writer's order. A second <DemoMode> finds paramsRead[1] already true, falls
                    // through every branch and ends in UnknownNode, so the first value wins.
                    if (!paramsRead[1] && ((object)Reader.LocalName == (object)id5_DemoMode) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // ReadElementString consumes the whole element, including its end tag, and
                        // that is what moves the loop forward. It throws if the element has child
                        // elements.
                        o.@DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id6_Type) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Enum text must match a member name exactly, with the same case.
                        // Read1_EnumComponentID throws for anything else, so <Type>uv</Type>
                        // aborts the read.
                        o.@Type = Read1_EnumComponentID(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id7_HasDeviceConfig) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id8_ConnectionInfo) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // ConnectionInfo is read as a nested object rather than as text. With
                        // isNullable false, a nil marker is not treated as null and an object is
                        // always created. With checkType true, any xsi:type is validated against
                        // ConnectionInfo.
                        o.@ConnectionInfo = Read3_ConnectionInfo(false, true);
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id9_Model) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@Model = Read4_EnumSubControllerType(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id10_ModelName) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ModelName = Reader.ReadElementString();
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id11_SerialNumber) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@SerialNumber = Reader.ReadElementString();
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object)Reader.LocalName == (object)id12_ROMVersion) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ROMVersion = Reader.ReadElementString();
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object)Reader.LocalName == (object)id13_UnitID) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@UnitID = Reader.ReadElementString();
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object)Reader.LocalName == (object)id14_ValveA_Installed) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ValveA_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object)Reader.LocalName == (object)id15_ValveA_Model) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Valve models use the helper that matches their enum: Read5 for groups A
                        // and B, Read6 for groups C and D, mirroring the writer.
                        o.@ValveA_Model = Read5_EnumTwoValveType(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object)Reader.LocalName == (object)id16_ValveA_SerialNumber) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ValveA_SerialNumber = Reader.ReadElementString();
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object)Reader.LocalName == (object)id17_ValveA_UnitID) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ValveA_UnitID = Reader.ReadElementString();
                        paramsRead[13] = true;
                    }
                    else if (!paramsRead[14] && ((object)Reader.LocalName == (object)id18_ValveB_Installed) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ValveB_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if (!paramsRead[15] && ((object)Reader.LocalName == (object)id19_ValveB_Model) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ValveB_Model = Read5_EnumTwoValveType(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object)Reader.LocalName == (object)id20_ValveB_SerialNumber) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ValveB_SerialNumber = Reader.ReadElementString();
                        paramsRead[16] = true;
                    }
                    else if (!paramsRead[17] && ((object)Reader.LocalName == (object)id21_ValveB_UnitID) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ValveB_UnitID = Reader.ReadElementString();
                        paramsRead[17] = true;
                    }
                    else if (!paramsRead[18] && ((object)Reader.LocalName == (object)id22_ValveC_Installed) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ValveC_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[18] = true;
                    }
                    else if (!paramsRead[19] && ((object)Reader.LocalName == (object)id23_ValveC_Model) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ValveC_Model = Read6_EnumSixValveType(Reader.ReadElementString());
                        paramsRead[19] = true;
                    }
                    else if (!paramsRead[20] && ((object)Reader.LocalName == (object)id24_ValveC_SerialNumber) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ValveC_SerialNumber = Reader.ReadElementString();
                        paramsRead[20] = true;
                    }
                    else if (!paramsRead[21] && ((object)Reader.LocalName == (object)id25_ValveC_UnitID) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ValveC_UnitID = Reader.ReadElementString();
                        paramsRead[21] = true;
                    }
                    else if (!paramsRead[22] && ((object)Reader.LocalName == (object)id26_ValveD_Installed) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ValveD_Installed = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[22] = true;
                    }
                    else if (!paramsRead[23] && ((object)Reader.LocalName == (object)id27_ValveD_Model) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ValveD_Model = Read6_EnumSixValveType(Reader.ReadElementString());
                        paramsRead[23] = true;
                    }
                    else if (!paramsRead[24] && ((object)Reader.LocalName == (object)id28_ValveD_SerialNumber) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ValveD_SerialNumber = Reader.ReadElementString();
                        paramsRead[24] = true;
                    }
                    else if (!paramsRead[25] && ((object)Reader.LocalName == (object)id29_ValveD_UnitID) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@ValveD_UnitID = Reader.ReadElementString();
                        paramsRead[25] = true;
                    }
                    else
                    {
                        // Elements with unexpected names, and repeats of names already read, are
                        // handed to UnknownNode along with the list of expected names for its
                        // report. The loop then continues with the next node.
                        UnknownNode(o, @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :SerialNumber, :ROMVersion, :UnitID, :ValveA_Installed, :ValveA_Model, :ValveA_SerialNumber, :ValveA_UnitID, :ValveB_Installed, :ValveB_Model, :ValveB_SerialNumber, :ValveB_UnitID, :ValveC_Installed, :ValveC_Model, :ValveC_SerialNumber, :ValveC_UnitID, :ValveD_Installed, :ValveD_Model, :ValveD_SerialNumber, :ValveD_UnitID");
                    }
                }
                else
                {
                    // Non-element content, such as text between child elements, is handled the
                    // same way. Whitespace and comments never reach this point because
                    // MoveToContent skips them.
                    UnknownNode(o, @":DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :SerialNumber, :ROMVersion, :UnitID, :ValveA_Installed, :ValveA_Model, :ValveA_SerialNumber, :ValveA_UnitID, :ValveB_Installed, :ValveB_Model, :ValveB_SerialNumber, :ValveB_UnitID, :ValveC_Installed, :ValveC_Model, :ValveC_SerialNumber, :ValveC_UnitID, :ValveD_Installed, :ValveD_Model, :ValveD_SerialNumber, :ValveD_UnitID");
                }
                Reader.MoveToContent();
                // Runs once per pass, after MoveToContent, so every pass is checked for progress.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes this element's end tag, leaving the reader positioned after it.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Inverse of Write6_EnumSixValveType. It looks up the text by exact match and throws an
        /// unknown-constant exception naming the enum type for any other text, including text with
        /// leading or trailing spaces.
        /// </summary>
        global::Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType Read6_EnumSixValveType(string s)
        {
            switch (s)
            {
                case @"None": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType.@None;
                case @"FCV13AL": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType.@FCV13AL;
                case @"FCV14AH": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType.@FCV14AH;
                default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumSixValveType));
            }
        }

        /// <summary>
        /// Inverse of Write5_EnumTwoValveType, used for ValveA_Model and ValveB_Model. Only None,
        /// FCV12AH and FCV32AH are accepted.
        /// </summary>
        global::Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType Read5_EnumTwoValveType(string s)
        {
            switch (s)
            {
                case @"None": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType.@None;
                case @"FCV12AH": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType.@FCV12AH;
                case @"FCV32AH": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType.@FCV32AH;
                default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType));
            }
        }

        /// <summary>
        /// Inverse of Write4_EnumSubControllerType, for the Model element. The match is ordinal, so
        /// OptionBoxVP with a capital P throws.
        /// </summary>
        global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType Read4_EnumSubControllerType(string s)
        {
            switch (s)
            {
                case @"Unknown": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.@Unknown;
                case @"OptionBoxVp": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.@OptionBoxVp;
                case @"OptionBoxVpB": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType.@OptionBoxVpB;
                default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumSubControllerType));
            }
        }

        /// <summary>
        /// Reads a nested ConnectionInfo the same way Read7_ConfigDataB reads its element, but with
        /// no known attributes, so every non-namespace attribute goes to UnknownNode. Its five
        /// flags guard Address, Details, SharedPort, SubAddress and Type, in that order. An empty
        /// &lt;ConnectionInfo/&gt; returns an object holding the constructor defaults.
        /// </summary>
        global::Calvetix.BELRARO.DataHelper.ConnectionInfo Read3_ConnectionInfo(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType)
            {
                // The expected type name reuses id8_ConnectionInfo, the same atom that matched the
                // element name in Read7_ConfigDataB.
                if (!(xsiType == null) && ((object)xsiType.Name != (object)id8_ConnectionInfo || (object)xsiType.Namespace != (object)id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            global::Calvetix.BELRARO.DataHelper.ConnectionInfo o = new global::Calvetix.BELRARO.DataHelper.ConnectionInfo();
            bool[] paramsRead = new bool[5];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // These counters are separate from the outer loop's, because this method runs inside
            // one pass of the loop in Read7_ConfigDataB.
            int whileIterations1 = 0;
            int readerCount1 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id30_Address) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id31_Details) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@Details = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object)Reader.LocalName == (object)id32_SharedPort) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // XmlConvert.ToBoolean accepts true, false, 1 and 0. Anything else, such
                        // as True or yes, throws.
                        o.@SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id33_SubAddress) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.@SubAddress = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id6_Type) && ((object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // id6_Type is the same atom used for ConfigDataB's Type element. Here the
                        // text is stored as it is rather than mapped to an enum.
                        o.@Type = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else
                    {
                        UnknownNode(o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                    }
                }
                else
                {
                    UnknownNode(o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Inverse of Write1_EnumComponentID for the fourteen component names. The two switches
        /// must list the same names, or data written by one side cannot be read by the other.
        /// </summary>
        global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID Read1_EnumComponentID(string s)
        {
            switch (s)
            {
                case @"SYSCON": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SYSCON;
                case @"ISO": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@ISO;
                case @"BGE": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@BGE;
                case @"TGE": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@TGE;
                case @"LPGE": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@LPGE;
                case @"BINPUMP": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@BINPUMP;
                case @"SAMPLER": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SAMPLER;
                case @"OVEN": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@OVEN;
                case @"UV": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@UV;
                case @"RF": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@RF;
                case @"AD": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@AD;
                case @"SUBCON": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SUBCON;
                case @"SUBCONB": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@SUBCONB;
                case @"PDA": return global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.@PDA;
                default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID));
            }
        }

        /// <summary>
        /// Required by the abstract base. Nothing is registered.
        /// </summary>
        protected override void InitCallbacks()
        {
        }

        /// <summary>
        /// Name-table atoms for every element, attribute and type name the reader compares against,
        /// plus id2_Item for the empty namespace. They stay null until InitIDs runs, and with a
        /// null atom every reference comparison would fail.
        /// </summary>
        string id8_ConnectionInfo;
        string id27_ValveD_Model;
        string id31_Details;
        string id10_ModelName;
        string id20_ValveB_SerialNumber;
        string id21_ValveB_UnitID;
        string id28_ValveD_SerialNumber;
        string id17_ValveA_UnitID;
        string id7_HasDeviceConfig;
        string id3_ConfigDataB;
        string id9_Model;
        string id6_Type;
        string id30_Address;
        string id16_ValveA_SerialNumber;
        string id4_Version;
        string id33_SubAddress;
        string id15_ValveA_Model;
        string id14_ValveA_Installed;
        string id18_ValveB_Installed;
        string id1_SubconBConfig;
        string id26_ValveD_Installed;
        string id23_ValveC_Model;
        string id11_SerialNumber;
        string id13_UnitID;
        string id25_ValveC_UnitID;
        string id24_ValveC_SerialNumber;
        string id32_SharedPort;
        string id2_Item;
        string id29_ValveD_UnitID;
        string id22_ValveC_Installed;
        string id5_DemoMode;
        string id12_ROMVersion;
        string id19_ValveB_Model;

        /// <summary>
        /// Adds each name to the reader's XmlNameTable and keeps the returned instance. Add returns
        /// the existing string when the name is already present, so these are the same objects the
        /// reader returns as LocalName and NamespaceURI. That is what makes the object-reference
        /// comparisons valid.
        /// </summary>
        protected override void InitIDs()
        {
            id8_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            id27_ValveD_Model = Reader.NameTable.Add(@"ValveD_Model");
            id31_Details = Reader.NameTable.Add(@"Details");
            id10_ModelName = Reader.NameTable.Add(@"ModelName");
            id20_ValveB_SerialNumber = Reader.NameTable.Add(@"ValveB_SerialNumber");
            id21_ValveB_UnitID = Reader.NameTable.Add(@"ValveB_UnitID");
            id28_ValveD_SerialNumber = Reader.NameTable.Add(@"ValveD_SerialNumber");
            id17_ValveA_UnitID = Reader.NameTable.Add(@"ValveA_UnitID");
            id7_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
            id3_ConfigDataB = Reader.NameTable.Add(@"ConfigDataB");
            id9_Model = Reader.NameTable.Add(@"Model");
            id6_Type = Reader.NameTable.Add(@"Type");
            id30_Address = Reader.NameTable.Add(@"Address");
            id16_ValveA_SerialNumber = Reader.NameTable.Add(@"ValveA_SerialNumber");
            id4_Version = Reader.NameTable.Add(@"Version");
            id33_SubAddress = Reader.NameTable.Add(@"SubAddress");
            id15_ValveA_Model = Reader.NameTable.Add(@"ValveA_Model");
            id14_ValveA_Installed = Reader.NameTable.Add(@"ValveA_Installed");
            id18_ValveB_Installed = Reader.NameTable.Add(@"ValveB_Installed");
            id1_SubconBConfig = Reader.NameTable.Add(@"SubconBConfig");
            id26_ValveD_Installed = Reader.NameTable.Add(@"ValveD_Installed");
            id23_ValveC_Model = Reader.NameTable.Add(@"ValveC_Model");
            id11_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
            id13_UnitID = Reader.NameTable.Add(@"UnitID");
            id25_ValveC_UnitID = Reader.NameTable.Add(@"ValveC_UnitID");
            id24_ValveC_SerialNumber = Reader.NameTable.Add(@"ValveC_SerialNumber");
            id32_SharedPort = Reader.NameTable.Add(@"SharedPort");
            // The empty namespace URI: every element and attribute in this format is unqualified,
            // so all name checks pair their local name with this atom.
            id2_Item = Reader.NameTable.Add(@"");
            id29_ValveD_UnitID = Reader.NameTable.Add(@"ValveD_UnitID");
            id22_ValveC_Installed = Reader.NameTable.Add(@"ValveC_Installed");
            id5_DemoMode = Reader.NameTable.Add(@"DemoMode");
            id12_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
            id19_ValveB_Model = Reader.NameTable.Add(@"ValveB_Model");
        }
    }

    /// <remarks/>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
    {
        /// <summary>
        /// XmlSerializer calls this for each Deserialize, initializes the new reader (which runs
        /// InitIDs), and passes it to the Deserialize override below. A fresh reader per call means
        /// no parsing state carries over between documents.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
        {
            return new XmlSerializationReaderConfigDataB();
        }
        /// <summary>
        /// Counterpart for writing. The Serialize override below casts the writer it receives back
        /// to XmlSerializationWriterConfigDataB, which holds because the writer was created here.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriterConfigDataB();
        }
    }

    /// <remarks/>
    public sealed class ConfigDataBSerializer : XmlSerializer1
    {

        /// <summary>
        /// Lets callers test input before deserializing. It returns true only when the next content
        /// node is a SubconBConfig start element in the empty namespace. IsStartElement first moves
        /// past whitespace and comments, so the reader may have advanced when this returns.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader)
        {
            return xmlReader.IsStartElement(@"SubconBConfig", @"");
        }

        /// <summary>
        /// Routes to Write8_SubconBConfig. An object that is neither null nor a ConfigDataB fails
        /// there with InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterConfigDataB)writer).Write8_SubconBConfig(objectToSerialize);
        }

        /// <summary>
        /// Returns a ConfigDataB, or null for a nil root or one that is not an element, typed as
        /// object, so callers must cast the result.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
        {
            return ((XmlSerializationReaderConfigDataB)reader).Read8_SubconBConfig();
        }
    }

    #pragma warning restore 1591
}
