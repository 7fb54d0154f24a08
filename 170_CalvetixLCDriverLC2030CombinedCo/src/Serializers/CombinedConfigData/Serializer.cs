/*
 * Converts a CombinedConfigData object graph to XML and back by hand-written calls on the
 * XmlSerializer writer and reader base classes, without reflection at run time. The writer starts
 * at Write7_CombinedConfigData and goes down through the root fields, the nested ConnectionInfo,
 * the two enum-to-text switches and the repeated ModuleConfig entries. The reader mirrors this
 * path from Read7_CombinedConfigData, matching element names by reference against atomized strings
 * that InitIDs must first load from the reader's own name table. CombinedConfigDataSerializer
 * links the two through the XmlSerializer Serialize and Deserialize overrides, and
 * XmlSerializerContract lists it per type so CombinedConfigData can be looked up by name.
 */
namespace Calvetix.LCDriver.LC2030.CombinedConfiguration.Serializers.CombinedConfigData
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;

    /// <summary>
    /// Writes one CombinedConfigData document; every element and attribute goes into the empty
    /// namespace, which the paired reader expects.
    /// </summary>
    public class XmlSerializationWriterCombinedConfigData : System.Xml.Serialization.XmlSerializationWriter
    {
        #region - Write -
        /// <summary>
        /// Public entry point that the serializer calls once per document; it accepts object
        /// because the serializer hands over the caller's value untyped.
        /// </summary>
        public void Write7_CombinedConfigData(object o)
        {
            WriteStartDocument();
            // A null root still yields a well-formed document: a single CombinedConfigData element
            // marked nil, instead of no output.
            if (o == null)
            {
                WriteNullTagLiteral(@"CombinedConfigData", @"");
                return;
            }
            // Marks the next element as the document root before the typed write starts.
            TopLevelElement();
            // Passes isNullable true and needType false, so the root never carries an xsi:type and
            // must be exactly CombinedConfigData.
            Write6_CombinedConfigData(@"CombinedConfigData", @"", ((global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedConfigData)o), true, false);
        }

        /// <summary>
        /// Writes the root element: the Version attribute first, then child elements in a fixed
        /// order that the reader does not need but that the schema order follows. The parameter n
        /// is the element name and ns its namespace.
        /// </summary>
        private void Write6_CombinedConfigData(string n, string ns, global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedConfigData o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without an xsi:type the reader could only rebuild the declared type, so any subclass
            // instance is rejected here instead of losing its extra data.
            if (!needType)
            {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedConfigData))
                {
                    throw CreateUnknownTypeException(o);
                }
            }
            // Opens the element before any attribute, because attributes can only be written while
            // the start tag is still open.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"CombinedConfigData", @"");
            // Version is the only value stored as an attribute; XmlConvert gives culture-neutral
            // digits, so 12 is written as "12" on every machine.
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString((int)((int)o.Version)));
            // ConnectionInfo is written with isNullable false, so a null ConnectionInfo simply
            // leaves the element out and no nil marker appears.
            Write2_ConnectionInfo(@"ConnectionInfo", @"", ((global::Calvetix.LCDriver.DataHelper.ConnectionInfo)o.ConnectionInfo), false, false);
            // Enum values are stored by member name through the switch below, not by number, so
            // renaming an enum member changes the XML.
            WriteElementString(@"Model", @"", Write3_EnumIntegratedLCModel(((global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel)o.Model)));
            WriteElementString(@"ModelName", @"", ((string)o.ModelName));
            WriteElementString(@"SerialNumber", @"", ((string)o.SerialNumber));
            WriteElementString(@"ROMVersion", @"", ((string)o.ROMVersion));
            WriteElementString(@"UnitID", @"", ((string)o.UnitID));
            WriteElementString(@"PressureUnit", @"", Write4_EnumPressureUnit(((global::Calvetix.LCDriver.CommonData.EnumPressureUnit)o.PressureUnit)));
            // The Raw variant writes the text without escaping, which holds because XmlConvert
            // only yields "true" or "false" here.
            WriteElementStringRaw(@"HasDeviceConfig", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.HasDeviceConfig)));
            // The list items are written straight under the root with no wrapper element, one
            // ModuleConfig element per item; a null list writes no items at all.
            global::System.Collections.Generic.List<global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedModuleConfigData> a7 = ((global::System.Collections.Generic.List<global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedModuleConfigData>)o.ModuleConfigDataList);
            if (a7 != null)
            {
                for (int ia7 = 0; ia7 < ((System.Collections.ICollection)a7).Count; ia7++)
                {
                    // Each item is written with isNullable false, so a null entry in the list
                    // leaves no trace and the list comes back one shorter after a round trip.
                    Write5_CombinedModuleConfigData(@"ModuleConfig", @"", ((global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedModuleConfigData)a7[ia7]), false, false);
                }
            }
            // Closes the root element opened above.
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes one list entry as a ModuleConfig element holding DeviceID and ConfigXml as plain
        /// text; any markup inside ConfigXml is escaped as text and not nested as XML.
        /// </summary>
        private void Write5_CombinedModuleConfigData(string n, string ns, global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedModuleConfigData o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedModuleConfigData))
                {
                    throw CreateUnknownTypeException(o);
                }
            }
            // Same exact-type rule as the root: only CombinedModuleConfigData itself passes when
            // no xsi:type is requested.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"CombinedModuleConfigData", @"");
            WriteElementString(@"DeviceID", @"", ((string)o.DeviceID));
            WriteElementString(@"ConfigXml", @"", ((string)o.ConfigXml));
            WriteEndElement(o);
        }

        /// <summary>
        /// Maps a pressure unit to its member name; the reader uses the same four strings in
        /// Read4_EnumPressureUnit.
        /// </summary>
        private string Write4_EnumPressureUnit(global::Calvetix.LCDriver.CommonData.EnumPressureUnit v)
        {
            string s = null;
            switch (v)
            {
                case global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_kgf: s = @"Unit_kgf"; break;
                case global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_psi: s = @"Unit_psi"; break;
                case global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_MPa: s = @"Unit_MPa"; break;
                case global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_bar: s = @"Unit_bar"; break;
                // A value outside the four named members, for example (EnumPressureUnit)99, fails
                // with its number "99" written in invariant culture.
                default:
                    {
                        throw CreateInvalidEnumValueException(((long)v).ToString((System.Globalization.CultureInfo.InvariantCulture)), @"Calvetix.LCDriver.CommonData.EnumPressureUnit");
                    }
            }
            return s;
        }

        /// <summary>
        /// Maps each integrated model to its member name; the list must stay in step with
        /// Read3_EnumIntegratedLCModel or round trips will fail for the missing member.
        /// </summary>
        private string Write3_EnumIntegratedLCModel(global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel v)
        {
            string s = null;
            switch (v)
            {
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030: s = @"LC2030"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C: s = @"LC2030C"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3D: s = @"LC2030C3D"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C: s = @"LC2040C"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3D: s = @"LC2040C3D"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CS: s = @"LC2030CS"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLT: s = @"LC2030CLT"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLT: s = @"LC2040CLT"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMT: s = @"LC2040CMT"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMT: s = @"LC2040C3DMT"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030Plus: s = @"LC2030Plus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CPlus: s = @"LC2030CPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3DPlus: s = @"LC2030C3DPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CPlus: s = @"LC2040CPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DPlus: s = @"LC2040C3DPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLTPlus: s = @"LC2030CLTPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLTPlus: s = @"LC2040CLTPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMTPlus: s = @"LC2040CMTPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMTPlus: s = @"LC2040C3DMTPlus"; break;
                // Any value cast from a number with no matching named member throws and stops the
                // whole document write.
                default:
                    {
                        throw CreateInvalidEnumValueException(((long)v).ToString((System.Globalization.CultureInfo.InvariantCulture)), @"Calvetix.LCDriver.CommonData.EnumIntegratedLCModel");
                    }
            }
            return s;
        }

        /// <summary>
        /// Writes the nested connection element with five children in a fixed order; null strings
        /// are passed straight to WriteElementString.
        /// </summary>
        private void Write2_ConnectionInfo(string n, string ns, global::Calvetix.LCDriver.DataHelper.ConnectionInfo o, bool isNullable, bool needType)
        {
            if (o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.LCDriver.DataHelper.ConnectionInfo))
                {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ConnectionInfo", @"");
            WriteElementString(@"Address", @"", ((string)o.Address));
            WriteElementString(@"Details", @"", ((string)o.Details));
            // SharedPort is a bool, so raw output is enough here, the same as HasDeviceConfig.
            WriteElementStringRaw(@"SharedPort", @"", System.Xml.XmlConvert.ToString((bool)((bool)o.SharedPort)));
            WriteElementString(@"SubAddress", @"", ((string)o.SubAddress));
            WriteElementString(@"Type", @"", ((string)o.Type));
            WriteEndElement(o);
        }

        /// <summary>
        /// No callbacks are registered, because every type is written by the explicit methods
        /// above.
        /// </summary>
        protected override void InitCallbacks()
        {
        }
        #endregion - Write -
    }

    /// <summary>
    /// Reads one CombinedConfigData document, accepting child elements in any order and sending
    /// names it does not expect to the serializer's unknown-node handling.
    /// </summary>
    public class XmlSerializationReaderCombinedConfigData : System.Xml.Serialization.XmlSerializationReader
    {
        #region - Read -

        /// <summary>
        /// Public entry point; returns null when the content is not an element, and otherwise the
        /// object read from it.
        /// </summary>
        public object Read7_CombinedConfigData()
        {
            object o = null;
            // Skips the XML declaration, comments and whitespace so that the check below sees the
            // first real node.
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element)
            {
                // The reference comparisons only work because LocalName comes from the same name
                // table that InitIDs filled; comparing with a literal string that is not atomized
                // would always fail.
                if ((object)((object)Reader.LocalName) == (object)((object)id1_CombinedConfigData) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                {
                    o = Read6_CombinedConfigData(true, true);
                }
                else
                {
                    // A root element with any other name or namespace stops the read at once.
                    throw CreateUnknownNodeException();
                }
            }
            else
            {
                // Non-element content is reported with the expected root name, and o stays null.
                UnknownNode(null, @":CombinedConfigData");
            }
            return (object)o;
        }


        /// <summary>
        /// Builds the root object; isNullable allows xsi:nil on it and checkType makes any xsi:type
        /// present name CombinedConfigData.
        /// </summary>
        private global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedConfigData Read6_CombinedConfigData(bool isNullable, bool checkType)
        {
            // The xsi:type attribute is read before ReadNull, as both inspect the attributes of
            // the current start tag.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            // An absent xsi:type is accepted; a present one naming any other type throws, even
            // when it is a subtype.
            if (checkType && !(xsiType == null))
            {
                if ((object)((object)xsiType.Name) != (object)((object)id1_CombinedConfigData) || (object)((object)xsiType.Namespace) != (object)((object)id2_Item))
                {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // A nil root returns null only after the type check, so a nil element with a wrong
            // xsi:type still throws.
            if (isNull) return null;
            global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedConfigData o = new global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedConfigData();
            // Makes sure the list exists before any ModuleConfig element is added, whatever the
            // constructor set up.
            if (o.ModuleConfigDataList == null)
            {
                o.ModuleConfigDataList = new global::System.Collections.Generic.List<global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedModuleConfigData>();
            }
            global::System.Collections.Generic.List<global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedModuleConfigData> a5_ModuleConfigDataList = ((global::System.Collections.Generic.List<global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedModuleConfigData>)o.ModuleConfigDataList);
            // One flag per single-valued member; once a member has been read, a second element of
            // the same name no longer matches its branch and goes to UnknownNode, so the first
            // value wins.
            bool[] paramsRead = new bool[10];
            // Walks every attribute of the start tag; xmlns declarations are left alone, while
            // anything other than Version is reported as unknown.
            while (Reader.MoveToNextAttribute())
            {
                // A Version that is not a valid Int32, for example "1.5", makes XmlConvert throw
                // and ends the read.
                if (!paramsRead[0] && (object)((object)Reader.LocalName) == (object)((object)id3_Version) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                {
                    o.Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[0] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o, @":Version");
                }
            }
            // Moves back from the last attribute to the element itself, which IsEmptyElement and
            // ReadStartElement need.
            Reader.MoveToElement();
            // A self-closing root such as <CombinedConfigData Version="3"/> returns an object
            // whose only read value is Version; all other members keep their constructor values.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }
            // Steps inside the root so the loop starts on its first child.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // Counters used by CheckReaderCount to notice a loop pass that did not move the reader
            // forward.
            int whileIterations7 = 0;
            int readerCount7 = ReaderCount;
            // Stops at the root's end tag, or at end of input when the document is cut short.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Each branch consumes its whole child element, so the reader is already past
                    // it when MoveToContent runs at the bottom of the loop.
                    if (!paramsRead[1] && (object)((object)Reader.LocalName) == (object)((object)id4_ConnectionInfo) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                    {
                        o.ConnectionInfo = Read2_ConnectionInfo(false, true);
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && (object)((object)Reader.LocalName) == (object)((object)id5_Model) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                    {
                        // The element text must spell a member name exactly; anything else,
                        // including different case, throws from Read3_EnumIntegratedLCModel.
                        o.Model = Read3_EnumIntegratedLCModel(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && (object)((object)Reader.LocalName) == (object)((object)id6_ModelName) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                    {
                        o.ModelName = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && (object)((object)Reader.LocalName) == (object)((object)id7_SerialNumber) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                    {
                        o.SerialNumber = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && (object)((object)Reader.LocalName) == (object)((object)id8_ROMVersion) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                    {
                        o.ROMVersion = Reader.ReadElementString();
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && (object)((object)Reader.LocalName) == (object)((object)id9_UnitID) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                    {
                        o.UnitID = Reader.ReadElementString();
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && (object)((object)Reader.LocalName) == (object)((object)id10_PressureUnit) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                    {
                        o.PressureUnit = Read4_EnumPressureUnit(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && (object)((object)Reader.LocalName) == (object)((object)id11_HasDeviceConfig) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                    {
                        // XmlConvert accepts "true", "false", "1" and "0"; any other text throws.
                        o.HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if ((object)((object)Reader.LocalName) == (object)((object)id12_ModuleConfig) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                    {
                        // ModuleConfig has no paramsRead flag, so every occurrence appends one
                        // more entry in document order.
                        if (a5_ModuleConfigDataList == null)
                        {
                            Reader.Skip();
                        }
                        else a5_ModuleConfigDataList.Add(Read5_CombinedModuleConfigData(false, true));
                    }
                    else
                    {
                        // An element with an unexpected name, or a repeat of a member already
                        // read, goes here together with the list of names that were expected.
                        UnknownNode((object)o, @":ConnectionInfo, :Model, :ModelName, :SerialNumber, :ROMVersion, :UnitID, :PressureUnit, :HasDeviceConfig, :ModuleConfig");
                    }
                }
                else
                {
                    // Text or other non-element content between the children is reported the same
                    // way.
                    UnknownNode((object)o, @":ConnectionInfo, :Model, :ModelName, :SerialNumber, :ROMVersion, :UnitID, :PressureUnit, :HasDeviceConfig, :ModuleConfig");
                }
                // Skips whitespace and comments so the loop test sees the next child or the end
                // tag.
                Reader.MoveToContent();
                // Detects a loop pass that left the reader where it was, which would otherwise
                // loop forever.
                CheckReaderCount(ref whileIterations7, ref readerCount7);
            }
            // Consumes the root's end tag so the reader is left just after the document element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads one ModuleConfig element; called with checkType true, so an xsi:type other than
        /// CombinedModuleConfigData throws.
        /// </summary>
        private global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedModuleConfigData Read5_CombinedModuleConfigData(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType && !(xsiType == null))
            {
                if ((object)((object)xsiType.Name) != (object)((object)id13_CombinedModuleConfigData) || (object)((object)xsiType.Namespace) != (object)((object)id2_Item))
                {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedModuleConfigData o = new global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedModuleConfigData();
            // Two flags for DeviceID and ConfigXml; a second DeviceID goes to UnknownNode and the
            // first one is kept.
            bool[] paramsRead = new bool[2];
            // This element defines no attributes, so every attribute except xmlns declarations is
            // reported as unknown.
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty <ModuleConfig/> still adds an entry, with both strings left at their
            // constructor values.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations8 = 0;
            int readerCount8 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && (object)((object)Reader.LocalName) == (object)((object)id14_DeviceID) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                    {
                        o.DeviceID = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && (object)((object)Reader.LocalName) == (object)((object)id15_ConfigXml) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                    {
                        o.ConfigXml = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else
                    {
                        UnknownNode((object)o, @":DeviceID, :ConfigXml");
                    }
                }
                else
                {
                    UnknownNode((object)o, @":DeviceID, :ConfigXml");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations8, ref readerCount8);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reverses Write4_EnumPressureUnit; the match is exact and case-sensitive, so "unit_bar"
        /// throws.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.EnumPressureUnit Read4_EnumPressureUnit(string s)
        {
            switch (s)
            {
                case @"Unit_kgf": return global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_kgf;
                case @"Unit_psi": return global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_psi;
                case @"Unit_MPa": return global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_MPa;
                case @"Unit_bar": return global::Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_bar;
                default:
                    {
                        throw CreateUnknownConstantException(s, typeof(global::Calvetix.LCDriver.CommonData.EnumPressureUnit));
                    }
            }
        }

        /// <summary>
        /// Reverses Write3_EnumIntegratedLCModel with the same twenty names; text with an unknown
        /// name makes the whole document fail to load.
        /// </summary>
        private global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel Read3_EnumIntegratedLCModel(string s)
        {
            switch (s)
            {
                case @"Unknown": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.Unknown;
                case @"LC2030": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030;
                case @"LC2030C": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C;
                case @"LC2030C3D": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3D;
                case @"LC2040C": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C;
                case @"LC2040C3D": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3D;
                case @"LC2030CS": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CS;
                case @"LC2030CLT": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLT;
                case @"LC2040CLT": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLT;
                case @"LC2040CMT": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMT;
                case @"LC2040C3DMT": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMT;
                case @"LC2030Plus": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030Plus;
                case @"LC2030CPlus": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CPlus;
                case @"LC2030C3DPlus": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3DPlus;
                case @"LC2040CPlus": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CPlus;
                case @"LC2040C3DPlus": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DPlus;
                case @"LC2030CLTPlus": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLTPlus;
                case @"LC2040CLTPlus": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLTPlus;
                case @"LC2040CMTPlus": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMTPlus;
                case @"LC2040C3DMTPlus": return global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMTPlus;
                default:
                    {
                        throw CreateUnknownConstantException(s, typeof(global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel));
                    }
            }
        }

        /// <summary>
        /// Reads the nested connection element with the same pattern as the root: attributes are
        /// rejected, children come in any order, and the first occurrence of each is kept.
        /// </summary>
        private global::Calvetix.LCDriver.DataHelper.ConnectionInfo Read2_ConnectionInfo(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType && !(xsiType == null))
            {
                if ((object)((object)xsiType.Name) != (object)((object)id4_ConnectionInfo) || (object)((object)xsiType.Namespace) != (object)((object)id2_Item))
                {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.DataHelper.ConnectionInfo o = new global::Calvetix.LCDriver.DataHelper.ConnectionInfo();
            // Five flags, one for each of Address, Details, SharedPort, SubAddress and Type, in
            // that index order.
            bool[] paramsRead = new bool[5];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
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
            int whileIterations9 = 0;
            int readerCount9 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && (object)((object)Reader.LocalName) == (object)((object)id16_Address) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                    {
                        o.Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && (object)((object)Reader.LocalName) == (object)((object)id17_Details) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                    {
                        o.Details = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && (object)((object)Reader.LocalName) == (object)((object)id18_SharedPort) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                    {
                        // Same boolean parsing as HasDeviceConfig, so invalid text throws.
                        o.SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && (object)((object)Reader.LocalName) == (object)((object)id19_SubAddress) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                    {
                        o.SubAddress = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && (object)((object)Reader.LocalName) == (object)((object)id20_Type) && (object)((object)Reader.NamespaceURI) == (object)((object)id2_Item))
                    {
                        o.Type = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else
                    {
                        UnknownNode((object)o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                    }
                }
                else
                {
                    UnknownNode((object)o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations9, ref readerCount9);
            }
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// No read callbacks are needed because every type has its own read method above.
        /// </summary>
        protected override void InitCallbacks()
        {
        }

        /// <summary>
        /// Interns every element and attribute name in the reader's name table; this has to run
        /// before any Read method, because all name matches above compare references against these
        /// fields.
        /// </summary>
        protected override void InitIDs()
        {
            id4_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            id6_ModelName = Reader.NameTable.Add(@"ModelName");
            id20_Type = Reader.NameTable.Add(@"Type");
            id1_CombinedConfigData = Reader.NameTable.Add(@"CombinedConfigData");
            id13_CombinedModuleConfigData = Reader.NameTable.Add(@"CombinedModuleConfigData");
            id11_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
            id10_PressureUnit = Reader.NameTable.Add(@"PressureUnit");
            id5_Model = Reader.NameTable.Add(@"Model");
            id15_ConfigXml = Reader.NameTable.Add(@"ConfigXml");
            id16_Address = Reader.NameTable.Add(@"Address");
            id3_Version = Reader.NameTable.Add(@"Version");
            id19_SubAddress = Reader.NameTable.Add(@"SubAddress");
            id12_ModuleConfig = Reader.NameTable.Add(@"ModuleConfig");
            id17_Details = Reader.NameTable.Add(@"Details");
            id7_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
            id9_UnitID = Reader.NameTable.Add(@"UnitID");
            // id2_Item is the namespace atom that every name match above is also checked against.
            id2_Item = Reader.NameTable.Add(@"");
            id18_SharedPort = Reader.NameTable.Add(@"SharedPort");
            id8_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
            id14_DeviceID = Reader.NameTable.Add(@"DeviceID");
        }

        /// <summary>
        /// Atomized names filled by InitIDs; they stay null, and no name can match, until that
        /// method has run.
        /// </summary>
        string id4_ConnectionInfo;
        string id6_ModelName;
        string id20_Type;
        string id1_CombinedConfigData;
        string id13_CombinedModuleConfigData;
        string id11_HasDeviceConfig;
        string id10_PressureUnit;
        string id5_Model;
        string id15_ConfigXml;
        string id16_Address;
        string id3_Version;
        string id19_SubAddress;
        string id12_ModuleConfig;
        string id17_Details;
        string id7_SerialNumber;
        string id9_UnitID;
        string id2_Item;
        string id18_SharedPort;
        string id8_ROMVersion;
        string id14_DeviceID;
        #endregion - Read -
    }

    /// <summary>
    /// Pairs the reader and writer so that each Serialize or Deserialize call gets a fresh instance
    /// of the matching class.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer
    {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
        {
            return new XmlSerializationReaderCombinedConfigData();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
        {
            return new XmlSerializationWriterCombinedConfigData();
        }
    }

    /// <summary>
    /// Typed entry point for CombinedConfigData; the overrides below cast the base reader and
    /// writer to the concrete classes made by XmlSerializer1.
    /// </summary>
    public sealed class CombinedConfigDataSerializer : XmlSerializer1
    {

        /// <summary>
        /// Only checks the root start tag's name and empty namespace; the content can still fail
        /// later during Deserialize.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader)
        {
            return xmlReader.IsStartElement(@"CombinedConfigData", @"");
        }

        /// <summary>
        /// The cast holds because the writer passed in comes from CreateWriter above.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
        {
            ((XmlSerializationWriterCombinedConfigData)writer).Write7_CombinedConfigData(objectToSerialize);
        }

        /// <summary>
        /// Returns null for input whose first content is not an element, as
        /// Read7_CombinedConfigData does.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
        {
            return ((XmlSerializationReaderCombinedConfigData)reader).Read7_CombinedConfigData();
        }
    }

    /// <summary>
    /// Registers the serializer by type so that one CombinedConfigData instance can be looked up in
    /// place of building one at run time.
    /// </summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation
    {
        /// <summary>
        /// Each access returns a new reader or writer, so callers never share parser state.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderCombinedConfigData(); } }

        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterCombinedConfigData(); } }

        /// <summary>
        /// The key joins the type's full name with the empty namespace after "::"; the value is the
        /// name of the reader method to call.
        /// </summary>
        System.Collections.Hashtable readMethods = null;
        public override System.Collections.Hashtable ReadMethods
        {
            get
            {
                if (readMethods == null)
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedConfigData::"] = @"Read7_CombinedConfigData";
                    // The table is fully filled in a local before it is assigned, so no caller
                    // ever sees a half-built table.
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }

        System.Collections.Hashtable writeMethods = null;
        public override System.Collections.Hashtable WriteMethods
        {
            get
            {
                if (writeMethods == null)
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedConfigData::"] = @"Write7_CombinedConfigData";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }

        /// <summary>
        /// Maps the same key to a ready CombinedConfigDataSerializer, which is built once on first
        /// access and then reused.
        /// </summary>
        System.Collections.Hashtable typedSerializers = null;
        public override System.Collections.Hashtable TypedSerializers
        {
            get
            {
                if (typedSerializers == null)
                {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp.Add(@"Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedConfigData::", new CombinedConfigDataSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }

        /// <summary>
        /// Only the exact type is supported; a subclass of CombinedConfigData returns false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type)
        {
            if (type == typeof(global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedConfigData)) return true;
            return false;
        }

        /// <summary>
        /// Returns a new serializer for CombinedConfigData and null for every other type, leaving
        /// the caller to fall back.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type)
        {
            if (type == typeof(global::Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedConfigData)) return new CombinedConfigDataSerializer();
            return null;
        }
    }
}
