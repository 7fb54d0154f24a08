/*
 * Reads XML method data into oven, autosampler and FLD wavelength command objects by moving the
 * base class's XmlReader through the XmlSerializationReader helpers. The readers for base types
 * (Read55, Read59, Read63, Read64, Read66, Read68) look at xsi:type and pass the element to the
 * reader of the matching derived type, with checkType false so the type is not checked twice. If
 * no derived type is recognized, a base-type element is an error unless it is nil. Each concrete
 * reader creates its object and reports non-namespace attributes as unknown. It then walks the
 * children up to the end tag, fills at most one mapped child (Rv or Wavelength) and passes
 * everything else to UnknownNode. The reader's position is the only shared state: each method
 * starts on the element's start tag, and a concrete reader that returns normally leaves the reader
 * past that element.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData
{
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using static Calvetix.LCDriver.CommonData.TimeProgramData;

    /// <summary>
    /// XmlSerializationReaderMethodData
    /// </summary>
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
    {
        /// <summary>
        /// Reads an Integrated_Oven_Command_Valve_Position, whose one mapped child is Rv, parsed as
        /// an integer. Read55_Integrated_Oven_Command sends elements here when xsi:type names
        /// id189_Item.
        /// </summary>
        private Integrated_Oven_Command_Valve_Position Read54_Item(bool isNullable, bool checkType)
        {
            // xsi:type is looked up only when checkType is true. Callers that have already matched
            // the type pass false, and xsiType stays null.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // ReadNull reports whether the element is marked nil. With isNullable false no nil
            // mark is looked for, so isNull stays false and an object is always built.
            if (isNullable) isNull = this.ReadNull();

            if (checkType)
            {
                // An element with no xsi:type, or with exactly this type name in namespace
                // id2_Item, is accepted, and any other name throws. The casts to object make ==
                // compare references rather than text, so a name matches only when the reader
                // returns the same string instance that the id field holds.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id189_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // Returning before construction means a nil element gives null, not an instance with
            // default values.
            if (isNull) return null;
            Integrated_Oven_Command_Valve_Position o = new Integrated_Oven_Command_Valve_Position();
            // Slot 0 records that Rv has been read. A second Rv element then fails the check below
            // and goes to UnknownNode, so the first value is kept, not overwritten.
            bool[] paramsRead = new bool[1];
            // Goes through every attribute on the start tag. Namespace declarations are let
            // through quietly; because this type maps no attributes, any other attribute is
            // reported to UnknownNode.
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    UnknownNode(o);
                }
            }
            // Moves back from the attributes to the element node, because IsEmptyElement and
            // ReadStartElement both need the reader positioned there.
            this.Reader.MoveToElement();
            // A self-closing element such as <X/> has no content and no end tag. Skip steps past
            // it and the object is returned with Rv never set.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            // Consumes the start tag. MoveToContent then skips whitespace, comments and processing
            // instructions, so the loop starts on the first real child or on the end tag.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations29 = 0;
            // The pass counter and the reader count taken here go to CheckReaderCount on every
            // pass, so the base class can spot a loop that has stopped moving the reader forward.
            int readerCount29 = this.ReaderCount;
            // Stops at the element's end tag, or at node type None when the input runs out, so a
            // truncated document cannot keep the loop running forever.
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Rv is matched on local name and namespace, both compared by reference with
                    // id247_Rv and id2_Item. Children may come in any order, but only the first Rv
                    // counts.
                    if (!paramsRead[0] && ((object)this.Reader.LocalName == (object)this.id247_Rv && (object)this.Reader.NamespaceURI == (object)this.id2_Item))
                    {
                        // XmlConvert.ToInt32 reads the culture-independent XML number form and
                        // throws on text that is not an integer or does not fit in Int32. For
                        // <Rv>3</Rv>, Rv becomes 3. ReadElementString also consumes the Rv end
                        // tag, which moves the loop on.
                        o.Rv = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else
                    {
                        // A child with another name, or a repeated Rv, is handed to UnknownNode;
                        // ':Rv' names the element that was expected.
                        UnknownNode((object)o, ":Rv");
                    }
                }
                else
                {
                    // Text or other non-element content directly inside the element is reported to
                    // UnknownNode in the same way, which also moves the reader past it.
                    UnknownNode((object)o, ":Rv");
                }
                // Skips any whitespace or comments after the child just handled, so the loop
                // condition sees the next meaningful node.
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations29, ref readerCount29);
            }
            // Consumes the element's end tag so the caller continues with the next sibling.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a field declared as Integrated_Oven_Command by choosing a concrete reader from
        /// xsi:type: id189_Item goes to Read54_Item, id190_Integrated_Oven_Command_Off to
        /// Read53_Integrated_Oven_Command_Off, and id191_Item to Read52_Item.
        /// </summary>
        private Integrated_Oven_Command Read55_Integrated_Oven_Command(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            // With checkType false the whole xsi:type chain is skipped, so the method can only
            // return null for a nil element or throw.
            if (checkType)
            {
                // An element with no xsi:type, or one naming the base type itself, passes this
                // check but reaches the abstract-type exception below unless it is nil. Derived
                // readers get the caller's isNullable and false for checkType. Any other type name
                // throws as unknown.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id188_Integrated_Oven_Command && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else if ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id189_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)
                    return this.Read54_Item(isNullable, false);
                else if ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id190_Integrated_Oven_Command_Off && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)
                    return this.Read53_Integrated_Oven_Command_Off(isNullable, false);
                else if ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id191_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)
                    return this.Read52_Item(isNullable, false);
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // Reached only when no derived type was chosen; a nil element then gives null.
            if (isNull) return null;
            // Without a derived type there is no concrete class to create. An element that is not
            // nil and has no xsi:type therefore fails here rather than producing an object.
            throw this.CreateAbstractTypeException("Integrated_Oven_Command", @"");
        }

        /// <summary>
        /// Reads an Autosampler_Command_Rinse, a type with no mapped attributes or children. The
        /// result is a fresh instance, and any content is reported to UnknownNode.
        /// Read59_Autosampler_Command sends elements here for type id187_Autosampler_Command_Rinse.
        /// </summary>
        private Autosampler_Command_Rinse Read56_Autosampler_Command_Rinse(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType)
            {
                // Accepts a missing xsi:type or the name id187_Autosampler_Command_Rinse in
                // namespace id2_Item. Another name throws, even if it belongs to a related
                // autosampler command.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id187_Autosampler_Command_Rinse && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // A nil element gives null before anything is created.
            if (isNull) return null;
            Autosampler_Command_Rinse o = new Autosampler_Command_Rinse();
            // The flag array has no slots because no child element is mapped, so nothing has to be
            // tracked.
            bool[] paramsRead = new bool[0];
            // Every attribute other than a namespace declaration counts as unknown, since this
            // type maps none.
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            // The self-closing form, as in <Rinse/>, is the expected shape. Skip moves past it and
            // the new instance is returned at once.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations32 = 0;
            int readerCount32 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                // Every child element is unknown for this type. The empty expected-name string
                // passed to UnknownNode shows that no child is expected.
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    {
                        UnknownNode((object)o, "");
                    }
                }
                else
                {
                    // Non-element content such as text is reported the same way.
                    UnknownNode((object)o, "");
                }
                this.Reader.MoveToContent();
                // UnknownNode consumes the node it is given, and that is what moves this loop
                // forward. CheckReaderCount watches that this keeps happening.
                CheckReaderCount(ref whileIterations32, ref readerCount32);
            }
            // Consumes the end tag of a non-empty element, such as one that held only whitespace
            // or unknown children.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads an Autosampler_Command_Inject, built the same way as the rinse command: no
        /// attributes or children are mapped, so the instance only shows which derived type was
        /// named. It is reached through Read59_Autosampler_Command for
        /// id186_Autosampler_Command_Inject.
        /// </summary>
        private Autosampler_Command_Inject Read57_Autosampler_Command_Inject(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType)
            {
                // Only a missing xsi:type or id186_Autosampler_Command_Inject in namespace
                // id2_Item is accepted; any other name throws.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id186_Autosampler_Command_Inject && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // Nil gives null, so callers must accept a null command when they allow nil.
            if (isNull) return null;
            Autosampler_Command_Inject o = new Autosampler_Command_Inject();
            bool[] paramsRead = new bool[0];
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            // Returns to the element node after the attribute pass, so the empty-element check
            // below sees the element and not its last attribute.
            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement)
            {
                // For <Inject/> the reader moves past the element and the default instance is
                // returned.
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations33 = 0;
            int readerCount33 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    {
                        // Any child element is reported as unknown, since no child is mapped.
                        UnknownNode((object)o, "");
                    }
                }
                else
                {
                    UnknownNode((object)o, "");
                }
                this.Reader.MoveToContent();
                // Confirms through the base class that the reader moved during this pass, which
                // UnknownNode provides by consuming the node.
                CheckReaderCount(ref whileIterations33, ref readerCount33);
            }
            // The end tag is consumed only on the non-empty path; the empty path has already
            // returned.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads an Autosampler_Command_Spurge with no mapped members, following the rinse and
        /// inject readers. Read59_Autosampler_Command sends id185_Autosampler_Command_Spurge here.
        /// </summary>
        private Autosampler_Command_Spurge Read58_Autosampler_Command_Spurge(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType)
            {
                // Accepts a missing xsi:type or id185_Autosampler_Command_Spurge in namespace
                // id2_Item; other names throw.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id185_Autosampler_Command_Spurge && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // A nil element gives null without creating an instance.
            if (isNull) return null;
            Autosampler_Command_Spurge o = new Autosampler_Command_Spurge();
            bool[] paramsRead = new bool[0];
            // Non-namespace attributes go to UnknownNode one by one, leaving the reader on the
            // last attribute; the next call moves it back.
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element returns a default instance straight after Skip.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations34 = 0;
            int readerCount34 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    {
                        // No child is mapped, so every child element goes to UnknownNode with an
                        // empty expected-name list.
                        UnknownNode((object)o, "");
                    }
                }
                else
                {
                    UnknownNode((object)o, "");
                }
                this.Reader.MoveToContent();
                // Stops a pass that did not move the reader from repeating without end.
                CheckReaderCount(ref whileIterations34, ref readerCount34);
            }
            // Consumes the closing tag and leaves the reader on the following sibling.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a field declared as Autosampler_Command. By xsi:type, id185 goes to
        /// Read58_Autosampler_Command_Spurge, id186 to Read57_Autosampler_Command_Inject and id187
        /// to Read56_Autosampler_Command_Rinse.
        /// </summary>
        private Autosampler_Command Read59_Autosampler_Command(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            // The derived-type check runs before the nil check, so an element with a recognized
            // xsi:type is handed on whether or not it is nil.
            if (checkType)
            {
                // A missing xsi:type or the base name id184_Autosampler_Command passes this chain,
                // but no instance of the base can be made, so such an element then ends at the
                // exception below unless it is nil. Each branch passes false for checkType because
                // the name is already matched, and an unrecognized name throws.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id184_Autosampler_Command && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else if ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id185_Autosampler_Command_Spurge && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)
                    return this.Read58_Autosampler_Command_Spurge(isNullable, false);
                else if ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id186_Autosampler_Command_Inject && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)
                    return this.Read57_Autosampler_Command_Inject(isNullable, false);
                else if ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id187_Autosampler_Command_Rinse && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)
                    return this.Read56_Autosampler_Command_Rinse(isNullable, false);
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // Gives null for a nil element when no derived type was chosen.
            if (isNull) return null;
            // Reached for an element without a derived xsi:type that is not nil. For example, a
            // non-nil element with no xsi:type throws here.
            throw this.CreateAbstractTypeException("Autosampler_Command", @"");
        }

        /// <summary>
        /// Reads an Integrated_Autosampler_Command_Rinse, which has no mapped members. It is chosen
        /// by Read63_Integrated_Autosampler_Command for id183_Item.
        /// </summary>
        private Integrated_Autosampler_Command_Rinse Read60_Item(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType)
            {
                // Accepts a missing xsi:type or id183_Item in namespace id2_Item; other names
                // throw.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id183_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // A nil element gives null before construction.
            if (isNull) return null;
            Integrated_Autosampler_Command_Rinse o = new Integrated_Autosampler_Command_Rinse();
            // No flag slots, because this type reads no child values.
            bool[] paramsRead = new bool[0];
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            // An empty element returns the new instance at once.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations35 = 0;
            int readerCount35 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    {
                        // Every child element is unknown, so the expected-name list is empty.
                        UnknownNode((object)o, "");
                    }
                }
                else
                {
                    UnknownNode((object)o, "");
                }
                this.Reader.MoveToContent();
                // Catches a pass in which the reader did not advance.
                CheckReaderCount(ref whileIterations35, ref readerCount35);
            }
            // Consumes the end tag after the unknown content has been skipped.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads an Integrated_Autosampler_Command_Inject with no mapped members.
        /// Read63_Integrated_Autosampler_Command chooses it for id182_Item.
        /// </summary>
        private Integrated_Autosampler_Command_Inject Read61_Item(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType)
            {
                // Accepts a missing xsi:type or id182_Item in namespace id2_Item; anything else
                // throws.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id182_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // Nil gives null.
            if (isNull) return null;
            Integrated_Autosampler_Command_Inject o = new Integrated_Autosampler_Command_Inject();
            bool[] paramsRead = new bool[0];
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            // The self-closing form is returned at once as a default instance.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations36 = 0;
            int readerCount36 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    {
                        // Child elements are reported as unknown, since none is mapped.
                        UnknownNode((object)o, "");
                    }
                }
                else
                {
                    UnknownNode((object)o, "");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations36, ref readerCount36);
            }
            // Consumes the end tag of a non-empty element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads an Integrated_Autosampler_Command_Spurge with no mapped members. It is reached
        /// from Read63_Integrated_Autosampler_Command for id181_Item.
        /// </summary>
        private Integrated_Autosampler_Command_Spurge Read62_Item(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType)
            {
                // Accepts a missing xsi:type or id181_Item in namespace id2_Item; other names
                // throw.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id181_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // Nil gives null.
            if (isNull) return null;
            Integrated_Autosampler_Command_Spurge o = new Integrated_Autosampler_Command_Spurge();
            bool[] paramsRead = new bool[0];
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            // An empty element returns a default instance at once.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations37 = 0;
            int readerCount37 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    {
                        // All child elements are unknown here.
                        UnknownNode((object)o, "");
                    }
                }
                else
                {
                    UnknownNode((object)o, "");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations37, ref readerCount37);
            }
            // Consumes the end tag and returns the instance.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a field declared as Integrated_Autosampler_Command. By xsi:type, id181_Item goes
        /// to Read62_Item, id182_Item to Read61_Item and id183_Item to Read60_Item.
        /// </summary>
        private Integrated_Autosampler_Command Read63_Integrated_Autosampler_Command(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            // With checkType false the chain is skipped and the method can only return null or
            // throw.
            if (checkType)
            {
                // A missing xsi:type or the base name id180_Integrated_Autosampler_Command matches
                // no derived type, so such an element falls through to the exception below unless
                // it is nil. An unknown name throws at the end of the chain.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id180_Integrated_Autosampler_Command && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else if ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id181_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)
                    return this.Read62_Item(isNullable, false);
                else if ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id182_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)
                    return this.Read61_Item(isNullable, false);
                else if ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id183_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)
                    return this.Read60_Item(isNullable, false);
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // Nil gives null when no derived type was chosen.
            if (isNull) return null;
            // The base type cannot be created directly, so an element that is not nil and has no
            // derived xsi:type ends here.
            throw this.CreateAbstractTypeException("Integrated_Autosampler_Command", @"");
        }

        /// <summary>
        /// Reads an FLD_DetA_Command_ExcitationWavelength1, whose one mapped child is Wavelength,
        /// parsed as a double. Read64_Item chooses it for id179_Item.
        /// </summary>
        private FLD_DetA_Command_ExcitationWavelength1 Read65_Item(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType)
            {
                // Accepts a missing xsi:type or id179_Item in namespace id2_Item; other names
                // throw.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id179_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // Nil gives null before the object exists.
            if (isNull) return null;
            FLD_DetA_Command_ExcitationWavelength1 o = new FLD_DetA_Command_ExcitationWavelength1();
            // Slot 0 records that Wavelength has been read, so only the first Wavelength child
            // sets the value.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            // For a self-closing element the object is returned with Wavelength never set.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations53 = 0;
            int readerCount53 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Wavelength is matched by reference with id248_Wavelength and id2_Item, the
                    // same pair every wavelength reader here uses.
                    if (!paramsRead[0] && ((object)this.Reader.LocalName == (object)this.id248_Wavelength && (object)this.Reader.NamespaceURI == (object)this.id2_Item))
                    {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else
                    {
                        // A repeated Wavelength or any other child element goes to UnknownNode,
                        // with ':Wavelength' as the expected name.
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else
                {
                    // Non-element content directly inside the element is reported the same way.
                    UnknownNode((object)o, ":Wavelength");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations53, ref readerCount53);
            }
            // Consumes the end tag after the single value has been read.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads an FLD_DetB_Command_ExcitationWavelength1 with the same one-double layout as the
        /// DetA reader; only the accepted type name differs. Read64_Item chooses it for id178_Item.
        /// </summary>
        private FLD_DetB_Command_ExcitationWavelength1 Read100_Item(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType)
            {
                // Accepts a missing xsi:type or id178_Item in namespace id2_Item; other names
                // throw.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id178_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // Nil gives null.
            if (isNull) return null;
            FLD_DetB_Command_ExcitationWavelength1 o = new FLD_DetB_Command_ExcitationWavelength1();
            // Slot 0 guards Wavelength against being set twice.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            // An empty element returns without a Wavelength value.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations54 = 0;
            int readerCount54 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // The first child matching id248_Wavelength is read; later ones fall to
                    // UnknownNode.
                    if (!paramsRead[0] && ((object)this.Reader.LocalName == (object)this.id248_Wavelength && (object)this.Reader.NamespaceURI == (object)this.id2_Item))
                    {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else
                    {
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else
                {
                    UnknownNode((object)o, ":Wavelength");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations54, ref readerCount54);
            }
            // Consumes the end tag.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a field declared as FLD_Command_ExcitationWavelength1 by xsi:type: id178_Item goes
        /// to Read100_Item (DetB) and id179_Item to Read65_Item (DetA).
        /// </summary>
        private FLD_Command_ExcitationWavelength1 Read64_Item(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType)
            {
                // A missing xsi:type or the base name id177_Item matches neither detector, so the
                // element falls through to the exception below unless it is nil. Any other name
                // throws.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id177_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else if ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id178_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)
                    return this.Read100_Item(isNullable, false);
                else if ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id179_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)
                    return this.Read65_Item(isNullable, false);
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // Nil gives null when no detector type was chosen.
            if (isNull) return null;
            // An element that is not nil and has no detector-specific xsi:type throws, because the
            // base type cannot be created directly.
            throw this.CreateAbstractTypeException("FLD_Command_ExcitationWavelength1", @"");
        }

        /// <summary>
        /// Reads an FLD_DetA_Command_EmissionWavelength1 holding one double, Wavelength.
        /// Read66_Item chooses it for id176_Item.
        /// </summary>
        private FLD_DetA_Command_EmissionWavelength1 Read67_Item(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType)
            {
                // Accepts a missing xsi:type or id176_Item in namespace id2_Item; other names
                // throw.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id176_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // Nil gives null.
            if (isNull) return null;
            FLD_DetA_Command_EmissionWavelength1 o = new FLD_DetA_Command_EmissionWavelength1();
            // Slot 0 marks that Wavelength has been taken.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element returns with Wavelength never set.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations55 = 0;
            int readerCount55 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Matches the Wavelength child by reference on name and namespace.
                    if (!paramsRead[0] && ((object)this.Reader.LocalName == (object)this.id248_Wavelength && (object)this.Reader.NamespaceURI == (object)this.id2_Item))
                    {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else
                    {
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else
                {
                    UnknownNode((object)o, ":Wavelength");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations55, ref readerCount55);
            }
            // Consumes the end tag.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads an FLD_DetB_Command_EmissionWavelength1, the DetB form of the emission reader with
        /// the same Wavelength child. Read66_Item chooses it for id175_Item.
        /// </summary>
        private FLD_DetB_Command_EmissionWavelength1 Read101_Item(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType)
            {
                // Accepts a missing xsi:type or id175_Item in namespace id2_Item; other names
                // throw.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id175_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // Nil gives null.
            if (isNull) return null;
            FLD_DetB_Command_EmissionWavelength1 o = new FLD_DetB_Command_EmissionWavelength1();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            // An empty element returns a default instance.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations56 = 0;
            int readerCount56 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Only the first Wavelength is read; repeats go to UnknownNode.
                    if (!paramsRead[0] && ((object)this.Reader.LocalName == (object)this.id248_Wavelength && (object)this.Reader.NamespaceURI == (object)this.id2_Item))
                    {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else
                    {
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else
                {
                    UnknownNode((object)o, ":Wavelength");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations56, ref readerCount56);
            }
            // Consumes the end tag.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a field declared as FLD_Command_EmissionWavelength1: id175_Item goes to
        /// Read101_Item (DetB) and id176_Item to Read67_Item (DetA).
        /// </summary>
        private FLD_Command_EmissionWavelength1 Read66_Item(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType)
            {
                // A missing xsi:type or the base name id174_Item falls through to the exception
                // below unless the element is nil; an unknown name throws.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id174_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else if ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id175_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)
                    return this.Read101_Item(isNullable, false);
                else if ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id176_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)
                    return this.Read67_Item(isNullable, false);
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // Nil gives null.
            if (isNull) return null;
            // A non-nil element without a detector-specific type throws here.
            throw this.CreateAbstractTypeException("FLD_Command_EmissionWavelength1", @"");
        }

        /// <summary>
        /// Reads an FLD_DetA_Command_ExcitationWavelength2, a second excitation setting with the
        /// same one-double layout. Read68_Item chooses it for id173_Item.
        /// </summary>
        private FLD_DetA_Command_ExcitationWavelength2 Read69_Item(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType)
            {
                // Accepts a missing xsi:type or id173_Item in namespace id2_Item; other names
                // throw.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id173_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // Nil gives null.
            if (isNull) return null;
            FLD_DetA_Command_ExcitationWavelength2 o = new FLD_DetA_Command_ExcitationWavelength2();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            // An empty element returns with Wavelength never set.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations57 = 0;
            int readerCount57 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // The same id248_Wavelength name as the first excitation wavelength is
                    // matched; the containing element's type alone tells the two apart.
                    if (!paramsRead[0] && ((object)this.Reader.LocalName == (object)this.id248_Wavelength && (object)this.Reader.NamespaceURI == (object)this.id2_Item))
                    {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else
                    {
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else
                {
                    UnknownNode((object)o, ":Wavelength");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations57, ref readerCount57);
            }
            // Consumes the end tag.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads an FLD_DetB_Command_ExcitationWavelength2, the DetB form of the second excitation
        /// reader. Read68_Item chooses it for id172_Item.
        /// </summary>
        private FLD_DetB_Command_ExcitationWavelength2 Read102_Item(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType)
            {
                // Accepts a missing xsi:type or id172_Item in namespace id2_Item; other names
                // throw.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id172_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // Nil gives null.
            if (isNull) return null;
            FLD_DetB_Command_ExcitationWavelength2 o = new FLD_DetB_Command_ExcitationWavelength2();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute())
            {
                if (!this.IsXmlnsAttribute(this.Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }
            this.Reader.MoveToElement();
            // An empty element returns a default instance.
            if (this.Reader.IsEmptyElement)
            {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations58 = 0;
            int readerCount58 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // Only the first Wavelength child sets the value.
                    if (!paramsRead[0] && ((object)this.Reader.LocalName == (object)this.id248_Wavelength && (object)this.Reader.NamespaceURI == (object)this.id2_Item))
                    {
                        o.Wavelength = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else
                    {
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else
                {
                    UnknownNode((object)o, ":Wavelength");
                }
                this.Reader.MoveToContent();
                CheckReaderCount(ref whileIterations58, ref readerCount58);
            }
            // Consumes the end tag.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a field declared as FLD_Command_ExcitationWavelength2: id172_Item goes to
        /// Read102_Item (DetB) and id173_Item to Read69_Item (DetA).
        /// </summary>
        private FLD_Command_ExcitationWavelength2 Read68_Item(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = this.ReadNull();

            if (checkType)
            {
                // A missing xsi:type or the base name id171_Item matches neither detector type and
                // falls through to the exception below unless the element is nil; an unknown name
                // throws.
                if (xsiType == null || ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id171_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item))
                { }
                else if ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id172_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)
                    return this.Read102_Item(isNullable, false);
                else if ((object)((System.Xml.XmlQualifiedName)xsiType).Name == (object)this.id173_Item && (object)((System.Xml.XmlQualifiedName)xsiType).Namespace == (object)this.id2_Item)
                    return this.Read69_Item(isNullable, false);
                else
                    throw this.CreateUnknownTypeException(((System.Xml.XmlQualifiedName)xsiType));
            }

            // Nil gives null when no detector type was chosen.
            if (isNull) return null;
            // Throws for a non-nil element that names no detector-specific type, since the base
            // type cannot be created directly.
            throw this.CreateAbstractTypeException("FLD_Command_ExcitationWavelength2", @"");
        }
    }
}
