/*
 * Converts a ConfigData object to and from XML whose root is a CombinedUVDConfig element, built on
 * the System.Xml.Serialization writer and reader base classes. The writer walks the object from
 * the top down. It emits Version as an attribute and every other property as a child element in a
 * fixed order, handing the nested ConnectionInfo and each enum to helper methods. The reader
 * reverses this: it accepts child elements in any order and tracks which members it has already
 * filled. ConfigDataSerializer connects the two by calling the top-level Write8/Read8 methods, and
 * XmlSerializerContract exposes the same pair through lookup tables. The reader's name comparisons
 * work only because InitIDs has atomized every name into the reader's NameTable before any Read
 * method runs.
 */
namespace Calvetix.LCDriver.LC2030.UVD.Serializers.ConfigData {
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml;

    
    /// <remarks/>
    public class XmlSerializationWriterConfigData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Writes a whole document. It starts the document, then writes either a nil
        /// CombinedUVDConfig element for null input or the full ConfigData tree. The argument is
        /// cast to ConfigData, so passing any other non-null type throws InvalidCastException after
        /// the document start has been written.
        /// </summary>
        public void Write8_CombinedUVDConfig(object o) {
            // The document start has to come before either the nil tag or the root element, and
            // both branches below rely on it.
            WriteStartDocument(); 
            if (o == null) {
                // A null input still produces a root element, marked with xsi:nil.
                // Read7_ConfigData reads that back as null because the root is read as nullable.
                WriteNullTagLiteral(@"CombinedUVDConfig", @"");
                return;
            }
            // Marks the next start element as the top-level one, which the base writer uses when
            // placing namespace declarations.
            TopLevelElement(); 
            // needType is false, so no xsi:type is written and Write7_ConfigData will only accept
            // an object whose runtime type is exactly ConfigData.
            Write7_ConfigData(@"CombinedUVDConfig", @"", ((global::Calvetix.LCDriver.LC2030.UVD.ConfigData)o), true, false);
        }
        
