/*
 * Turns method-data XML into objects: a hierarchy of UVD command types, two needle-stroke
 * containers with nested item lists, and several enums read from element text. Each object reader
 * follows the same sequence. It optionally checks xsi:type, optionally checks xsi:nil, and creates
 * the object. It passes every non-namespace attribute to UnknownNode, then walks the child nodes
 * in a loop guarded by CheckReaderCount, and closes with ReadEndElement. Callers must position the
 * reader on the element's start tag, and each reader leaves it just past that element. Name checks
 * compare strings by reference, so an element matches only when the reader returns the same string
 * instance held in the matching id field.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData {
    public partial class XmlSerializationReaderMethodData : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Reads a UVD_Command_Zero element. When checkType is true, an xsi:type naming the DetA or
        /// DetB zero subtype is passed to that subtype's reader with checkType false, so the
        /// subtype does not examine xsi:type again. Any other xsi:type except the base name throws.
        /// A missing xsi:type, or the base name itself, falls through to build a plain
        /// UVD_Command_Zero.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero Read148_UVD_Command_Zero(bool isNullable, bool checkType) {
            // GetXsiType gives null when the element has no xsi:type attribute, and the check
            // below treats that null as the base type.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // Nil is only checked when the caller allows null. The null return is deferred until
            // after the type dispatch, so a nil element with a subtype xsi:type is handled by that
            // subtype's reader.
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // The empty block is the accept path: execution continues below to build the base
                // object rather than dispatching.
                if (xsiType == null || ((object)xsiType.Name == (object)id118_UVD_Command_Zero && (object)xsiType.Namespace == (object)id2_Item)) { }
                else if ((object)xsiType.Name == (object)id119_UVD_DetA_Command_Zero && (object)xsiType.Namespace == (object)id2_Item) return Read150_UVD_DetA_Command_Zero(isNullable, false);
                else if ((object)xsiType.Name == (object)id120_UVD_DetB_Command_Zero && (object)xsiType.Namespace == (object)id2_Item) return Read149_UVD_DetB_Command_Zero(isNullable, false);
                else throw CreateUnknownTypeException(xsiType);
            }
            // A nil element yields null instead of an object.
            if (isNull) return null;
            // The object is created before any content is read, so an empty element still returns
            // a default instance.
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero();
            while (Reader.MoveToNextAttribute()) if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o);
            // Moving back from the attributes to the element is needed so that IsEmptyElement and
            // ReadStartElement act on the element itself.
            Reader.MoveToElement();
            // A self-closing element has no content. Skip consumes it and the default object is
            // returned without reading an end tag.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // ReadStartElement consumes the start tag. MoveToContent then skips whitespace,
            // comments and processing instructions to the first child or the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // These two counters let CheckReaderCount detect a loop pass that failed to advance
            // the reader, instead of spinning forever.
            int whileIterations0 = 0;
            // Takes a snapshot of the reader's position count before the loop, as the baseline for
            // CheckReaderCount.
            int readerCount0 = ReaderCount;
            // The loop ends at this element's end tag, or when NodeType is 0 (XmlNodeType.None),
            // meaning the input has run out.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && (int)Reader.NodeType != 0) {
                // No child elements are mapped for this type. Elements and any other node kinds
                // both go to UnknownNode with an empty list of expected names, so both branches do
                // the same thing.
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) UnknownNode(o, "");
                else UnknownNode(o, "");
                // Skips non-content nodes after UnknownNode has consumed the current node, so the
                // loop test sees the next real node.
                Reader.MoveToContent();
                // Called once per pass so that a pass which does not move the reader is detected.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes this element's end tag, leaving the caller's loop on the next sibling.
            ReadEndElement();
            // The returned instance holds only what the constructor set, because no content is
            // mapped into it.
            return o;
        }
        /// <summary>
        /// Reads the base UVD_Command element and holds the widest dispatch table. Each known
        /// subtype named in xsi:type is routed directly to its own reader with checkType false,
        /// including the DetA and DetB zero types that Read148 would otherwise route. Dispatch is
        /// therefore flat: a subtype never passes through an intermediate reader first. An xsi:type
        /// outside this list throws.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command Read157_UVD_Command(bool isNullable, bool checkType) {
            // A null result here means no xsi:type was given, so a plain UVD_Command is built
            // below.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // ReadNull runs only when the caller permits null. The subtype branches below receive
            // the same isNullable value.
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // Matching the base name, or having no xsi:type, falls through to construct
                // UVD_Command itself.
                if (xsiType == null || ((object)xsiType.Name == (object)id117_UVD_Command && (object)xsiType.Namespace == (object)id2_Item)) { }
                else if ((object)xsiType.Name == (object)id118_UVD_Command_Zero && (object)xsiType.Namespace == (object)id2_Item) return Read148_UVD_Command_Zero(isNullable, false);
                else if ((object)xsiType.Name == (object)id119_UVD_DetA_Command_Zero && (object)xsiType.Namespace == (object)id2_Item) return Read150_UVD_DetA_Command_Zero(isNullable, false);
                else if ((object)xsiType.Name == (object)id120_UVD_DetB_Command_Zero && (object)xsiType.Namespace == (object)id2_Item) return Read149_UVD_DetB_Command_Zero(isNullable, false);
                else if ((object)xsiType.Name == (object)id121_UVD_Command_CellTemperature && (object)xsiType.Namespace == (object)id2_Item) return Read145_UVD_Command_CellTemperature(isNullable, false);
                else if ((object)xsiType.Name == (object)id122_Item && (object)xsiType.Namespace == (object)id2_Item) return Read154_Item(isNullable, false);
                else if ((object)xsiType.Name == (object)id123_Item && (object)xsiType.Namespace == (object)id2_Item) return Read146_Item(isNullable, false);
                else if ((object)xsiType.Name == (object)id124_UVD_Command_Wavelength2 && (object)xsiType.Namespace == (object)id2_Item) return Read143_UVD_Command_Wavelength2(isNullable, false);
                else if ((object)xsiType.Name == (object)id125_UVD_DetB_Command_Wavelength2 && (object)xsiType.Namespace == (object)id2_Item) return Read147_UVD_DetB_Command_Wavelength2(isNullable, false);
                else if ((object)xsiType.Name == (object)id126_UVD_DetA_Command_Wavelength2 && (object)xsiType.Namespace == (object)id2_Item) return Read144_UVD_DetA_Command_Wavelength2(isNullable, false);
                else if ((object)xsiType.Name == (object)id127_UVD_Command_Waste && (object)xsiType.Namespace == (object)id2_Item) return Read139_UVD_Command_Waste(isNullable, false);
                else if ((object)xsiType.Name == (object)id128_UVD_DetB_Command_Waste && (object)xsiType.Namespace == (object)id2_Item) return Read155_UVD_DetB_Command_Waste(isNullable, false);
                else if ((object)xsiType.Name == (object)id129_UVD_DetA_Command_Waste && (object)xsiType.Namespace == (object)id2_Item) return Read140_UVD_DetA_Command_Waste(isNullable, false);
                else if ((object)xsiType.Name == (object)id130_UVD_Command_Mark && (object)xsiType.Namespace == (object)id2_Item) return Read137_UVD_Command_Mark(isNullable, false);
                else if ((object)xsiType.Name == (object)id131_UVD_DetA_Command_Mark && (object)xsiType.Namespace == (object)id2_Item) return Read151_UVD_DetA_Command_Mark(isNullable, false);
                else if ((object)xsiType.Name == (object)id132_UVD_DetB_Command_Mark && (object)xsiType.Namespace == (object)id2_Item) return Read138_UVD_DetB_Command_Mark(isNullable, false);
                else if ((object)xsiType.Name == (object)id133_UVD_Command_Lamp && (object)xsiType.Namespace == (object)id2_Item) return Read135_UVD_Command_Lamp(isNullable, false);
                else if ((object)xsiType.Name == (object)id134_UVD_DetB_Command_Lamp && (object)xsiType.Namespace == (object)id2_Item) return Read153_UVD_DetB_Command_Lamp(isNullable, false);
                else if ((object)xsiType.Name == (object)id135_UVD_DetA_Command_Lamp && (object)xsiType.Namespace == (object)id2_Item) return Read136_UVD_DetA_Command_Lamp(isNullable, false);
                else if ((object)xsiType.Name == (object)id136_UVD_Command_Response && (object)xsiType.Namespace == (object)id2_Item) return Read133_UVD_Command_Response(isNullable, false);
                else if ((object)xsiType.Name == (object)id137_UVD_DetB_Command_Response && (object)xsiType.Namespace == (object)id2_Item) return Read152_UVD_DetB_Command_Response(isNullable, false);
                else if ((object)xsiType.Name == (object)id138_UVD_DetA_Command_Response && (object)xsiType.Namespace == (object)id2_Item) return Read134_UVD_DetA_Command_Response(isNullable, false);
                else if ((object)xsiType.Name == (object)id139_Item && (object)xsiType.Namespace == (object)id2_Item) return Read130_Item(isNullable, false);
                else if ((object)xsiType.Name == (object)id140_Item && (object)xsiType.Namespace == (object)id2_Item) return Read156_Item(isNullable, false);
                else if ((object)xsiType.Name == (object)id141_Item && (object)xsiType.Namespace == (object)id2_Item) return Read131_Item(isNullable, false);
                else if ((object)xsiType.Name == (object)id142_UVD_Command_PolarityType && (object)xsiType.Namespace == (object)id2_Item) return Read128_UVD_Command_PolarityType(isNullable, false);
                else if ((object)xsiType.Name == (object)id143_UVD_DetA_Command_PolarityType && (object)xsiType.Namespace == (object)id2_Item) return Read132_UVD_DetA_Command_PolarityType(isNullable, false);
                else if ((object)xsiType.Name == (object)id144_UVD_DetB_Command_PolarityType && (object)xsiType.Namespace == (object)id2_Item) return Read129_UVD_DetB_Command_PolarityType(isNullable, false);
                else if ((object)xsiType.Name == (object)id145_UVD_Command_Wavelength1 && (object)xsiType.Namespace == (object)id2_Item) return Read126_UVD_Command_Wavelength1(isNullable, false);
                else if ((object)xsiType.Name == (object)id146_UVD_DetA_Command_Wavelength1 && (object)xsiType.Namespace == (object)id2_Item) return Read142_UVD_DetA_Command_Wavelength1(isNullable, false);
                else if ((object)xsiType.Name == (object)id147_UVD_DetB_Command_Wavelength1 && (object)xsiType.Namespace == (object)id2_Item) return Read127_UVD_DetB_Command_Wavelength1(isNullable, false);
                else if ((object)xsiType.Name == (object)id148_UVD_Command_SPD_Plot && (object)xsiType.Namespace == (object)id2_Item) return Read124_UVD_Command_SPD_Plot(isNullable, false);
                else if ((object)xsiType.Name == (object)id149_UVD_DetB_Command_SPD_Plot && (object)xsiType.Namespace == (object)id2_Item) return Read141_UVD_DetB_Command_SPD_Plot(isNullable, false);
                else if ((object)xsiType.Name == (object)id150_UVD_DetA_Command_SPD_Plot && (object)xsiType.Namespace == (object)id2_Item) return Read125_UVD_DetA_Command_SPD_Plot(isNullable, false);
                else throw CreateUnknownTypeException(xsiType);
            }
            // The nil result is returned only after the dispatch, mirroring Read148.
            if (isNull) return null;
            // The base command type has no mapped members, so the rest of this method only
            // consumes and reports content.
            Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command o = new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command();
            while (Reader.MoveToNextAttribute()) if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o);
            // Returns the reader from the last attribute to the element node.
            Reader.MoveToElement();
            // The self-closing form returns the new object without looking for an end tag.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Consumes the start tag and moves to the first content node.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // Counters for the same progress guard used in Read148.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Stops at the end tag or at end of input.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && (int)Reader.NodeType != 0) {
                // Every child node is unexpected here, so both branches hand it to UnknownNode.
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) UnknownNode(o, "");
                else UnknownNode(o, "");
                // Moves past insignificant nodes before the loop test runs again.
                Reader.MoveToContent();
                // Checks that this pass advanced the reader.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag of the command element.
            ReadEndElement();
            return o;
        }
        /// <summary>
        /// Converts element or attribute text to EnumPretreatMode. A C# string switch compares
        /// exactly and is case-sensitive, so "Dilution" maps to Dilution, while "dilution", an
        /// empty string or any unlisted text reaches the throw below.
        /// </summary>
        PretreatData.EnumPretreatMode Read9_EnumPretreatMode(string s) {
            switch (s) {
                case @"Standard": return PretreatData.EnumPretreatMode.Standard;
                case @"Program": return PretreatData.EnumPretreatMode.Program;
                case @"Dilution": return PretreatData.EnumPretreatMode.Dilution;
                case @"Reagent": return PretreatData.EnumPretreatMode.Reagent;
            }
            // Reached only when no case matched. The exception carries the rejected text and the
            // target enum type.
            throw CreateUnknownConstantException(s, typeof(PretreatData.EnumPretreatMode));
        }
        /// <summary>
        /// Converts text to EnumPretreatmentOverlapMode using the same exact, case-sensitive
        /// matching. "Manual" maps to Manual; any other spelling throws.
        /// </summary>
        Calvetix.BELRARO.CBM20A.Autosampler.MethodData.EnumPretreatmentOverlapMode Read8_EnumPretreatmentOverlapMode(string s) {
            switch (s) {
                case @"Off": return Calvetix.BELRARO.CBM20A.Autosampler.MethodData.EnumPretreatmentOverlapMode.Off;
                case @"Automatic": return Calvetix.BELRARO.CBM20A.Autosampler.MethodData.EnumPretreatmentOverlapMode.Automatic;
                case @"Manual": return Calvetix.BELRARO.CBM20A.Autosampler.MethodData.EnumPretreatmentOverlapMode.Manual;
            }
            // Any text other than the three listed names ends here.
            throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.Autosampler.MethodData.EnumPretreatmentOverlapMode));
        }
        /// <summary>
        /// Reads a NeedleStrokeStackData element. Its content is a NeedleStrokeData wrapper element
        /// that holds StackNeedleStroke items, and each item is built by Read6 and appended to the
        /// object's list.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData Read7_NeedleStrokeStackData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // Unlike the UVD readers, this type lists no subtypes, so an xsi:type other than its
            // own name throws.
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (xsiType == null || ((object)xsiType.Name == (object)id284_NeedleStrokeStackData && (object)xsiType.Namespace == (object)id2_Item)) { }
                else throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            // The list is guaranteed before any content is read, so even an empty or self-closing
            // element returns an object with a non-null NeedleStrokeData list.
            Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData o = new Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData();
            // The list is created only if the constructor left it null. An existing list is reused
            // and its contents are kept.
            if ((object)(o.NeedleStrokeData) == null) { o.NeedleStrokeData = new System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke>(); }
            System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke> condList0 = (System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke>)o.NeedleStrokeData;
            while (Reader.MoveToNextAttribute()) if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o);
            Reader.MoveToElement();
            // A self-closing container returns with its list empty or unchanged.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Walks the container's children. Only a NeedleStrokeData wrapper is mapped.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && (int)Reader.NodeType != 0) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Matches the wrapper by local name and namespace, both compared by string
                    // reference.
                    if ((object)((object)Reader.LocalName) == (object)(id285_NeedleStrokeData) && (object)((object)Reader.NamespaceURI) == (object)(id2_Item)) {
                        // A wrapper marked xsi:nil leaves the list as it is, rather than clearing
                        // it or setting it to null.
                        if (!ReadNull()) {
                            // The list is fetched again for each wrapper. Several NeedleStrokeData
                            // wrappers therefore append to the same list, and their items follow
                            // any entries already present.
                            if ((object)(o.NeedleStrokeData) == null) { o.NeedleStrokeData = new System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke>(); }
                            System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke> condList1 = (System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke>)o.NeedleStrokeData;
                            // An empty wrapper adds no items.
                            if (Reader.IsEmptyElement) { Reader.Skip(); }
                            else {
                                // Enters the wrapper and moves to its first child.
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                // A separate pair of counters guards the inner loop, independent
                                // of the outer one.
                                int whileIterations1 = 0;
                                int readerCount1 = ReaderCount;
                                // Reads items until the wrapper's end tag or the end of input.
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && (int)Reader.NodeType != 0) {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        // Only StackNeedleStroke children become list items.
                                        // Anything else inside the wrapper goes to UnknownNode
                                        // with a null target.
                                        if ((object)((object)Reader.LocalName) == (object)(id286_StackNeedleStroke) && (object)((object)Reader.NamespaceURI) == (object)(id2_Item)) {
                                            // Each item is read with isNullable and checkType both
                                            // true. An item marked xsi:nil makes Read6 return
                                            // null, and that null is appended to the list as an
                                            // entry.
                                            if ((object)(condList1) == null) { Reader.Skip(); }
                                            else { condList1.Add(Read6_StackNeedleStroke(true, true)); }
                                        }
                                        else { UnknownNode(null, ":StackNeedleStroke"); }
                                    } else { UnknownNode(null, ":StackNeedleStroke"); }
                                    // Skips whitespace and comments between items.
                                    Reader.MoveToContent();
                                    // Checks that the inner loop advanced the reader.
                                    CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                // Consumes the wrapper's end tag.
                                ReadEndElement();
                            }
                        }
                    }
                    else { UnknownNode(o, ":NeedleStrokeData"); }
                } else { UnknownNode(o, ":NeedleStrokeData"); }
                // Continues with the container's next child.
                Reader.MoveToContent();
                // Checks that the outer loop advanced the reader.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the container's end tag.
            ReadEndElement();
            return o;
        }
        /// <summary>
        /// Reads one StackNeedleStroke item holding two integer fields, RackCode and NeedleStroke.
        /// Child elements may appear in either order. A field whose element is missing keeps
        /// whatever value the constructor gave it.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke Read6_StackNeedleStroke(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (xsiType == null || ((object)xsiType.Name == (object)id286_StackNeedleStroke && (object)xsiType.Namespace == (object)id2_Item)) { }
                else throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            // Construction happens before reading, so a self-closing item returns with default
            // field values.
            Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke o = new Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeStackData.StackNeedleStroke();
            // One flag per field. Each field is assigned only from its first matching element, and
            // a later duplicate falls through to UnknownNode instead of overwriting it.
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o);
            // Returns from the attributes to the element before testing for empty content.
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Enters the item and moves to its first child.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Reads child elements until the item's end tag or the end of input.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && (int)Reader.NodeType != 0) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The RackCode element is accepted only while its flag is clear.
                    if (!paramsRead[0] && (object)((object)Reader.LocalName) == (object)(id287_RackCode) && (object)((object)Reader.NamespaceURI) == (object)(id2_Item)) {
                        // XmlConvert.ToInt32 throws on text that is not an integer or lies outside
                        // the Int32 range. For example, "12" gives 12, while "3000000000" throws.
                        o.RackCode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // Setting the flag sends any repeated RackCode element to UnknownNode.
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && (object)((object)Reader.LocalName) == (object)(id288_NeedleStroke) && (object)((object)Reader.NamespaceURI) == (object)(id2_Item)) {
                        // Uses the same integer parsing and failure behaviour as RackCode.
                        o.NeedleStroke = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else { UnknownNode(o, ":RackCode, :NeedleStroke"); }
                } else { UnknownNode(o, ":RackCode, :NeedleStroke"); }
                // Moves to the next child before the loop test.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the item's end tag.
            ReadEndElement();
            return o;
        }
        /// <summary>
        /// Reads a NeedleStrokeRackData element with the same structure as Read7. It uses the same
        /// NeedleStrokeData wrapper name, but its items are RackNeedleStroke elements built by
        /// Read4.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData Read5_NeedleStrokeRackData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                // Only this type's own name, or no xsi:type at all, is accepted. Anything else
                // throws.
                if (xsiType == null || ((object)xsiType.Name == (object)id289_NeedleStrokeRackData && (object)xsiType.Namespace == (object)id2_Item)) { }
                else throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            // Creating the object and its list before reading means an empty element still yields
            // a non-null list.
            Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData o = new Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData();
            // A list that already exists is kept, and new items are appended to it.
            if ((object)(o.NeedleStrokeData) == null) { o.NeedleStrokeData = new System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke>(); }
            System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke> condList0 = (System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke>)o.NeedleStrokeData;
            while (Reader.MoveToNextAttribute()) if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o);
            Reader.MoveToElement();
            // A self-closing container returns without reading any wrapper.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && (int)Reader.NodeType != 0) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Only the shared NeedleStrokeData wrapper name is mapped among the
                    // container's children.
                    if ((object)((object)Reader.LocalName) == (object)(id285_NeedleStrokeData) && (object)((object)Reader.NamespaceURI) == (object)(id2_Item)) {
                        // A nil wrapper leaves the list untouched.
                        if (!ReadNull()) {
                            // Each wrapper appends to the same list, so repeated wrappers
                            // accumulate items in document order.
                            if ((object)(o.NeedleStrokeData) == null) { o.NeedleStrokeData = new System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke>(); }
                            System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke> condList1 = (System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke>)o.NeedleStrokeData;
                            // An empty wrapper contributes nothing.
                            if (Reader.IsEmptyElement) { Reader.Skip(); }
                            else {
                                // Enters the wrapper.
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations1 = 0;
                                // Baseline for the inner loop's progress check.
                                int readerCount1 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && (int)Reader.NodeType != 0) {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        // Only RackNeedleStroke children are read as items. Other
                                        // nodes inside the wrapper go to UnknownNode.
                                        if ((object)((object)Reader.LocalName) == (object)(id290_RackNeedleStroke) && (object)((object)Reader.NamespaceURI) == (object)(id2_Item)) {
                                            // A nil item yields a null entry in the list, because
                                            // Read4 returns null for it.
                                            if ((object)(condList1) == null) { Reader.Skip(); }
                                            else { condList1.Add(Read4_RackNeedleStroke(true, true)); }
                                        }
                                        else { UnknownNode(null, ":RackNeedleStroke"); }
                                    } else { UnknownNode(null, ":RackNeedleStroke"); }
                                    // Moves to the next item.
                                    Reader.MoveToContent();
                                    // Checks that the inner loop advanced the reader.
                                    CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                // Consumes the wrapper's end tag.
                                ReadEndElement();
                            }
                        }
                    }
                    else { UnknownNode(o, ":NeedleStrokeData"); }
                } else { UnknownNode(o, ":NeedleStrokeData"); }
                // Moves to the container's next child.
                Reader.MoveToContent();
                // Checks that the outer loop advanced the reader.
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the container's end tag.
            ReadEndElement();
            return o;
        }
        /// <summary>
        /// Reads one RackNeedleStroke item. It has the same fields and rules as Read6: each of
        /// RackCode and NeedleStroke is taken from its first occurrence only, and the two may
        /// appear in any order.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke Read4_RackNeedleStroke(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
                if (xsiType == null || ((object)xsiType.Name == (object)id290_RackNeedleStroke && (object)xsiType.Namespace == (object)id2_Item)) { }
                else throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke o = new Calvetix.BELRARO.CBM20A.CommonData.NeedleStrokeRackData.RackNeedleStroke();
            // First-occurrence flags, one for RackCode and one for NeedleStroke.
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o);
            Reader.MoveToElement();
            // A self-closing item returns with constructor defaults.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // Enters the item and skips to its first content node.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // Stops at the item's end tag or at end of input.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && (int)Reader.NodeType != 0) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // RackCode is read only once. A second RackCode element is reported through
                    // UnknownNode.
                    if (!paramsRead[0] && (object)((object)Reader.LocalName) == (object)(id287_RackCode) && (object)((object)Reader.NamespaceURI) == (object)(id2_Item)) {
                        // Non-integer or out-of-range text makes ToInt32 throw, which aborts the
                        // read.
                        o.RackCode = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && (object)((object)Reader.LocalName) == (object)(id288_NeedleStroke) && (object)((object)Reader.NamespaceURI) == (object)(id2_Item)) {
                        // NeedleStroke is parsed as Int32 under the same rules as RackCode.
                        o.NeedleStroke = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        // Marks NeedleStroke as read so a duplicate is not applied.
                        paramsRead[1] = true;
                    }
                    else { UnknownNode(o, ":RackCode, :NeedleStroke"); }
                } else { UnknownNode(o, ":RackCode, :NeedleStroke"); }
                // Moves to the next child element.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the item's end tag.
            ReadEndElement();
            return o;
        }
        /// <summary>
        /// Converts text to EnumSamplerType by exact, case-sensitive match. "SIL20AC" maps to
        /// SIL20AC; lowercase or unlisted text throws.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType Read2_EnumSamplerType(string s) {
            switch (s) {
                case @"Unknown": return Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.Unknown;
                case @"SIL30AC": return Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.SIL30AC;
                case @"SIL30ACMP": return Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.SIL30ACMP;
                case @"SIL20A": return Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.SIL20A;
                case @"SIL20AC": return Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.SIL20AC;
            }
            // Reached for any text that matched no case, including an empty string.
            throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType));
        }
        /// <summary>
        /// Converts text to EnumComponentID by exact, case-sensitive match against the listed
        /// names. "OVEN" maps to OVEN, while "Oven" throws.
        /// </summary>
        Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID Read1_EnumComponentID(string s) {
            switch (s) {
                case @"SYSCON": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SYSCON;
                case @"ISO": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.ISO;
                case @"BGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BGE;
                case @"TGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.TGE;
                case @"LPGE": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.LPGE;
                case @"BINPUMP": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.BINPUMP;
                case @"SAMPLER": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SAMPLER;
                case @"OVEN": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.OVEN;
                case @"UV": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.UV;
                case @"RF": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.RF;
                case @"AD": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.AD;
                case @"SUBCON": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCON;
                case @"SUBCONB": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.SUBCONB;
                case @"PDA": return Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID.PDA;
            }
            // Any text outside the listed names ends in this exception.
            throw CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID));
        }
        
        /// <summary>
        /// Overrides the base class's abstract InitCallbacks. The body is empty, so this reader
        /// sets up no read callbacks.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
