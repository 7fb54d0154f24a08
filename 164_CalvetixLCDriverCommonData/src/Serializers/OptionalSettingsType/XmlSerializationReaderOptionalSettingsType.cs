/*
 * Reads an OptionalSettings element into an OptionalSettingsType object. InitIDs stores every
 * expected element name in the reader's name table, so the Read methods compare names by
 * reference. Read5_OptionalSettings checks the root and calls Read4_OptionalSettingsType, which
 * honours xsi:nil and xsi:type and then walks the children in any order. Depending on the element,
 * the text is converted to a boolean with XmlConvert, converted to an enum through
 * Read1_EnumPressureUnit or Read2_EnumReportMode, or kept as a string. Pressure units are
 * collected in a growable buffer that is trimmed to size at the end.
 */
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CommonData.Serializers.OptionalSettingsType {
    public class XmlSerializationReaderOptionalSettingsType : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Each id field holds the name-table atom for one element name or for the shared
        /// namespace. The fields ending in _Item are named only by index, and InitIDs shows which
        /// element each one stands for.
        /// </summary>
        private string id4_SupportedPressureUnitTypes;
        private string id3_OptionalSettingsType;
        private string id10_Item;
        private string id1_OptionalSettings;
        private string id6_Item;
        private string id19_MethodVolumeEnabled;
        private string id15_SystemCheckResultStoreFolder;
        private string id16_StyleName;
        private string id7_ConnectActionEnabled;
        private string id14_ReportMode;
        private string id18_ConnectionKey;
        private string id12_DetectorAcqEndTimeEnabled;
        private string id13_SystemSettingsReportEnabled;
        private string id2_Item;
        private string id17_MethodStopTimeEnabled;
        private string id9_TimeProgramCommentEnabled;
        private string id8_AuxRangeSettingsEnabled;
        private string id5_EnumPressureUnitType;
        private string id11_Item;
        private string id20_TimeProgramUIVisible;

        /// <summary>
        /// When the first content node is not an element, this returns null. A root element with
        /// another name or namespace throws instead of being skipped.
        /// </summary>
        public object Read5_OptionalSettings() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                if (((object)Reader.LocalName == (object)id1_OptionalSettings) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                    o = Read4_OptionalSettingsType(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":OptionalSettings");
            }
            return ((object)(o));
        }

        Calvetix.LCDriver.CommonData.OptionalSettingsType Read4_OptionalSettingsType(bool isNullable, bool checkType) {
            // The xsi:type attribute must be read before ReadNull, because ReadNull moves past the
            // start tag when xsi:nil is true.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            // A declared xsi:type must be OptionalSettingsType in the shared namespace. A missing
            // xsi:type is accepted.
            if (checkType && !(xsiType == null)) {
                if (((object)xsiType.Name != (object)id3_OptionalSettingsType) || ((object)xsiType.Namespace != (object)id2_Item))
                    throw CreateUnknownTypeException(xsiType);
            }
            // For xsi:nil="true", ReadNull has already consumed the element, and null is returned.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.OptionalSettingsType o;
            o = new Calvetix.LCDriver.CommonData.OptionalSettingsType();
            // There are sixteen flags, one per child in the order of the name list given to
            // UnknownNode. A set flag sends any repeat of its element to UnknownNode, so a second
            // <StyleName> keeps the first value.
            bool[] paramsRead = new bool[16];
            // No setting is carried in an attribute. Every attribute that is not a namespace
            // declaration is reported to UnknownNode.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty <OptionalSettings/> returns an object with every property as the
            // constructor set it.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Children may come in any order. Text or other non-element content between them goes
            // to UnknownNode.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // This branch neither checks nor sets paramsRead[0]. A repeated
                    // SupportedPressureUnitTypes element is therefore parsed again, and its array
                    // replaces the earlier one.
                    if (((object)Reader.LocalName == (object)id4_SupportedPressureUnitTypes) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // A list with xsi:nil="true" is consumed by ReadNull and leaves the
                        // property unchanged.
                        if (!ReadNull()) {
                            EnumPressureUnit[] units = null;
                            int unitCount = 0;
                            // An empty list element skips the item loop, so units stays null.
                            if (Reader.IsEmptyElement) {
                                Reader.Skip();
                            }
                            else {
                                // ReadStartElement steps inside the list so the inner loop sees
                                // its items. The ReadEndElement below then consumes the list's end
                                // tag.
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations1 = 0;
                                int readerCount1 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (((object)Reader.LocalName == (object)id5_EnumPressureUnitType) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                                            // EnsureArrayIndex returns a buffer that has room at
                                            // unitCount, allocating or enlarging it when needed.
                                            // Item text must exactly match one of the four unit
                                            // names.
                                            units = (EnumPressureUnit[])EnsureArrayIndex(units, unitCount, typeof(EnumPressureUnit)); units[unitCount++] = Read1_EnumPressureUnit(Reader.ReadElementString());
                                        }
                                        else {
                                            // Only EnumPressureUnitType items are collected. Any
                                            // other child of the list is reported with no owner
                                            // object.
                                            UnknownNode(null, @":EnumPressureUnitType");
                                        }
                                    }
                                    else {
                                        UnknownNode(null, @":EnumPressureUnitType");
                                    }
                                    Reader.MoveToContent();
                                    // Like the outer loop, lets the base class detect a pass that
                                    // did not move the reader.
                                    CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                ReadEndElement();
                            }
                            // Copies the filled part into an array of exact length. Three items
                            // give a three-element array, and no items give an empty array rather
                            // than null, because the last argument is false.
                            o.SupportedPressureUnitTypes = (EnumPressureUnit[])ShrinkArray(units, unitCount, typeof(EnumPressureUnit), false);
                        }
                    }
                    else if ((!paramsRead[1]) && ((object)Reader.LocalName == (object)id6_Item) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // XmlConvert.ToBoolean accepts true, false, 1 and 0, with optional
                        // surrounding whitespace. Text such as "yes" throws a FormatException. The
                        // remaining boolean settings below follow the same rule.
                        o.NonInteractiveSystemCheckActionEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if ((!paramsRead[2]) && ((object)Reader.LocalName == (object)id7_ConnectActionEnabled) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.ConnectActionEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if ((!paramsRead[3]) && ((object)Reader.LocalName == (object)id8_AuxRangeSettingsEnabled) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.AuxRangeSettingsEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if ((!paramsRead[4]) && ((object)Reader.LocalName == (object)id9_TimeProgramCommentEnabled) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.TimeProgramCommentEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if ((!paramsRead[5]) && ((object)Reader.LocalName == (object)id10_Item) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // id10_Item and id11_Item stand for the two Pretreatment element names, as
                        // InitIDs assigns them.
                        o.PretreatmentProgramProgramModeEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if ((!paramsRead[6]) && ((object)Reader.LocalName == (object)id11_Item) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.PretreatmentOptimizationEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if ((!paramsRead[7]) && ((object)Reader.LocalName == (object)id12_DetectorAcqEndTimeEnabled) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.DetectorAcqEndTimeEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if ((!paramsRead[8]) && ((object)Reader.LocalName == (object)id13_SystemSettingsReportEnabled) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.SystemSettingsReportEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[8] = true;
                    }
                    else if ((!paramsRead[9]) && ((object)Reader.LocalName == (object)id14_ReportMode) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // ReportMode text passes through Read2_EnumReportMode, so only Report or
                        // ShowHidden is accepted.
                        o.ReportMode = Read2_EnumReportMode(Reader.ReadElementString());
                        paramsRead[9] = true;
                    }
                    else if ((!paramsRead[10]) && ((object)Reader.LocalName == (object)id15_SystemCheckResultStoreFolder) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // String settings are stored exactly as read. An empty element such as
                        // <SystemCheckResultStoreFolder/> gives an empty string, not null.
                        o.SystemCheckResultStoreFolder = Reader.ReadElementString();
                        paramsRead[10] = true;
                    }
                    else if ((!paramsRead[11]) && ((object)Reader.LocalName == (object)id16_StyleName) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.StyleName = Reader.ReadElementString();
                        paramsRead[11] = true;
                    }
                    else if ((!paramsRead[12]) && ((object)Reader.LocalName == (object)id17_MethodStopTimeEnabled) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.MethodStopTimeEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if ((!paramsRead[13]) && ((object)Reader.LocalName == (object)id18_ConnectionKey) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        // ConnectionKey is kept as plain text, with no conversion or check here.
                        o.ConnectionKey = Reader.ReadElementString();
                        paramsRead[13] = true;
                    }
                    else if ((!paramsRead[14]) && ((object)Reader.LocalName == (object)id19_MethodVolumeEnabled) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.MethodVolumeEnabled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[14] = true;
                    }
                    else if ((!paramsRead[15]) && ((object)Reader.LocalName == (object)id20_TimeProgramUIVisible) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
                        o.TimeProgramUIVisible = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[15] = true;
                    }
                    else {
                        // The name list only describes the expected elements in the unknown-node
                        // report. Parsing does not depend on it.
                        UnknownNode((object)o, @":SupportedPressureUnitTypes, :NonInteractiveSystemCheckActionEnabled, :ConnectActionEnabled, :AuxRangeSettingsEnabled, :TimeProgramCommentEnabled, :PretreatmentProgramProgramModeEnabled, :PretreatmentOptimizationEnabled, :DetectorAcqEndTimeEnabled, :SystemSettingsReportEnabled, :ReportMode, :SystemCheckResultStoreFolder, :StyleName, :MethodStopTimeEnabled, :ConnectionKey, :MethodVolumeEnabled, :TimeProgramUIVisible");
                    }
                }
                else {
                    UnknownNode((object)o, @":SupportedPressureUnitTypes, :NonInteractiveSystemCheckActionEnabled, :ConnectActionEnabled, :AuxRangeSettingsEnabled, :TimeProgramCommentEnabled, :PretreatmentProgramProgramModeEnabled, :PretreatmentOptimizationEnabled, :DetectorAcqEndTimeEnabled, :SystemSettingsReportEnabled, :ReportMode, :SystemCheckResultStoreFolder, :StyleName, :MethodStopTimeEnabled, :ConnectionKey, :MethodVolumeEnabled, :TimeProgramUIVisible");
                }
                Reader.MoveToContent();
                // Lets the base class catch a loop pass that left the reader on the same node.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the OptionalSettings end tag so the caller's reader sits after the element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Matching is case-sensitive and does not trim. "ShowHidden" maps to its value, while
        /// "showhidden" or " Report" throws the unknown-constant exception for EnumReportMode.
        /// </summary>
        EnumReportMode Read2_EnumReportMode(string s) {
            switch (s) {
                case @"Report": return EnumReportMode.Report;
                case @"ShowHidden": return EnumReportMode.ShowHidden;
                default: throw CreateUnknownConstantException(s, typeof(EnumReportMode));
            }
        }

        /// <summary>
        /// This reverses the writer's Write1_EnumPressureUnit. Any text outside the four names,
        /// such as "unit_psi" in lower case, throws.
        /// </summary>
        EnumPressureUnit Read1_EnumPressureUnit(string s) {
            switch (s) {
                case @"Unit_kgf": return EnumPressureUnit.Unit_kgf;
                case @"Unit_psi": return EnumPressureUnit.Unit_psi;
                case @"Unit_MPa": return EnumPressureUnit.Unit_MPa;
                case @"Unit_bar": return EnumPressureUnit.Unit_bar;
                default: throw CreateUnknownConstantException(s, typeof(EnumPressureUnit));
            }
        }

        protected override void InitCallbacks() {
        }

        /// <summary>
        /// This must run before any Read method. The atoms are the same instances the reader
        /// returns for these names, so the reference comparisons above match. The _Item fields are
        /// bound to the long element names here.
        /// </summary>
        protected override void InitIDs() {
            id4_SupportedPressureUnitTypes = Reader.NameTable.Add(@"SupportedPressureUnitTypes");
            id3_OptionalSettingsType = Reader.NameTable.Add(@"OptionalSettingsType");
            id10_Item = Reader.NameTable.Add(@"PretreatmentProgramProgramModeEnabled");
            id1_OptionalSettings = Reader.NameTable.Add(@"OptionalSettings");
            id6_Item = Reader.NameTable.Add(@"NonInteractiveSystemCheckActionEnabled");
            id19_MethodVolumeEnabled = Reader.NameTable.Add(@"MethodVolumeEnabled");
            id15_SystemCheckResultStoreFolder = Reader.NameTable.Add(@"SystemCheckResultStoreFolder");
            id16_StyleName = Reader.NameTable.Add(@"StyleName");
            id7_ConnectActionEnabled = Reader.NameTable.Add(@"ConnectActionEnabled");
            id14_ReportMode = Reader.NameTable.Add(@"ReportMode");
            id18_ConnectionKey = Reader.NameTable.Add(@"ConnectionKey");
            id12_DetectorAcqEndTimeEnabled = Reader.NameTable.Add(@"DetectorAcqEndTimeEnabled");
            id13_SystemSettingsReportEnabled = Reader.NameTable.Add(@"SystemSettingsReportEnabled");
            id2_Item = Reader.NameTable.Add(@"");
            id17_MethodStopTimeEnabled = Reader.NameTable.Add(@"MethodStopTimeEnabled");
            id9_TimeProgramCommentEnabled = Reader.NameTable.Add(@"TimeProgramCommentEnabled");
            id8_AuxRangeSettingsEnabled = Reader.NameTable.Add(@"AuxRangeSettingsEnabled");
            id5_EnumPressureUnitType = Reader.NameTable.Add(@"EnumPressureUnitType");
            id11_Item = Reader.NameTable.Add(@"PretreatmentOptimizationEnabled");
            id20_TimeProgramUIVisible = Reader.NameTable.Add(@"TimeProgramUIVisible");
        }
    }    
    }
