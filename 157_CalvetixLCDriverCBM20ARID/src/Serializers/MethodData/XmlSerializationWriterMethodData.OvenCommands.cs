/*
 * Serializes oven time-program commands to XML for the partial XmlSerializationWriter subclass.
 * Each command class has a writer that emits one element whose name and namespace come from the
 * caller's n and ns. The leaf writers in this file handle one concrete class: they may stamp an
 * xsi:type attribute, then write either no child or a single numeric child element. The dispatch
 * writers take a base class, compare the runtime type against the subclasses they know, and
 * forward to the matching writer with needType set to true, so the output records the concrete
 * type; Write51_Oven_Command is the widest of these. Every writer handles null the same way,
 * writing a nil element only when isNullable is set.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData
{
    using System.Xml.Serialization;

    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
    {

        /// <summary>
        /// Writes an OvenD linear-temperature command as one element holding a LinearTemperature
        /// child. Write28_Oven_Command_LinearTemp and Write51_Oven_Command call it with needType
        /// true.
        /// </summary>
        private void Write47_OvenD_Command_LinearTemp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp o, bool isNullable, bool needType) {
            // A null command produces output only when the caller allows a nillable element;
            // otherwise the element is left out and nothing is written.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false, the caller has declared exactly this class, so there is no
            // xsi:type to name a subclass. Any other runtime type would be written as the wrong
            // class, so it raises the serializer's unknown-type exception instead.
            if (!needType && ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp))) throw CreateUnknownTypeException(o);
            // The same object is passed here and to WriteEndElement(o) so the base writer can pair
            // the start and end calls for this instance. The false and null arguments add no
            // prefix and no extra xmlns declaration.
            WriteStartElement(n, ns, o, false, null);
            // The type name has an empty namespace, matching the unqualified child elements. This
            // lets a reader recreate the OvenD class rather than its base.
            if (needType) WriteXsiType(@"OvenD_Command_LinearTemp", @"");
            // LinearTemperature is read through the Oven_Command_LinearTemp cast. XmlConvert
            // formats the double culture-invariantly, so 2.5 becomes
            // <LinearTemperature>2.5</LinearTemperature> under any locale. The raw write skips
            // escaping, which the numeric text does not need.
            WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp) o).LinearTemperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for the linear-temperature family. It handles the OvenA to OvenD subclasses
        /// and writes no element itself; all output comes from the writer it forwards to.
        /// </summary>
        private void Write28_Oven_Command_LinearTemp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp o, bool isNullable, bool needType) {
            // The null check runs before any type test, so o.GetType() below is never called on
            // null.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Type selection happens only when the caller has not already asked for an xsi:type,
            // that is, when the declared type is this base class.
            if (!needType) {
                System.Type t = o.GetType();
                // The checks use exact type equality, not "is", so a class that derives from one
                // of the four subclasses does not match. It falls through to the unknown-type
                // exception.
                if ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)) {
                        // needType is forced to true so the subclass writer emits xsi:type.
                        // Without it the element would carry no type information, and the subclass
                        // writer's own exact-type check would throw.
                        Write47_OvenD_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                        // Returning right after forwarding keeps the command from being written
                        // twice.
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) {
                        Write42_OvenC_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) {
                        Write37_OvenB_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) {
                        // The branch order does not affect the result, because each test is an
                        // exact comparison and at most one can match.
                        Write29_OvenA_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                        return;
                    }
                    else throw CreateUnknownTypeException(o);
                }
            }
        }

        /// <summary>
        /// Writes an OvenA off command. The class has no serialized fields, so the element is
        /// empty. Called as a subclass it gives &lt;n xsi:type="OvenA_Command_Off" /&gt;, where n
        /// is the caller's element name.
        /// </summary>
        private void Write31_OvenA_Command_Off(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Same exact-type guard as the other leaf writers: only an untyped call with a
            // different runtime class is rejected.
            if (!needType && ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            // The xsi:type attribute is the only content that tells the four off commands apart,
            // because they share the same empty shape.
            if (needType) WriteXsiType(@"OvenA_Command_Off", @"");
            // Closes the empty element. Since nothing was written between start and end, the
            // element carries only its name and any type attribute.
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenB counterpart of Write31_OvenA_Command_Off. The output differs only in the xsi:type
        /// name when needType is true.
        /// </summary>
        private void Write38_OvenB_Command_Off(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenB_Command_Off", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenC counterpart of the off-command writer. It is reached from Write30_Oven_Command_Off
        /// or Write51_Oven_Command, both of which pass needType true.
        /// </summary>
        private void Write43_OvenC_Command_Off(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenC_Command_Off", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenD counterpart of the off-command writer. As with the other off writers, the element
        /// has no children.
        /// </summary>
        private void Write48_OvenD_Command_Off(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenD_Command_Off", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for the off-command family. It maps each of the four oven-specific off
        /// classes to its leaf writer using the same exact-type scheme as
        /// Write28_Oven_Command_LinearTemp.
        /// </summary>
        private void Write30_Oven_Command_Off(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is already true, the whole selection block is skipped.
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)) {
                        // The cast cannot fail, because it follows an exact type match on the same
                        // object.
                        Write48_OvenD_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)) {
                        Write43_OvenC_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)) {
                        Write38_OvenB_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)) {
                        Write31_OvenA_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                        return;
                    }
                    else throw CreateUnknownTypeException(o);
                }
            }
        }

        /// <summary>
        /// Writes an OvenA left-valve position command as one element with an Rvl child.
        /// </summary>
        private void Write33_OvenA_Command_ValveL_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Untyped calls accept only this exact class; a subclass reaching this path raises the
            // unknown-type exception.
            if (!needType && ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenA_Command_ValveL_Position", @"");
            // Rvl is read through the Oven_Command_ValveL_Position cast and written as an Int32.
            // For example, an Rvl of 3 gives <Rvl>3</Rvl>, and a negative value keeps its minus
            // sign.
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position) o).Rvl));
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenB version of the left-valve writer. Apart from the xsi:type name, its output matches
        /// the OvenA version field for field.
        /// </summary>
        private void Write39_OvenB_Command_ValveL_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenB_Command_ValveL_Position", @"");
            // The child name Rvl and its empty namespace are fixed, so all four oven variants
            // produce the same child element.
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position) o).Rvl));
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenC version of the left-valve writer, reached through
        /// Write32_Oven_Command_ValveL_Position or Write51_Oven_Command.
        /// </summary>
        private void Write44_OvenC_Command_ValveL_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenC_Command_ValveL_Position", @"");
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position) o).Rvl));
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenD version of the left-valve writer. It checks the runtime type against
        /// OvenD_Command_ValveL_Position only when needType is false.
        /// </summary>
        private void Write49_OvenD_Command_ValveL_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenD_Command_ValveL_Position", @"");
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position) o).Rvl));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for the left-valve family. It forwards each of the four oven classes to its
        /// leaf writer with needType true.
        /// </summary>
        private void Write32_Oven_Command_ValveL_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)) {
                    // OvenD is tested first here, as in the other dispatchers. The order has no
                    // effect, because each test is an exact match.
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)) {
                        Write49_OvenD_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)) {
                        Write44_OvenC_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)) {
                        Write39_OvenB_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)) {
                        Write33_OvenA_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                        return;
                    }
                    else throw CreateUnknownTypeException(o);
                }
            }
        }

        /// <summary>
        /// Writes an OvenA right-valve position command. It mirrors the left-valve writer, but its
        /// child element is Rvr.
        /// </summary>
        private void Write35_OvenA_Command_ValveR_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Rejects a runtime class other than OvenA_Command_ValveR_Position only when the
            // caller did not ask for xsi:type.
            if (!needType && ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenA_Command_ValveR_Position", @"");
            // Rvr is read through the Oven_Command_ValveR_Position cast. An Rvr of 10 is written
            // as <Rvr>10</Rvr>, using invariant integer formatting.
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position) o).Rvr));
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenB version of the right-valve writer. The element content is the same, and the
        /// xsi:type name differs.
        /// </summary>
        private void Write40_OvenB_Command_ValveR_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenB_Command_ValveR_Position", @"");
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position) o).Rvr));
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenC version of the right-valve writer. It follows the same null, guard, start, type,
        /// child and end sequence.
        /// </summary>
        private void Write45_OvenC_Command_ValveR_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenC_Command_ValveR_Position", @"");
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position) o).Rvr));
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenD version of the right-valve writer. It is called from both
        /// Write34_Oven_Command_ValveR_Position and Write51_Oven_Command.
        /// </summary>
        private void Write50_OvenD_Command_ValveR_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenD_Command_ValveR_Position", @"");
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString((global::System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position) o).Rvr));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for the right-valve family. It selects among the four oven-specific
        /// right-valve classes by exact runtime type.
        /// </summary>
        private void Write34_Oven_Command_ValveR_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Like the other dispatchers, this one acts only when no xsi:type was requested; a
            // true needType leaves the selection block unused.
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)) {
                        Write50_OvenD_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)) {
                        Write45_OvenC_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)) {
                        Write40_OvenB_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)) {
                        Write35_OvenA_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                        return;
                    }
                    else throw CreateUnknownTypeException(o);
                }
            }
        }

        /// <summary>
        /// Top-level dispatcher for any oven command. It compares the runtime type against every
        /// known command class, including the intermediate family classes, and forwards to that
        /// class's writer with needType true. A type outside the list raises the unknown-type
        /// exception, so any new command class must be added here and in its family dispatcher.
        /// </summary>
        private void Write51_Oven_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)) {
                    // The family class itself is listed alongside its subclasses, because matching
                    // is by exact type and an Oven_Command_ValveR_Position instance would
                    // otherwise reach the exception.
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)) {
                        Write34_Oven_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)) {
                        // Leaf classes are forwarded straight to their own writers rather than
                        // through the family dispatcher. This saves one call and gives the same
                        // output as going through Write34_Oven_Command_ValveR_Position.
                        Write50_OvenD_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)) {
                        Write45_OvenC_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)) {
                        Write40_OvenB_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)) {
                        Write35_OvenA_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)) {
                        Write32_Oven_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)) {
                        Write49_OvenD_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)) {
                        Write44_OvenC_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)) {
                        Write39_OvenB_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)) {
                        Write33_OvenA_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)) {
                        Write30_Oven_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)) {
                        Write48_OvenD_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)) {
                        Write43_OvenC_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)) {
                        Write38_OvenB_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)) {
                        Write31_OvenA_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)) {
                        Write28_Oven_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)) {
                        Write47_OvenD_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) {
                        Write42_OvenC_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) {
                        Write37_OvenB_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) {
                        Write29_OvenA_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)) {
                        Write26_Oven_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) {
                        Write46_OvenD_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) {
                        Write41_OvenC_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) {
                        Write36_OvenB_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) {
                        Write27_OvenA_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                        return;
                    }
                    else throw CreateUnknownTypeException(o);
                }
            }
        }

        /// <summary>
        /// Writes an integrated-oven temperature command as one element with a Temperature child.
        /// Unlike the oven-specific writers, it reads Temperature directly from o without a cast.
        /// </summary>
        private void Write52_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Only the exact Integrated_Oven_Command_Temperature class is accepted on an untyped
            // call; any other runtime class raises the unknown-type exception.
            if (!needType && ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Integrated_Oven_Command_Temperature", @"");
            // The double goes through XmlConvert, so the text does not depend on the locale. For
            // example, 40 gives <Temperature>40</Temperature> and 37.5 gives
            // <Temperature>37.5</Temperature>.
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((global::System.Double)o.Temperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an integrated-oven off command as an empty element, with an xsi:type attribute
        /// only when needType is true.
        /// </summary>
        private void Write53_Integrated_Oven_Command_Off(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off))) throw CreateUnknownTypeException(o);
            // The start and end calls receive the same o, as in every writer here, and nothing is
            // written between them apart from the optional type attribute.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Integrated_Oven_Command_Off", @"");
            WriteEndElement(o);
        }
    }
}
