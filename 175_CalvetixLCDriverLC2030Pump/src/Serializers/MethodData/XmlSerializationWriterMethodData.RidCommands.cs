/*
 * Writes a family of command objects to XML, with one hand-written writer for each concrete class,
 * on top of XmlSerializationWriter. The writer for the root command type checks the object's exact
 * runtime type and forwards it to the writer for that class. It passes needType true, so the
 * element gets an xsi:type attribute naming the concrete class. Each intermediate command kind
 * (cell temperature, recorder range, balance, purge start, purge end, zero and mark) has its own
 * dispatcher covering its DetA and DetB subclasses. Leaf writers called without needType reject
 * any object whose runtime type is not exactly their own. A leaf opens the element, may add
 * xsi:type, writes any numeric member as a child element, and closes the element with the same
 * object it opened it with.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml;
    
    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes a DetA cell-temperature command as element n in namespace ns. Callers that know
        /// the static type pass needType false; the dispatchers pass needType true so the concrete
        /// class is recorded in the output.
        /// </summary>
        private void Write170_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature o, bool isNullable, bool needType) {
            // The cast to object makes this a reference comparison, so any == operator the command
            // class declares is bypassed.
            if ((object)o == null) {
                // A null object yields an element marked xsi:nil="true" only when isNullable is
                // set; otherwise nothing is written, so the element is simply absent from the
                // output.
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false only an exact type match is accepted. A subclass instance would
            // be written without any record of its real class, so CreateUnknownTypeException
            // throws instead.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            // The same object o goes to WriteStartElement and later to WriteEndElement so the base
            // writer can pair the two calls. Keep them matched if steps are added between them.
            WriteStartElement(n, ns, o, false, null);
            // The attribute uses an empty namespace. A reader uses it to rebuild the DetA class
            // instead of the base cell-temperature type.
            if (needType) WriteXsiType(@"RID_DetA_Command_CellTemperature", @"");
            // Temperature is read through the base cell-temperature type. XmlConvert formats the
            // double the same way on every culture, so 40.5 always becomes "40.5". Raw writing
            // skips escaping, which numeric text does not need. With needType true and n
            // "Command", the output is <Command
            // xsi:type="RID_DetA_Command_CellTemperature"><Temperature>40.5</Temperature></Command>.
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((double)(((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)o).@Temperature))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a DetB cell-temperature command. It matches the DetA writer step for step, so the
        /// xsi:type name is the only thing in the output that tells the two detectors apart.
        /// </summary>
        private void Write186_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature o, bool isNullable, bool needType) {
            // A null object gives an xsi:nil element when isNullable is set; otherwise nothing is
            // written.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without needType, any runtime type other than exactly the DetB class throws rather
            // than being written under the wrong type.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            // This attribute is written only when a dispatcher forwarded here; a direct call with
            // needType false leaves it out.
            if (needType) WriteXsiType(@"RID_DetB_Command_CellTemperature", @"");
            // The value is read through the base type and formatted invariantly by XmlConvert, for
            // example 37 becomes "37", giving <Temperature>37</Temperature> inside the DetB
            // element.
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((double)(((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)o).@Temperature))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for the cell-temperature kind: it routes DetA and DetB instances to their
        /// leaf writers. It forwards isNullable unchanged and sets needType to true.
        /// </summary>
        private void Write169_RID_Command_CellTemperature(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature o, bool isNullable, bool needType) {
            // A null object is handled here directly and never reaches a leaf writer.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // Branches compare types with ==, not with is, so each branch matches exactly one
                // class and the order of the branches does not change which writer runs.
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)) {
                    // The cast always matches because the branch tested the exact runtime type.
                    // needType true makes the leaf emit
                    // xsi:type="RID_DetB_Command_CellTemperature".
                    Write186_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)) {
                    // DetA instances go to their own leaf writer the same way, carrying the
                    // caller's isNullable flag through.
                    Write170_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else {
                    // Any other runtime type throws, including a new subclass. Adding one needs a
                    // branch here, in the root command dispatcher below, and a leaf writer of its
                    // own.
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes a DetA recorder-output-range command. Its single numeric member RecorderRange
        /// becomes a child element.
        /// </summary>
        private void Write172_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            // A null object gives an xsi:nil element only when isNullable is set.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact-type check: a subclass arriving with needType false throws instead of being
            // written under this element's type.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            // Opening and closing both receive o, so they stay paired for the base writer.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetA_Command_RecorderOutputRange", @"");
            // RecorderRange is read through the base recorder-range type and converted to a double
            // string by XmlConvert. For example, a range of 10 is written as
            // <RecorderRange>10</RecorderRange> regardless of the thread culture.
            WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString(((double)(((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)o).@RecorderRange))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a DetB recorder-output-range command. It produces the same child element as the
        /// DetA writer, and only the xsi:type value differs.
        /// </summary>
        private void Write187_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without needType, only an exact DetB instance is accepted; anything else throws.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            // Set only when reached through a dispatcher, so a reader can tell the DetB class from
            // the base range type.
            if (needType) WriteXsiType(@"RID_DetB_Command_RecorderOutputRange", @"");
            // The value is formatted invariantly; 2.5 is written as "2.5" even where the local
            // decimal separator is a comma.
            WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString(((double)(((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)o).@RecorderRange))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for the recorder-range kind: it sends DetA and DetB instances to their leaf
        /// writers with needType true.
        /// </summary>
        private void Write171_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // Exact type comparisons, so DetA and DetB instances each reach only their own
                // branch.
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)) {
                    // Forwarding keeps n, ns and isNullable, so the leaf writes the same element
                    // name the caller asked for, now with an xsi:type attribute.
                    Write187_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)) {
                    // DetA instances are forwarded the same way to their own leaf writer.
                    Write172_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else {
                    // Unlisted runtime types throw; every new subclass of this kind needs a branch
                    // here.
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes a DetA balance command. The command has no members in the output, so the element
        /// is empty apart from an optional xsi:type.
        /// </summary>
        private void Write174_RID_DetA_Command_Balance(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance o, bool isNullable, bool needType) {
            // A null object gives an xsi:nil element only when isNullable is set.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact-type guard for direct calls: subclasses throw rather than being written as
            // this class.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            // With needType true and n "Command", this writes <Command
            // xsi:type="RID_DetA_Command_Balance" /> and nothing else, because no child elements
            // come between opening and closing.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetA_Command_Balance", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a DetB balance command as an empty element. Because there is no payload, the
        /// xsi:type name is all that distinguishes it from the DetA form.
        /// </summary>
        private void Write188_RID_DetB_Command_Balance(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Only an exact DetB balance instance passes when needType is false.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            // The type name is what carries the information for this command, since the element
            // has no content.
            if (needType) WriteXsiType(@"RID_DetB_Command_Balance", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for the balance kind: DetA and DetB instances are forwarded with needType
        /// true.
        /// </summary>
        private void Write173_RID_Command_Balance(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // Exact matches only, so a DetB instance never takes the DetA branch.
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)) {
                    // Forwarding keeps the caller's element name and nullability.
                    Write188_RID_DetB_Command_Balance(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)) {
                    Write174_RID_DetA_Command_Balance(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)(o)), isNullable, true);
                    return;
                }
                else {
                    // Other runtime types throw; new balance subclasses need a branch here and in
                    // the root dispatcher.
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes a DetA purge-start command as an empty element, with only xsi:type added when
        /// needType is set.
        /// </summary>
        private void Write176_RID_DetA_Command_PurgeStart(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart o, bool isNullable, bool needType) {
            // A null object gives an xsi:nil element only when isNullable is set.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact-type guard: direct callers must pass exactly this class.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            // The element has no children; with needType true the output is the opening tag with
            // its xsi:type attribute, immediately closed.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetA_Command_PurgeStart", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a DetB purge-start command. The shape is the same as DetA, and the xsi:type value
        /// is the only difference.
        /// </summary>
        private void Write189_RID_DetB_Command_PurgeStart(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Subclasses or other types throw when needType is false.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetB_Command_PurgeStart", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for the purge-start kind: DetA and DetB instances are forwarded with needType
        /// true.
        /// </summary>
        private void Write175_RID_Command_PurgeStart(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // Type tests use exact equality, so the branch order is not significant.
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)) {
                    // The forwarded element keeps name n and namespace ns and gains
                    // xsi:type="RID_DetB_Command_PurgeStart".
                    Write189_RID_DetB_Command_PurgeStart(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)) {
                    Write176_RID_DetA_Command_PurgeStart(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)(o)), isNullable, true);
                    return;
                }
                else {
                    // Unlisted types throw; keep this list in step with the root dispatcher.
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes a DetA purge-end command as an empty element, typed through xsi:type when
        /// needType is set.
        /// </summary>
        private void Write178_RID_DetA_Command_PurgeEnd(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact-type guard for callers that pass needType false.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            // As with the other payload-free commands, nothing is written between opening and
            // closing the element.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetA_Command_PurgeEnd", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a DetB purge-end command. Its output differs from the DetA form only in the
        /// xsi:type name.
        /// </summary>
        private void Write190_RID_DetB_Command_PurgeEnd(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Anything but an exact DetB purge-end instance throws when needType is false.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetB_Command_PurgeEnd", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for the purge-end kind: DetA and DetB instances are forwarded to their leaf
        /// writers with needType true.
        /// </summary>
        private void Write177_RID_Command_PurgeEnd(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // Exact comparisons, so each subclass matches a single branch.
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)) {
                    Write190_RID_DetB_Command_PurgeEnd(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)) {
                    Write178_RID_DetA_Command_PurgeEnd(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)(o)), isNullable, true);
                    return;
                }
                else {
                    // Other runtime types throw; new purge-end subclasses must be added here.
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes a DetA zero command as an empty element, marked with xsi:type when reached
        /// through a dispatcher.
        /// </summary>
        private void Write180_RID_DetA_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Only an exact DetA zero instance is accepted without needType.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetA_Command_Zero", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a DetB zero command in the same empty-element form; only the type name differs.
        /// </summary>
        private void Write191_RID_DetB_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact-type guard: subclasses throw when needType is false.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetB_Command_Zero", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for the zero kind: DetA and DetB instances are forwarded with needType true
        /// so the type name reaches the output.
        /// </summary>
        private void Write179_RID_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)) {
                    Write191_RID_DetB_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)) {
                    Write180_RID_DetA_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else {
                    // Unlisted runtime types throw here.
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes a DetA mark command as an empty element, with xsi:type when needType is set.
        /// </summary>
        private void Write182_RID_DetA_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact-type guard for direct calls.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetA_Command_Mark", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a DetB mark command. It has the same payload-free shape as DetA, and the two are
        /// told apart by the xsi:type name.
        /// </summary>
        private void Write192_RID_DetB_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Only an exact DetB mark instance passes when needType is false.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetB_Command_Mark", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for the mark kind: DetA and DetB instances are forwarded with needType true.
        /// </summary>
        private void Write181_RID_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)) {
                    Write192_RID_DetB_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)) {
                    Write182_RID_DetA_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else {
                    // Other runtime types throw; new mark subclasses need a branch here and in the
                    // root dispatcher.
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Root dispatcher for every command kind. It matches the exact runtime type against the
        /// base, DetB and DetA forms of ten command kinds and forwards to that class's writer with
        /// needType true.
        /// </summary>
        private void Write193_RID_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command o, bool isNullable, bool needType) {
            // Null is resolved here once, as an xsi:nil element or nothing, before any type is
            // inspected.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // Comparisons are exact, so the order of these branches only affects how many
                // tests run, not which writer is chosen.
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)) {
                    // Objects of an intermediate kind class go to that kind's writer with needType
                    // true; the caller's isNullable is passed through.
                    Write181_RID_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)) {
                    // DetB and DetA instances jump straight to their leaf writers instead of going
                    // through the kind dispatcher. The leaf receives needType true directly and
                    // writes its xsi:type.
                    Write192_RID_DetB_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)) {
                    Write182_RID_DetA_Command_Mark(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)) {
                    // The zero kind follows the same three-way pattern: base class, then DetB,
                    // then DetA.
                    Write179_RID_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)) {
                    Write191_RID_DetB_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)) {
                    Write180_RID_DetA_Command_Zero(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)) {
                    // The purge-end forms are routed like the others, each to the writer for its
                    // exact class.
                    Write177_RID_Command_PurgeEnd(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)) {
                    Write190_RID_DetB_Command_PurgeEnd(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)) {
                    Write178_RID_DetA_Command_PurgeEnd(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)) {
                    // The purge-start forms are routed in the same way.
                    Write175_RID_Command_PurgeStart(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)) {
                    Write189_RID_DetB_Command_PurgeStart(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)) {
                    Write176_RID_DetA_Command_PurgeStart(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)) {
                    // The balance forms are routed in the same way; their leaf writers produce
                    // empty elements.
                    Write173_RID_Command_Balance(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)) {
                    Write188_RID_DetB_Command_Balance(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)) {
                    Write174_RID_DetA_Command_Balance(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)) {
                    // The recorder-range forms go to writers that emit a RecorderRange child
                    // element.
                    Write171_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)) {
                    Write187_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)) {
                    Write172_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)) {
                    // The cell-temperature forms go to writers that emit a Temperature child
                    // element.
                    Write169_RID_Command_CellTemperature(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)) {
                    Write186_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)) {
                    Write170_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)) {
                    // The threshold-level, polarity-type and response forms are forwarded the same
                    // way, with needType true and the caller's element name and nullability.
                    Write167_RID_Command_ThresholdLevel(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)) {
                    Write185_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)) {
                    Write168_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)) {
                    Write165_RID_Command_PolarityType(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)) {
                    Write184_RID_DetB_Command_PolarityType(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)) {
                    Write166_RID_DetA_Command_PolarityType(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)) {
                    Write163_RID_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)) {
                    Write183_RID_DetB_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)) {
                    Write164_RID_DetA_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)(o)), isNullable, true);
                    return;
                }
                else {
                    // Any runtime type not listed above throws. A new command subclass must be
                    // added here as well as to its kind's dispatcher, or writing it fails.
                    throw CreateUnknownTypeException(o);
                }
            }
        }
    }
}
