/*
 * Converts AutoPurgeStatusData objects to and from XML rooted at an AutoPurgeStatus element, and
 * writes AutoPurgeMethodData objects as XML rooted at AutoPurgeMethod. Writing starts at a public
 * Write4 method. It emits the document start, or a nil tag for a null argument, then calls a
 * Write3 method that emits each property as a child element in a fixed order; Write1 helpers turn
 * enum values into their member names. Reading goes through Read4, which checks the root element
 * and hands off to Read3, which walks the child elements and fills a new object. The reader
 * compares names by reference against strings that InitIDs takes from the reader's NameTable, so
 * InitIDs must run before any Read call. XmlSerializer1, AutoPurgeStatusDataSerializer and
 * XmlSerializerContract connect the status reader and writer to XmlSerializer: they create them
 * and route Serialize and Deserialize calls to the two entry methods.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using System.Xml;
using System.Collections;
namespace Calvetix.LCDriver.CommonData.Serializers.AutoPurgeStatusData {
    
    
    /// <summary>
    /// Writes AutoPurgeStatusData as XML on top of the XmlSerializationWriter base class. It keeps
    /// no state of its own beyond what the base class holds, and its only public entry point is
    /// Write4_AutoPurgeStatus.
    /// </summary>
    public class XmlSerializationWriterAutoPurgeStatusData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Entry point for writing one status object as a whole document. A null argument produces
        /// an AutoPurgeStatus element marked nil instead of an exception. Any non-null argument is
        /// cast to AutoPurgeStatusData, so an object of another type fails at the cast, after only
        /// the document start has been written.
        /// </summary>
        public void Write4_AutoPurgeStatus(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral("AutoPurgeStatus", "");
                return;
            }
            // Marks the next element as the top-level one for the base writer's namespace
            // handling, so it must come directly before the root element is started.
            this.TopLevelElement();
            // needType false means Write3 applies its exact-type check and writes no xsi:type
            // attribute. isNullable true has no effect here, because the null case already
            // returned above.
            this.Write3_AutoPurgeStatusData("AutoPurgeStatus", "", ((Calvetix.LCDriver.CommonData.AutoPurgeStatusData)(o)), true, false);
        }
        
        /// <summary>
        /// Writes one AutoPurgeStatusData as element n in namespace ns, with scalars first and then
        /// the six arrays. Write4 calls it with needType false; the needType true branch adds an
        /// xsi:type attribute naming AutoPurgeStatusData.
        /// </summary>
        private void Write3_AutoPurgeStatusData(string n, string ns, Calvetix.LCDriver.CommonData.AutoPurgeStatusData o, bool isNullable, bool needType) {
            // For a null object, a nil tag is written when isNullable is set; otherwise nothing is
            // written at all, so the element is simply absent from the output.
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Only the exact class is accepted. An instance of a derived class throws from
            // CreateUnknownTypeException rather than being written without its extra members.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.AutoPurgeStatusData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("AutoPurgeStatusData", "");
            }
            // Scalars are always written, even when they hold defaults, and always in this order.
            // XmlConvert formats them without regard to the current culture, so a RemainTime of
            // 12.5 becomes 12.5 on any machine. The raw write does not escape the text, which
            // these numeric strings never need.
            this.WriteElementStringRaw("Progress", "", System.Xml.XmlConvert.ToString(((int)(o.Progress))));
            this.WriteElementStringRaw("RemainTime", "", System.Xml.XmlConvert.ToString(((double)(o.RemainTime))));
            this.WriteElementStringRaw("TotalTime", "", System.Xml.XmlConvert.ToString(((double)(o.TotalTime))));
            // Each array is written as a wrapper element named after the property, with one child
            // element per item. A null array writes no wrapper at all, while an empty array writes
            // an empty wrapper; the reader assigns the property only when a wrapper is present.
            // Example: LineStatus {Wait, Done} becomes a LineStatus element holding two
            // EnumAutoPurgeStatus children with the texts Wait and Done.
            Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[] a_1 = ((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])(o.LineStatus));
            if ((a_1 != null)) {
                this.WriteStartElement("LineStatus", "", null, false);
                for (int ia = 0; (ia < a_1.Length); ia = (ia + 1)) {
                    // Enum items go through Write1_EnumAutoPurgeStatus, which throws on a value
                    // outside the five named members. One bad entry therefore aborts the write
                    // partway through the document.
                    this.WriteElementString("EnumAutoPurgeStatus", "", this.Write1_EnumAutoPurgeStatus(((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus)(a_1[ia]))));
                }
                this.WriteEndElement();
            }
            int[] a_3 = ((int[])(o.LineProgress));
            if ((a_3 != null)) {
                this.WriteStartElement("LineProgress", "", null, false);
                for (int ia = 0; (ia < a_3.Length); ia = (ia + 1)) {
                    // Integer items use the child name int, which must match the reader's id10_int
                    // for the values to be read back into LineProgress.
                    this.WriteElementStringRaw("int", "", System.Xml.XmlConvert.ToString(((int)(a_3[ia]))));
                }
                this.WriteEndElement();
            }
            Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[] a_5 = ((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])(o.SamplerStatus));
            if ((a_5 != null)) {
                this.WriteStartElement("SamplerStatus", "", null, false);
                for (int ia = 0; (ia < a_5.Length); ia = (ia + 1)) {
                    this.WriteElementString("EnumAutoPurgeStatus", "", this.Write1_EnumAutoPurgeStatus(((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus)(a_5[ia]))));
                }
                this.WriteEndElement();
            }
            int[] a_7 = ((int[])(o.SamplerProgress));
            if ((a_7 != null)) {
                this.WriteStartElement("SamplerProgress", "", null, false);
                for (int ia = 0; (ia < a_7.Length); ia = (ia + 1)) {
                    this.WriteElementStringRaw("int", "", System.Xml.XmlConvert.ToString(((int)(a_7[ia]))));
                }
                this.WriteEndElement();
            }
            // RIDetectorPurgeProgress is written before RIDetectorPurgeStatus, while the Line and
            // Sampler pairs write status first. The reader matches array members by name in any
            // order, so only the layout of the document depends on this.
            int[] a_9 = ((int[])(o.RIDetectorPurgeProgress));
            if ((a_9 != null)) {
                this.WriteStartElement("RIDetectorPurgeProgress", "", null, false);
                for (int ia = 0; (ia < a_9.Length); ia = (ia + 1)) {
                    this.WriteElementStringRaw("int", "", System.Xml.XmlConvert.ToString(((int)(a_9[ia]))));
                }
                this.WriteEndElement();
            }
            Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[] a_11 = ((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])(o.RIDetectorPurgeStatus));
            if ((a_11 != null)) {
                this.WriteStartElement("RIDetectorPurgeStatus", "", null, false);
                for (int ia = 0; (ia < a_11.Length); ia = (ia + 1)) {
                    this.WriteElementString("EnumAutoPurgeStatus", "", this.Write1_EnumAutoPurgeStatus(((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus)(a_11[ia]))));
                }
                this.WriteEndElement();
            }
            // Closes the element opened at the start of this method. Every early return happens
            // before that element is opened, so start and end tags stay balanced.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each enum member to the exact text that Read1_EnumAutoPurgeStatus accepts, for
        /// example Purging to "Purging". A value with no named member, such as one produced by
        /// casting an arbitrary integer to the enum, throws with that number in invariant-culture
        /// form and the enum's full type name.
        /// </summary>
        private string Write1_EnumAutoPurgeStatus(Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.None:
                    s = "None";
                    break;
                case Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Wait:
                    s = "Wait";
                    break;
                case Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Purging:
                    s = "Purging";
                    break;
                case Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Done:
                    s = "Done";
                    break;
                case Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Cancel:
                    s = "Cancel";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus");
            }
            return s;
        }
        
        /// <summary>
        /// Empty: the write methods above handle every member directly, so no callbacks are
        /// registered.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
    
    /// <summary>
    /// Reads AutoPurgeStatusData from XML on top of XmlSerializationReader. Its only state is the
    /// id fields below, which InitIDs fills from the reader's NameTable.
    /// </summary>
    public class XmlSerializationReaderAutoPurgeStatusData : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Each id field holds the NameTable's copy of one element or type name. The NameTable
        /// returns one shared string instance per distinct name, so Read3 can compare
        /// Reader.LocalName with these fields by reference. A field that is still null because
        /// InitIDs has not run matches nothing.
        /// </summary>
        private string id9_LineProgress;
        
        private string id11_SamplerStatus;
        
        private string id6_TotalTime;
        
        private string id4_Progress;
        
        private string id13_RIDetectorPurgeProgress;
        
        private string id8_EnumAutoPurgeStatus;
        
        private string id7_LineStatus;
        
        private string id3_AutoPurgeStatusData;
        
        private string id10_int;
        
        private string id12_SamplerProgress;
        
        /// <summary>
        /// id2_Item is the namespace that every element is checked against; it is the same
        /// namespace the writer passes for all its elements.
        /// </summary>
        private string id2_Item;
        
        private string id1_AutoPurgeStatus;
        
        private string id14_RIDetectorPurgeStatus;
        
        private string id5_RemainTime;
        
        /// <summary>
        /// Reads one root element, after MoveToContent skips any leading whitespace, comments or
        /// declaration. The root is matched by string equality here, not by reference. An element
        /// named AutoPurgeStatus in the expected namespace is parsed with both the nil check and
        /// the xsi:type check enabled. Any other element name throws. If the content is not an
        /// element at all, the node goes to UnknownNode and null is returned.
        /// </summary>
        public object Read4_AutoPurgeStatus() {
            object o = null;
            this.Reader.MoveToContent();
            if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((this.Reader.LocalName == this.id1_AutoPurgeStatus) 
                            && (this.Reader.NamespaceURI == this.id2_Item))) {
                    o = this.Read3_AutoPurgeStatusData(true, true);
                }
                else {
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                this.UnknownNode(null, ":AutoPurgeStatus");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Builds one AutoPurgeStatusData from the current element. The order of checks matters.
        /// xsi:type is read first and validated before the nil result is acted on, so a nil element
        /// carrying a foreign xsi:type still throws. The new object is created only after both
        /// checks pass, so any member missing from the XML keeps whatever value the constructor
        /// gives it.
        /// </summary>
        private Calvetix.LCDriver.CommonData.AutoPurgeStatusData Read3_AutoPurgeStatusData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = ((checkType == true) ? this.GetXsiType() : null);
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                if (((xsiType.Name != this.id3_AutoPurgeStatusData) 
                            || (xsiType.Namespace != this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            Calvetix.LCDriver.CommonData.AutoPurgeStatusData o = new Calvetix.LCDriver.CommonData.AutoPurgeStatusData();
            // Slots 0 to 2 make Progress, RemainTime and TotalTime read-once. A second Progress
            // element fails the first test, matches none of the later names and ends in
            // UnknownNode, so the first value wins. The array members are matched without a flag,
            // so a repeated LineStatus replaces the array read earlier.
            bool[] _fieldsRead = new bool[9];
            // Attributes other than xmlns declarations are passed to UnknownNode, since none of
            // them maps to a member.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            // Returns from the attributes to the element itself, so that the following
            // IsEmptyElement test and ReadStartElement act on the element and not on its last
            // attribute.
            this.Reader.MoveToElement();
            // An empty element such as <AutoPurgeStatus/> yields an object holding only
            // constructor defaults. Skip consumes the element so the caller is positioned after
            // it.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // whileIterations0 and readerCount0 let CheckReaderCount tell whether each pass
            // through the loop advanced the reader. Every branch must consume its node (through
            // ReadElementString, an array block or UnknownNode) for the loop to progress. The loop
            // stops at the closing tag, or at NodeType None when the input runs out.
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((_fieldsRead[0] == false) 
                                && ((object)(this.Reader.LocalName) == (object)(this.id4_Progress)))) {
                        if (((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                            // XmlConvert.ToInt32 parses by XML rules. Text such as 3.5 throws a
                            // FormatException and a number outside the int range throws an
                            // OverflowException; neither is rounded or clipped.
                            o.Progress = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                            _fieldsRead[0] = true;
                        }
                        else {
                            // The local name matches but the namespace does not: the element goes
                            // to UnknownNode together with the list of accepted names, which
                            // consumes it.
                            this.UnknownNode(((object)(o)), ":Progress, :RemainTime, :TotalTime, :LineStatus, :LineProgress, :SamplerStatus, :SamplerProgress, :RIDetectorPurgeProgress, :RIDetectorPurgeStatus");
                        }
                    }
                    else {
                        if (((_fieldsRead[1] == false) 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id5_RemainTime)))) {
                            if (((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                o.RemainTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                                _fieldsRead[1] = true;
                            }
                            else {
                                this.UnknownNode(((object)(o)), ":Progress, :RemainTime, :TotalTime, :LineStatus, :LineProgress, :SamplerStatus, :SamplerProgress, :RIDetectorPurgeProgress, :RIDetectorPurgeStatus");
                            }
                        }
                        else {
                            if (((_fieldsRead[2] == false) 
                                        && ((object)(this.Reader.LocalName) == (object)(this.id6_TotalTime)))) {
                                if (((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                    o.TotalTime = System.Xml.XmlConvert.ToDouble(this.Reader.ReadElementString());
                                    _fieldsRead[2] = true;
                                }
                                else {
                                    this.UnknownNode(((object)(o)), ":Progress, :RemainTime, :TotalTime, :LineStatus, :LineProgress, :SamplerStatus, :SamplerProgress, :RIDetectorPurgeProgress, :RIDetectorPurgeStatus");
                                }
                            }
                            else {
                                // From here on, the array members are matched by name only. Each
                                // array follows one pattern. If ReadNull reports a nil wrapper,
                                // the property is left as it was. An empty wrapper is skipped with
                                // an item count of zero. Otherwise child elements are collected
                                // until the wrapper's end tag.
                                if (((object)(this.Reader.LocalName) == (object)(this.id7_LineStatus))) {
                                    if (((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                        if ((this.ReadNull() == false)) {
                                            Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[] a_1_0 = null;
                                            int ca_1_0 = 0;
                                            if ((this.Reader.IsEmptyElement == true)) {
                                                this.Reader.Skip();
                                            }
                                            else {
                                                this.Reader.ReadStartElement();
                                                this.Reader.MoveToContent();
                                                int whileIterations1 = 0;
                                                int readerCount1 = this.ReaderCount;
                                                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                                        if (((object)(this.Reader.LocalName) == (object)(this.id8_EnumAutoPurgeStatus))) {
                                                            if (((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                                // EnsureArrayIndex returns an array with room at
                                                                // index ca_1_0, growing it when full, and the
                                                                // post-increment records one more item. Until
                                                                // ShrinkArray trims it, the array can be longer than
                                                                // the number of items. Example: three
                                                                // EnumAutoPurgeStatus children leave ca_1_0 at 3,
                                                                // and the property receives exactly three values.
                                                                a_1_0 = ((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])(this.EnsureArrayIndex(a_1_0, ca_1_0, typeof(Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus))));
                                                                // Status text that Read1_EnumAutoPurgeStatus does
                                                                // not recognize throws, so one bad child aborts the
                                                                // whole read instead of being skipped.
                                                                a_1_0[ca_1_0++] = this.Read1_EnumAutoPurgeStatus(this.Reader.ReadElementString());
                                                            }
                                                            else {
                                                                // Children with another name or namespace, and
                                                                // non-element nodes such as text, are consumed by
                                                                // UnknownNode and add no item.
                                                                this.UnknownNode(null, ":EnumAutoPurgeStatus");
                                                            }
                                                        }
                                                        else {
                                                            this.UnknownNode(null, ":EnumAutoPurgeStatus");
                                                        }
                                                    }
                                                    else {
                                                        this.UnknownNode(null, ":EnumAutoPurgeStatus");
                                                    }
                                                    this.Reader.MoveToContent();
                                                    // Performs the same progress check as the outer
                                                    // loop, with separate counters because this inner
                                                    // loop tracks the reader on its own.
                                                    this.CheckReaderCount(ref whileIterations1, ref readerCount1);
                                                }
                                                // Consumes the wrapper's end tag so the outer loop
                                                // resumes at the next member of the object.
                                                this.ReadEndElement();
                                            }
                                            // The property is assigned only after the whole
                                            // wrapper has been read. An exception inside the loop
                                            // therefore leaves LineStatus as it was before this
                                            // element.
                                            o.LineStatus = ((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])(this.ShrinkArray(a_1_0, ca_1_0, typeof(Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus), false)));
                                        }
                                    }
                                    else {
                                        this.UnknownNode(((object)(o)), ":Progress, :RemainTime, :TotalTime, :LineStatus, :LineProgress, :SamplerStatus, :SamplerProgress, :RIDetectorPurgeProgress, :RIDetectorPurgeStatus");
                                    }
                                }
                                else {
                                    // LineProgress follows the LineStatus steps, but its items are
                                    // int elements parsed with XmlConvert.ToInt32.
                                    if (((object)(this.Reader.LocalName) == (object)(this.id9_LineProgress))) {
                                        if (((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                            if ((this.ReadNull() == false)) {
                                                int[] a_3_0 = null;
                                                int ca_3_0 = 0;
                                                if ((this.Reader.IsEmptyElement == true)) {
                                                    this.Reader.Skip();
                                                }
                                                else {
                                                    this.Reader.ReadStartElement();
                                                    this.Reader.MoveToContent();
                                                    int whileIterations2 = 0;
                                                    int readerCount2 = this.ReaderCount;
                                                    while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                                && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                                        if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                                            if (((object)(this.Reader.LocalName) == (object)(this.id10_int))) {
                                                                if (((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                                    a_3_0 = ((int[])(this.EnsureArrayIndex(a_3_0, ca_3_0, typeof(int))));
                                                                    // As with Progress, non-integer or out-of-range text
                                                                    // throws here instead of being skipped.
                                                                    a_3_0[ca_3_0++] = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                                                                }
                                                                else {
                                                                    this.UnknownNode(null, ":int");
                                                                }
                                                            }
                                                            else {
                                                                this.UnknownNode(null, ":int");
                                                            }
                                                        }
                                                        else {
                                                            this.UnknownNode(null, ":int");
                                                        }
                                                        this.Reader.MoveToContent();
                                                        this.CheckReaderCount(ref whileIterations2, ref readerCount2);
                                                    }
                                                    this.ReadEndElement();
                                                }
                                                // ShrinkArray is given the item count ca_3_0, so the
                                                // stored array holds only the values actually read,
                                                // not the spare capacity from EnsureArrayIndex.
                                                o.LineProgress = ((int[])(this.ShrinkArray(a_3_0, ca_3_0, typeof(int), false)));
                                            }
                                        }
                                        else {
                                            this.UnknownNode(((object)(o)), ":Progress, :RemainTime, :TotalTime, :LineStatus, :LineProgress, :SamplerStatus, :SamplerProgress, :RIDetectorPurgeProgress, :RIDetectorPurgeStatus");
                                        }
                                    }
                                    else {
                                        // SamplerStatus follows the same steps as LineStatus, with
                                        // the same EnumAutoPurgeStatus child name and the same
                                        // enum parsing.
                                        if (((object)(this.Reader.LocalName) == (object)(this.id11_SamplerStatus))) {
                                            if (((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                if ((this.ReadNull() == false)) {
                                                    Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[] a_5_0 = null;
                                                    int ca_5_0 = 0;
                                                    if ((this.Reader.IsEmptyElement == true)) {
                                                        this.Reader.Skip();
                                                    }
                                                    else {
                                                        this.Reader.ReadStartElement();
                                                        this.Reader.MoveToContent();
                                                        int whileIterations3 = 0;
                                                        int readerCount3 = this.ReaderCount;
                                                        while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                                    && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                                            if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                                                if (((object)(this.Reader.LocalName) == (object)(this.id8_EnumAutoPurgeStatus))) {
                                                                    if (((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                                        a_5_0 = ((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])(this.EnsureArrayIndex(a_5_0, ca_5_0, typeof(Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus))));
                                                                        a_5_0[ca_5_0++] = this.Read1_EnumAutoPurgeStatus(this.Reader.ReadElementString());
                                                                    }
                                                                    else {
                                                                        this.UnknownNode(null, ":EnumAutoPurgeStatus");
                                                                    }
                                                                }
                                                                else {
                                                                    this.UnknownNode(null, ":EnumAutoPurgeStatus");
                                                                }
                                                            }
                                                            else {
                                                                this.UnknownNode(null, ":EnumAutoPurgeStatus");
                                                            }
                                                            this.Reader.MoveToContent();
                                                            this.CheckReaderCount(ref whileIterations3, ref readerCount3);
                                                        }
                                                        this.ReadEndElement();
                                                    }
                                                    // Assigned only after the wrapper is fully read, so
                                                    // a failed parse leaves SamplerStatus unchanged.
                                                    o.SamplerStatus = ((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])(this.ShrinkArray(a_5_0, ca_5_0, typeof(Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus), false)));
                                                }
                                            }
                                            else {
                                                this.UnknownNode(((object)(o)), ":Progress, :RemainTime, :TotalTime, :LineStatus, :LineProgress, :SamplerStatus, :SamplerProgress, :RIDetectorPurgeProgress, :RIDetectorPurgeStatus");
                                            }
                                        }
                                        else {
                                            // SamplerProgress follows the same steps as
                                            // LineProgress, collecting int children.
                                            if (((object)(this.Reader.LocalName) == (object)(this.id12_SamplerProgress))) {
                                                if (((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                    if ((this.ReadNull() == false)) {
                                                        int[] a_7_0 = null;
                                                        int ca_7_0 = 0;
                                                        if ((this.Reader.IsEmptyElement == true)) {
                                                            this.Reader.Skip();
                                                        }
                                                        else {
                                                            this.Reader.ReadStartElement();
                                                            this.Reader.MoveToContent();
                                                            int whileIterations4 = 0;
                                                            int readerCount4 = this.ReaderCount;
                                                            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                                                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                                                    if (((object)(this.Reader.LocalName) == (object)(this.id10_int))) {
                                                                        if (((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                                            a_7_0 = ((int[])(this.EnsureArrayIndex(a_7_0, ca_7_0, typeof(int))));
                                                                            a_7_0[ca_7_0++] = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                                                                        }
                                                                        else {
                                                                            this.UnknownNode(null, ":int");
                                                                        }
                                                                    }
                                                                    else {
                                                                        this.UnknownNode(null, ":int");
                                                                    }
                                                                }
                                                                else {
                                                                    this.UnknownNode(null, ":int");
                                                                }
                                                                this.Reader.MoveToContent();
                                                                this.CheckReaderCount(ref whileIterations4, ref readerCount4);
                                                            }
                                                            this.ReadEndElement();
                                                        }
                                                        o.SamplerProgress = ((int[])(this.ShrinkArray(a_7_0, ca_7_0, typeof(int), false)));
                                                    }
                                                }
                                                else {
                                                    this.UnknownNode(((object)(o)), ":Progress, :RemainTime, :TotalTime, :LineStatus, :LineProgress, :SamplerStatus, :SamplerProgress, :RIDetectorPurgeProgress, :RIDetectorPurgeStatus");
                                                }
                                            }
                                            else {
                                                // RIDetectorPurgeProgress follows the same steps as
                                                // LineProgress, collecting int children.
                                                if (((object)(this.Reader.LocalName) == (object)(this.id13_RIDetectorPurgeProgress))) {
                                                    if (((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                        if ((this.ReadNull() == false)) {
                                                            int[] a_9_0 = null;
                                                            int ca_9_0 = 0;
                                                            if ((this.Reader.IsEmptyElement == true)) {
                                                                this.Reader.Skip();
                                                            }
                                                            else {
                                                                this.Reader.ReadStartElement();
                                                                this.Reader.MoveToContent();
                                                                int whileIterations5 = 0;
                                                                int readerCount5 = this.ReaderCount;
                                                                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                                                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                                                        if (((object)(this.Reader.LocalName) == (object)(this.id10_int))) {
                                                                            if (((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                                                a_9_0 = ((int[])(this.EnsureArrayIndex(a_9_0, ca_9_0, typeof(int))));
                                                                                a_9_0[ca_9_0++] = System.Xml.XmlConvert.ToInt32(this.Reader.ReadElementString());
                                                                            }
                                                                            else {
                                                                                this.UnknownNode(null, ":int");
                                                                            }
                                                                        }
                                                                        else {
                                                                            this.UnknownNode(null, ":int");
                                                                        }
                                                                    }
                                                                    else {
                                                                        this.UnknownNode(null, ":int");
                                                                    }
                                                                    this.Reader.MoveToContent();
                                                                    this.CheckReaderCount(ref whileIterations5, ref readerCount5);
                                                                }
                                                                this.ReadEndElement();
                                                            }
                                                            o.RIDetectorPurgeProgress = ((int[])(this.ShrinkArray(a_9_0, ca_9_0, typeof(int), false)));
                                                        }
                                                    }
                                                    else {
                                                        this.UnknownNode(((object)(o)), ":Progress, :RemainTime, :TotalTime, :LineStatus, :LineProgress, :SamplerStatus, :SamplerProgress, :RIDetectorPurgeProgress, :RIDetectorPurgeStatus");
                                                    }
                                                }
                                                else {
                                                    // RIDetectorPurgeStatus follows the same steps as
                                                    // LineStatus, collecting EnumAutoPurgeStatus
                                                    // children.
                                                    if (((object)(this.Reader.LocalName) == (object)(this.id14_RIDetectorPurgeStatus))) {
                                                        if (((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                            if ((this.ReadNull() == false)) {
                                                                Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[] a_11_0 = null;
                                                                int ca_11_0 = 0;
                                                                if ((this.Reader.IsEmptyElement == true)) {
                                                                    this.Reader.Skip();
                                                                }
                                                                else {
                                                                    this.Reader.ReadStartElement();
                                                                    this.Reader.MoveToContent();
                                                                    int whileIterations6 = 0;
                                                                    int readerCount6 = this.ReaderCount;
                                                                    while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                                                && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                                                        if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                                                            if (((object)(this.Reader.LocalName) == (object)(this.id8_EnumAutoPurgeStatus))) {
                                                                                if (((object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                                                    a_11_0 = ((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])(this.EnsureArrayIndex(a_11_0, ca_11_0, typeof(Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus))));
                                                                                    a_11_0[ca_11_0++] = this.Read1_EnumAutoPurgeStatus(this.Reader.ReadElementString());
                                                                                }
                                                                                else {
                                                                                    this.UnknownNode(null, ":EnumAutoPurgeStatus");
                                                                                }
                                                                            }
                                                                            else {
                                                                                this.UnknownNode(null, ":EnumAutoPurgeStatus");
                                                                            }
                                                                        }
                                                                        else {
                                                                            this.UnknownNode(null, ":EnumAutoPurgeStatus");
                                                                        }
                                                                        this.Reader.MoveToContent();
                                                                        this.CheckReaderCount(ref whileIterations6, ref readerCount6);
                                                                    }
                                                                    this.ReadEndElement();
                                                                }
                                                                o.RIDetectorPurgeStatus = ((Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus[])(this.ShrinkArray(a_11_0, ca_11_0, typeof(Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus), false)));
                                                            }
                                                        }
                                                        else {
                                                            this.UnknownNode(((object)(o)), ":Progress, :RemainTime, :TotalTime, :LineStatus, :LineProgress, :SamplerStatus, :SamplerProgress, :RIDetectorPurgeProgress, :RIDetectorPurgeStatus");
                                                        }
                                                    }
                                                    else {
                                                        // Reached when the name matches no member, or when a
                                                        // scalar repeats after its first value was read.
                                                        // UnknownNode consumes the element along with the
                                                        // list of accepted names.
                                                        this.UnknownNode(((object)(o)), ":Progress, :RemainTime, :TotalTime, :LineStatus, :LineProgress, :SamplerStatus, :SamplerProgress, :RIDetectorPurgeProgress, :RIDetectorPurgeStatus");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    // Non-element content directly inside the object, such as stray text, is
                    // handled the same way.
                    this.UnknownNode(((object)(o)), ":Progress, :RemainTime, :TotalTime, :LineStatus, :LineProgress, :SamplerStatus, :SamplerProgress, :RIDetectorPurgeProgress, :RIDetectorPurgeStatus");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the object's closing tag so that the caller continues after this element.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// The inverse of Write1_EnumAutoPurgeStatus. Matching is exact and case-sensitive, so text
        /// such as purging, or Purging with surrounding spaces, throws from
        /// CreateUnknownConstantException instead of mapping to a member.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus Read1_EnumAutoPurgeStatus(string s) {
            switch (s) {
                case "None":
                    return Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.None;
                case "Wait":
                    return Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Wait;
                case "Purging":
                    return Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Purging;
                case "Done":
                    return Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Done;
                case "Cancel":
                    return Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus.Cancel;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.LCDriver.CommonData.EnumAutoPurgeStatus));
            }
        }
        
        /// <summary>
        /// Empty: the read methods handle every member directly, so no callbacks are registered.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Fills each id field with the NameTable's shared instance of its name. Adding a name
        /// already present returns the existing instance, which is what makes the reference
        /// comparisons against Reader.LocalName in Read3 succeed. These values must come from the
        /// same NameTable the Reader uses, so this has to run after the Reader is attached and
        /// before any Read call.
        /// </summary>
        protected override void InitIDs() {
            this.id9_LineProgress = this.Reader.NameTable.Add("LineProgress");
            this.id11_SamplerStatus = this.Reader.NameTable.Add("SamplerStatus");
            this.id6_TotalTime = this.Reader.NameTable.Add("TotalTime");
            this.id4_Progress = this.Reader.NameTable.Add("Progress");
            this.id13_RIDetectorPurgeProgress = this.Reader.NameTable.Add("RIDetectorPurgeProgress");
            this.id8_EnumAutoPurgeStatus = this.Reader.NameTable.Add("EnumAutoPurgeStatus");
            this.id7_LineStatus = this.Reader.NameTable.Add("LineStatus");
            this.id3_AutoPurgeStatusData = this.Reader.NameTable.Add("AutoPurgeStatusData");
            this.id10_int = this.Reader.NameTable.Add("int");
            this.id12_SamplerProgress = this.Reader.NameTable.Add("SamplerProgress");
            this.id2_Item = this.Reader.NameTable.Add("");
            this.id1_AutoPurgeStatus = this.Reader.NameTable.Add("AutoPurgeStatus");
            this.id14_RIDetectorPurgeStatus = this.Reader.NameTable.Add("RIDetectorPurgeStatus");
            this.id5_RemainTime = this.Reader.NameTable.Add("RemainTime");
        }
    }
    
    /// <summary>
    /// Base class for the status serializer that supplies the concrete reader and writer. Each call
    /// creates a new instance, so no reader or writer state carries over from one call to the next.
    /// </summary>
    public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderAutoPurgeStatusData();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterAutoPurgeStatusData();
        }
    }
    
    public sealed class AutoPurgeStatusDataSerializer : XmlSerializer1 {
        
        /// <summary>
        /// Returns true only when the reader is at a start element named AutoPurgeStatus in the
        /// expected namespace. IsStartElement first calls MoveToContent, so it may move the reader
        /// past whitespace or comments even when it returns false.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement("AutoPurgeStatus", "");
        }
        
        /// <summary>
        /// The writer passed in must be the one CreateWriter produced; the cast fails for any other
        /// XmlSerializationWriter. A null objectToSerialize is passed on, and Write4 turns it into
        /// a nil root element.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterAutoPurgeStatusData)(writer)).Write4_AutoPurgeStatus(objectToSerialize);
        }
        
        /// <summary>
        /// The reader must be the one CreateReader produced. The result is null when the content at
        /// the reader is not an element.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderAutoPurgeStatusData)(reader)).Read4_AutoPurgeStatus();
        }
    }
    
    /// <summary>
    /// Lets XmlSerializer find the status reader, writer and serializer through lookup tables and
    /// type checks. Only AutoPurgeStatusData is registered here.
    /// </summary>
    public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// These three tables start null, are built on first access and are then cached for the
        /// life of this instance.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        /// Every access returns a new reader, so callers do not share reader state.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderAutoPurgeStatusData();
            }
        }
        
        /// <summary>
        /// Every access returns a new writer, in the same way as Reader.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterAutoPurgeStatusData();
            }
        }
        
        /// <summary>
        /// Maps one key to the name of the read entry method. The key combines the type's full
        /// name, the root element name AutoPurgeStatus and a True flag. The second null check keeps
        /// any table that was assigned between the first check and this assignment.
        /// </summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.LCDriver.CommonData.AutoPurgeStatusData::AutoPurgeStatus:True:"] = "Read4_AutoPurgeStatus";
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        /// <summary>
        /// Same key as ReadMethods, mapped to the name of the write entry method and cached in the
        /// same way.
        /// </summary>
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp["Calvetix.LCDriver.CommonData.AutoPurgeStatusData::AutoPurgeStatus:True:"] = "Write4_AutoPurgeStatus";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        /// <summary>
        /// Same key, mapped to a ready serializer instance rather than a method name, so every
        /// lookup through this cached table returns that same object.
        /// </summary>
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    _tmp.Add("Calvetix.LCDriver.CommonData.AutoPurgeStatusData::AutoPurgeStatus:True:", new Calvetix.LCDriver.CommonData.Serializers.AutoPurgeStatusData.AutoPurgeStatusDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Matches the exact type only. An instance of a class derived from AutoPurgeStatusData
        /// returns false, in line with the writer's exact-type check.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.CommonData.AutoPurgeStatusData))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Returns a new serializer on each call. Any other type, including a derived class, gets
        /// null.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Calvetix.LCDriver.CommonData.AutoPurgeStatusData))) {
                return new Calvetix.LCDriver.CommonData.Serializers.AutoPurgeStatusData.AutoPurgeStatusDataSerializer();
            }
            return null;
        }
    }
}

namespace Calvetix.LCDriver.CommonData.Serializers.AutoPurgeMethodData {
    
    
    /// <summary>
    /// Writes AutoPurgeMethodData as XML rooted at an AutoPurgeMethod element. It follows the same
    /// layout as the status writer: a Write4 entry point, a Write3 body and a Write1 helper for
    /// enum names.
    /// </summary>
    public class XmlSerializationWriterAutoPurgeMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// A null argument produces a nil AutoPurgeMethod element. Any other argument is cast to
        /// AutoPurgeMethodData, so an object of another type fails at the cast after only the
        /// document start has been written.
        /// </summary>
        public void Write4_AutoPurgeMethod(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral("AutoPurgeMethod", "");
                return;
            }
            this.TopLevelElement();
            this.Write3_AutoPurgeMethodData("AutoPurgeMethod", "", ((Calvetix.LCDriver.CommonData.AutoPurgeMethodData)(o)), true, false);
        }
        
        /// <summary>
        /// Uses the same rules as the status writer. A null object writes a nil tag only when
        /// isNullable is set. With needType false, a derived class throws; with needType true, an
        /// xsi:type attribute naming AutoPurgeMethodData is added.
        /// </summary>
        private void Write3_AutoPurgeMethodData(string n, string ns, Calvetix.LCDriver.CommonData.AutoPurgeMethodData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.LCDriver.CommonData.AutoPurgeMethodData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("AutoPurgeMethodData", "");
            }
            // PumpOperationMode is written first, as its member name. An undefined value throws
            // from Write1_EnumPumpMode before any other member is written.
            this.WriteElementString("PumpOperationMode", "", this.Write1_EnumPumpMode(o.PumpOperationMode));
            // PurgeLine and PurgeTime are int arrays written as wrappers with int children. A null
            // array is left out entirely, while an empty one gives an empty wrapper.
            int[] a_1 = ((int[])(o.PurgeLine));
            if ((a_1 != null)) {
                this.WriteStartElement("PurgeLine", "", null, false);
                for (int ia = 0; (ia < a_1.Length); ia = (ia + 1)) {
                    this.WriteElementStringRaw("int", "", System.Xml.XmlConvert.ToString(((int)(a_1[ia]))));
                }
                this.WriteEndElement();
            }
            int[] a_3 = ((int[])(o.PurgeTime));
            if ((a_3 != null)) {
                this.WriteStartElement("PurgeTime", "", null, false);
                for (int ia = 0; (ia < a_3.Length); ia = (ia + 1)) {
                    this.WriteElementStringRaw("int", "", System.Xml.XmlConvert.ToString(((int)(a_3[ia]))));
                }
                this.WriteEndElement();
            }
            // XmlConvert writes booleans as the lowercase words true and false.
            this.WriteElementStringRaw("PurgeSampler", "", System.Xml.XmlConvert.ToString(((bool)(o.PurgeSampler))));
            // Both values pass through an int cast, so the XML holds their numeric value whatever
            // their declared type; for example, 2 is written as 2.
            this.WriteElementStringRaw("SamplerRinseType", "", System.Xml.XmlConvert.ToString(((int)(o.SamplerRinseType))));
            this.WriteElementStringRaw("SamplerRinsingPortSolution", "", System.Xml.XmlConvert.ToString(((int)(o.SamplerRinsingPortSolution))));
            // SamplerPurgeTime is a double array whose children are named double. XmlConvert
            // writes each value without regard to culture, so a value such as 1.5 keeps its
            // decimal point.
            double[] a_5 = ((double[])(o.SamplerPurgeTime));
            if ((a_5 != null)) {
                this.WriteStartElement("SamplerPurgeTime", "", null, false);
                for (int ia = 0; (ia < a_5.Length); ia = (ia + 1)) {
                    this.WriteElementStringRaw("double", "", System.Xml.XmlConvert.ToString(((double)(a_5[ia]))));
                }
                this.WriteEndElement();
            }
            // The remaining scalars are always written, in this fixed order, even when they hold
            // defaults.
            this.WriteElementStringRaw("InitConc", "", System.Xml.XmlConvert.ToString(((bool)(o.InitConc))));
            this.WriteElementStringRaw("InitConcTime", "", System.Xml.XmlConvert.ToString(((int)(o.InitConcTime))));
            this.WriteElementStringRaw("WaitTime", "", System.Xml.XmlConvert.ToString(((int)(o.WaitTime))));
            this.WriteElementStringRaw("Flow", "", System.Xml.XmlConvert.ToString(((double)(o.Flow))));
            this.WriteElementStringRaw("FlowB", "", System.Xml.XmlConvert.ToString(((double)(o.FlowB))));
            this.WriteElementStringRaw("FlowC", "", System.Xml.XmlConvert.ToString(((double)(o.FlowC))));
            this.WriteElementStringRaw("FlowD", "", System.Xml.XmlConvert.ToString(((double)(o.FlowD))));
            this.WriteElementStringRaw("PumpOnAfterPurge", "", System.Xml.XmlConvert.ToString(((bool)(o.PumpOnAfterPurge))));
            this.WriteElementStringRaw("OvenOnAfterPurge", "", System.Xml.XmlConvert.ToString(((bool)(o.OvenOnAfterPurge))));
            // Each of the two detectors, A and B, has its own execute flag and purge time,
            // followed by the four flow values and the two large-scale flags.
            this.WriteElementStringRaw("RIDetectorA_ExecutePurge", "", System.Xml.XmlConvert.ToString(((bool)(o.RIDetectorA_ExecutePurge))));
            this.WriteElementStringRaw("RIDetectorA_PurgeTime", "", System.Xml.XmlConvert.ToString(((int)(o.RIDetectorA_PurgeTime))));
            this.WriteElementStringRaw("RIDetectorB_ExecutePurge", "", System.Xml.XmlConvert.ToString(((bool)(o.RIDetectorB_ExecutePurge))));
            this.WriteElementStringRaw("RIDetectorB_PurgeTime", "", System.Xml.XmlConvert.ToString(((int)(o.RIDetectorB_PurgeTime))));
            this.WriteElementStringRaw("Flow_RIDPurge", "", System.Xml.XmlConvert.ToString(((double)(o.Flow_RIDPurge))));
            this.WriteElementStringRaw("FlowB_RIDPurge", "", System.Xml.XmlConvert.ToString(((double)(o.FlowB_RIDPurge))));
            this.WriteElementStringRaw("FlowC_RIDPurge", "", System.Xml.XmlConvert.ToString(((double)(o.FlowC_RIDPurge))));
            this.WriteElementStringRaw("FlowD_RIDPurge", "", System.Xml.XmlConvert.ToString(((double)(o.FlowD_RIDPurge))));
            this.WriteElementStringRaw("RIDAModeLargeScale", "", System.Xml.XmlConvert.ToString(((bool)(o.RIDAModeLargeScale))));
            this.WriteElementStringRaw("RIDBModeLargeScale", "", System.Xml.XmlConvert.ToString(((bool)(o.RIDBModeLargeScale))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each EnumPumpMode member to its own name, for example ISO to "ISO". Any value
        /// without a named member throws with its number in invariant-culture form and the enum's
        /// full type name.
        /// </summary>
        private string Write1_EnumPumpMode(Calvetix.LCDriver.CommonData.EnumPumpMode v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumPumpMode.ISO:
                    s = "ISO";
                    break;
                case Calvetix.LCDriver.CommonData.EnumPumpMode.BGE:
                    s = "BGE";
                    break;
                case Calvetix.LCDriver.CommonData.EnumPumpMode.TGE:
                    s = "TGE";
                    break;
                case Calvetix.LCDriver.CommonData.EnumPumpMode.LPGE:
                    s = "LPGE";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumPumpMode");
            }
            return s;
        }
        
        /// <summary>
        /// Empty: the write methods above handle every member directly, so no callbacks are
        /// registered.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
