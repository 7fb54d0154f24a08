/*
 * Turns XML elements into FLD and UVD time-program command objects for the partial
 * XmlSerializationReaderMethodData reader. The methods fall into two kinds. Concrete readers build
 * one object, pass non-xmlns attributes to UnknownNode, read any child elements they know and hand
 * every other node to UnknownNode. Abstract readers (Read93, Read95, Read97, Read117, Read118)
 * read the element's xsi:type and hand off to the matching concrete or nested abstract reader. All
 * of them share the base class's Reader cursor: each starts on the element's start tag and, unless
 * it throws, leaves the cursor just past that element for its caller.
 */
using Calvetix.LCDriver.CommonData.TimeProgramData;
using Calvetix.LCDriver.CommonData.Injector;

namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData
{
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader
    {
        /// <summary>
        /// Builds an FLD_DetA_Command_RF_Plot from the current element. The type carries no
        /// attributes or child values that this reader maps, so the element's whole content goes to
        /// UnknownNode. It is called directly with checkType true, or from the RF_Plot and
        /// FLD_Command dispatchers with checkType false after they have already matched the
        /// xsi:type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot Read94_FLD_DetA_Command_RF_Plot(bool isNullable, bool checkType)
        {
            // xsi:type is read only when checking is asked for. With checkType false it stays
            // null, and the check below is skipped completely.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // ReadNull looks at xsi:nil, and only when the caller allows null. A non-nullable call
            // never returns null from this point, even for a nil element.
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // The match is by object reference, not string value. It holds only when the
                // xsi:type name and namespace are the very same string instances as
                // id182_FLD_DetA_Command_RF_Plot and id2_Item. A missing xsi:type is accepted as
                // this type.
                if (xsiType == null || (((object)(xsiType.Name) == (object)id182_FLD_DetA_Command_RF_Plot) && ((object)(xsiType.Namespace) == (object)id2_Item)))
                {
                }
                else
                {
                    // A present xsi:type that names any other type, including a sibling such as
                    // FLD_DetB_Command_RF_Plot, fails here. This reader never hands off to another
                    // reader.
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // The nil check comes after the type check, so a nil element with a wrong xsi:type
            // still throws rather than returning null.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot();
            bool[] paramsRead = new bool[0];
            // Walks every attribute on the element. Namespace declarations are passed over, and
            // each other attribute, for example an unexpected Name="x", goes to UnknownNode with
            // the new object as the target.
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }

            // The attribute loop leaves the cursor on the last attribute. It must be moved back to
            // the element before IsEmptyElement and Skip, or both would act on the attribute node.
            Reader.MoveToElement();
            // A self-closing element such as <X/> has no end tag for ReadEndElement to consume.
            // Skip steps past it, and the object comes back with its constructor defaults.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            // Consumes the start tag. MoveToContent then skips whitespace, comments and processing
            // instructions, so the loop test sees the first real child or the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();

            // These two counters feed CheckReaderCount, which lets the base class detect a loop
            // pass that fails to move the reader forward.
            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            // The loop runs until the element's end tag, or until None at the end of input, which
            // keeps a truncated document from looping here.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                // Elements and text both go to UnknownNode because this type has no child values
                // mapped. The empty expected-names string gives the base class no list of allowed
                // children to report.
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    UnknownNode((object)o, "");
                }
                else
                {
                    UnknownNode((object)o, "");
                }
                // Re-skips non-content nodes after UnknownNode has consumed one, so the next loop
                // test sees a child element, text or the end tag.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            // Consumes the closing tag, leaving the cursor after the element where the caller
            // expects it.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads an FLD_DetB_Command_RF_Plot in the same steps as the DetA reader above: optional
        /// xsi:type and nil checks, a new object, and every attribute and child handed to
        /// UnknownNode. Only the type name it accepts, id181_FLD_DetB_Command_RF_Plot, differs.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot Read114_FLD_DetB_Command_RF_Plot(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // With checkType true, an absent xsi:type or one equal to
                // id181_FLD_DetB_Command_RF_Plot in namespace id2_Item passes. Any other name
                // throws, with no dispatch to sibling types.
                if (xsiType == null || (((object)(xsiType.Name) == (object)id181_FLD_DetB_Command_RF_Plot) && ((object)(xsiType.Namespace) == (object)id2_Item)))
                {
                }
                else
                {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // Returns null only when the caller allowed null and ReadNull found the element nil.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot();
            bool[] paramsRead = new bool[0];
            // Each non-xmlns attribute goes to UnknownNode. It is not stored on the object, so an
            // attribute never changes the result.
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }

            Reader.MoveToElement();
            // An empty element skips straight past the tag. The loop and ReadEndElement would
            // otherwise look for an end tag that is not there.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            // Every node inside the element is unknown to this type. The loop only drains content
            // until the end tag or end of input.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    UnknownNode((object)o, "");
                }
                else
                {
                    UnknownNode((object)o, "");
                }
                Reader.MoveToContent();
                // Called once per pass with the counters from before the loop, so a body that
                // stops advancing the reader is caught.
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            // Leaves the reader after this element's end tag, ready for the caller's next sibling.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Resolves the abstract FLD_Command_RF_Plot by its xsi:type and never builds an object
        /// itself. It returns a DetB or DetA instance from the matching reader, null for a nil
        /// element, or throws. Example: &lt;Cmd xsi:type="FLD_DetA_Command_RF_Plot"&gt; goes to
        /// Read94 with checkType false.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot Read93_FLD_Command_RF_Plot(bool isNullable, bool checkType)
        {
            // Without checkType there is no type to dispatch on, so execution can only reach the
            // null return or the abstract-type exception below.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // Nil is detected here, before the type dispatch. The derived reader then makes its
            // own ReadNull call with the same isNullable value.
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // The empty branch covers a missing xsi:type and one naming the base type itself.
                // Both fall through to the null test and then the abstract exception, since this
                // base cannot be built.
                if (xsiType == null || (((object)(xsiType.Name) == (object)id180_FLD_Command_RF_Plot) && ((object)(xsiType.Namespace) == (object)id2_Item)))
                {
                }
                else
                    if (((object)(xsiType.Name) == (object)id181_FLD_DetB_Command_RF_Plot) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // Passes checkType false because this method has already matched the xsi:type,
                    // so Read114 does not read or test it again.
                    return Read114_FLD_DetB_Command_RF_Plot(isNullable, false);
                }
                else
                        if (((object)(xsiType.Name) == (object)id182_FLD_DetA_Command_RF_Plot) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // The DetA branch is tried after DetB, but the two names differ, so the order
                    // of these tests does not change the result.
                    return Read94_FLD_DetA_Command_RF_Plot(isNullable, false);
                }
                else
                {
                    // An xsi:type that is neither the base nor one of its two handled subtypes is
                    // rejected with the offending qualified name.
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // Reached when no subtype was named and the element is not nil. For example, <Cmd/>
            // with no xsi:type ends here, because FLD_Command_RF_Plot itself is never built.
            throw CreateAbstractTypeException("FLD_Command_RF_Plot", "");
        }

        /// <summary>
        /// Builds an FLD_DetA_Command_Zero using the same framework as the RF_Plot readers: type
        /// and nil checks, a new instance, and all attributes and children sent to UnknownNode. It
        /// is reached directly, or from Read95 and Read117 with checkType false.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero Read96_FLD_DetA_Command_Zero(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // Accepts only the name held in id179_FLD_DetA_Command_Zero within id2_Item, or no
                // xsi:type. A DetB name here is an error, not a redirect.
                if (xsiType == null || (((object)(xsiType.Name) == (object)id179_FLD_DetA_Command_Zero) && ((object)(xsiType.Namespace) == (object)id2_Item)))
                {
                }
                else
                {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // The object is created only after the null test, so a nil element allocates nothing.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero();
            bool[] paramsRead = new bool[0];
            // Attributes are read before the content, while the cursor is still on the start tag.
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }

            // Moving back to the element is required before testing for emptiness, because the
            // cursor may still sit on an attribute.
            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            // Drains the element's body. With no mapped children, every element or text node
            // inside goes to UnknownNode.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    UnknownNode((object)o, "");
                }
                else
                {
                    UnknownNode((object)o, "");
                }
                Reader.MoveToContent();
                // Guards against UnknownNode leaving the reader where it was, which would
                // otherwise keep the loop on one node forever.
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            // ReadEndElement is reached only for a non-empty element. The empty case has already
            // returned after Skip.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads an FLD_DetB_Command_Zero in the same way as the DetA Zero reader. The single
        /// difference is the accepted name, id178_FLD_DetB_Command_Zero, in the type check.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero Read115_FLD_DetB_Command_Zero(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // Reference comparison again. A name spelled the same but from a different string
                // instance would not match and would throw.
                if (xsiType == null || (((object)(xsiType.Name) == (object)id178_FLD_DetB_Command_Zero) && ((object)(xsiType.Namespace) == (object)id2_Item)))
                {
                }
                else
                {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // A nil, nullable element yields null before any attribute or content is looked at.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Zero();
            bool[] paramsRead = new bool[0];
            // Non-xmlns attributes are reported, not mapped. The resulting object holds only its
            // constructor defaults, whatever attributes appear.
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }

            Reader.MoveToElement();
            // For an empty element, Skip leaves the cursor on the next sibling, as ReadEndElement
            // would for a full one.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            // Same draining loop: stops at the end tag or at end of input, sending every inner
            // node to UnknownNode.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    UnknownNode((object)o, "");
                }
                else
                {
                    UnknownNode((object)o, "");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            // Consumes this element's end tag, so the caller resumes after it.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Resolves the abstract FLD_Command_Zero by xsi:type. The DetB name goes to Read115 and
        /// the DetA name to Read96, each with checkType false. A missing or base-name xsi:type on a
        /// non-nil element ends in the abstract-type exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Zero Read95_FLD_Command_Zero(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // A nil element is noted now but only returned after the type test, so a nil element
            // with an unknown xsi:type still throws.
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // Empty branch for an absent xsi:type or the base name. Neither can be built, so
                // control drops to the null return or the exception below.
                if (xsiType == null || (((object)(xsiType.Name) == (object)id177_FLD_Command_Zero) && ((object)(xsiType.Namespace) == (object)id2_Item)))
                {
                }
                else
                    if (((object)(xsiType.Name) == (object)id178_FLD_DetB_Command_Zero) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // The already-known isNullable is forwarded unchanged. Type checking is turned
                    // off because the match was just made here.
                    return Read115_FLD_DetB_Command_Zero(isNullable, false);
                }
                else
                        if (((object)(xsiType.Name) == (object)id179_FLD_DetA_Command_Zero) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // Hands off to the DetA Zero reader, which returns a new instance or null.
                    return Read96_FLD_DetA_Command_Zero(isNullable, false);
                }
                else
                {
                    // Any other xsi:type, for example an RF_Plot or Mark name, is not a Zero
                    // subtype and throws here.
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // Example: a non-nil <Cmd> with no xsi:type, or with xsi:type="FLD_Command_Zero",
            // reaches this line and fails, since FLD_Command_Zero is not instantiated.
            throw CreateAbstractTypeException("FLD_Command_Zero", "");
        }

        /// <summary>
        /// Builds an FLD_DetA_Command_Mark. Like the other DetA readers in this file, it maps no
        /// attributes or children and returns an instance with constructor defaults, or null for a
        /// nil element when null is allowed.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark Read98_FLD_DetA_Command_Mark(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // An absent xsi:type or one equal to id176_FLD_DetA_Command_Mark passes.
                // Everything else throws.
                if (xsiType == null || (((object)(xsiType.Name) == (object)id176_FLD_DetA_Command_Mark) && ((object)(xsiType.Namespace) == (object)id2_Item)))
                {
                }
                else
                {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Mark();
            bool[] paramsRead = new bool[0];
            // Each attribute that is not a namespace declaration is reported through UnknownNode
            // against the new object.
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }

            // The return to the element must come before the empty test. Otherwise IsEmptyElement
            // would be read from an attribute node.
            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            // The loop drains whatever content the element has. None also ends it, for input that
            // stops before the end tag.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    UnknownNode((object)o, "");
                }
                else
                {
                    UnknownNode((object)o, "");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            // Leaves the cursor past the element, which is what a dispatcher such as Read97 or
            // Read117 relies on when it returns this result.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads an FLD_DetB_Command_Mark with the same steps as its DetA counterpart. It accepts
        /// only id175_FLD_DetB_Command_Mark as an explicit xsi:type.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark Read116_FLD_DetB_Command_Mark(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // Reference comparison on both name and namespace. Both must match for a present
                // xsi:type to be accepted.
                if (xsiType == null || (((object)(xsiType.Name) == (object)id175_FLD_DetB_Command_Mark) && ((object)(xsiType.Namespace) == (object)id2_Item)))
                {
                }
                else
                {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // Null is returned only in the nullable, nil case. Otherwise a fresh object is always
            // built.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark o = new Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Mark();
            bool[] paramsRead = new bool[0];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode((object)o);
                }
            }

            Reader.MoveToElement();
            // A self-closing element is complete after Skip, with nothing read into the object.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            // All inner nodes are unknown to this type and go to UnknownNode until the end tag.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    UnknownNode((object)o, "");
                }
                else
                {
                    UnknownNode((object)o, "");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            // Consumes the end tag of a non-empty element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Resolves the abstract FLD_Command_Mark by xsi:type, choosing between the DetB and DetA
        /// Mark readers. When Read117 forwards a plain FLD_Command_Mark type here with checkType
        /// false, neither branch runs and a non-nil element ends in the abstract-type exception.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Mark Read97_FLD_Command_Mark(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // An absent xsi:type or the base name leads to the null test or the abstract
                // exception, never to a built object.
                if (xsiType == null || (((object)(xsiType.Name) == (object)id174_FLD_Command_Mark) && ((object)(xsiType.Namespace) == (object)id2_Item)))
                {
                }
                else
                    if (((object)(xsiType.Name) == (object)id175_FLD_DetB_Command_Mark) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // checkType false stops Read116 from reading xsi:type a second time.
                    return Read116_FLD_DetB_Command_Mark(isNullable, false);
                }
                else
                        if (((object)(xsiType.Name) == (object)id176_FLD_DetA_Command_Mark) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // DetA Mark elements are built by Read98.
                    return Read98_FLD_DetA_Command_Mark(isNullable, false);
                }
                else
                {
                    // Rejects an xsi:type outside the Mark family, passing its qualified name to
                    // the exception.
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // Thrown for any non-nil element that named no concrete Mark subtype.
            throw CreateAbstractTypeException("FLD_Command_Mark", "");
        }

        /// <summary>
        /// Top-level dispatcher for the abstract FLD_Command. It tests the xsi:type against 54
        /// subtype names in a fixed order, and the first match hands off with checkType false. Some
        /// targets, Read97, Read95 and Read93, are themselves abstract dispatchers. Called that
        /// way, they skip the type check, so xsi:type="FLD_Command_Mark" reaches Read97 and ends in
        /// its abstract-type exception rather than producing an object.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command Read117_FLD_Command(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // Nil is read once here, and isNullable is passed on to whichever reader is chosen.
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // With checking on, an absent xsi:type or the base name falls through, like
                // checking turned off, to the null return or the abstract exception at the end.
                if (xsiType == null || (((object)(xsiType.Name) == (object)id173_FLD_Command) && ((object)(xsiType.Namespace) == (object)id2_Item)))
                {
                }
                else
                    if (((object)(xsiType.Name) == (object)id174_FLD_Command_Mark) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // The Mark family comes first: the abstract Mark base, then its DetB and DetA
                    // concrete types.
                    return Read97_FLD_Command_Mark(isNullable, false);
                }
                else
                        if (((object)(xsiType.Name) == (object)id175_FLD_DetB_Command_Mark) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // DetB Mark is matched here directly, not through Read97, so only one
                    // dispatcher runs for this name.
                    return Read116_FLD_DetB_Command_Mark(isNullable, false);
                }
                else
                            if (((object)(xsiType.Name) == (object)id176_FLD_DetA_Command_Mark) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read98_FLD_DetA_Command_Mark(isNullable, false);
                }
                else
                                if (((object)(xsiType.Name) == (object)id177_FLD_Command_Zero) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // The Zero family follows the same pattern: abstract base, then DetB and DetA.
                    return Read95_FLD_Command_Zero(isNullable, false);
                }
                else
                                    if (((object)(xsiType.Name) == (object)id178_FLD_DetB_Command_Zero) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read115_FLD_DetB_Command_Zero(isNullable, false);
                }
                else
                                        if (((object)(xsiType.Name) == (object)id179_FLD_DetA_Command_Zero) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read96_FLD_DetA_Command_Zero(isNullable, false);
                }
                else
                                            if (((object)(xsiType.Name) == (object)id180_FLD_Command_RF_Plot) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // RF_Plot family: Read93 for its base name, then the two concrete readers.
                    return Read93_FLD_Command_RF_Plot(isNullable, false);
                }
                else
                                                if (((object)(xsiType.Name) == (object)id181_FLD_DetB_Command_RF_Plot) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read114_FLD_DetB_Command_RF_Plot(isNullable, false);
                }
                else
                                                    if (((object)(xsiType.Name) == (object)id182_FLD_DetA_Command_RF_Plot) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read94_FLD_DetA_Command_RF_Plot(isNullable, false);
                }
                else
                                                        if (((object)(xsiType.Name) == (object)id183_FLD_Command_AnalogOutput2Range) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // From here on, each name is tested against its own id field in namespace
                    // id2_Item and handed to its own Read method. Several id fields and readers
                    // carry only Item in their names, so the branch order is the only link between
                    // a name and its reader.
                    return Read91_FLD_Command_AnalogOutput2Range(isNullable, false);
                }
                else
                                                            if (((object)(xsiType.Name) == (object)id184_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read113_Item(isNullable, false);
                }
                else
                                                                if (((object)(xsiType.Name) == (object)id185_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read92_Item(isNullable, false);
                }
                else
                                                                    if (((object)(xsiType.Name) == (object)id186_FLD_Command_AnalogOutput1Range) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read89_FLD_Command_AnalogOutput1Range(isNullable, false);
                }
                else
                                                                        if (((object)(xsiType.Name) == (object)id187_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read112_Item(isNullable, false);
                }
                else
                                                                            if (((object)(xsiType.Name) == (object)id188_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read90_Item(isNullable, false);
                }
                else
                                                                                if (((object)(xsiType.Name) == (object)id189_FLD_Command_Sensitivity) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // Sensitivity family: base, then DetB and DetA.
                    return Read87_FLD_Command_Sensitivity(isNullable, false);
                }
                else
                                                                                    if (((object)(xsiType.Name) == (object)id190_FLD_DetB_Command_Sensitivity) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read111_FLD_DetB_Command_Sensitivity(isNullable, false);
                }
                else
                                                                                        if (((object)(xsiType.Name) == (object)id191_FLD_DetA_Command_Sensitivity) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read88_FLD_DetA_Command_Sensitivity(isNullable, false);
                }
                else
                                                                                            if (((object)(xsiType.Name) == (object)id192_FLD_Command_Gain) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // Gain family, in the same base, DetB, DetA order.
                    return Read85_FLD_Command_Gain(isNullable, false);
                }
                else
                                                                                                if (((object)(xsiType.Name) == (object)id193_FLD_DetB_Command_Gain) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read110_FLD_DetB_Command_Gain(isNullable, false);
                }
                else
                                                                                                    if (((object)(xsiType.Name) == (object)id194_FLD_DetA_Command_Gain) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read86_FLD_DetA_Command_Gain(isNullable, false);
                }
                else
                                                                                                        if (((object)(xsiType.Name) == (object)id195_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read83_Item(isNullable, false);
                }
                else
                                                                                                            if (((object)(xsiType.Name) == (object)id196_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read109_Item(isNullable, false);
                }
                else
                                                                                                                if (((object)(xsiType.Name) == (object)id197_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read84_Item(isNullable, false);
                }
                else
                                                                                                                    if (((object)(xsiType.Name) == (object)id198_FLD_Command_Response) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // Response family: base, then DetB and DetA.
                    return Read81_FLD_Command_Response(isNullable, false);
                }
                else
                                                                                                                        if (((object)(xsiType.Name) == (object)id199_FLD_DetB_Command_Response) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read108_FLD_DetB_Command_Response(isNullable, false);
                }
                else
                                                                                                                            if (((object)(xsiType.Name) == (object)id200_FLD_DetA_Command_Response) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read82_FLD_DetA_Command_Response(isNullable, false);
                }
                else
                                                                                                                                if (((object)(xsiType.Name) == (object)id201_FLD_Command_Lamp) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // Lamp family: base, then DetB and DetA.
                    return Read79_FLD_Command_Lamp(isNullable, false);
                }
                else
                                                                                                                                    if (((object)(xsiType.Name) == (object)id202_FLD_DetB_Command_Lamp) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read107_FLD_DetB_Command_Lamp(isNullable, false);
                }
                else
                                                                                                                                        if (((object)(xsiType.Name) == (object)id203_FLD_DetA_Command_Lamp) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read80_FLD_DetA_Command_Lamp(isNullable, false);
                }
                else
                                                                                                                                            if (((object)(xsiType.Name) == (object)id204_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // The remaining branches pair each of id204_Item through id227_Item with one
                    // Read method. Two names must never share an id instance, or the first
                    // matching branch would take both.
                    return Read77_Item(isNullable, false);
                }
                else
                                                                                                                                                if (((object)(xsiType.Name) == (object)id205_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read106_Item(isNullable, false);
                }
                else
                                                                                                                                                    if (((object)(xsiType.Name) == (object)id206_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read78_Item(isNullable, false);
                }
                else
                                                                                                                                                        if (((object)(xsiType.Name) == (object)id207_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read75_Item(isNullable, false);
                }
                else
                                                                                                                                                            if (((object)(xsiType.Name) == (object)id208_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read105_Item(isNullable, false);
                }
                else
                                                                                                                                                                if (((object)(xsiType.Name) == (object)id209_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read76_Item(isNullable, false);
                }
                else
                                                                                                                                                                    if (((object)(xsiType.Name) == (object)id210_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read73_Item(isNullable, false);
                }
                else
                                                                                                                                                                        if (((object)(xsiType.Name) == (object)id211_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read104_Item(isNullable, false);
                }
                else
                                                                                                                                                                            if (((object)(xsiType.Name) == (object)id212_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read74_Item(isNullable, false);
                }
                else
                                                                                                                                                                                if (((object)(xsiType.Name) == (object)id213_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read71_Item(isNullable, false);
                }
                else
                                                                                                                                                                                    if (((object)(xsiType.Name) == (object)id214_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read103_Item(isNullable, false);
                }
                else
                                                                                                                                                                                        if (((object)(xsiType.Name) == (object)id215_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read72_Item(isNullable, false);
                }
                else
                                                                                                                                                                                            if (((object)(xsiType.Name) == (object)id216_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read69_Item(isNullable, false);
                }
                else
                                                                                                                                                                                                if (((object)(xsiType.Name) == (object)id217_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read102_Item(isNullable, false);
                }
                else
                                                                                                                                                                                                    if (((object)(xsiType.Name) == (object)id218_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read70_Item(isNullable, false);
                }
                else
                                                                                                                                                                                                        if (((object)(xsiType.Name) == (object)id219_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read67_Item(isNullable, false);
                }
                else
                                                                                                                                                                                                            if (((object)(xsiType.Name) == (object)id220_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read101_Item(isNullable, false);
                }
                else
                                                                                                                                                                                                                if (((object)(xsiType.Name) == (object)id221_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read68_Item(isNullable, false);
                }
                else
                                                                                                                                                                                                                    if (((object)(xsiType.Name) == (object)id222_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read65_Item(isNullable, false);
                }
                else
                                                                                                                                                                                                                        if (((object)(xsiType.Name) == (object)id223_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read100_Item(isNullable, false);
                }
                else
                                                                                                                                                                                                                            if (((object)(xsiType.Name) == (object)id224_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read66_Item(isNullable, false);
                }
                else
                                                                                                                                                                                                                                if (((object)(xsiType.Name) == (object)id225_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read63_Item(isNullable, false);
                }
                else
                                                                                                                                                                                                                                    if (((object)(xsiType.Name) == (object)id226_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read99_Item(isNullable, false);
                }
                else
                                                                                                                                                                                                                                        if (((object)(xsiType.Name) == (object)id227_Item) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    return Read64_Item(isNullable, false);
                }
                else
                                                                                                                                                                                                                                        {
                                                                                                                                                                                                                                            // An xsi:type that matches none of the 54 names, or
                                                                                                                                                                                                                                            // that sits in another namespace, ends the chain
                                                                                                                                                                                                                                            // with an unknown-type error.
                                                                                                                                                                                                                                            throw CreateUnknownTypeException(xsiType);
                                                                                                                                                                                                                                        }
            }
            if (isNull) return null;
            // Example: a non-nil element with no xsi:type reaches this line, since FLD_Command
            // itself is never built.
            throw CreateAbstractTypeException("FLD_Command", "");
        }

        /// <summary>
        /// Builds a UVD_DetA_Command_Wavelength1 and fills its one mapped value, Wavelength, from a
        /// child element. Other nodes, and any repeat of that child, go to UnknownNode.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1 Read119_UVD_DetA_Command_Wavelength1(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // Accepts only id172_UVD_DetA_Command_Wavelength1, or no xsi:type. A DetB name
                // throws here instead of being redirected.
                if (xsiType == null || (((object)(xsiType.Name) == (object)id172_UVD_DetA_Command_Wavelength1) && ((object)(xsiType.Namespace) == (object)id2_Item)))
                {
                }
                else
                {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element yields null before anything is built, so no Wavelength is read.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1 o = new Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength1();
            // One slot, recording whether Wavelength has been read yet. It starts false and is set
            // only by the first matching child.
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    // Wavelength is expected as a child element. An attribute named Wavelength is
                    // reported as unknown and does not set the value.
                    UnknownNode((object)o);
                }
            }

            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                // An empty element such as <Cmd/> returns with Wavelength at whatever default the
                // constructor leaves.
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            // Each pass handles one child node and then moves to the next content node.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id296_Wavelength) && ((object)(Reader.NamespaceURI) == (object)id2_Item))
                    {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)o).Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        // Marks the value as read, so a later Wavelength child falls to the else
                        // branch instead of overwriting it.
                        paramsRead[0] = true;
                    }
                    else
                    {
                        // Example: with <Wavelength>254</Wavelength><Wavelength>280</Wavelength>,
                        // the object keeps 254 and the second element goes here. The ":Wavelength"
                        // string names the child this reader expects.
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else
                {
                    // Text or other non-element content directly inside the element is not a value
                    // for this type and is reported the same way.
                    UnknownNode((object)o, ":Wavelength");
                }
                Reader.MoveToContent();
                // CheckReaderCount sees ReadElementString or UnknownNode move the cursor on each
                // pass. A pass that did not move it would be caught.
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            // Consumes the end tag after all children, leaving the cursor after the element.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a UVD_DetB_Command_Wavelength1 exactly as the DetA reader above does. It accepts
        /// the id171_UVD_DetB_Command_Wavelength1 name and sets Wavelength through the
        /// UVD_Command_Wavelength1 member.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1 Read140_UVD_DetB_Command_Wavelength1(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // Reference match on both parts of the qualified name. A mismatch on a present
                // xsi:type throws at once.
                if (xsiType == null || (((object)(xsiType.Name) == (object)id171_UVD_DetB_Command_Wavelength1) && ((object)(xsiType.Namespace) == (object)id2_Item)))
                {
                }
                else
                {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // Null is returned only for a nil element when the caller allowed it.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1 o = new Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Wavelength1();
            // Tracks the single Wavelength read, so duplicates are routed to UnknownNode.
            bool[] paramsRead = new bool[1];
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
                // Self-closing element: nothing to parse, and Wavelength keeps its default.
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id296_Wavelength) && ((object)(Reader.NamespaceURI) == (object)id2_Item))
                    {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1)o).Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        // Set after a successful parse only. A failed parse throws before this
                        // line, so the flag is never left true without a value.
                        paramsRead[0] = true;
                    }
                    else
                    {
                        // Repeated or unexpected child elements are reported with the expected
                        // name ":Wavelength".
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else
                {
                    // Non-element content inside the command goes to UnknownNode as well.
                    UnknownNode((object)o, ":Wavelength");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            // Closes the element so the caller continues with the next sibling.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Resolves the abstract UVD_Command_Wavelength1 by xsi:type into the DetB or DetA reader.
        /// Without a matching subtype name, a non-nil element ends in the abstract-type exception,
        /// and a nil one returns null when allowed.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength1 Read118_UVD_Command_Wavelength1(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // An absent xsi:type or the base name itself falls through. Only the two subtype
                // names below lead to a built object.
                if (xsiType == null || (((object)(xsiType.Name) == (object)id170_UVD_Command_Wavelength1) && ((object)(xsiType.Namespace) == (object)id2_Item)))
                {
                }
                else
                    if (((object)(xsiType.Name) == (object)id171_UVD_DetB_Command_Wavelength1) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // Hands off with checkType false, so Read140 goes straight to the nil test and
                    // object creation.
                    return Read140_UVD_DetB_Command_Wavelength1(isNullable, false);
                }
                else
                        if (((object)(xsiType.Name) == (object)id172_UVD_DetA_Command_Wavelength1) && ((object)(xsiType.Namespace) == (object)id2_Item))
                {
                    // Reaches the DetA reader, which fills Wavelength from the first matching
                    // child.
                    return Read119_UVD_DetA_Command_Wavelength1(isNullable, false);
                }
                else
                {
                    // Any other xsi:type is an error, for example a Wavelength2 name sent to this
                    // Wavelength1 reader.
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) return null;
            // Example: <Cmd><Wavelength>254</Wavelength></Cmd> with no xsi:type throws here, even
            // though its content would be valid for a subtype.
            throw CreateAbstractTypeException("UVD_Command_Wavelength1", "");
        }

        /// <summary>
        /// Builds a UVD_DetA_Command_Wavelength2 using the same single-child scheme as the
        /// Wavelength1 readers. The parsed value is stored through the UVD_Command_Wavelength2
        /// member, not the Wavelength1 one.
        /// </summary>
        private Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2 Read121_UVD_DetA_Command_Wavelength2(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType)
            {
                // Accepts only id169_UVD_DetA_Command_Wavelength2, or no xsi:type.
                if (xsiType == null || (((object)(xsiType.Name) == (object)id169_UVD_DetA_Command_Wavelength2) && ((object)(xsiType.Namespace) == (object)id2_Item)))
                {
                }
                else
                {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // A nil, nullable element returns null without reading any child.
            if (isNull) return null;
            Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2 o = new Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Wavelength2();
            // One slot again, for the single Wavelength value this type takes from XML.
            bool[] paramsRead = new bool[1];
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
                // An empty element leaves Wavelength at its constructor default, just as in the
                // Wavelength1 readers.
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // The child name is checked against the same id296_Wavelength instance used by
                    // the Wavelength1 readers. Only the first match is parsed, and a value such as
                    // "1e3" parses to 1000.
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id296_Wavelength) && ((object)(Reader.NamespaceURI) == (object)id2_Item))
                    {
                        ((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Wavelength2)o).Wavelength = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        // Once true, any further Wavelength children are treated as unknown.
                        paramsRead[0] = true;
                    }
                    else
                    {
                        // Reports a repeated Wavelength or any other child element against this
                        // object.
                        UnknownNode((object)o, ":Wavelength");
                    }
                }
                else
                {
                    // Text or other non-element content is reported the same way.
                    UnknownNode((object)o, ":Wavelength");
                }
                Reader.MoveToContent();
                // Confirms on each pass that the reader has advanced past the node just handled.
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            // Consumes the end tag, leaving the cursor after the element for the caller.
            ReadEndElement();
            return o;
        }
    }
}
