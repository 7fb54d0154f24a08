/*
 * Reads sub-controller command objects and several enum values out of XML for a partial
 * XmlSerializationReader class. Read208_Subcon_Command handles the abstract command type: it reads
 * the element's xsi:type and hands the element to the reader for the named derived type.
 * Read202_Item does the same one level down, and Read203_Item builds the concrete degassing-unit
 * command from a single child element. The enum readers turn text into enum members by exact
 * match. Every reader shares the base class's XmlReader position, so each one must leave the
 * reader just past the element it consumed.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Builds the concrete degassing-unit command. checkType is false when a dispatcher has
        /// already matched xsi:type; isNullable lets an xsi:nil element come back as null.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode Read203_Item(bool isNullable, bool checkType) {
            // When checkType is false, the xsi:type attribute is not looked at here at all.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // The nil flag is read before the type check, but null is returned only after that
            // check, so a nil element with a foreign xsi:type still throws.
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && xsiType != null)) {
                // Names are compared by reference, not by content. A match needs the id fields to
                // hold the same string instances that the reader's name table hands out for
                // LocalName and NamespaceURI.
                if (((object)(xsiType.Name) != (object)(this.id37_Item) || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode o;
            o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode();
            // There is one flag per known child element, so a repeated DegassingUnitState is read
            // only once.
            bool[] paramsRead = new bool[1];
            // This class defines no attributes, so every attribute other than an xmlns declaration
            // goes to UnknownNode.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Returns from the attribute list to the element itself, so that IsEmptyElement and
            // ReadStartElement act on the element.
            this.Reader.MoveToElement();
            // A self-closing element has no children. Skip moves past it and the new object is
            // returned with DegassingUnitState left at its initial value.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // These counters feed CheckReaderCount, which stops the loop if an iteration fails to
            // move the reader forward.
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            // Loops until the matching end tag. Stopping on None also ends the loop at end of
            // input.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Matches only the first DegassingUnitState in the expected namespace. The
                    // value passes through XmlConvert.ToInt32, so
                    // "<DegassingUnitState>2</DegassingUnitState>" gives 2, and text that is not
                    // an integer, or that falls outside the Int32 range, throws.
                    if (((!paramsRead[0]) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id256_DegassingUnitState) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)(o)).@DegassingUnitState = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());;
                        paramsRead[0] = true;
                    }
                    else {
                        // A second DegassingUnitState, or any other element, goes to UnknownNode.
                        // The string given with it names the element this type expects.
                        this.UnknownNode(((object)(o)), @":DegassingUnitState");
                    }
                }
                else {
                    // Text, comments and other non-element nodes between children take the same
                    // unknown-node path.
                    this.UnknownNode(((object)(o)), @":DegassingUnitState");
                }
                this.Reader.MoveToContent();
                // This runs after MoveToContent, so the check sees whether the reader advanced
                // during this pass.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the end tag so the caller resumes at the next sibling.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads the abstract degassing-unit command type by dispatching on xsi:type. It can return
        /// only null, a Read203_Item result, or an exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode Read202_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && xsiType != null)) {
                if (((object)(xsiType.Name) != (object)(this.id36_Item) || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    // The only derived type accepted here is the one Read203_Item reads. The call
                    // passes checkType as false, so that reader skips its own type check.
                    if (((object)(xsiType.Name) == (object)(this.id37_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read203_Item(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element needs no concrete type, so it yields null even when no xsi:type is
            // given.
            if (isNull) return null;
            // Reached when xsi:type is missing or names this abstract type itself. Neither case
            // can be instantiated.
            throw this.CreateAbstractTypeException(@"Subcon_Command_DegassingUnitMode", @"");
        }
        
        /// <summary>
        /// Reads the abstract base command by matching xsi:type against its sixteen known derived
        /// type names. All of them are in the same namespace field id2_Item, and the first match
        /// wins.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command Read208_Subcon_Command(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((checkType && xsiType != null)) {
                // Only a name that differs from the base type's own name reaches the dispatch
                // chain. Each branch hands off with checkType false, so the chosen reader skips
                // its own type check.
                if (((object)(xsiType.Name) != (object)(this.id35_Subcon_Command) || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    // Read202_Item is itself abstract. With checkType false it skips the dispatch
                    // and either returns null for a nil element or throws the abstract-type
                    // exception.
                    if (((object)(xsiType.Name) == (object)(this.id36_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read202_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id37_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read203_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id38_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read200_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id39_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read201_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id40_Subcon_Command_ValveD_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read198_Subcon_Command_ValveD_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id41_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read207_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id42_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read199_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id43_Subcon_Command_ValveC_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read196_Subcon_Command_ValveC_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id44_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read206_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id45_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read197_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id46_Subcon_Command_ValveB_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read194_Subcon_Command_ValveB_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id47_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read205_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id48_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read195_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id49_Subcon_Command_ValveA_Position) && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read192_Subcon_Command_ValveA_Position(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id50_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read204_Item(isNullable, false);
                    }
                    if (((object)(xsiType.Name) == (object)(this.id51_Item) && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                        return this.Read193_Item(isNullable, false);
                    }
                    // A name or namespace outside the sixteen pairs ends reading with an
                    // unknown-type exception.
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // As in Read202_Item, an element without a usable derived xsi:type cannot become an
            // object unless it is nil.
            throw this.CreateAbstractTypeException(@"Subcon_Command", @"");
        }
        
        /// <summary>
        /// Maps text to EnumRecycleMode. The match is case-sensitive and exact, so "recycle" or
        /// "Recycle " with a trailing space falls to the default branch.
        /// </summary>
        private Calvetix.LCDriver.CBM20A.RID.MethodData.EnumRecycleMode Read5_EnumRecycleMode(string s) {
            switch (s) {
                case @"Recycle":
                    return Calvetix.LCDriver.CBM20A.RID.MethodData.EnumRecycleMode.Recycle;
                case @"Drain":
                    return Calvetix.LCDriver.CBM20A.RID.MethodData.EnumRecycleMode.Drain;
                case @"RecycleDrain":
                    return Calvetix.LCDriver.CBM20A.RID.MethodData.EnumRecycleMode.RecycleDrain;
                default:
                    // Unmatched text throws instead of falling back to a default member, so bad
                    // input stops the whole read.
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CBM20A.RID.MethodData.EnumRecycleMode));
            }
        }
        
        /// <summary>
        /// Maps the two polarity names using the same exact-match rule, and throws for anything
        /// else.
        /// </summary>
        private Calvetix.LCDriver.CBM20A.RID.MethodData.EnumPolarity Read4_EnumPolarity(string s) {
            switch (s) {
                case @"Reversed":
                    return Calvetix.LCDriver.CBM20A.RID.MethodData.EnumPolarity.Reversed;
                case @"Positive":
                    return Calvetix.LCDriver.CBM20A.RID.MethodData.EnumPolarity.Positive;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CBM20A.RID.MethodData.EnumPolarity));
            }
        }
        
        /// <summary>
        /// Maps the three separation mode names, and throws on any other text.
        /// </summary>
        private Calvetix.LCDriver.CBM20A.RID.MethodData.EnumMode Read3_EnumMode(string s) {
            switch (s) {
                case @"Analytical":
                    return Calvetix.LCDriver.CBM20A.RID.MethodData.EnumMode.Analytical;
                case @"Preparative":
                    return Calvetix.LCDriver.CBM20A.RID.MethodData.EnumMode.Preparative;
                case @"LargeScale":
                    return Calvetix.LCDriver.CBM20A.RID.MethodData.EnumMode.LargeScale;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CBM20A.RID.MethodData.EnumMode));
            }
        }
        
        /// <summary>
        /// Maps the RID type names. "Unknown" is an explicit member here, so only text outside the
        /// three names throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumRidType Read2_EnumRidType(string s) {
            switch (s) {
                case @"Unknown":
                    return Calvetix.LCDriver.CommonData.EnumRidType.Unknown;
                case @"RID20A":
                    return Calvetix.LCDriver.CommonData.EnumRidType.RID20A;
                case @"RID20A_410":
                    return Calvetix.LCDriver.CommonData.EnumRidType.RID20A_410;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumRidType));
            }
        }
        
        /// <summary>
        /// Maps component identifiers by their exact upper- or mixed-case text. For example,
        /// "SUBCONB" gives SUBCONB, while "SubconB" throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumComponentID Read1_EnumComponentID(string s) {
            switch (s) {
                case @"Unknown":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.Unknown;
                case @"SYSCON":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON;
                case @"ISO":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.ISO;
                case @"BGE":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.BGE;
                case @"TGE":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.TGE;
                case @"LPGE":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.LPGE;
                case @"BINPUMP":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP;
                case @"SAMPLER":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER;
                case @"OVEN":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.OVEN;
                case @"UV":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.UV;
                case @"RF":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.RF;
                case @"RID":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.RID;
                case @"AD":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.AD;
                case @"SUBCON":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON;
                case @"SUBCONB":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB;
                case @"PDA":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.PDA;
                case @"IntegratedLC":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC;
                case @"PUMP":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.PUMP;
                case @"FRC":
                    return Calvetix.LCDriver.CommonData.EnumComponentID.FRC;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumComponentID));
            }
        }
        
        /// <summary>
        /// The base class requires this override. Leaving it empty registers no read callbacks, so
        /// the Read methods in this class choose which object each element becomes.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}

#pragma warning restore 1591
