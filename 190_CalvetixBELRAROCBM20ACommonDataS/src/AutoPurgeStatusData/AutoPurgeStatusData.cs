/*
 * Converts AutoPurgeStatusData to and from XML rooted at an AutoPurgeStatus element.
 * XmlSerializationWriterAutoPurgeStatusData writes Progress, RemainTime and TotalTime first. It
 * then writes LineStatus, LineProgress, SamplerStatus and SamplerProgress as wrapper elements with
 * one child per item, leaving out any array that is null.
 * XmlSerializationReaderAutoPurgeStatusData reverses this, accepts the children in any order and
 * builds the arrays item by item. Both sides translate EnumAutoPurgeStatus through matching name
 * switches in Write1_EnumAutoPurgeStatus and Read1_EnumAutoPurgeStatus, so a new enum member needs
 * a case in both, or it throws.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;


namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoPurgeStatusData {
    public class XmlSerializationWriterAutoPurgeStatusData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Called by AutoPurgeStatusDataSerializer.Serialize. A null object is written as an
        /// AutoPurgeStatus element marked xsi:nil, so the reader gets null back.
        /// </summary>
        public void Write4_AutoPurgeStatus(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral("AutoPurgeStatus", "");
                return;
            }
            // Marks the next element as the document's top-level element before it is written.
            this.TopLevelElement();
            // Passes isNullable true and needType false, so the object must be exactly
            // AutoPurgeStatusData and no xsi:type is written.
            this.Write3_AutoPurgeStatusData("AutoPurgeStatus", "", ((Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeStatusData)(o)), true, false);
        }
        
        /// <summary>
        /// Writes one AutoPurgeStatusData as element n in namespace ns. When needType is false the
        /// exact type is checked; when it is true an xsi:type attribute is written instead.
        /// </summary>
        private void Write3_AutoPurgeStatusData(string n, string ns, Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeStatusData o, bool isNullable, bool needType) {
            // A null object gives a nil element only when isNullable is true; otherwise nothing is
            // written at all.
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                // Subclasses are refused, because only AutoPurgeStatusData's own members would be
                // written.
                if ((t != typeof(Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeStatusData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("AutoPurgeStatusData", "");
            }
            // Raw writing skips escaping, and XmlConvert's number text contains no characters that
            // need it. These three elements are written every time, whatever their values.
            this.WriteElementStringRaw("Progress", "", System.Xml.XmlConvert.ToString(((int)(o.Progress))));
            // Doubles are written as invariant text; for example, 12.5 becomes 12.5 and positive
            // infinity becomes INF.
            this.WriteElementStringRaw("RemainTime", "", System.Xml.XmlConvert.ToString(((double)(o.RemainTime))));
            this.WriteElementStringRaw("TotalTime", "", System.Xml.XmlConvert.ToString(((double)(o.TotalTime))));
            // A null LineStatus writes nothing, while an empty one writes an empty wrapper, which
            // the reader turns into a zero-length array.
            Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus[] a1 = ((Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus[])(o.LineStatus));
            if ((a1 != null)) {
                this.WriteStartElement("LineStatus", "", null, false);
                for (int ia1 = 0; (ia1 < a1.Length); ia1 = (ia1 + 1)) {
                    // Each item becomes an EnumAutoPurgeStatus child holding the member name; for
                    // example, Wait followed by Done gives two children with those texts.
                    this.WriteElementString("EnumAutoPurgeStatus", "", this.Write1_EnumAutoPurgeStatus(a1[ia1]));
                }
                this.WriteEndElement();
            }
            // LineProgress items are written as int children and follow the same rule: nothing
            // when null, a wrapper otherwise.
            int[] a2 = ((int[])(o.LineProgress));
            if ((a2 != null)) {
                this.WriteStartElement("LineProgress", "", null, false);
                for (int ia2 = 0; (ia2 < a2.Length); ia2 = (ia2 + 1)) {
                    this.WriteElementStringRaw("int", "", System.Xml.XmlConvert.ToString(((int)(a2[ia2]))));
                }
                this.WriteEndElement();
            }
            // SamplerStatus is written like LineStatus, and SamplerProgress below like
            // LineProgress.
            Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus[] a3 = ((Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus[])(o.SamplerStatus));
            if ((a3 != null)) {
                this.WriteStartElement("SamplerStatus", "", null, false);
                for (int ia3 = 0; (ia3 < a3.Length); ia3 = (ia3 + 1)) {
                    this.WriteElementString("EnumAutoPurgeStatus", "", this.Write1_EnumAutoPurgeStatus(a3[ia3]));
                }
                this.WriteEndElement();
            }
            int[] a4 = ((int[])(o.SamplerProgress));
            if ((a4 != null)) {
                this.WriteStartElement("SamplerProgress", "", null, false);
                for (int ia4 = 0; (ia4 < a4.Length); ia4 = (ia4 + 1)) {
                    this.WriteElementStringRaw("int", "", System.Xml.XmlConvert.ToString(((int)(a4[ia4]))));
                }
                this.WriteEndElement();
            }
            // Closes the element opened for o.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each of the five named members to its exact name; Read1_EnumAutoPurgeStatus in the
        /// reader expects the same spellings.
        /// </summary>
        private string Write1_EnumAutoPurgeStatus(Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus v) {
            string s = null;
            switch (v) {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus.None:
                    s = "None";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus.Wait:
                    s = "Wait";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus.Purging:
                    s = "Purging";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus.Done:
                    s = "Done";
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus.Cancel:
                    s = "Cancel";
                    break;
                // Any value not matched above, such as an integer cast to the enum, throws, with
                // the number formatted in invariant culture.
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus");
            }
            return s;
        }
        
        /// <summary>
        /// Needs no callbacks; everything is written inline.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }

    
    
    /// <summary>
    /// The reader half. Its id fields hold the atomized names set by InitIDs and are compared by
    /// reference in the Read methods, so InitIDs must use the same Reader as the reads.
    /// </summary>
    public class XmlSerializationReaderAutoPurgeStatusData : System.Xml.Serialization.XmlSerializationReader {
        
        private string id9_LineProgress;
        
        private string id11_SamplerStatus;
        
        private string id6_TotalTime;
        
        private string id4_Progress;
        
        private string id8_EnumAutoPurgeStatus;
        
        private string id7_LineStatus;
        
        private string id3_AutoPurgeStatusData;
        
        private string id10_int;
        
        private string id12_SamplerProgress;
        
        private string id2_Item;
        
        private string id1_AutoPurgeStatus;
        
        private string id5_RemainTime;
        
        /// <summary>
        /// Called by AutoPurgeStatusDataSerializer.Deserialize. Accepts only an AutoPurgeStatus
        /// root, and returns null for xsi:nil or when the first content node is not an element.
        /// </summary>
        public object Read4_AutoPurgeStatus() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((object)(Reader.LocalName) == (object)(this.id1_AutoPurgeStatus) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                    o = this.Read3_AutoPurgeStatusData(true, true);
                }
                else {
                    // A root with any other name throws instead of being skipped.
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                this.UnknownNode(null, ":AutoPurgeStatus");
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Reads one AutoPurgeStatusData. Children that are absent leave the constructor's values,
        /// so a status written with a null array comes back holding whatever the constructor puts
        /// there.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeStatusData Read3_AutoPurgeStatusData(bool isNullable, bool checkType) {
            // xsi:type is read before ReadNull, because ReadNull consumes a nil element.
            System.Xml.XmlQualifiedName xsiType = ((checkType == true) ? this.GetXsiType() : null);
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Only AutoPurgeStatusData in the id2_Item namespace is accepted as xsi:type.
                if (((object)(xsiType.Name) != (object)(this.id3_AutoPurgeStatusData) || (object)(xsiType.Namespace) != (object)(this.id2_Item))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeStatusData o = new Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeStatusData();
            // Seven flags in expected-name order, but only Progress, RemainTime and TotalTime
            // (slots 0 to 2) use them. A repeat of one of those goes to UnknownNode, while a
            // repeated array element replaces the earlier array.
            bool[] paramsRead = new bool[7];
            // Attributes other than namespace declarations are reported through UnknownNode and
            // ignored.
            while (Reader.MoveToNextAttribute()) {
                if ((base.IsXmlnsAttribute(Reader.Name) == false)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // An empty AutoPurgeStatus element returns an object that keeps its default values.
            if ((Reader.IsEmptyElement == true)) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // CheckReaderCount uses these two counters to catch loop passes that do not move the
            // reader.
            int whileIterations0 = 0;
            int readerCount0 = base.ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((paramsRead[0] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id4_Progress) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // Parses an invariant integer; non-numeric or out-of-range text throws and
                        // ends the read.
                        o.Progress = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                        paramsRead[0] = true;
                    }
                    else if (((paramsRead[1] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id5_RemainTime) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // RemainTime and TotalTime accept invariant doubles such as 3.5, INF or
                        // NaN.
                        o.RemainTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[1] = true;
                    }
                    else if (((paramsRead[2] == false) 
                                && ((object)(Reader.LocalName) == (object)(this.id6_TotalTime) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.TotalTime = System.Xml.XmlConvert.ToDouble(Reader.ReadElementString());
                        paramsRead[2] = true;
                    }
                    else if (((object)(Reader.LocalName) == (object)(this.id7_LineStatus) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // ReadNull consumes a nil LineStatus element and leaves o.LineStatus
                        // unchanged.
                        if (!this.ReadNull()) {
                            Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus[] a_0 = null;
                            int ca_0 = 0;
                            // An empty wrapper reaches ShrinkArray with a_0 still null, which
                            // gives a zero-length array.
                            if ((Reader.IsEmptyElement == true)) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations1 = 0;
                                int readerCount1 = base.ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)(this.id8_EnumAutoPurgeStatus) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                            // EnsureArrayIndex grows a_0 when ca_0 reaches its
                                            // length, so a_0 can be longer than the item count
                                            // until ShrinkArray trims it.
                                            a_0 = ((Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus[])(base.EnsureArrayIndex(a_0, ca_0, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus))));
                                            // A spelling that Read1_EnumAutoPurgeStatus does not
                                            // know throws there and aborts the read.
                                            a_0[ca_0++] = this.Read1_EnumAutoPurgeStatus(Reader.ReadElementString());
                                        }
                                        else {
                                            // Children other than EnumAutoPurgeStatus are skipped
                                            // and add no item.
                                            this.UnknownNode(null, ":EnumAutoPurgeStatus");
                                        }
                                    }
                                    else {
                                        this.UnknownNode(null, ":EnumAutoPurgeStatus");
                                    }
                                    Reader.MoveToContent();
                                    base.CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                ReadEndElement();
                            }
                            // Trimmed to ca_0 items, so two EnumAutoPurgeStatus children give an
                            // array of length 2.
                            o.LineStatus = ((Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus[])(base.ShrinkArray(a_0, ca_0, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus), false)));
                        }
                    }
                    else if (((object)(Reader.LocalName) == (object)(this.id9_LineProgress) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // LineProgress collects its int children the same way, into a_1.
                        if (!this.ReadNull()) {
                            int[] a_1 = null;
                            int ca_1 = 0;
                            if ((Reader.IsEmptyElement == true)) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations2 = 0;
                                int readerCount2 = base.ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)(this.id10_int) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                            a_1 = ((int[])(base.EnsureArrayIndex(a_1, ca_1, typeof(int))));
                                            a_1[ca_1++] = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                        }
                                        else {
                                            this.UnknownNode(null, ":int");
                                        }
                                    }
                                    else {
                                        this.UnknownNode(null, ":int");
                                    }
                                    Reader.MoveToContent();
                                    base.CheckReaderCount(ref whileIterations2, ref readerCount2);
                                }
                                ReadEndElement();
                            }
                            o.LineProgress = ((int[])(base.ShrinkArray(a_1, ca_1, typeof(int), false)));
                        }
                    }
                    else if (((object)(Reader.LocalName) == (object)(this.id11_SamplerStatus) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // SamplerStatus uses the same logic as LineStatus, with a_2.
                        if (!this.ReadNull()) {
                            Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus[] a_2 = null;
                            int ca_2 = 0;
                            if ((Reader.IsEmptyElement == true)) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations3 = 0;
                                int readerCount3 = base.ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)(this.id8_EnumAutoPurgeStatus) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                            a_2 = ((Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus[])(base.EnsureArrayIndex(a_2, ca_2, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus))));
                                            a_2[ca_2++] = this.Read1_EnumAutoPurgeStatus(Reader.ReadElementString());
                                        }
                                        else {
                                            this.UnknownNode(null, ":EnumAutoPurgeStatus");
                                        }
                                    }
                                    else {
                                        this.UnknownNode(null, ":EnumAutoPurgeStatus");
                                    }
                                    Reader.MoveToContent();
                                    base.CheckReaderCount(ref whileIterations3, ref readerCount3);
                                }
                                ReadEndElement();
                            }
                            o.SamplerStatus = ((Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus[])(base.ShrinkArray(a_2, ca_2, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus), false)));
                        }
                    }
                    else if (((object)(Reader.LocalName) == (object)(this.id12_SamplerProgress) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // SamplerProgress uses the same logic as LineProgress, with a_3.
                        if (!this.ReadNull()) {
                            int[] a_3 = null;
                            int ca_3 = 0;
                            if ((Reader.IsEmptyElement == true)) {
                                Reader.Skip();
                            }
                            else {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations4 = 0;
                                int readerCount4 = base.ReaderCount;
                                while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        if (((object)(Reader.LocalName) == (object)(this.id10_int) && (object)(Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                            a_3 = ((int[])(base.EnsureArrayIndex(a_3, ca_3, typeof(int))));
                                            a_3[ca_3++] = System.Xml.XmlConvert.ToInt32(Reader.ReadElementString());
                                        }
                                        else {
                                            this.UnknownNode(null, ":int");
                                        }
                                    }
                                    else {
                                        this.UnknownNode(null, ":int");
                                    }
                                    Reader.MoveToContent();
                                    base.CheckReaderCount(ref whileIterations4, ref readerCount4);
                                }
                                ReadEndElement();
                            }
                            o.SamplerProgress = ((int[])(base.ShrinkArray(a_3, ca_3, typeof(int), false)));
                        }
                    }
                    else {
                        // Unexpected names and second copies of a scalar end up here, and
                        // UnknownNode receives the list of accepted names.
                        this.UnknownNode(((object)(o)), ":Progress, :RemainTime, :TotalTime, :LineStatus, :LineProgress, :SamplerStatus, :SamplerProgress");
                    }
                }
                else {
                    // Text or other non-element content among the children is reported the same
                    // way.
                    this.UnknownNode(((object)(o)), ":Progress, :RemainTime, :TotalTime, :LineStatus, :LineProgress, :SamplerStatus, :SamplerProgress");
                }
                Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing AutoPurgeStatus tag.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Case-sensitive inverse of Write1_EnumAutoPurgeStatus: Purging maps to Purging, but
        /// purging throws, and so does padded text such as " Done ", because the string is not
        /// trimmed.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus Read1_EnumAutoPurgeStatus(string s) {
            switch (s) {
                case "None":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus.None;
                case "Wait":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus.Wait;
                case "Purging":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus.Purging;
                case "Done":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus.Done;
                case "Cancel":
                    return Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus.Cancel;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Calvetix.BELRARO.CBM20A.CommonData.EnumAutoPurgeStatus));
            }
        }
        
        /// <summary>
        /// No callbacks are registered; all values are read inline.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Adds each name to Reader.NameTable and keeps the instance it returns, which the
        /// reference comparisons above depend on.
        /// </summary>
        protected override void InitIDs() {
            this.id9_LineProgress = Reader.NameTable.Add("LineProgress");
            this.id11_SamplerStatus = Reader.NameTable.Add("SamplerStatus");
            this.id6_TotalTime = Reader.NameTable.Add("TotalTime");
            this.id4_Progress = Reader.NameTable.Add("Progress");
            this.id8_EnumAutoPurgeStatus = Reader.NameTable.Add("EnumAutoPurgeStatus");
            this.id7_LineStatus = Reader.NameTable.Add("LineStatus");
            this.id3_AutoPurgeStatusData = Reader.NameTable.Add("AutoPurgeStatusData");
            this.id10_int = Reader.NameTable.Add("int");
            this.id12_SamplerProgress = Reader.NameTable.Add("SamplerProgress");
            this.id2_Item = Reader.NameTable.Add("");
            this.id1_AutoPurgeStatus = Reader.NameTable.Add("AutoPurgeStatus");
            this.id5_RemainTime = Reader.NameTable.Add("RemainTime");
        }
    }
}
