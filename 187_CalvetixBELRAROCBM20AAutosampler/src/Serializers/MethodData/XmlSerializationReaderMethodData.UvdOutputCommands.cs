/*
 * Reads UV detector command objects out of method-data XML. Each reader fills a single value from
 * one child element: Wavelength and RecorderRange as doubles, and Polarity, Response and Lamp as
 * ints. Wavelength, Polarity, RecorderOutputRange and Response each have a general reader plus
 * DetA and DetB readers; Lamp has only DetA and DetB readers. The general readers look at xsi:type
 * and hand the element to the matching DetA or DetB reader, passing checkType false so the type is
 * not checked twice. All readers share the position of base.Reader: each starts on the element's
 * start tag and, on normal return, leaves the reader just past that element.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData
{
    using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
    using System.Xml;
    using System.Xml.Serialization;

    public partial class XmlSerializationReaderMethodData : XmlSerializationReader
    {
        /// <summary>
        /// Builds a UVD_DetB_Command_Wavelength1 from the current element, or returns null when
        /// isNullable is true and the element is marked nil. Read126_UVD_Command_Wavelength1 calls
        /// it with checkType false after it has already matched the xsi:type.
        /// </summary>
        private UVD_DetB_Command_Wavelength1 Read127_UVD_DetB_Command_Wavelength1(bool isNullable, bool checkType)
        {
            // The xsi:type attribute is only looked up when the caller asks for a type check. With
            // checkType false, xsiType stays null and the check below is skipped.
            XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                // ReadNull is only consulted for nullable callers. When the element carries
                // xsi:nil="true", it consumes the element and returns true, so the method must not
                // read any further content.
                flag = this.ReadNull();
            }
            // A declared xsi:type has to match both the expected type name and the namespace held
            // in id2_Item. If either part differs, reading stops with an exception instead of
            // returning a partly filled object.
            if ((checkType && (xsiType != null)) && ((xsiType.Name != this.id147_UVD_DetB_Command_Wavelength1) || (xsiType.Namespace != this.id2_Item)))
            {
                throw base.CreateUnknownTypeException(xsiType);
            }
            // The nil result is returned only after the type check. So a nil element that declares
            // some other xsi:type still throws rather than yielding null.
            if (flag)
            {
                return null;
            }
            UVD_DetB_Command_Wavelength1 target = new UVD_DetB_Command_Wavelength1();
            // There is one slot because the type has one member. It records whether Wavelength has
            // already been read, so only the first matching child element is assigned.
            bool[] flagArray = new bool[1];
            // Walks every attribute on the element. Namespace declarations are passed over, and
            // any other attribute goes to UnknownNode, which hands it to the serializer's
            // unknown-node handling instead of failing.
            while (base.Reader.MoveToNextAttribute())
            {
                if (!base.IsXmlnsAttribute(base.Reader.Name))
                {
                    base.UnknownNode(target);
                }
            }
            // The attribute scan leaves the reader on an attribute node. It has to return to the
            // element before IsEmptyElement and ReadStartElement can work on the element itself.
            base.Reader.MoveToElement();
            // A self-closing element such as <UVD_DetB_Command_Wavelength1/> has no children. Skip
            // consumes it, and the object comes back with Wavelength left as the constructor set
            // it.
            if (base.Reader.IsEmptyElement)
            {
                base.Reader.Skip();
                return target;
            }
            // Consumes the start tag. MoveToContent then passes over whitespace, comments and
            // processing instructions, so the loop test sees the first child element or the end
            // tag.
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            // whileIterations and num2 are the state CheckReaderCount needs: an iteration counter
            // and the reader's ReaderCount as it was at the previous check.
            int whileIterations = 0;
            int num2 = base.ReaderCount;
            // Runs until the parent's end tag is reached. The None test also ends the loop when
            // the input runs out, instead of spinning at end of file.
            while ((base.Reader.NodeType != XmlNodeType.EndElement) && (base.Reader.NodeType != XmlNodeType.None))
            {
                if (base.Reader.NodeType == XmlNodeType.Element)
                {
                    // A child counts as the value only if its local name and namespace both match
                    // and no Wavelength has been taken yet.
                    if (!flagArray[0] && ((base.Reader.LocalName == this.id265_Wavelength) && (base.Reader.NamespaceURI == this.id2_Item)))
                    {
                        target.Wavelength = XmlConvert.ToDouble(base.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                    {
                        // Reached for a second Wavelength element or any other child. For
                        // <Wavelength>254</Wavelength><Wavelength>280</Wavelength>, 254 is kept
                        // and the second element goes here, tagged with ":Wavelength" as the name
                        // that was expected.
                        base.UnknownNode(target, ":Wavelength");
                    }
                }
                else
                {
                    // Text or CDATA that sits directly in the parent element is also reported as
                    // unknown instead of being parsed.
                    base.UnknownNode(target, ":Wavelength");
                }
                // Moves over whitespace or comments left after the node just handled, so the next
                // loop test sees real content.
                base.Reader.MoveToContent();
                // Lets the base class compare ReaderCount with num2 across iterations. This
                // catches the case where the loop stops consuming input and would otherwise repeat
                // forever.
                base.CheckReaderCount(ref whileIterations, ref num2);
            }
            // Consumes the parent's closing tag, which the loop stopped on, so the caller resumes
            // at the next sibling.
            base.ReadEndElement();
            return target;
        }

        /// <summary>
        /// Builds a UVD_DetA_Command_Wavelength1 the same way as the DetB reader, with the same
        /// Wavelength handling. The only difference is the type name it accepts in xsi:type.
        /// </summary>
        private UVD_DetA_Command_Wavelength1 Read142_UVD_DetA_Command_Wavelength1(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                flag = this.ReadNull();
            }
            // Accepts only the DetA wavelength type name from id146. A DetB or general wavelength
            // type declared here throws.
            if ((checkType && (xsiType != null)) && ((xsiType.Name != this.id146_UVD_DetA_Command_Wavelength1) || (xsiType.Namespace != this.id2_Item)))
            {
                throw base.CreateUnknownTypeException(xsiType);
            }
            if (flag)
            {
                return null;
            }
            UVD_DetA_Command_Wavelength1 target = new UVD_DetA_Command_Wavelength1();
            bool[] flagArray = new bool[1];
            while (base.Reader.MoveToNextAttribute())
            {
                if (!base.IsXmlnsAttribute(base.Reader.Name))
                {
                    base.UnknownNode(target);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement)
            {
                base.Reader.Skip();
                return target;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int num2 = base.ReaderCount;
            while ((base.Reader.NodeType != XmlNodeType.EndElement) && (base.Reader.NodeType != XmlNodeType.None))
            {
                if (base.Reader.NodeType == XmlNodeType.Element)
                {
                    if (!flagArray[0] && ((base.Reader.LocalName == this.id265_Wavelength) && (base.Reader.NamespaceURI == this.id2_Item)))
                    {
                        // Uses the same parse as the DetB reader. The value must be a number in
                        // XML format, or the call throws and the partly built object is dropped.
                        target.Wavelength = XmlConvert.ToDouble(base.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                    {
                        base.UnknownNode(target, ":Wavelength");
                    }
                }
                else
                {
                    base.UnknownNode(target, ":Wavelength");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref num2);
            }
            base.ReadEndElement();
            return target;
        }

        /// <summary>
        /// Reads the general wavelength command. Depending on xsi:type it may instead return a DetA
        /// or DetB object, which the return type allows because both readers' results are
        /// assignable to UVD_Command_Wavelength1.
        /// </summary>
        private UVD_Command_Wavelength1 Read126_UVD_Command_Wavelength1(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                flag = this.ReadNull();
            }
            // Dispatch only happens when type checking is on and the element actually declares a
            // type. Without xsi:type, the element is read as the general command.
            if (checkType && (xsiType != null))
            {
                // If the declared type is the general one itself, this block is skipped and
                // reading goes on below. Otherwise the name has to be one of the two
                // detector-specific types.
                if ((xsiType.Name != this.id145_UVD_Command_Wavelength1) || (xsiType.Namespace != this.id2_Item))
                {
                    // Passes checkType false so the DetA reader does not look up and test xsi:type
                    // again. That reader then parses the element from the current reader position.
                    if ((xsiType.Name == this.id146_UVD_DetA_Command_Wavelength1) && (xsiType.Namespace == this.id2_Item))
                    {
                        return this.Read142_UVD_DetA_Command_Wavelength1(isNullable, false);
                    }
                    if ((xsiType.Name == this.id147_UVD_DetB_Command_Wavelength1) && (xsiType.Namespace == this.id2_Item))
                    {
                        return this.Read127_UVD_DetB_Command_Wavelength1(isNullable, false);
                    }
                    // Any other declared type, including a right name in the wrong namespace, is
                    // rejected here rather than read as the general type.
                    throw base.CreateUnknownTypeException(xsiType);
                }
            }
            // Only reached when no subtype was chosen. A nil element declared as the general type,
            // or with no type, yields null.
            if (flag)
            {
                return null;
            }
            UVD_Command_Wavelength1 target = new UVD_Command_Wavelength1();
            bool[] flagArray = new bool[1];
            while (base.Reader.MoveToNextAttribute())
            {
                if (!base.IsXmlnsAttribute(base.Reader.Name))
                {
                    base.UnknownNode(target);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement)
            {
                base.Reader.Skip();
                return target;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int num2 = base.ReaderCount;
            while ((base.Reader.NodeType != XmlNodeType.EndElement) && (base.Reader.NodeType != XmlNodeType.None))
            {
                if (base.Reader.NodeType == XmlNodeType.Element)
                {
                    if (!flagArray[0] && ((base.Reader.LocalName == this.id265_Wavelength) && (base.Reader.NamespaceURI == this.id2_Item)))
                    {
                        // Same parse as the detector-specific readers. A duplicate Wavelength
                        // child is handled by the flag, not by overwriting the value.
                        target.Wavelength = XmlConvert.ToDouble(base.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                    {
                        base.UnknownNode(target, ":Wavelength");
                    }
                }
                else
                {
                    base.UnknownNode(target, ":Wavelength");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref num2);
            }
            base.ReadEndElement();
            return target;
        }

        /// <summary>
        /// Builds a UVD_DetB_Command_PolarityType holding one integer Polarity. It is reached
        /// directly or from Read128_UVD_Command_PolarityType when xsi:type names the DetB polarity
        /// type.
        /// </summary>
        private UVD_DetB_Command_PolarityType Read129_UVD_DetB_Command_PolarityType(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                flag = this.ReadNull();
            }
            // Checks the declared type against id144 only. Any other name or namespace throws
            // before the nil result is honoured.
            if ((checkType && (xsiType != null)) && ((xsiType.Name != this.id144_UVD_DetB_Command_PolarityType) || (xsiType.Namespace != this.id2_Item)))
            {
                throw base.CreateUnknownTypeException(xsiType);
            }
            if (flag)
            {
                return null;
            }
            UVD_DetB_Command_PolarityType target = new UVD_DetB_Command_PolarityType();
            bool[] flagArray = new bool[1];
            while (base.Reader.MoveToNextAttribute())
            {
                if (!base.IsXmlnsAttribute(base.Reader.Name))
                {
                    base.UnknownNode(target);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement)
            {
                base.Reader.Skip();
                return target;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int num2 = base.ReaderCount;
            while ((base.Reader.NodeType != XmlNodeType.EndElement) && (base.Reader.NodeType != XmlNodeType.None))
            {
                if (base.Reader.NodeType == XmlNodeType.Element)
                {
                    // The flag slot guards Polarity here in the same way it guards Wavelength in
                    // the wavelength readers. Only the first Polarity child is taken.
                    if (!flagArray[0] && ((base.Reader.LocalName == this.id281_Polarity) && (base.Reader.NamespaceURI == this.id2_Item)))
                    {
                        // XmlConvert.ToInt32 accepts whole numbers only. "1" becomes 1, "1.0"
                        // throws FormatException, and a value beyond the Int32 range throws
                        // OverflowException.
                        target.Polarity = XmlConvert.ToInt32(base.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                    {
                        // Any child other than a first Polarity, such as a repeated Polarity, goes
                        // to UnknownNode with ":Polarity" as the expected name.
                        base.UnknownNode(target, ":Polarity");
                    }
                }
                else
                {
                    base.UnknownNode(target, ":Polarity");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref num2);
            }
            base.ReadEndElement();
            return target;
        }

        /// <summary>
        /// DetA counterpart of the DetB polarity reader. It differs only in accepting the type name
        /// held in id143.
        /// </summary>
        private UVD_DetA_Command_PolarityType Read132_UVD_DetA_Command_PolarityType(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                flag = this.ReadNull();
            }
            // Rejects any declared type other than the DetA polarity type. A DetB type name here
            // throws instead of being redirected.
            if ((checkType && (xsiType != null)) && ((xsiType.Name != this.id143_UVD_DetA_Command_PolarityType) || (xsiType.Namespace != this.id2_Item)))
            {
                throw base.CreateUnknownTypeException(xsiType);
            }
            if (flag)
            {
                return null;
            }
            UVD_DetA_Command_PolarityType target = new UVD_DetA_Command_PolarityType();
            bool[] flagArray = new bool[1];
            while (base.Reader.MoveToNextAttribute())
            {
                if (!base.IsXmlnsAttribute(base.Reader.Name))
                {
                    base.UnknownNode(target);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement)
            {
                base.Reader.Skip();
                return target;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int num2 = base.ReaderCount;
            while ((base.Reader.NodeType != XmlNodeType.EndElement) && (base.Reader.NodeType != XmlNodeType.None))
            {
                if (base.Reader.NodeType == XmlNodeType.Element)
                {
                    if (!flagArray[0] && ((base.Reader.LocalName == this.id281_Polarity) && (base.Reader.NamespaceURI == this.id2_Item)))
                    {
                        // Uses the same integer parse as the DetB reader, so a fractional or
                        // out-of-range value stops the read with an exception.
                        target.Polarity = XmlConvert.ToInt32(base.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                    {
                        base.UnknownNode(target, ":Polarity");
                    }
                }
                else
                {
                    base.UnknownNode(target, ":Polarity");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref num2);
            }
            base.ReadEndElement();
            return target;
        }

        /// <summary>
        /// Reads the general polarity command, or hands the element to the DetA or DetB reader when
        /// xsi:type names one of them.
        /// </summary>
        private UVD_Command_PolarityType Read128_UVD_Command_PolarityType(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                flag = this.ReadNull();
            }
            if (checkType && (xsiType != null))
            {
                // The general type name skips dispatch. A declared DetA name goes to Read132, a
                // DetB name goes to Read129, and anything else throws.
                if ((xsiType.Name != this.id142_UVD_Command_PolarityType) || (xsiType.Namespace != this.id2_Item))
                {
                    if ((xsiType.Name == this.id143_UVD_DetA_Command_PolarityType) && (xsiType.Namespace == this.id2_Item))
                    {
                        return this.Read132_UVD_DetA_Command_PolarityType(isNullable, false);
                    }
                    if ((xsiType.Name == this.id144_UVD_DetB_Command_PolarityType) && (xsiType.Namespace == this.id2_Item))
                    {
                        return this.Read129_UVD_DetB_Command_PolarityType(isNullable, false);
                    }
                    throw base.CreateUnknownTypeException(xsiType);
                }
            }
            // Nil is honoured only after dispatch. A nil element that declares a subtype is passed
            // to that subtype's reader instead of returning null here.
            if (flag)
            {
                return null;
            }
            UVD_Command_PolarityType target = new UVD_Command_PolarityType();
            bool[] flagArray = new bool[1];
            while (base.Reader.MoveToNextAttribute())
            {
                if (!base.IsXmlnsAttribute(base.Reader.Name))
                {
                    base.UnknownNode(target);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement)
            {
                base.Reader.Skip();
                return target;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int num2 = base.ReaderCount;
            while ((base.Reader.NodeType != XmlNodeType.EndElement) && (base.Reader.NodeType != XmlNodeType.None))
            {
                if (base.Reader.NodeType == XmlNodeType.Element)
                {
                    if (!flagArray[0] && ((base.Reader.LocalName == this.id281_Polarity) && (base.Reader.NamespaceURI == this.id2_Item)))
                    {
                        // Same integer parse as the subtype readers. Both the DetA and the general
                        // reader test id281_Polarity for the element name.
                        target.Polarity = XmlConvert.ToInt32(base.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                    {
                        base.UnknownNode(target, ":Polarity");
                    }
                }
                else
                {
                    base.UnknownNode(target, ":Polarity");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref num2);
            }
            base.ReadEndElement();
            return target;
        }

        /// <summary>
        /// Builds a UVD_DetA_Command_RecorderOutputRange whose single double member, RecorderRange,
        /// comes from a child element. Its name takes the odd form Read131_Item, and Read130_Item
        /// is the general reader that can call it.
        /// </summary>
        private UVD_DetA_Command_RecorderOutputRange Read131_Item(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                flag = this.ReadNull();
            }
            // The type check compares against id141_Item. That is the same name Read130_Item tests
            // before sending an element to this method.
            if ((checkType && (xsiType != null)) && ((xsiType.Name != this.id141_Item) || (xsiType.Namespace != this.id2_Item)))
            {
                throw base.CreateUnknownTypeException(xsiType);
            }
            if (flag)
            {
                return null;
            }
            UVD_DetA_Command_RecorderOutputRange target = new UVD_DetA_Command_RecorderOutputRange();
            bool[] flagArray = new bool[1];
            while (base.Reader.MoveToNextAttribute())
            {
                if (!base.IsXmlnsAttribute(base.Reader.Name))
                {
                    base.UnknownNode(target);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement)
            {
                base.Reader.Skip();
                return target;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int num2 = base.ReaderCount;
            while ((base.Reader.NodeType != XmlNodeType.EndElement) && (base.Reader.NodeType != XmlNodeType.None))
            {
                if (base.Reader.NodeType == XmlNodeType.Element)
                {
                    // Only the first RecorderRange child is taken. The element name comes from
                    // id271_RecorderRange, which the other two recorder readers also use.
                    if (!flagArray[0] && ((base.Reader.LocalName == this.id271_RecorderRange) && (base.Reader.NamespaceURI == this.id2_Item)))
                    {
                        // Parsed as a double in XML number format. For example, "0.5" gives 0.5,
                        // while a comma decimal separator throws FormatException.
                        target.RecorderRange = XmlConvert.ToDouble(base.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                    {
                        base.UnknownNode(target, ":RecorderRange");
                    }
                }
                else
                {
                    base.UnknownNode(target, ":RecorderRange");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref num2);
            }
            base.ReadEndElement();
            return target;
        }

        /// <summary>
        /// DetB counterpart of Read131_Item. It accepts the type name in id140_Item and reads
        /// RecorderRange the same way.
        /// </summary>
        private UVD_DetB_Command_RecorderOutputRange Read156_Item(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                flag = this.ReadNull();
            }
            // A mismatch in either the name or the namespace throws. A nil element is only turned
            // into null after this check passes.
            if ((checkType && (xsiType != null)) && ((xsiType.Name != this.id140_Item) || (xsiType.Namespace != this.id2_Item)))
            {
                throw base.CreateUnknownTypeException(xsiType);
            }
            if (flag)
            {
                return null;
            }
            UVD_DetB_Command_RecorderOutputRange target = new UVD_DetB_Command_RecorderOutputRange();
            bool[] flagArray = new bool[1];
            while (base.Reader.MoveToNextAttribute())
            {
                if (!base.IsXmlnsAttribute(base.Reader.Name))
                {
                    base.UnknownNode(target);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement)
            {
                base.Reader.Skip();
                return target;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int num2 = base.ReaderCount;
            while ((base.Reader.NodeType != XmlNodeType.EndElement) && (base.Reader.NodeType != XmlNodeType.None))
            {
                if (base.Reader.NodeType == XmlNodeType.Element)
                {
                    if (!flagArray[0] && ((base.Reader.LocalName == this.id271_RecorderRange) && (base.Reader.NamespaceURI == this.id2_Item)))
                    {
                        // Same double parse as the DetA recorder reader. Extra RecorderRange
                        // children are reported as unknown, not parsed.
                        target.RecorderRange = XmlConvert.ToDouble(base.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                    {
                        base.UnknownNode(target, ":RecorderRange");
                    }
                }
                else
                {
                    base.UnknownNode(target, ":RecorderRange");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref num2);
            }
            base.ReadEndElement();
            return target;
        }

        /// <summary>
        /// Reads the general recorder output range command. It redirects to Read156_Item or
        /// Read131_Item when xsi:type names a detector-specific type.
        /// </summary>
        private UVD_Command_RecorderOutputRange Read130_Item(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                flag = this.ReadNull();
            }
            if (checkType && (xsiType != null))
            {
                // Only a name other than id139_Item reaches the subtype tests. Because the two
                // subtype names are tested separately, the order of the two checks does not change
                // which reader is chosen.
                if ((xsiType.Name != this.id139_Item) || (xsiType.Namespace != this.id2_Item))
                {
                    if ((xsiType.Name == this.id140_Item) && (xsiType.Namespace == this.id2_Item))
                    {
                        // id140_Item matches the type that Read156_Item itself accepts, so the
                        // element is read there as a DetB recorder range.
                        return this.Read156_Item(isNullable, false);
                    }
                    if ((xsiType.Name == this.id141_Item) && (xsiType.Namespace == this.id2_Item))
                    {
                        // id141_Item leads to the DetA reader. A name that matches neither falls
                        // through to the exception.
                        return this.Read131_Item(isNullable, false);
                    }
                    throw base.CreateUnknownTypeException(xsiType);
                }
            }
            if (flag)
            {
                return null;
            }
            UVD_Command_RecorderOutputRange target = new UVD_Command_RecorderOutputRange();
            bool[] flagArray = new bool[1];
            while (base.Reader.MoveToNextAttribute())
            {
                if (!base.IsXmlnsAttribute(base.Reader.Name))
                {
                    base.UnknownNode(target);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement)
            {
                base.Reader.Skip();
                return target;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int num2 = base.ReaderCount;
            while ((base.Reader.NodeType != XmlNodeType.EndElement) && (base.Reader.NodeType != XmlNodeType.None))
            {
                if (base.Reader.NodeType == XmlNodeType.Element)
                {
                    if (!flagArray[0] && ((base.Reader.LocalName == this.id271_RecorderRange) && (base.Reader.NamespaceURI == this.id2_Item)))
                    {
                        // Same parse as the subtype readers. If the element is empty or has no
                        // RecorderRange child, RecorderRange keeps its constructor value.
                        target.RecorderRange = XmlConvert.ToDouble(base.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                    {
                        base.UnknownNode(target, ":RecorderRange");
                    }
                }
                else
                {
                    base.UnknownNode(target, ":RecorderRange");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref num2);
            }
            base.ReadEndElement();
            return target;
        }

        /// <summary>
        /// Builds a UVD_DetA_Command_Response holding the integer Response. It is reached directly
        /// or from Read133_UVD_Command_Response.
        /// </summary>
        private UVD_DetA_Command_Response Read134_UVD_DetA_Command_Response(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                flag = this.ReadNull();
            }
            // The declared type must be the DetA response name in id138, in the id2_Item
            // namespace.
            if ((checkType && (xsiType != null)) && ((xsiType.Name != this.id138_UVD_DetA_Command_Response) || (xsiType.Namespace != this.id2_Item)))
            {
                throw base.CreateUnknownTypeException(xsiType);
            }
            if (flag)
            {
                return null;
            }
            UVD_DetA_Command_Response target = new UVD_DetA_Command_Response();
            bool[] flagArray = new bool[1];
            while (base.Reader.MoveToNextAttribute())
            {
                if (!base.IsXmlnsAttribute(base.Reader.Name))
                {
                    base.UnknownNode(target);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement)
            {
                base.Reader.Skip();
                return target;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int num2 = base.ReaderCount;
            while ((base.Reader.NodeType != XmlNodeType.EndElement) && (base.Reader.NodeType != XmlNodeType.None))
            {
                if (base.Reader.NodeType == XmlNodeType.Element)
                {
                    if (!flagArray[0] && ((base.Reader.LocalName == this.id268_Response) && (base.Reader.NamespaceURI == this.id2_Item)))
                    {
                        // ToInt32 parses the whole-number text. A value such as "2.5" or one past
                        // the Int32 range throws and stops the read.
                        target.Response = XmlConvert.ToInt32(base.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                    {
                        base.UnknownNode(target, ":Response");
                    }
                }
                else
                {
                    base.UnknownNode(target, ":Response");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref num2);
            }
            base.ReadEndElement();
            return target;
        }

        /// <summary>
        /// DetB response reader. It is identical to the DetA one except that it accepts the type
        /// name held in id137.
        /// </summary>
        private UVD_DetB_Command_Response Read152_UVD_DetB_Command_Response(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                flag = this.ReadNull();
            }
            // Accepts only the DetB response name. A nil element with a mismatched xsi:type throws
            // rather than returning null.
            if ((checkType && (xsiType != null)) && ((xsiType.Name != this.id137_UVD_DetB_Command_Response) || (xsiType.Namespace != this.id2_Item)))
            {
                throw base.CreateUnknownTypeException(xsiType);
            }
            if (flag)
            {
                return null;
            }
            UVD_DetB_Command_Response target = new UVD_DetB_Command_Response();
            bool[] flagArray = new bool[1];
            while (base.Reader.MoveToNextAttribute())
            {
                if (!base.IsXmlnsAttribute(base.Reader.Name))
                {
                    base.UnknownNode(target);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement)
            {
                base.Reader.Skip();
                return target;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int num2 = base.ReaderCount;
            while ((base.Reader.NodeType != XmlNodeType.EndElement) && (base.Reader.NodeType != XmlNodeType.None))
            {
                if (base.Reader.NodeType == XmlNodeType.Element)
                {
                    if (!flagArray[0] && ((base.Reader.LocalName == this.id268_Response) && (base.Reader.NamespaceURI == this.id2_Item)))
                    {
                        // Same integer parse as the DetA reader. Only the first Response child
                        // counts.
                        target.Response = XmlConvert.ToInt32(base.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                    {
                        base.UnknownNode(target, ":Response");
                    }
                }
                else
                {
                    base.UnknownNode(target, ":Response");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref num2);
            }
            base.ReadEndElement();
            return target;
        }

        /// <summary>
        /// Reads the general response command or redirects to a detector-specific reader. Unlike
        /// the other general readers, it checks DetB before DetA, which makes no difference because
        /// the names are distinct.
        /// </summary>
        private UVD_Command_Response Read133_UVD_Command_Response(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                flag = this.ReadNull();
            }
            if (checkType && (xsiType != null))
            {
                // When the declared type is the general response type, the element is read below
                // as UVD_Command_Response.
                if ((xsiType.Name != this.id136_UVD_Command_Response) || (xsiType.Namespace != this.id2_Item))
                {
                    if ((xsiType.Name == this.id137_UVD_DetB_Command_Response) && (xsiType.Namespace == this.id2_Item))
                    {
                        return this.Read152_UVD_DetB_Command_Response(isNullable, false);
                    }
                    if ((xsiType.Name == this.id138_UVD_DetA_Command_Response) && (xsiType.Namespace == this.id2_Item))
                    {
                        return this.Read134_UVD_DetA_Command_Response(isNullable, false);
                    }
                    // A declared type that is neither the general response type nor one of its two
                    // detector variants throws.
                    throw base.CreateUnknownTypeException(xsiType);
                }
            }
            if (flag)
            {
                return null;
            }
            UVD_Command_Response target = new UVD_Command_Response();
            bool[] flagArray = new bool[1];
            while (base.Reader.MoveToNextAttribute())
            {
                if (!base.IsXmlnsAttribute(base.Reader.Name))
                {
                    base.UnknownNode(target);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement)
            {
                base.Reader.Skip();
                return target;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int num2 = base.ReaderCount;
            while ((base.Reader.NodeType != XmlNodeType.EndElement) && (base.Reader.NodeType != XmlNodeType.None))
            {
                if (base.Reader.NodeType == XmlNodeType.Element)
                {
                    if (!flagArray[0] && ((base.Reader.LocalName == this.id268_Response) && (base.Reader.NamespaceURI == this.id2_Item)))
                    {
                        // Response is parsed as an integer here just as in the subtype readers.
                        target.Response = XmlConvert.ToInt32(base.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                    {
                        base.UnknownNode(target, ":Response");
                    }
                }
                else
                {
                    base.UnknownNode(target, ":Response");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref num2);
            }
            base.ReadEndElement();
            return target;
        }

        /// <summary>
        /// Builds a UVD_DetA_Command_Lamp holding the integer Lamp. No reader here dispatches to it
        /// through xsi:type, so only callers that name this type directly reach it.
        /// </summary>
        private UVD_DetA_Command_Lamp Read136_UVD_DetA_Command_Lamp(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                flag = this.ReadNull();
            }
            // Accepts only the DetA lamp type name from id135. Any other declared type throws.
            if ((checkType && (xsiType != null)) && ((xsiType.Name != this.id135_UVD_DetA_Command_Lamp) || (xsiType.Namespace != this.id2_Item)))
            {
                throw base.CreateUnknownTypeException(xsiType);
            }
            if (flag)
            {
                return null;
            }
            UVD_DetA_Command_Lamp target = new UVD_DetA_Command_Lamp();
            bool[] flagArray = new bool[1];
            while (base.Reader.MoveToNextAttribute())
            {
                if (!base.IsXmlnsAttribute(base.Reader.Name))
                {
                    base.UnknownNode(target);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement)
            {
                base.Reader.Skip();
                return target;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int num2 = base.ReaderCount;
            while ((base.Reader.NodeType != XmlNodeType.EndElement) && (base.Reader.NodeType != XmlNodeType.None))
            {
                if (base.Reader.NodeType == XmlNodeType.Element)
                {
                    if (!flagArray[0] && ((base.Reader.LocalName == this.id282_Lamp) && (base.Reader.NamespaceURI == this.id2_Item)))
                    {
                        // Lamp is an integer, so text such as "1" parses and "on" throws
                        // FormatException. A repeated Lamp element goes to UnknownNode instead.
                        target.Lamp = XmlConvert.ToInt32(base.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                    {
                        base.UnknownNode(target, ":Lamp");
                    }
                }
                else
                {
                    base.UnknownNode(target, ":Lamp");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref num2);
            }
            base.ReadEndElement();
            return target;
        }

        /// <summary>
        /// DetB lamp reader. It matches the DetA one except for the accepted type name, held in
        /// id134.
        /// </summary>
        private UVD_DetB_Command_Lamp Read153_UVD_DetB_Command_Lamp(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                flag = this.ReadNull();
            }
            // Checks the declared type before honouring nil, in the same order as every reader
            // here.
            if ((checkType && (xsiType != null)) && ((xsiType.Name != this.id134_UVD_DetB_Command_Lamp) || (xsiType.Namespace != this.id2_Item)))
            {
                throw base.CreateUnknownTypeException(xsiType);
            }
            if (flag)
            {
                return null;
            }
            UVD_DetB_Command_Lamp target = new UVD_DetB_Command_Lamp();
            bool[] flagArray = new bool[1];
            while (base.Reader.MoveToNextAttribute())
            {
                if (!base.IsXmlnsAttribute(base.Reader.Name))
                {
                    base.UnknownNode(target);
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement)
            {
                base.Reader.Skip();
                return target;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations = 0;
            int num2 = base.ReaderCount;
            while ((base.Reader.NodeType != XmlNodeType.EndElement) && (base.Reader.NodeType != XmlNodeType.None))
            {
                if (base.Reader.NodeType == XmlNodeType.Element)
                {
                    if (!flagArray[0] && ((base.Reader.LocalName == this.id282_Lamp) && (base.Reader.NamespaceURI == this.id2_Item)))
                    {
                        // Same integer parse as the DetA lamp reader. Only the first Lamp child is
                        // assigned.
                        target.Lamp = XmlConvert.ToInt32(base.Reader.ReadElementString());
                        flagArray[0] = true;
                    }
                    else
                    {
                        base.UnknownNode(target, ":Lamp");
                    }
                }
                else
                {
                    base.UnknownNode(target, ":Lamp");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations, ref num2);
            }
            base.ReadEndElement();
            // Returns after the closing tag has been consumed, so the caller's loop continues with
            // the next sibling element.
            return target;
        }
    }
}