        /// <summary>
        /// Writes one ConfigData as element n in namespace ns. A null value gives a nil tag when
        /// isNullable is true and otherwise writes nothing. A subclass instance throws unless
        /// needType is set, because the output would otherwise carry no xsi:type naming the real
        /// type.
        /// </summary>
        void Write7_ConfigData(string n, string ns, global::Calvetix.LCDriver.LC2030.UVD.ConfigData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.LC2030.UVD.ConfigData)) throw CreateUnknownTypeException(o);
            // Opens the start tag. Version must be written right after it, because attributes can
            // only follow the start tag before any child element.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ConfigData", @"");
            // Version is the only attribute. Everything after it is written as a child element in
            // this order, although the reader does not depend on that order.
            WriteAttribute(@"Version", @"", System.Xml.XmlConvert.ToString((int)((global::Calvetix.LCDriver.LC2030.UVD.ConfigData)o).Version));
            // String properties use WriteElementString, which escapes the text. Booleans and
            // integers use the Raw variant because XmlConvert output such as "true" or "1500" has
            // nothing to escape.
            WriteElementString(@"SerialNumber", @"", ((global::Calvetix.LCDriver.LC2030.UVD.ConfigData)o).SerialNumber);
            WriteElementString(@"ROMVersion", @"", ((global::Calvetix.LCDriver.LC2030.UVD.ConfigData)o).ROMVersion);
            WriteElementStringRaw(@"DemoMode", @"", System.Xml.XmlConvert.ToString((bool)((global::Calvetix.LCDriver.LC2030.UVD.ConfigData)o).DemoMode));
            // Enum properties are written as their member names through the helpers below; for
            // example, EnumComponentID.UV is written as <Type>UV</Type>.
            WriteElementString(@"Type", @"", Write3_EnumComponentID(((global::Calvetix.LCDriver.LC2030.UVD.ConfigData)o).Type));
            WriteElementStringRaw(@"HasDeviceConfig", @"", System.Xml.XmlConvert.ToString((bool)((global::Calvetix.LCDriver.LC2030.UVD.ConfigData)o).HasDeviceConfig));
            // The nested object is written as a ConnectionInfo element. Because isNullable is
            // false, a null ConnectionInfo writes no element, and the reader then leaves that
            // property as the ConfigData constructor set it.
            Write4_ConnectionInfo(@"ConnectionInfo", @"", ((global::Calvetix.LCDriver.LC2030.UVD.ConfigData)o).ConnectionInfo, false, false);
            WriteElementString(@"Model", @"", Write5_EnumIntegratedLCModel(((global::Calvetix.LCDriver.LC2030.UVD.ConfigData)o).Model));
            WriteElementString(@"ModelName", @"", ((global::Calvetix.LCDriver.LC2030.UVD.ConfigData)o).ModelName);
            WriteElementString(@"ModelShortName", @"", ((global::Calvetix.LCDriver.LC2030.UVD.ConfigData)o).ModelShortName);
            WriteElementString(@"ModulePort", @"", Write6_EnumModulePort(((global::Calvetix.LCDriver.LC2030.UVD.ConfigData)o).ModulePort));
            WriteElementStringRaw(@"RecycleValveInstalled", @"", System.Xml.XmlConvert.ToString((bool)((global::Calvetix.LCDriver.LC2030.UVD.ConfigData)o).RecycleValveInstalled));
            // XmlConvert formats with the invariant culture, so 1500 becomes "1500" and -5 becomes
            // "-5" no matter what culture the thread uses.
            WriteElementStringRaw(@"SystemCheck_D2LampChangeInterval", @"", System.Xml.XmlConvert.ToString((int)((global::Calvetix.LCDriver.LC2030.UVD.ConfigData)o).SystemCheck_D2LampChangeInterval));
            WriteElementStringRaw(@"SystemCheck_MinimumD2LampEnergy", @"", System.Xml.XmlConvert.ToString((int)((global::Calvetix.LCDriver.LC2030.UVD.ConfigData)o).SystemCheck_MinimumD2LampEnergy));
            // Closes the element opened by WriteStartElement above, so the two must stay paired.
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps an EnumModulePort value to its member name. Only the four named members are
        /// accepted. A value such as (EnumModulePort)7 reaches the default branch and throws an
        /// invalid-enum exception carrying "7", formatted with the invariant culture.
        /// </summary>
        string Write6_EnumModulePort(global::Calvetix.LCDriver.CommonData.EnumModulePort v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumModulePort.A: s = @"A"; break;
                case global::Calvetix.LCDriver.CommonData.EnumModulePort.B: s = @"B"; break;
                case global::Calvetix.LCDriver.CommonData.EnumModulePort.C: s = @"C"; break;
                case global::Calvetix.LCDriver.CommonData.EnumModulePort.D: s = @"D"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumModulePort");
            }
            return s;
        }
        
        /// <summary>
        /// Maps an EnumIntegratedLCModel value to its member name. Each literal here must match the
        /// corresponding literal in Read5_EnumIntegratedLCModel, or a written value can no longer
        /// be read back.
        /// </summary>
        string Write5_EnumIntegratedLCModel(global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel v) {
            string s = null;
            switch (v) {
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
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumIntegratedLCModel");
            }
            return s;
        }
        
        /// <summary>
        /// Writes a ConnectionInfo as an element with five children and no attributes, using the
        /// same null and exact-type rules as Write7_ConfigData. Its only caller passes false for
        /// both flags, so null writes nothing and a subclass throws.
        /// </summary>
        void Write4_ConnectionInfo(string n, string ns, global::Calvetix.LCDriver.DataHelper.ConnectionInfo o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.DataHelper.ConnectionInfo)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"ConnectionInfo", @"");
            WriteElementString(@"Address", @"", ((global::Calvetix.LCDriver.DataHelper.ConnectionInfo)o).Address);
            WriteElementString(@"Details", @"", ((global::Calvetix.LCDriver.DataHelper.ConnectionInfo)o).Details);
            // SharedPort is written as the text "true" or "false".
            WriteElementStringRaw(@"SharedPort", @"", System.Xml.XmlConvert.ToString((bool)((global::Calvetix.LCDriver.DataHelper.ConnectionInfo)o).SharedPort));
            WriteElementString(@"SubAddress", @"", ((global::Calvetix.LCDriver.DataHelper.ConnectionInfo)o).SubAddress);
            // Here Type is a plain string, whereas ConfigData.Type is an enum. Both use the
            // element name "Type", and the reader matches both against the same id8_Type.
            WriteElementString(@"Type", @"", ((global::Calvetix.LCDriver.DataHelper.ConnectionInfo)o).Type);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps an EnumComponentID value to its member name. A numeric value with no named member
        /// throws and reports that number, as in the other enum writers.
        /// </summary>
        string Write3_EnumComponentID(global::Calvetix.LCDriver.CommonData.EnumComponentID v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON: s = @"SYSCON"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.ISO: s = @"ISO"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.BGE: s = @"BGE"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.TGE: s = @"TGE"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.LPGE: s = @"LPGE"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP: s = @"BINPUMP"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER: s = @"SAMPLER"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.OVEN: s = @"OVEN"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.UV: s = @"UV"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.RF: s = @"RF"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.RID: s = @"RID"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.AD: s = @"AD"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON: s = @"SUBCON"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB: s = @"SUBCONB"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.PDA: s = @"PDA"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC: s = @"IntegratedLC"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.PUMP: s = @"PUMP"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.FRC: s = @"FRC"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumComponentID");
            }
            return s;
        }
        
        /// <summary>
        /// The base class declares this method abstract. It is left empty because every type this
        /// writer handles is written directly by the methods above.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
    
    /// <remarks/>
    public class XmlSerializationReaderConfigData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Reads the document root. After skipping to content, an element must be CombinedUVDConfig
        /// in the expected namespace or an exception is thrown. A non-element node is passed to
        /// UnknownNode and the method returns null. The return type is object to match the base
        /// Deserialize contract.
        /// </summary>
        public object Read8_CombinedUVDConfig() {
            object o = null;
            Reader.MoveToContent();
            if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                // Compares by reference rather than by string value. LocalName and NamespaceURI
                // come atomized from the reader's NameTable, and InitIDs stored the same
                // instances, so equal names are the same object. A string that was not taken from
                // that table would never match.
                if (((object) Reader.LocalName == (object)id1_CombinedUVDConfig) && ((object) Reader.NamespaceURI == (object)id2_Item)) {
                    // The root is read as nullable and type-checked: xsi:nil yields null, and an
                    // xsi:type other than ConfigData throws.
                    o = Read7_ConfigData(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, @":CombinedUVDConfig");
            }
            return (object)o;
        }
        
        /// <summary>
        /// Builds one ConfigData from the current element. It reads xsi:type and xsi:nil while
        /// still on the start tag, creates the object, reads attributes, then walks the child
        /// elements up to the matching end tag. Members with no element keep whatever the
        /// ConfigData constructor gave them.
        /// </summary>
        global::Calvetix.LCDriver.LC2030.UVD.ConfigData Read7_ConfigData(bool isNullable, bool checkType) {
            // GetXsiType reads xsi:type from the current start tag, so it has to run before the
            // attribute loop moves the reader.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            // Accepts either no xsi:type or exactly ConfigData in the id2_Item namespace. The
            // empty block means the check passed.
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id3_ConfigData && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {
                }
                else
                    throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
            }
            // The nil check comes after the type check, so a nil element carrying a wrong xsi:type
            // still throws.
            if (isNull) return null;
            global::Calvetix.LCDriver.LC2030.UVD.ConfigData o;
            o = new global::Calvetix.LCDriver.LC2030.UVD.ConfigData();
            // One flag per member, so each member is filled at most once. Index 2 is the Version
            // attribute, 0 and 1 are SerialNumber and ROMVersion, and 3 to 13 are the remaining
            // elements in write order. A second SerialNumber element finds its flag already set
            // and falls through to UnknownNode.
            bool[] paramsRead = new bool[14];
            // In the attribute pass only Version is recognized. Namespace declarations are skipped
            // silently, and any other attribute is reported through UnknownNode.
            while (Reader.MoveToNextAttribute()) {
                if (!paramsRead[2] && ((object) Reader.LocalName == (object)id4_Version && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    // XmlConvert.ToInt32 throws FormatException on text such as "v2" and
                    // OverflowException on values outside the int range.
                    o.Version = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[2] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o, @":Version");
                }
            }
            // Moves back from the last attribute to the element node, so that IsEmptyElement and
            // ReadStartElement see the start tag again.
            Reader.MoveToElement();
            // An input such as <CombinedUVDConfig Version="3"/> ends here with only Version set.
            // Skip then moves past the element.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag so that the loop below sees the children one node at a time.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // Each pass hands this counter and the saved reader position to CheckReaderCount, so
            // the base class can detect an iteration that consumed nothing.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // The loop stops at this element's end tag or at the end of input. Any non-element
            // node that reaches the loop body goes to the final else branch.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)id5_SerialNumber && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // ReadElementString returns the text content and moves past the end tag,
                        // so the next pass starts on the following sibling.
                        o.SerialNumber = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id6_ROMVersion && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.ROMVersion = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[3] && ((object) Reader.LocalName == (object)id7_DemoMode && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.DemoMode = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object) Reader.LocalName == (object)id8_Type && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // Enum text is matched by exact, case-sensitive name, so "uv" where "UV"
                        // is expected throws.
                        o.Type = Read3_EnumComponentID(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object) Reader.LocalName == (object)id9_HasDeviceConfig && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.HasDeviceConfig = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object) Reader.LocalName == (object)id10_ConnectionInfo && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // Reads the nested ConnectionInfo with isNullable false, so xsi:nil is not
                        // checked on it, but xsi:type still is.
                        o.ConnectionInfo = Read4_ConnectionInfo(false, true);
                        paramsRead[6] = true;
                    }
                    else if (!paramsRead[7] && ((object) Reader.LocalName == (object)id11_Model && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.Model = Read5_EnumIntegratedLCModel(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] && ((object) Reader.LocalName == (object)id12_ModelName && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.ModelName = Reader.ReadElementString();
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] && ((object) Reader.LocalName == (object)id13_ModelShortName && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.ModelShortName = Reader.ReadElementString();
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object) Reader.LocalName == (object)id14_ModulePort && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.ModulePort = Read6_EnumModulePort(Reader.ReadElementString());
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] && ((object) Reader.LocalName == (object)id15_RecycleValveInstalled && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.RecycleValveInstalled = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[11] = true;
                    }
                    else if (!paramsRead[12] && ((object) Reader.LocalName == (object)id16_Item && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // id16_Item and id17_Item hold the two SystemCheck element names, as set
                        // in InitIDs. Both values are parsed with the same int rules as Version.
                        o.SystemCheck_D2LampChangeInterval = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[12] = true;
                    }
                    else if (!paramsRead[13] && ((object) Reader.LocalName == (object)id17_Item && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.SystemCheck_MinimumD2LampEnergy = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[13] = true;
                    }
                    else {
                        // An unrecognized element, or a repeat of one already read, is reported
                        // through UnknownNode together with the list of expected names.
                        UnknownNode((object)o, @":SerialNumber, :ROMVersion, :DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :ModelShortName, :ModulePort, :RecycleValveInstalled, :SystemCheck_D2LampChangeInterval, :SystemCheck_MinimumD2LampEnergy");
                    }
                }
                else {
                    UnknownNode((object)o, @":SerialNumber, :ROMVersion, :DemoMode, :Type, :HasDeviceConfig, :ConnectionInfo, :Model, :ModelName, :ModelShortName, :ModulePort, :RecycleValveInstalled, :SystemCheck_D2LampChangeInterval, :SystemCheck_MinimumD2LampEnergy");
                }
                // Skips whitespace and comments so that the loop test sees the next element or the
                // end tag.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes this element's end tag, leaving the reader just after ConfigData for the
            // caller.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Converts text back to EnumModulePort, the inverse of Write6_EnumModulePort. Only an
        /// exact member name matches; "E" or "a" throws CreateUnknownConstantException naming the
        /// enum type.
        /// </summary>
        global::Calvetix.LCDriver.CommonData.EnumModulePort Read6_EnumModulePort(string s) {
            switch (s) {
                case @"A": return global::Calvetix.LCDriver.CommonData.EnumModulePort.A;
                case @"B": return global::Calvetix.LCDriver.CommonData.EnumModulePort.B;
                case @"C": return global::Calvetix.LCDriver.CommonData.EnumModulePort.C;
                case @"D": return global::Calvetix.LCDriver.CommonData.EnumModulePort.D;
                default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.LCDriver.CommonData.EnumModulePort));
            }
        }
        
        /// <summary>
        /// Converts text to EnumIntegratedLCModel. Each literal must match the one in
        /// Write5_EnumIntegratedLCModel for a value to survive a write and read.
        /// </summary>
        global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel Read5_EnumIntegratedLCModel(string s) {
            switch (s) {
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
                default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel));
            }
        }
        
        /// <summary>
        /// Reads a ConnectionInfo element with the same steps as Read7_ConfigData, except that no
        /// attribute is recognized and the five child elements are tracked in paramsRead[0] to
        /// paramsRead[4].
        /// </summary>
        global::Calvetix.LCDriver.DataHelper.ConnectionInfo Read4_ConnectionInfo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (xsiType == null || ((object) ((System.Xml.XmlQualifiedName)xsiType).Name == (object)id10_ConnectionInfo && (object) ((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)id2_Item)) {
                }
                else
                    throw CreateUnknownTypeException((System.Xml.XmlQualifiedName)xsiType);
            }
            if (isNull) return null;
            global::Calvetix.LCDriver.DataHelper.ConnectionInfo o;
            o = new global::Calvetix.LCDriver.DataHelper.ConnectionInfo();
            bool[] paramsRead = new bool[5];
            // ConnectionInfo defines no attributes, so every attribute other than a namespace
            // declaration goes to UnknownNode.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }
            Reader.MoveToElement();
            // An empty <ConnectionInfo/> yields an object whose properties all keep their
            // constructor values.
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
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)id18_Address && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.Address = Reader.ReadElementString();
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id19_Details && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.Details = Reader.ReadElementString();
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id20_SharedPort && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.SharedPort = System.Xml.XmlConvert.ToBoolean(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[3] && ((object) Reader.LocalName == (object)id21_SubAddress && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        o.SubAddress = Reader.ReadElementString();
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object) Reader.LocalName == (object)id8_Type && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // This uses the same atomized "Type" name as ConfigData's Type; which
                        // property gets filled depends only on which Read method is currently
                        // running.
                        o.Type = Reader.ReadElementString();
                        paramsRead[4] = true;
                    }
                    else {
                        UnknownNode((object)o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                    }
                }
                else {
                    UnknownNode((object)o, @":Address, :Details, :SharedPort, :SubAddress, :Type");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            // Consumes the ConnectionInfo end tag so Read7_ConfigData resumes at the next sibling.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Converts text to EnumComponentID by exact, case-sensitive member name. Any other text
        /// throws with the enum type named.
        /// </summary>
        global::Calvetix.LCDriver.CommonData.EnumComponentID Read3_EnumComponentID(string s) {
            switch (s) {
                case @"Unknown": return global::Calvetix.LCDriver.CommonData.EnumComponentID.Unknown;
                case @"SYSCON": return global::Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON;
                case @"ISO": return global::Calvetix.LCDriver.CommonData.EnumComponentID.ISO;
                case @"BGE": return global::Calvetix.LCDriver.CommonData.EnumComponentID.BGE;
                case @"TGE": return global::Calvetix.LCDriver.CommonData.EnumComponentID.TGE;
                case @"LPGE": return global::Calvetix.LCDriver.CommonData.EnumComponentID.LPGE;
                case @"BINPUMP": return global::Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP;
                case @"SAMPLER": return global::Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER;
                case @"OVEN": return global::Calvetix.LCDriver.CommonData.EnumComponentID.OVEN;
                case @"UV": return global::Calvetix.LCDriver.CommonData.EnumComponentID.UV;
                case @"RF": return global::Calvetix.LCDriver.CommonData.EnumComponentID.RF;
                case @"RID": return global::Calvetix.LCDriver.CommonData.EnumComponentID.RID;
                case @"AD": return global::Calvetix.LCDriver.CommonData.EnumComponentID.AD;
                case @"SUBCON": return global::Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON;
                case @"SUBCONB": return global::Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB;
                case @"PDA": return global::Calvetix.LCDriver.CommonData.EnumComponentID.PDA;
                case @"IntegratedLC": return global::Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC;
                case @"PUMP": return global::Calvetix.LCDriver.CommonData.EnumComponentID.PUMP;
                case @"FRC": return global::Calvetix.LCDriver.CommonData.EnumComponentID.FRC;
                default: throw CreateUnknownConstantException(s, typeof(global::Calvetix.LCDriver.CommonData.EnumComponentID));
            }
        }
        
        /// <summary>
        /// The base class declares this method abstract, and nothing needs registering because the
        /// Read methods above handle every type directly.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Each field holds the NameTable instance of one element, attribute, type or namespace
        /// name, assigned in InitIDs. The Read methods compare against these by reference.
        /// </summary>
        string id10_ConnectionInfo;
        string id19_Details;
        string id12_ModelName;
        string id16_Item;
        string id1_CombinedUVDConfig;
        string id11_Model;
        string id8_Type;
        string id18_Address;
        string id4_Version;
        string id17_Item;
        string id21_SubAddress;
        string id3_ConfigData;
        string id13_ModelShortName;
        string id5_SerialNumber;
        string id9_HasDeviceConfig;
        string id2_Item;
        string id15_RecycleValveInstalled;
        string id20_SharedPort;
        string id7_DemoMode;
        string id14_ModulePort;
        string id6_ROMVersion;
        
        /// <summary>
        /// Adds every name this reader compares against to the reader's NameTable. NameTable.Add
        /// returns the table's existing instance when the name is already present, which makes the
        /// reference comparisons valid. A newly supported element needs a field, an entry here and
        /// a matching branch in a Read method.
        /// </summary>
        protected override void InitIDs() {
            id10_ConnectionInfo = Reader.NameTable.Add(@"ConnectionInfo");
            id19_Details = Reader.NameTable.Add(@"Details");
            id12_ModelName = Reader.NameTable.Add(@"ModelName");
            id16_Item = Reader.NameTable.Add(@"SystemCheck_D2LampChangeInterval");
            id1_CombinedUVDConfig = Reader.NameTable.Add(@"CombinedUVDConfig");
            id11_Model = Reader.NameTable.Add(@"Model");
            id8_Type = Reader.NameTable.Add(@"Type");
            id18_Address = Reader.NameTable.Add(@"Address");
            id4_Version = Reader.NameTable.Add(@"Version");
            id17_Item = Reader.NameTable.Add(@"SystemCheck_MinimumD2LampEnergy");
            id21_SubAddress = Reader.NameTable.Add(@"SubAddress");
            id3_ConfigData = Reader.NameTable.Add(@"ConfigData");
            id13_ModelShortName = Reader.NameTable.Add(@"ModelShortName");
            id5_SerialNumber = Reader.NameTable.Add(@"SerialNumber");
            id9_HasDeviceConfig = Reader.NameTable.Add(@"HasDeviceConfig");
            // id2_Item serves as the namespace in every name comparison and in both xsi:type
            // checks.
            id2_Item = Reader.NameTable.Add(@"");
            id15_RecycleValveInstalled = Reader.NameTable.Add(@"RecycleValveInstalled");
            id20_SharedPort = Reader.NameTable.Add(@"SharedPort");
            id7_DemoMode = Reader.NameTable.Add(@"DemoMode");
            id14_ModulePort = Reader.NameTable.Add(@"ModulePort");
            id6_ROMVersion = Reader.NameTable.Add(@"ROMVersion");
        }
    }

    /// <summary>
    /// Base class for ConfigDataSerializer. It gives the XmlSerializer base a new ConfigData reader
    /// and writer for each call, and those are what reach the protected Serialize and Deserialize
    /// overrides.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderConfigData();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterConfigData();
        }
    }
    
    /// <remarks/>
    public sealed class ConfigDataSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Returns true only when the reader is on a start element named CombinedUVDConfig in the
        /// matching namespace. IsStartElement calls MoveToContent first, so leading whitespace and
        /// the XML declaration are skipped.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"CombinedUVDConfig", @"");
        }
        
        /// <summary>
        /// The cast succeeds because the writer passed in comes from XmlSerializer1.CreateWriter.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterConfigData)writer).Write8_CombinedUVDConfig(objectToSerialize);
        }
        
        /// <summary>
        /// Returns object, which the caller casts to ConfigData; the result is null for a nil root
        /// or a non-element start.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderConfigData)reader).Read8_CombinedUVDConfig();
        }
    }

    /// <remarks/>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        /// <summary>
        /// Each property access builds a new reader or writer, so callers do not share one
        /// instance.
        /// </summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader { get { return new XmlSerializationReaderConfigData(); } }
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer { get { return new XmlSerializationWriterConfigData(); } }
        
        /// <summary>
        /// Built on first access and then reused. Its single key names ConfigData with the
        /// CombinedUVDConfig root, and its value is the name of the reader method to call.
        /// </summary>
        System.Collections.Hashtable readMethods = null;
        public override System.Collections.Hashtable ReadMethods {
            get {
                if (readMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp[@"Calvetix.LCDriver.LC2030.UVD.ConfigData::CombinedUVDConfig:True:"] = @"Read8_CombinedUVDConfig";
                    // The second check keeps any table already stored instead of replacing it with
                    // this one.
                    if (readMethods == null) readMethods = _tmp;
                }
                return readMethods;
            }
        }
        
        System.Collections.Hashtable writeMethods = null;
        public override System.Collections.Hashtable WriteMethods {
            get {
                if (writeMethods == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Maps the same key as ReadMethods to the writer's top-level method, so both
                    // directions are found under one key.
                    _tmp[@"Calvetix.LCDriver.LC2030.UVD.ConfigData::CombinedUVDConfig:True:"] = @"Write8_CombinedUVDConfig";
                    if (writeMethods == null) writeMethods = _tmp;
                }
                return writeMethods;
            }
        }
        
        System.Collections.Hashtable typedSerializers = null;
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if (typedSerializers == null) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Uses Add on a freshly built table, so exactly one serializer is registered
                    // under the shared key.
                    _tmp.Add(@"Calvetix.LCDriver.LC2030.UVD.ConfigData::CombinedUVDConfig:True:", new ConfigDataSerializer());
                    if (typedSerializers == null) typedSerializers = _tmp;
                }
                return typedSerializers;
            }
        }
        
        /// <summary>
        /// Matches the exact type only; a class derived from ConfigData returns false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if (type == typeof(global::Calvetix.LCDriver.LC2030.UVD.ConfigData)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Returns a new ConfigDataSerializer for ConfigData and null for any other type, including
        /// subclasses of ConfigData.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if (type == typeof(global::Calvetix.LCDriver.LC2030.UVD.ConfigData)) {
                return new ConfigDataSerializer();
            }
            return null;
        }
    }
}
