/*
 * Reads XML into method-data objects: the base and zero-command classes of the UV detector
 * time-program commands, rows of a flow program, and two string-coded enums. Each object reader
 * follows one path: read an optional xsi:type, read xsi:nil when the caller allows null, hand off
 * to a subtype reader if the type names a known subclass, then build the object, route stray
 * attributes and unmatched child nodes to UnknownNode, and consume the end tag. All readers share
 * the base class's Reader and the id fields, which they compare against names read from the
 * document. Callers must leave the reader on the element's start tag.
 */
using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;
namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Builds a UVD_Command_Zero or, when xsi:type says so, one of its two detector subclasses.
        /// isNullable lets xsi:nil yield null. checkType turns on the xsi:type lookup, and subtype
        /// readers are called with it set to false so they do not look the type up again.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero Read143_UVD_Command_Zero(bool isNullable, bool checkType) {
            // Null when type checking is off, which sends the code straight to the base-type path
            // below.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // isNull is tested only after the xsi:type check, so an unrecognised type name raises
            // an error even on a nil element.
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // A type name equal to this class's own name in the shared namespace id2_Item
                // falls through to the base-type path. Any other name, including the right name in
                // a different namespace, must match a subclass or fail.
                if (((xsiType.Name != this.id75_UVD_Command_Zero) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    if (((xsiType.Name == this.id76_UVD_DetA_Command_Zero) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        // Detector-specific zero commands are read by their own readers and
                        // returned typed as UVD_Command_Zero.
                        return this.Read145_UVD_DetA_Command_Zero(isNullable, false);
                    }
                    if (((xsiType.Name == this.id77_UVD_DetB_Command_Zero) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read144_UVD_DetB_Command_Zero(isNullable, false);
                    }
                    // An xsi:type that names neither this class nor one of its listed subclasses
                    // is rejected rather than read as the base type.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero();
            // The class has no attribute-mapped members, so every attribute other than an xmlns
            // declaration is reported as unknown.
            while (Reader.MoveToNextAttribute()) {
                if ((base.IsXmlnsAttribute(Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Returns from the attributes to the element node so that IsEmptyElement and
            // ReadStartElement act on the element itself.
            Reader.MoveToElement();
            // A self-closing element has no end tag, so Skip moves past it and the object keeps
            // its constructor defaults.
            if ((Reader.IsEmptyElement == true)) {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag. MoveToContent then skips whitespace, comments and processing
            // instructions to reach the first child node or the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // Snapshot for CheckReaderCount, which compares these values on each pass to detect a
            // loop that no longer moves the reader.
            int whileIterations17 = 0;
            int readerCount17 = base.ReaderCount;
            // Runs until the element's end tag, or until None when the input ends early.
            for (
            ; ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None));
            ) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // No child element maps to a member of this class, so both branches pass the
                    // node to UnknownNode with an empty list of expected names.
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations17, ref readerCount17);
            }
            // Consumes the end tag, leaving the reader on whatever follows this element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the root of the UV detector command hierarchy. With checkType set, an xsi:type
        /// naming any listed subclass is sent straight to that subclass's reader. This includes the
        /// zero commands, which Read143_UVD_Command_Zero would also accept. The tests run in
        /// sequence, so the first matching name wins. Without an xsi:type, the result is a plain
        /// UVD_Command built by the same attribute and child-skipping steps as the zero reader.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command Read152_UVD_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                if (((xsiType.Name != this.id74_UVD_Command) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    if (((xsiType.Name == this.id75_UVD_Command_Zero) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        // Subtype readers get checkType false because the type is already resolved
                        // here, so they go straight to building their own class.
                        return this.Read143_UVD_Command_Zero(isNullable, false);
                    }
                    if (((xsiType.Name == this.id76_UVD_DetA_Command_Zero) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read145_UVD_DetA_Command_Zero(isNullable, false);
                    }
                    if (((xsiType.Name == this.id77_UVD_DetB_Command_Zero) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read144_UVD_DetB_Command_Zero(isNullable, false);
                    }
                    if (((xsiType.Name == this.id78_UVD_Command_CellTemperature) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read140_UVD_Command_CellTemperature(isNullable, false);
                    }
                    // Several subclasses are matched through generic id fields such as id79_Item.
                    // Which class each one stands for is fixed by the reader method it calls, not
                    // by the field's name.
                    if (((xsiType.Name == this.id79_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read149_Item(isNullable, false);
                    }
                    if (((xsiType.Name == this.id80_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read141_Item(isNullable, false);
                    }
                    if (((xsiType.Name == this.id81_UVD_Command_Wavelength2) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read138_UVD_Command_Wavelength2(isNullable, false);
                    }
                    if (((xsiType.Name == this.id82_UVD_DetB_Command_Wavelength2) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read142_UVD_DetB_Command_Wavelength2(isNullable, false);
                    }
                    if (((xsiType.Name == this.id83_UVD_DetA_Command_Wavelength2) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read139_UVD_DetA_Command_Wavelength2(isNullable, false);
                    }
                    if (((xsiType.Name == this.id84_UVD_Command_Waste) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read134_UVD_Command_Waste(isNullable, false);
                    }
                    if (((xsiType.Name == this.id85_UVD_DetB_Command_Waste) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read150_UVD_DetB_Command_Waste(isNullable, false);
                    }
                    if (((xsiType.Name == this.id86_UVD_DetA_Command_Waste) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read135_UVD_DetA_Command_Waste(isNullable, false);
                    }
                    if (((xsiType.Name == this.id87_UVD_Command_Mark) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read132_UVD_Command_Mark(isNullable, false);
                    }
                    if (((xsiType.Name == this.id88_UVD_DetA_Command_Mark) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read146_UVD_DetA_Command_Mark(isNullable, false);
                    }
                    if (((xsiType.Name == this.id89_UVD_DetB_Command_Mark) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read133_UVD_DetB_Command_Mark(isNullable, false);
                    }
                    if (((xsiType.Name == this.id90_UVD_Command_Lamp) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read130_UVD_Command_Lamp(isNullable, false);
                    }
                    if (((xsiType.Name == this.id91_UVD_DetB_Command_Lamp) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read148_UVD_DetB_Command_Lamp(isNullable, false);
                    }
                    if (((xsiType.Name == this.id92_UVD_DetA_Command_Lamp) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read131_UVD_DetA_Command_Lamp(isNullable, false);
                    }
                    if (((xsiType.Name == this.id93_UVD_Command_Response) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read128_UVD_Command_Response(isNullable, false);
                    }
                    if (((xsiType.Name == this.id94_UVD_DetB_Command_Response) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read147_UVD_DetB_Command_Response(isNullable, false);
                    }
                    if (((xsiType.Name == this.id95_UVD_DetA_Command_Response) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read129_UVD_DetA_Command_Response(isNullable, false);
                    }
                    if (((xsiType.Name == this.id96_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read125_Item(isNullable, false);
                    }
                    if (((xsiType.Name == this.id97_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read151_Item(isNullable, false);
                    }
                    if (((xsiType.Name == this.id98_Item) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read126_Item(isNullable, false);
                    }
                    if (((xsiType.Name == this.id99_UVD_Command_PolarityType) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read123_UVD_Command_PolarityType(isNullable, false);
                    }
                    if (((xsiType.Name == this.id100_UVD_DetA_Command_PolarityType) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read127_UVD_DetA_Command_PolarityType(isNullable, false);
                    }
                    if (((xsiType.Name == this.id101_UVD_DetB_Command_PolarityType) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read124_UVD_DetB_Command_PolarityType(isNullable, false);
                    }
                    if (((xsiType.Name == this.id102_UVD_Command_Wavelength1) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read121_UVD_Command_Wavelength1(isNullable, false);
                    }
                    if (((xsiType.Name == this.id103_UVD_DetA_Command_Wavelength1) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read137_UVD_DetA_Command_Wavelength1(isNullable, false);
                    }
                    if (((xsiType.Name == this.id104_UVD_DetB_Command_Wavelength1) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read122_UVD_DetB_Command_Wavelength1(isNullable, false);
                    }
                    if (((xsiType.Name == this.id105_UVD_Command_SPD_Plot) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read119_UVD_Command_SPD_Plot(isNullable, false);
                    }
                    if (((xsiType.Name == this.id106_UVD_DetB_Command_SPD_Plot) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read136_UVD_DetB_Command_SPD_Plot(isNullable, false);
                    }
                    if (((xsiType.Name == this.id107_UVD_DetA_Command_SPD_Plot) 
                                && (xsiType.Namespace == this.id2_Item))) {
                        return this.Read120_UVD_DetA_Command_SPD_Plot(isNullable, false);
                    }
                    // Reached only when xsi:type names something outside this list, including a
                    // listed name in a different namespace.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // Null is returned only after the type check, so a nil element with an unknown
            // xsi:type still throws.
            if ((isNull == true)) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command();
            while (Reader.MoveToNextAttribute()) {
                if ((base.IsXmlnsAttribute(Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if ((Reader.IsEmptyElement == true)) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations18 = 0;
            int readerCount18 = base.ReaderCount;
            for (
            ; ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None));
            ) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations18, ref readerCount18);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads one flow-program row. Its eight children may appear in any order. Each child is
        /// read at most once and converted to its member's type, and absent children leave the
        /// constructor's values in place.
        /// </summary>
        private FlowProgramData Read4_FlowProgramData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // No subclasses are handled here, so any xsi:type other than FlowProgramData's own
                // name in id2_Item throws.
                if (((xsiType.Name != this.id11_FlowProgramData) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            FlowProgramData o = new FlowProgramData();
            // One flag per mapped child, indexed in test order: 0 Time, 1 Flow, 2 to 4 the three
            // percentages, 5 to 7 the three curves.
            bool[] paramsRead = new bool[8];
            while (Reader.MoveToNextAttribute()) {
                if ((base.IsXmlnsAttribute(Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            if ((Reader.IsEmptyElement == true)) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations19 = 0;
            int readerCount19 = base.ReaderCount;
            for (
            ; ((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None));
            ) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Names are compared as references. This works because XmlReader atomizes
                    // names through its NameTable, so the id fields must come from that same
                    // table. A child whose flag is already set falls through to UnknownNode: for
                    // <Time>1</Time><Time>2</Time>, Time stays 1.0 and the second element is
                    // reported as unknown.
                    if (((paramsRead[0] == false) 
                                && ((((object)(Reader.LocalName)) == ((object)(this.id70_Time))) 
                                && (((object)(Reader.NamespaceURI)) == ((object)(this.id2_Item)))))) {
                        // ReadElementString returns the text and moves past the child's end tag.
                        // XmlConvert uses the culture-invariant XML Schema format, so "0.5" gives
                        // 0.5 under any locale, "0,5" throws a FormatException, and "INF" gives
                        // positive infinity.
                        o.Time = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (((paramsRead[1] == false) 
                                && ((((object)(Reader.LocalName)) == ((object)(this.id12_Flow))) 
                                && (((object)(Reader.NamespaceURI)) == ((object)(this.id2_Item)))))) {
                        o.Flow = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((paramsRead[2] == false) 
                                && ((((object)(Reader.LocalName)) == ((object)(this.id13_PercentB))) 
                                && (((object)(Reader.NamespaceURI)) == ((object)(this.id2_Item)))))) {
                        // The percentages are read as plain doubles. Nothing here checks their
                        // range or how they relate to each other.
                        o.PercentB = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((paramsRead[3] == false) 
                                && ((((object)(Reader.LocalName)) == ((object)(this.id14_PercentC))) 
                                && (((object)(Reader.NamespaceURI)) == ((object)(this.id2_Item)))))) {
                        o.PercentC = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[3] = true;
                    }
                    else if (((paramsRead[4] == false) 
                                && ((((object)(Reader.LocalName)) == ((object)(this.id15_PercentD))) 
                                && (((object)(Reader.NamespaceURI)) == ((object)(this.id2_Item)))))) {
                        o.PercentD = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[4] = true;
                    }
                    else if (((paramsRead[5] == false) 
                                && ((((object)(Reader.LocalName)) == ((object)(this.id16_CurveB))) 
                                && (((object)(Reader.NamespaceURI)) == ((object)(this.id2_Item)))))) {
                        // Curve values are integers, so text such as "2.0" throws a
                        // FormatException instead of being rounded.
                        o.CurveB = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[5] = true;
                    }
                    else if (((paramsRead[6] == false) 
                                && ((((object)(Reader.LocalName)) == ((object)(this.id17_CurveC))) 
                                && (((object)(Reader.NamespaceURI)) == ((object)(this.id2_Item)))))) {
                        o.CurveC = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[6] = true;
                    }
                    else if (((paramsRead[7] == false) 
                                && ((((object)(Reader.LocalName)) == ((object)(this.id18_CurveD))) 
                                && (((object)(Reader.NamespaceURI)) == ((object)(this.id2_Item)))))) {
                        o.CurveD = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[7] = true;
                    }
                    else {
                        // The string lists the expected child names for the unknown-node handler.
                        // A child with a right name in another namespace, or a repeated child,
                        // also lands here.
                        this.UnknownNode(((object)(o)), ":Time, :Flow, :PercentB, :PercentC, :PercentD, :CurveB, :CurveC, :CurveD");
                    }
                }
                else {
                    // Text or CDATA placed directly inside the row is reported here rather than
                    // stored.
                    this.UnknownNode(((object)(o)), ":Time, :Flow, :PercentB, :PercentC, :PercentD, :CurveB, :CurveC, :CurveD");
                }
                Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations19, ref readerCount19);
            }
            // Consumes the end tag. If the loop stopped on None because the input ended, this call
            // raises the reader's XmlException instead.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps the text of a pressure-unit value to its enum member by exact, case-sensitive
        /// match. For example, "Unit_psi" gives Unit_psi, while "unit_psi" or "psi" throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType Read2_EnumPressureUnitType(string s) {
            switch (s) {
                case "Unit_kgf":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_kgf;
                case "Unit_psi":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_psi;
                case "Unit_MPa":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_MPa;
                case "Unit_bar":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType.Unit_bar;
            }
            // A null or unlisted string matches no case and raises an exception naming the enum
            // type.
            throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumPressureUnitType));
        }
        
        /// <summary>
        /// Parses a component identifier the same way: the text must equal a member name exactly.
        /// So "UV" maps to UV, but "uv" or " UV" with a leading space throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID Read1_EnumComponentID(string s) {
            switch (s) {
                case "SYSCON":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON;
                case "ISO":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO;
                case "BGE":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE;
                case "TGE":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE;
                case "LPGE":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE;
                case "BINPUMP":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP;
                case "SAMPLER":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER;
                case "OVEN":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN;
                case "UV":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV;
                case "RF":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF;
                case "AD":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD;
                case "SUBCON":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON;
                case "SUBCONB":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB;
                case "PDA":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA;
            }
            // Reached for any text not among the fourteen names above.
            throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID));
        }
        
        /// <summary>
        /// Overrides the abstract base hook. This reader registers no callbacks, so nothing runs
        /// here.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
