#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml;
    using Calvetix.LCDriver.CommonData;
    using static Calvetix.LCDriver.CommonData.TimeProgramData;
    using static Calvetix.LCDriver.LC2030.Pump.MethodData;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Reads one concrete degassing-unit-mode command. The xsi:type may be absent or must equal
        /// id83_Item in namespace id2_Item; any other value throws. Callers that have already
        /// dispatched on the type pass checkType false, so the type is not read a second time.
        /// </summary>
        private SubconA_Command_DegassingUnitMode Read205_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // The nil check runs before the type check, so an element that is nil but carries an
            // unknown xsi:type still throws instead of returning null.
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) == null) || (((xsiType.Name == this.id83_Item) 
                        && (xsiType.Namespace == this.id2_Item)))) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            SubconA_Command_DegassingUnitMode o = new SubconA_Command_DegassingUnitMode();
			// paramsRead has one flag per known child element. A repeated DegassingUnitState
			// element is not allowed to overwrite the first value and goes to UnknownNode instead.
			bool[] paramsRead = new bool[1];
            // Every attribute except xmlns declarations is reported through UnknownNode, since
            // this type maps no attributes.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode((object)o);}
            }
            // After the attribute loop the reader sits on the last attribute. It must return to
            // the element so that IsEmptyElement and ReadStartElement act on the element itself.
            this.Reader.MoveToElement();
            // A self-closing element such as <X/> gives an object that keeps the state its
            // constructor set; Skip moves past it so the caller continues at the next sibling.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            // MoveToContent skips whitespace, comments and processing instructions, so the loop
            // test sees the first real child or the end tag.
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            // The iteration counter and the starting ReaderCount are handed to CheckReaderCount on
            // each pass, which lets it detect a pass in which the reader did not move forward.
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // A match needs the local name id305_DegassingUnitState, the namespace id2_Item
                // and a field not read yet. The property is assigned through a cast to
                // Subcon_Command_DegassingUnitMode, the type it is reached through.
                if (((paramsRead[0] == false) 
                            && ((this.Reader.LocalName == this.id305_DegassingUnitState) 
                            && (this.Reader.NamespaceURI == this.id2_Item)))) {
                ((Subcon_Command_DegassingUnitMode)(o)).DegassingUnitState = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                paramsRead[0] = true;
                }
                else {
                this.UnknownNode((object)o, ":DegassingUnitState");
                }
                }
                else {
                // Text or other non-element nodes between children are also passed to UnknownNode,
                // with the expected element name for reporting.
                this.UnknownNode((object)o, ":DegassingUnitState");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag, so the caller's reader is positioned just after this
            // element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Handles Subcon_Command_DegassingUnitMode, which this code never instantiates. When
        /// xsi:type names id83_Item the call is passed on to Read205_Item. With id82_Item or no
        /// xsi:type, a nil element gives null and any other element ends in
        /// CreateAbstractTypeException.
        /// </summary>
        private Subcon_Command_DegassingUnitMode Read204_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) == null) || (((xsiType.Name == this.id82_Item) 
                        && (xsiType.Namespace == this.id2_Item)))) {
            }
            else if (((xsiType.Name == this.id83_Item) 
                        && (xsiType.Namespace == this.id2_Item))) {
                // isNullable is passed on unchanged, but checkType is false because the xsi:type
                // has already been read and matched here.
                return this.Read205_Item(isNullable, false);
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            // For example, a non-nil <Cmd> with no xsi:type reaches this line and throws, because
            // it names no concrete command to build.
            throw this.CreateAbstractTypeException("Subcon_Command_DegassingUnitMode", "");
        }
        
        /// <summary>
        /// Entry point for any Subcon_Command element. It compares the xsi:type against sixteen
        /// names in namespace id2_Item and hands each match to its own Read method with checkType
        /// false. An unmatched name throws, and the absent or base-type case can only give null for
        /// a nil element.
        /// </summary>
        private Subcon_Command Read210_Subcon_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) == null) || (((xsiType.Name == this.id81_Subcon_Command) 
                        && (xsiType.Namespace == this.id2_Item)))) {
            }
            else if (((xsiType.Name == this.id82_Item) 
                        && (xsiType.Namespace == this.id2_Item))) {
                // Choosing id82_Item leads to Read204_Item with checkType false, so there it takes
                // the no-type path: null if the element was nil, otherwise the abstract-type
                // exception.
                return this.Read204_Item(isNullable, false);
            }
            else if (((xsiType.Name == this.id83_Item) 
                        && (xsiType.Namespace == this.id2_Item))) {
                // id83_Item goes straight to the concrete degassing reader and skips the
                // intermediate Read204_Item hop.
                return this.Read205_Item(isNullable, false);
            }
            else if (((xsiType.Name == this.id84_Item) 
                        && (xsiType.Namespace == this.id2_Item))) {
                return this.Read202_Item(isNullable, false);
            }
            else if (((xsiType.Name == this.id85_Item) 
                        && (xsiType.Namespace == this.id2_Item))) {
                return this.Read203_Item(isNullable, false);
            }
            else if (((xsiType.Name == this.id86_Subcon_Command_ValveD_Position) 
                        && (xsiType.Namespace == this.id2_Item))) {
                return this.Read200_Subcon_Command_ValveD_Position(isNullable, false);
            }
            else if (((xsiType.Name == this.id87_Item) 
                        && (xsiType.Namespace == this.id2_Item))) {
                return this.Read209_Item(isNullable, false);
            }
            else if (((xsiType.Name == this.id88_Item) 
                        && (xsiType.Namespace == this.id2_Item))) {
                return this.Read201_Item(isNullable, false);
            }
            else if (((xsiType.Name == this.id89_Subcon_Command_ValveC_Position) 
                        && (xsiType.Namespace == this.id2_Item))) {
                return this.Read198_Subcon_Command_ValveC_Position(isNullable, false);
            }
            else if (((xsiType.Name == this.id90_Item) 
                        && (xsiType.Namespace == this.id2_Item))) {
                return this.Read208_Item(isNullable, false);
            }
            else if (((xsiType.Name == this.id91_Item) 
                        && (xsiType.Namespace == this.id2_Item))) {
                return this.Read199_Item(isNullable, false);
            }
            else if (((xsiType.Name == this.id92_Subcon_Command_ValveB_Position) 
                        && (xsiType.Namespace == this.id2_Item))) {
                return this.Read196_Subcon_Command_ValveB_Position(isNullable, false);
            }
            else if (((xsiType.Name == this.id93_Item) 
                        && (xsiType.Namespace == this.id2_Item))) {
                return this.Read207_Item(isNullable, false);
            }
            else if (((xsiType.Name == this.id94_Item) 
                        && (xsiType.Namespace == this.id2_Item))) {
                return this.Read197_Item(isNullable, false);
            }
            else if (((xsiType.Name == this.id95_Subcon_Command_ValveA_Position) 
                        && (xsiType.Namespace == this.id2_Item))) {
                return this.Read194_Subcon_Command_ValveA_Position(isNullable, false);
            }
            else if (((xsiType.Name == this.id96_Item) 
                        && (xsiType.Namespace == this.id2_Item))) {
                return this.Read206_Item(isNullable, false);
            }
            else if (((xsiType.Name == this.id97_Item) 
                        && (xsiType.Namespace == this.id2_Item))) {
                return this.Read195_Item(isNullable, false);
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            // Reached only when the xsi:type was absent or was the base Subcon_Command name.
            if (isNull) return null;
            throw this.CreateAbstractTypeException("Subcon_Command", "");
        }
        
        /// <summary>
        /// Matching is exact and case-sensitive: "Time" maps to Time, while "time" or " Time" with
        /// a space throws CreateUnknownConstantException naming EnumGradientAdjustmentUnit.
        /// </summary>
        private EnumGradientAdjustmentUnit Read8_EnumGradientAdjustmentUnit(string s) {
            switch (s) {
                case @"Volume":
                    return EnumGradientAdjustmentUnit.Volume;
                case @"Time":
                    return EnumGradientAdjustmentUnit.Time;
                default:
                    throw CreateUnknownConstantException(s, typeof(EnumGradientAdjustmentUnit));
            }
        }
        
        /// <summary>
        /// Accepts only these four spellings; any other text, including an empty string, throws
        /// instead of falling back to a default mode.
        /// </summary>
        private EnumGradientAdjustmentMode Read7_EnumGradientAdjustmentMode(string s) {
            switch (s) {
                case @"None":
                    return EnumGradientAdjustmentMode.None;
                case @"Auto":
                    return EnumGradientAdjustmentMode.Auto;
                case @"BeforeInjection":
                    return EnumGradientAdjustmentMode.BeforeInjection;
                case @"AfterInjection":
                    return EnumGradientAdjustmentMode.AfterInjection;
                default:
                    throw CreateUnknownConstantException(s, typeof(EnumGradientAdjustmentMode));
            }
        }
        
        /// <summary>
        /// Reads one flow-program row with eight optional child elements in any order. Time, Flow
        /// and the three percentages are doubles, and the three curve fields are integers. Elements
        /// that do not appear keep the values the constructor gave them.
        /// </summary>
        private FlowProgramData Read6_FlowProgramData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();
            if (checkType) {
            if (((object)(xsiType) == null) || (((xsiType.Name == this.id13_FlowProgramData) 
                        && (xsiType.Namespace == this.id2_Item)))) {
            }
            else
                throw this.CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            FlowProgramData o = new FlowProgramData();
			// One flag per child element, indexed in the order of the if-chain below: 0 is Time
			// and 7 is CurveD.
			bool[] paramsRead = new bool[8];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode((object)o);}
            }
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // Because each branch tests its own flag, the order of children is free. For
                // example, <Flow>1</Flow><Time>0.5</Time> fills both, while a second <Time> falls
                // through to UnknownNode and the first value is kept.
                if (((paramsRead[0] == false) 
                            && ((this.Reader.LocalName == this.id77_Time) 
                            && (this.Reader.NamespaceURI == this.id2_Item)))) {
                o.Time = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                paramsRead[0] = true;
                }
                else if (((paramsRead[1] == false) 
                            && ((this.Reader.LocalName == this.id14_Flow) 
                            && (this.Reader.NamespaceURI == this.id2_Item)))) {
                o.Flow = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                paramsRead[1] = true;
                }
                else if (((paramsRead[2] == false) 
                            && ((this.Reader.LocalName == this.id15_PercentB) 
                            && (this.Reader.NamespaceURI == this.id2_Item)))) {
                o.PercentB = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                paramsRead[2] = true;
                }
                else if (((paramsRead[3] == false) 
                            && ((this.Reader.LocalName == this.id16_PercentC) 
                            && (this.Reader.NamespaceURI == this.id2_Item)))) {
                o.PercentC = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                paramsRead[3] = true;
                }
                else if (((paramsRead[4] == false) 
                            && ((this.Reader.LocalName == this.id17_PercentD) 
                            && (this.Reader.NamespaceURI == this.id2_Item)))) {
                o.PercentD = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                paramsRead[4] = true;
                }
                else if (((paramsRead[5] == false) 
                            && ((this.Reader.LocalName == this.id18_CurveB) 
                            && (this.Reader.NamespaceURI == this.id2_Item)))) {
                // Curve values must be whole numbers in XML integer form; "2.0" throws rather than
                // being rounded.
                o.CurveB = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                paramsRead[5] = true;
                }
                else if (((paramsRead[6] == false) 
                            && ((this.Reader.LocalName == this.id19_CurveC) 
                            && (this.Reader.NamespaceURI == this.id2_Item)))) {
                o.CurveC = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                paramsRead[6] = true;
                }
                else if (((paramsRead[7] == false) 
                            && ((this.Reader.LocalName == this.id20_CurveD) 
                            && (this.Reader.NamespaceURI == this.id2_Item)))) {
                o.CurveD = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                paramsRead[7] = true;
                }
                else {
                // The list of expected names is passed along only so that UnknownNode can report
                // what was allowed here.
                this.UnknownNode((object)o, ":Time, :Flow, :PercentB, :PercentC, :PercentD, :CurveB, :CurveC, :CurveD");
                }
                }
                else {
                this.UnknownNode((object)o, ":Time, :Flow, :PercentB, :PercentC, :PercentD, :CurveB, :CurveC, :CurveD");
                }
                // Together with CheckReaderCount, this makes every pass either move the reader
                // forward or be reported.
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Maps the pump-mode text to EnumPumpMode. There are four accepted names, each of which
        /// also appears in EnumComponentID's reader, but the two readers return different enum
        /// types.
        /// </summary>
        private EnumPumpMode Read4_EnumPumpMode(string s) {
            switch (s) {
                case @"ISO":
                    return EnumPumpMode.ISO;
                case @"BGE":
                    return EnumPumpMode.BGE;
                case @"TGE":
                    return EnumPumpMode.TGE;
                case @"LPGE":
                    return EnumPumpMode.LPGE;
                default:
                    throw CreateUnknownConstantException(s, typeof(EnumPumpMode));
            }
        }
        
        /// <summary>
        /// Pressure-unit names carry a "Unit_" prefix in the XML, so plain "psi" or "MPa" throws.
        /// </summary>
        private EnumPressureUnit Read3_EnumPressureUnit(string s) {
            switch (s) {
                case @"Unit_kgf":
                    return EnumPressureUnit.Unit_kgf;
                case @"Unit_psi":
                    return EnumPressureUnit.Unit_psi;
                case @"Unit_MPa":
                    return EnumPressureUnit.Unit_MPa;
                case @"Unit_bar":
                    return EnumPressureUnit.Unit_bar;
                default:
                    throw CreateUnknownConstantException(s, typeof(EnumPressureUnit));
            }
        }
        
        /// <summary>
        /// Each accepted string is exactly the enum member's name; a model name not listed,
        /// including a differently cased one, throws rather than mapping to Unknown.
        /// </summary>
        private EnumIntegratedLCModel Read2_EnumIntegratedLCModel(string s) {
            switch (s) {
                case @"Unknown":
                    return EnumIntegratedLCModel.Unknown;
                case @"LC2030":
                    return EnumIntegratedLCModel.LC2030;
                case @"LC2030C":
                    return EnumIntegratedLCModel.LC2030C;
                case @"LC2030C3D":
                    return EnumIntegratedLCModel.LC2030C3D;
                case @"LC2040C":
                    return EnumIntegratedLCModel.LC2040C;
                case @"LC2040C3D":
                    return EnumIntegratedLCModel.LC2040C3D;
                case @"LC2030CS":
                    return EnumIntegratedLCModel.LC2030CS;
                case @"LC2030CLT":
                    return EnumIntegratedLCModel.LC2030CLT;
                case @"LC2040CLT":
                    return EnumIntegratedLCModel.LC2040CLT;
                case @"LC2040CMT":
                    return EnumIntegratedLCModel.LC2040CMT;
                case @"LC2040C3DMT":
                    return EnumIntegratedLCModel.LC2040C3DMT;
                case @"LC2030Plus":
                    return EnumIntegratedLCModel.LC2030Plus;
                case @"LC2030CPlus":
                    return EnumIntegratedLCModel.LC2030CPlus;
                case @"LC2030C3DPlus":
                    return EnumIntegratedLCModel.LC2030C3DPlus;
                case @"LC2040CPlus":
                    return EnumIntegratedLCModel.LC2040CPlus;
                case @"LC2040C3DPlus":
                    return EnumIntegratedLCModel.LC2040C3DPlus;
                case @"LC2030CLTPlus":
                    return EnumIntegratedLCModel.LC2030CLTPlus;
                case @"LC2040CLTPlus":
                    return EnumIntegratedLCModel.LC2040CLTPlus;
                case @"LC2040CMTPlus":
                    return EnumIntegratedLCModel.LC2040CMTPlus;
                case @"LC2040C3DMTPlus":
                    return EnumIntegratedLCModel.LC2040C3DMTPlus;
                default:
                    throw CreateUnknownConstantException(s, typeof(EnumIntegratedLCModel));
            }
        }
        
        /// <summary>
        /// "Unknown" is an explicit member that is accepted like the others; only text outside
        /// these nineteen names throws.
        /// </summary>
        private EnumComponentID Read1_EnumComponentID(string s) {
            switch (s) {
                case @"Unknown":
                    return EnumComponentID.Unknown;
                case @"SYSCON":
                    return EnumComponentID.SYSCON;
                case @"ISO":
                    return EnumComponentID.ISO;
                case @"BGE":
                    return EnumComponentID.BGE;
                case @"TGE":
                    return EnumComponentID.TGE;
                case @"LPGE":
                    return EnumComponentID.LPGE;
                case @"BINPUMP":
                    return EnumComponentID.BINPUMP;
                case @"SAMPLER":
                    return EnumComponentID.SAMPLER;
                case @"OVEN":
                    return EnumComponentID.OVEN;
                case @"UV":
                    return EnumComponentID.UV;
                case @"RF":
                    return EnumComponentID.RF;
                case @"RID":
                    return EnumComponentID.RID;
                case @"AD":
                    return EnumComponentID.AD;
                case @"SUBCON":
                    return EnumComponentID.SUBCON;
                case @"SUBCONB":
                    return EnumComponentID.SUBCONB;
                case @"PDA":
                    return EnumComponentID.PDA;
                case @"IntegratedLC":
                    return EnumComponentID.IntegratedLC;
                case @"PUMP":
                    return EnumComponentID.PUMP;
                case @"FRC":
                    return EnumComponentID.FRC;
                default:
                    throw CreateUnknownConstantException(s, typeof(EnumComponentID));
            }
        }
        
        /// <summary>
        /// XmlSerializationReader declares InitCallbacks abstract, so an override is required. This
        /// one registers nothing.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}

#pragma warning restore 1591
