/*
 * Writes objects from the RID_Command class family as XML elements, using the
 * XmlSerializationWriter base class for all output. Write190_RID_Command checks the exact runtime
 * type of a command and sends it to the writer for that type. For the CellTemperature,
 * RecorderOutputRange, Balance, PurgeStart, PurgeEnd, Zero and Mark groups, a group writer does
 * the same check for its DetA and DetB subclasses. The leaf writers produce the element, an
 * optional xsi:type attribute and at most one numeric child element. Every method follows the same
 * rules: null input writes an xsi:nil tag only when isNullable is true, and when needType is false
 * the object's type must match exactly or the method throws.
 */
namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData
{
    using System.Xml.Serialization;

    #pragma warning disable 1591

    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
    {
        /// <summary>
        /// Writes a DetA cell-temperature command as one element named n in namespace ns, with a
        /// single Temperature child. When needType is true it also writes
        /// xsi:type="RID_DetA_Command_CellTemperature", so a reader can tell this subclass apart
        /// from the DetB one, which has the same child layout.
        /// </summary>
        void Write167_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature o, bool isNullable, bool needType) {
            // For a null command, the nil tag goes out only if the caller allows nulls. Otherwise
            // the method writes nothing and the element is missing from the output altogether.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When no xsi:type will be written, only an exact match is allowed. A further subclass
            // would be written with this layout and no type marker, so it is rejected through the
            // base class's unknown-type exception. Callers that dispatch by runtime type pass
            // needType true, so they skip this check.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)) throw CreateUnknownTypeException(o);
            // The object is passed along with the name so the base writer can track which objects
            // are open, which it uses to detect circular references. It must be matched by
            // WriteEndElement(o) on the same object. writePrefixed is false and no extra namespace
            // declarations are given.
            WriteStartElement(n, ns, o, false, null);
            // The type name is written with an empty namespace, which matches the empty namespace
            // used for the child elements.
            if (needType) WriteXsiType(@"RID_DetA_Command_CellTemperature", @"");
            // Temperature is read through a cast to RID_Command_CellTemperature because the
            // property belongs to that base type. XmlConvert.ToString formats the double in
            // invariant form, for example 35.5 becomes "35.5", not a culture form like "35,5". NaN
            // becomes "NaN" and positive infinity becomes "INF". Raw writing is fine here because
            // the formatted number contains no characters that need escaping.
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)o).@Temperature));
            // Closes the element opened above and releases the object from the base writer's
            // open-object tracking.
            WriteEndElement(o);
        }

        /// <summary>
        /// Same layout as the DetA cell-temperature writer. Only the xsi:type name differs, so the
        /// two detector variants can be told apart only by that attribute.
        /// </summary>
        void Write183_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetB_Command_CellTemperature", @"");
            // Uses the same base-type cast and invariant double formatting as the DetA variant, so
            // both detectors write identical Temperature text for equal values.
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)o).@Temperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// Group writer for cell-temperature commands. It writes nothing itself, but sends DetA and
        /// DetB instances to their leaf writers with needType true so the subclass name is
        /// recorded.
        /// </summary>
        void Write166_RID_Command_CellTemperature(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Type checks run only when needType is false. When needType is true, as in the call
            // from Write190_RID_Command, the whole block is skipped and the method returns having
            // written nothing.
            if (!needType) {
                System.Type t = o.GetType();
                // Comparisons use exact Type equality, not "is". So the order of the branches does
                // not matter, and a class derived from DetA or DetB falls through to the
                // unknown-type exception.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)) {
                    // Passing needType true makes the leaf writer emit xsi:type and skip its own
                    // exact-type check, which has already been done here.
                    Write183_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)) {
                    Write167_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA recorder output range command with one RecorderRange child. When
        /// requested, the xsi:type attribute is the only thing that marks it as DetA.
        /// </summary>
        void Write169_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetA_Command_RecorderOutputRange", @"");
            // RecorderRange belongs to the base RID_Command_RecorderOutputRange, hence the cast. A
            // value of 0.5 is written as "0.5" in invariant form.
            WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)o).@RecorderRange));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of the recorder range writer. It is identical apart from the xsi:type
        /// name, so changes to the child layout should be made in both.
        /// </summary>
        void Write184_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetB_Command_RecorderOutputRange", @"");
            WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)o).@RecorderRange));
            WriteEndElement(o);
        }

        /// <summary>
        /// Group writer for recorder output range commands. Like the cell-temperature group writer,
        /// it sends exact DetA or DetB instances to their leaf writers with needType true.
        /// </summary>
        void Write168_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType true the method writes nothing. With needType false, an object that is
            // exactly the group type matches the empty branch below and the method also returns
            // without output.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)) {
                    // The name and namespace given by the caller are passed on unchanged, so the
                    // leaf element keeps the caller's element name and only its xsi:type shows the
                    // subclass.
                    Write184_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)) {
                    Write169_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA balance command as an empty element. The command carries no values, so the
        /// element name and the optional xsi:type are all that is written.
        /// </summary>
        void Write171_RID_DetA_Command_Balance(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Same exact-type guard as the other leaf writers: without xsi:type, a further
            // subclass could not be told apart from this type, so it is rejected.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)) throw CreateUnknownTypeException(o);
            // Even an empty element goes through the start/end pair so the base writer's
            // open-object tracking stays balanced.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetA_Command_Balance", @"");
            // Because no children are written, the output is an empty element with only the
            // optional xsi:type attribute.
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB balance command, written as an empty element and marked only by its xsi:type name
        /// when needType is true.
        /// </summary>
        void Write185_RID_DetB_Command_Balance(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetB_Command_Balance", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Group writer for balance commands. It sends exact DetA and DetB instances to the
        /// empty-element leaf writers with needType true, and throws for any other runtime type
        /// apart from its own.
        /// </summary>
        void Write170_RID_Command_Balance(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)) {
                    Write185_RID_DetB_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)) {
                    Write171_RID_DetA_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA purge-start command as an element with no children. The optional xsi:type
        /// attribute is the only content.
        /// </summary>
        void Write173_RID_DetA_Command_PurgeStart(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetA_Command_PurgeStart", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB purge-start writer, identical to the DetA one apart from the type name it writes.
        /// </summary>
        void Write186_RID_DetB_Command_PurgeStart(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetB_Command_PurgeStart", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Group writer for purge-start commands. It follows the same exact-type dispatch as the
        /// other group writers, and with needType true it skips the checks and writes nothing.
        /// </summary>
        void Write172_RID_Command_PurgeStart(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)) {
                    Write186_RID_DetB_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)) {
                    Write173_RID_DetA_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA purge-end command as an empty element, with xsi:type added when needType
        /// is true.
        /// </summary>
        void Write175_RID_DetA_Command_PurgeEnd(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetA_Command_PurgeEnd", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB purge-end writer. Its output differs from the DetA form only in the xsi:type value.
        /// </summary>
        void Write187_RID_DetB_Command_PurgeEnd(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetB_Command_PurgeEnd", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Group writer for purge-end commands. DetB and DetA instances go to their leaf writers,
        /// any other subclass throws, and the exact group type falls through with no output.
        /// </summary>
        void Write174_RID_Command_PurgeEnd(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)) {
                    Write187_RID_DetB_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)) {
                    Write175_RID_DetA_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA zero command as an empty element, since the type has no serialized
        /// members.
        /// </summary>
        void Write177_RID_DetA_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetA_Command_Zero", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB zero command writer, the same as the DetA form apart from the type name.
        /// </summary>
        void Write188_RID_DetB_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetB_Command_Zero", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Group writer for zero commands. It uses the same three-way exact-type test as the other
        /// group writers before falling back to the unknown-type exception.
        /// </summary>
        void Write176_RID_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)) {
                    Write188_RID_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)) {
                    Write177_RID_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA mark command as an empty element. As with the other leaf writers, null
        /// produces a nil tag only when isNullable is true.
        /// </summary>
        void Write179_RID_DetA_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetA_Command_Mark", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB mark command writer, matching the DetA one except for the xsi:type name.
        /// </summary>
        void Write189_RID_DetB_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"RID_DetB_Command_Mark", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Group writer for mark commands. Exact DetB and DetA instances are passed on with
        /// needType true, and unknown subclasses throw.
        /// </summary>
        void Write178_RID_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)) {
                    Write189_RID_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)) {
                    Write179_RID_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Top-level entry for any RID_Command. It compares the runtime type with every known
        /// command type and calls the matching writer directly with needType true, so each element
        /// gets an xsi:type that names its concrete class. A new command subclass needs a branch
        /// here and, if it belongs to a group, in that group writer too, or it ends in the
        /// unknown-type exception.
        /// </summary>
        void Write190_RID_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType true the type switch is skipped and nothing is written. Dispatch
            // happens only when the caller leaves the type unspecified.
            if (!needType) {
                System.Type t = o.GetType();
                // An object that is exactly RID_Command matches this empty branch, and the method
                // returns without writing an element.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)) {
                    // Group types are checked by exact type here as well. An exact
                    // RID_Command_Mark goes to its group writer with needType true, and that
                    // writer then skips its own checks.
                    Write178_RID_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)) {
                    // DetA and DetB subclasses go straight to their leaf writers instead of
                    // passing through the group writers. The leaf output is the same on either
                    // path because both pass needType true.
                    Write189_RID_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)) {
                    Write179_RID_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)) {
                    Write176_RID_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)) {
                    Write188_RID_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)) {
                    Write177_RID_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)) {
                    Write174_RID_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)) {
                    Write187_RID_DetB_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)) {
                    Write175_RID_DetA_Command_PurgeEnd(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)) {
                    Write172_RID_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)) {
                    Write186_RID_DetB_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)) {
                    Write173_RID_DetA_Command_PurgeStart(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)) {
                    // Balance commands have no members, so these three branches produce empty
                    // elements that differ only in their xsi:type.
                    Write170_RID_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)) {
                    Write185_RID_DetB_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)) {
                    Write171_RID_DetA_Command_Balance(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)) {
                    // Recorder range leaf writers produce a RecorderRange child. The exact group
                    // type still goes to its group writer, which writes nothing when needType is
                    // true.
                    Write168_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)) {
                    Write184_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)) {
                    Write169_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)) {
                    // An exact RID_Command_CellTemperature is handed to the group writer with
                    // needType true. That writer writes no element in this case.
                    Write166_RID_Command_CellTemperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)) {
                    Write183_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)) {
                    Write167_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)) {
                    // The threshold-level, polarity-type and response writers are called by name
                    // only. Their element layouts are defined in those methods, not in this
                    // dispatcher.
                    Write164_RID_Command_ThresholdLevel(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)) {
                    Write182_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)) {
                    Write165_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)) {
                    // Polarity-type commands follow the same group, DetB, DetA branch order as the
                    // other families.
                    Write162_RID_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)) {
                    Write181_RID_DetB_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)) {
                    Write163_RID_DetA_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PolarityType)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)) {
                    // Response commands are the last family checked. Any runtime type not matched
                    // by the branches so far reaches the unknown-type exception below.
                    Write160_RID_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)) {
                    Write180_RID_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)) {
                    // The last DetA branch. After it, only the throw remains for any type not
                    // listed.
                    Write161_RID_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }
    }

    #pragma warning restore 1591
}
