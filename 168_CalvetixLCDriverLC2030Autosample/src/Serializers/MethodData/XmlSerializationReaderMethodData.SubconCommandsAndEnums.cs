/*
 * Reads autosampler method data from XML into typed objects. The three object readers first check
 * the element's xsi:type. Read207 covers the broad Subcon_Command family and hands each known
 * derived name to its own reader. Read201 does the same for the degassing-mode branch, and Read202
 * builds the one concrete type here. The enum readers turn exact XML text into enum members and
 * throw on anything else. Type and element names are compared by reference, so they match only
 * when the id fields and the reader's names are the same string instances.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData
{
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
    {
        /// <summary>
        /// Builds a SubconA_Command_DegassingUnitMode from the current element. The dispatchers
        /// call it with checkType false because they have already matched xsi:type id85 in
        /// namespace id2.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode Read202_Item(bool isNullable, bool checkType)
        {
            // With checkType false, xsiType stays null, and the validation block below is skipped
            // entirely.
            var xsiType = checkType ? this.GetXsiType() : null;
            var isNull = false;
            // ReadNull returns true for an element marked xsi:nil; with isNullable false a nil
            // marker is not honoured here.
            if (isNullable)
                isNull = this.ReadNull();
            if (checkType && !object.Equals(xsiType, null))
            {
                // Only the concrete type id85 in namespace id2 is accepted. Any other explicit
                // xsi:type throws, even one naming a base type. The & operator evaluates both
                // comparisons, and the result is the same as with &&.
                if (!((object)xsiType.Name == (object)this.id85_Item & (object)xsiType.Namespace == (object)this.id2_Item))
                    throw this.CreateUnknownTypeException(xsiType);
            }

            // The nil check comes after the type check, so a nil element carrying a foreign
            // xsi:type still throws rather than returning null.
            if (isNull)
                return null;
            var o = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode();
            // One flag per mapped child element; index 0 is DegassingUnitState. Once it is set, a
            // repeated DegassingUnitState element is passed to UnknownNode instead of overwriting
            // the first value.
            var paramsRead = new bool[1];
            // The type maps no attributes, so every attribute except namespace declarations is
            // reported through UnknownNode on the new object.
            while (Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(Reader.Name))
                    this.UnknownNode(o);
            }

            // Returns the reader from the last attribute to the element node, which the
            // IsEmptyElement test and ReadStartElement need.
            Reader.MoveToElement();
            // A self-closing element such as <x/> has no children, so the object is returned with
            // DegassingUnitState at its default of 0.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            // Moves past the start tag, and MoveToContent then skips whitespace, comments and
            // processing instructions to the first meaningful node.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int readerCount0 = 0;
            // These two counters feed CheckReaderCount at the end of each pass, which guards the
            // loop against running without the reader advancing.
            int whileIterations0 = ReaderCount;
            // Stops at the closing tag or at end of input, so a truncated document leaves the loop
            // instead of spinning; ReadEndElement then reports the problem.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement & Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Matches on local name and namespace together, so a DegassingUnitState
                    // element in another namespace goes to UnknownNode.
                    if (!paramsRead[0] & (object)Reader.LocalName == (object)this.id307_DegassingUnitState & (object)Reader.NamespaceURI == (object)this.id2_Item)
                    {
                        // XmlConvert.ToInt32 accepts only integer text in Int32 range. For
                        // example, "2" gives 2, while "2.5" or "3000000000" throws instead of
                        // being rounded or clipped.
                        o.DegassingUnitState = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else
                    {
                        // The string lists the element this type expects, so UnknownNode can say
                        // what was wanted when it reports an unexpected child.
                        UnknownNode(o, ":DegassingUnitState");
                    }
                }
                else
                {
                    // Non-element content such as stray text inside the element is handled the
                    // same way as an unexpected child.
                    UnknownNode(o, ":DegassingUnitState");
                }

                // Skips whitespace before the next loop test so that it sees the next element or
                // the end tag.
                Reader.MoveToContent();
                CheckReaderCount(ref readerCount0, ref whileIterations0);
            }

            // Consumes the closing tag so the caller's reader is positioned after this element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads the abstract Subcon_Command_DegassingUnitMode, which is never built directly. It
        /// succeeds only through the concrete id85 type or a nil element.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode Read201_Item(bool isNullable, bool checkType)
        {
            var xsiType = checkType ? this.GetXsiType() : null;
            var isNull = false;
            if (isNullable)
                isNull = this.ReadNull();
            if (checkType && !object.Equals(xsiType, null))
            {
                // Accepts its own name id84 or the concrete id85; any other xsi:type throws. Only
                // id85 is forwarded, so id84 falls through to the nil check below.
                if (!((object)xsiType.Name == (object)this.id84_Item & (object)xsiType.Namespace == (object)this.id2_Item) & !((object)xsiType.Name == (object)this.id85_Item & (object)xsiType.Namespace == (object)this.id2_Item))
                    throw this.CreateUnknownTypeException(xsiType);
                else if ((object)xsiType.Name == (object)this.id85_Item & (object)xsiType.Namespace == (object)this.id2_Item)
                    return this.Read202_Item(isNullable, false);
            }

            // A nil element returns null whether xsi:type was missing or id84.
            if (isNull)
                return null;
            // Reached when the element is not nil and names no concrete type. For example,
            // xsi:type id84 or no xsi:type at all ends here, because an abstract type cannot be
            // created.
            throw this.CreateAbstractTypeException("Subcon_Command_DegassingUnitMode", "");
        }

        /// <summary>
        /// Entry point for any Subcon_Command element. It accepts the seventeen names id83 through
        /// id99 in namespace id2 and forwards each derived name to its reader with checkType false,
        /// so the type is validated once.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command Read207_Subcon_Command(bool isNullable, bool checkType)
        {
            var xsiType = checkType ? this.GetXsiType() : null;
            var isNull = false;
            if (isNullable)
                isNull = this.ReadNull();
            if (checkType && !object.Equals(xsiType, null))
            {
                // A single rejection test: the exception is thrown only when the name matches none
                // of the seventeen accepted names, or the namespace is not id2.
                if (!((object)xsiType.Name == (object)this.id83_Subcon_Command & (object)xsiType.Namespace == (object)this.id2_Item) & !((object)xsiType.Name == (object)this.id84_Item & (object)xsiType.Namespace == (object)this.id2_Item) & !((object)xsiType.Name == (object)this.id85_Item & (object)xsiType.Namespace == (object)this.id2_Item) & !((object)xsiType.Name == (object)this.id86_Item & (object)xsiType.Namespace == (object)this.id2_Item) & !((object)xsiType.Name == (object)this.id87_Item & (object)xsiType.Namespace == (object)this.id2_Item) & !((object)xsiType.Name == (object)this.id88_Subcon_Command_ValveD_Position & (object)xsiType.Namespace == (object)this.id2_Item) & !((object)xsiType.Name == (object)this.id89_Item & (object)xsiType.Namespace == (object)this.id2_Item) & !((object)xsiType.Name == (object)this.id90_Item & (object)xsiType.Namespace == (object)this.id2_Item) & !((object)xsiType.Name == (object)this.id91_Subcon_Command_ValveC_Position & (object)xsiType.Namespace == (object)this.id2_Item) & !((object)xsiType.Name == (object)this.id92_Item & (object)xsiType.Namespace == (object)this.id2_Item) & !((object)xsiType.Name == (object)this.id93_Item & (object)xsiType.Namespace == (object)this.id2_Item) & !((object)xsiType.Name == (object)this.id94_Subcon_Command_ValveB_Position & (object)xsiType.Namespace == (object)this.id2_Item) & !((object)xsiType.Name == (object)this.id95_Item & (object)xsiType.Namespace == (object)this.id2_Item) & !((object)xsiType.Name == (object)this.id96_Item & (object)xsiType.Namespace == (object)this.id2_Item) & !((object)xsiType.Name == (object)this.id97_Subcon_Command_ValveA_Position & (object)xsiType.Namespace == (object)this.id2_Item) & !((object)xsiType.Name == (object)this.id98_Item & (object)xsiType.Namespace == (object)this.id2_Item) & !((object)xsiType.Name == (object)this.id99_Item & (object)xsiType.Namespace == (object)this.id2_Item))
                    throw this.CreateUnknownTypeException(xsiType);
                else if ((object)xsiType.Name == (object)this.id84_Item & (object)xsiType.Namespace == (object)this.id2_Item)
                    return this.Read201_Item(isNullable, false);
                else if ((object)xsiType.Name == (object)this.id85_Item & (object)xsiType.Namespace == (object)this.id2_Item)
                    return this.Read202_Item(isNullable, false);
                else if ((object)xsiType.Name == (object)this.id86_Item & (object)xsiType.Namespace == (object)this.id2_Item)
                    return this.Read199_Item(isNullable, false);
                else if ((object)xsiType.Name == (object)this.id87_Item & (object)xsiType.Namespace == (object)this.id2_Item)
                    return this.Read200_Item(isNullable, false);
                else if ((object)xsiType.Name == (object)this.id88_Subcon_Command_ValveD_Position & (object)xsiType.Namespace == (object)this.id2_Item)
                    return this.Read197_Subcon_Command_ValveD_Position(isNullable, false);
                else if ((object)xsiType.Name == (object)this.id89_Item & (object)xsiType.Namespace == (object)this.id2_Item)
                    return this.Read206_Item(isNullable, false);
                else if ((object)xsiType.Name == (object)this.id90_Item & (object)xsiType.Namespace == (object)this.id2_Item)
                    return this.Read198_Item(isNullable, false);
                else if ((object)xsiType.Name == (object)this.id91_Subcon_Command_ValveC_Position & (object)xsiType.Namespace == (object)this.id2_Item)
                    return this.Read195_Subcon_Command_ValveC_Position(isNullable, false);
                else if ((object)xsiType.Name == (object)this.id92_Item & (object)xsiType.Namespace == (object)this.id2_Item)
                    return this.Read205_Item(isNullable, false);
                else if ((object)xsiType.Name == (object)this.id93_Item & (object)xsiType.Namespace == (object)this.id2_Item)
                    return this.Read196_Item(isNullable, false);
                else if ((object)xsiType.Name == (object)this.id94_Subcon_Command_ValveB_Position & (object)xsiType.Namespace == (object)this.id2_Item)
                    return this.Read193_Subcon_Command_ValveB_Position(isNullable, false);
                else if ((object)xsiType.Name == (object)this.id95_Item & (object)xsiType.Namespace == (object)this.id2_Item)
                    return this.Read204_Item(isNullable, false);
                else if ((object)xsiType.Name == (object)this.id96_Item & (object)xsiType.Namespace == (object)this.id2_Item)
                    return this.Read194_Item(isNullable, false);
                else if ((object)xsiType.Name == (object)this.id97_Subcon_Command_ValveA_Position & (object)xsiType.Namespace == (object)this.id2_Item)
                    return this.Read191_Subcon_Command_ValveA_Position(isNullable, false);
                else if ((object)xsiType.Name == (object)this.id98_Item & (object)xsiType.Namespace == (object)this.id2_Item)
                    return this.Read203_Item(isNullable, false);
                else if ((object)xsiType.Name == (object)this.id99_Item & (object)xsiType.Namespace == (object)this.id2_Item)
                    return this.Read192_Item(isNullable, false);
            }

            // id83 itself has no branch. Like a missing xsi:type, it reaches here and returns null
            // only for a nil element.
            if (isNull)
                return null;
            // A non-nil element without a derived xsi:type cannot be created, so reading stops
            // here with an exception.
            throw this.CreateAbstractTypeException("Subcon_Command", "");
        }

        /// <summary>
        /// Maps EnumPlateType text to its member. The XML spellings differ from the member names;
        /// for example "MTP_96" gives MtP96Well and "Vial_1p5mL" gives Vial1p5ml. Renaming a member
        /// therefore leaves the XML unchanged, but changing a case string does not.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumPlateType Read4_EnumPlateType(string s)
        {
            // Null becomes the empty string, which matches no case, so null input reaches the
            // default branch. Matching is ordinal and case-sensitive, so "mtp_96" also throws.
            switch (s ?? "")
            {
                case "None":
                    {
                        return Calvetix.LCDriver.CommonData.EnumPlateType.None;
                    }

                case "MTP_96":
                    {
                        return Calvetix.LCDriver.CommonData.EnumPlateType.MtP96Well;
                    }

                case "DWP_96":
                    {
                        return Calvetix.LCDriver.CommonData.EnumPlateType.DwP96Well;
                    }

                case "Vial_1p5mL":
                    {
                        return Calvetix.LCDriver.CommonData.EnumPlateType.Vial1p5ml;
                    }

                case "MTP_384":
                    {
                        return Calvetix.LCDriver.CommonData.EnumPlateType.MtP384Well;
                    }

                case "DWP_384":
                    {
                        return Calvetix.LCDriver.CommonData.EnumPlateType.DwP384Well;
                    }

                case "Vial_1mL":
                    {
                        return Calvetix.LCDriver.CommonData.EnumPlateType.Vial1ml;
                    }

                case "Vial_4mL":
                    {
                        return Calvetix.LCDriver.CommonData.EnumPlateType.Vial4ml;
                    }

                default:
                    {
                        // The original s, possibly null, is reported together with the enum type
                        // in the exception.
                        throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumPlateType));
                    }
            }
        }

        /// <summary>
        /// Maps the three overlap-mode words to EnumPretreatmentOverlapMode. The text must match
        /// exactly; "off" or "" throws in the default branch.
        /// </summary>
        private Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatmentOverlapMode Read3_EnumPretreatmentOverlapMode(string s)
        {
            switch (s ?? "")
            {
                case "Off":
                    {
                        return Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatmentOverlapMode.Off;
                    }

                case "Automatic":
                    {
                        return Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatmentOverlapMode.Automatic;
                    }

                case "Manual":
                    {
                        return Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatmentOverlapMode.Manual;
                    }

                default:
                    {
                        // Unknown text, including null mapped to "", is rejected rather than given
                        // a default mode.
                        throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatmentOverlapMode));
                    }
            }
        }

        /// <summary>
        /// Maps twenty model names to EnumIntegratedLCModel. Each member name is the XML text with
        /// a leading underscore; for example "LC2040C3DMTPlus" gives _LC2040C3DMTPlus.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumIntegratedLCModel Read2_EnumIntegratedLCModel(string s)
        {
            // Each name must match in full. "LC2030C" and "LC2030CS" are separate cases, and a
            // prefix such as "LC20" matches nothing.
            switch (s ?? "")
            {
                case "Unknown":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._Unknown;
                    }

                case "LC2030":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2030;
                    }

                case "LC2030C":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2030C;
                    }

                case "LC2030C3D":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2030C3D;
                    }

                case "LC2040C":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2040C;
                    }

                case "LC2040C3D":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2040C3D;
                    }

                case "LC2030CS":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2030CS;
                    }

                case "LC2030CLT":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2030CLT;
                    }

                case "LC2040CLT":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2040CLT;
                    }

                case "LC2040CMT":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2040CMT;
                    }

                case "LC2040C3DMT":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2040C3DMT;
                    }

                case "LC2030Plus":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2030Plus;
                    }

                case "LC2030CPlus":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2030CPlus;
                    }

                case "LC2030C3DPlus":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2030C3DPlus;
                    }

                case "LC2040CPlus":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2040CPlus;
                    }

                case "LC2040C3DPlus":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2040C3DPlus;
                    }

                case "LC2030CLTPlus":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2030CLTPlus;
                    }

                case "LC2040CLTPlus":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2040CLTPlus;
                    }

                case "LC2040CMTPlus":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2040CMTPlus;
                    }

                case "LC2040C3DMTPlus":
                    {
                        return Calvetix.LCDriver.CommonData.EnumIntegratedLCModel._LC2040C3DMTPlus;
                    }

                default:
                    {
                        // Any name not listed, such as a model added to the enum without a case
                        // here, throws instead of falling back to _Unknown.
                        throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumIntegratedLCModel));
                    }
            }
        }

        /// <summary>
        /// Maps nineteen component identifiers to EnumComponentID, with the same leading-underscore
        /// convention. Most XML names are upper case, but "IntegratedLC" keeps mixed case and must
        /// be written exactly that way.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumComponentID Read1_EnumComponentID(string s)
        {
            // "SUBCON" and "SUBCONB" are distinct exact matches, so a trailing letter selects a
            // different member rather than being ignored.
            switch (s ?? "")
            {
                case "Unknown":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._Unknown;
                    }

                case "SYSCON":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._SYSCON;
                    }

                case "ISO":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._ISO;
                    }

                case "BGE":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._BGE;
                    }

                case "TGE":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._TGE;
                    }

                case "LPGE":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._LPGE;
                    }

                case "BINPUMP":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._BINPUMP;
                    }

                case "SAMPLER":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._SAMPLER;
                    }

                case "OVEN":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._OVEN;
                    }

                case "UV":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._UV;
                    }

                case "RF":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._RF;
                    }

                case "RID":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._RID;
                    }

                case "AD":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._AD;
                    }

                case "SUBCON":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._SUBCON;
                    }

                case "SUBCONB":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._SUBCONB;
                    }

                case "PDA":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._PDA;
                    }

                case "IntegratedLC":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._IntegratedLC;
                    }

                case "PUMP":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._PUMP;
                    }

                case "FRC":
                    {
                        return Calvetix.LCDriver.CommonData.EnumComponentID._FRC;
                    }

                default:
                    {
                        // An unlisted identifier throws instead of returning _Unknown, so the
                        // "Unknown" text must appear literally in the XML to select that member.
                        throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumComponentID));
                    }
            }
        }

        /// <summary>
        /// Overrides the abstract hook from XmlSerializationReader but registers no callbacks, so
        /// reading here depends only on the explicit Read methods.
        /// </summary>
        protected override void InitCallbacks()
        {
        }
    }
}
