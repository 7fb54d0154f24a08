/*
 * Writes oven time-program command objects as XML elements through the XmlSerializationWriter base
 * class. Write53_Oven_Command is the widest entry point: it compares the exact runtime type of an
 * Oven_Command with a fixed list of types and forwards the object either to a family writer
 * (LinearTemp, Off, ValveL, ValveR) or straight to a per-letter writer. When forwarding, it passes
 * needType as true. The family writers use the same exact-type dispatch among their four lettered
 * subtypes. Each leaf writer emits a start element, an optional xsi:type attribute, at most one
 * child value and the end element. Every method shares the same null rule: a null object produces
 * a nil-marked element when isNullable is true and no output otherwise.
 */
using System;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {

/// <remarks/>
public partial class XmlSerializationWriterMethodData : XmlSerializationWriter {
    /// <summary>
    /// Writes one OvenD_Command_LinearTemp as an element named n in namespace ns, with one
    /// LinearTemperature child. It is reached from Write30_Oven_Command_LinearTemp and
    /// Write53_Oven_Command, always with needType true, so output from those routes always carries
    /// the xsi:type attribute.
    /// </summary>
    private void Write49_OvenD_Command_LinearTemp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp o, bool isNullable, bool needType) {
        // Casting to object makes this a plain reference test, so no == operator defined on the
        // command types can take part. With isNullable true, a null object still yields an element
        // marked as nil. With isNullable false, nothing at all is written for it, and the element
        // is simply absent from the output.
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // When needType is false, only the exact declared type is accepted. A subclass instance
        // passed here would throw from CreateUnknownTypeException rather than be written without
        // the attribute that names its type. When needType is true, the type check is skipped
        // entirely.
        if (!needType && !(o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp))) throw CreateUnknownTypeException(o);
        // The same object o is handed to WriteStartElement here and to WriteEndElement at the end,
        // so the base writer can pair the two calls. The false argument requests an element
        // without a forced prefix, and null adds no extra namespace declarations.
        WriteStartElement(n, ns, o, false, null);
        // The xsi:type value is the bare type name with an empty namespace. It lets a reader
        // rebuild the derived type when the element was declared as a base type.
        if (needType) WriteXsiType(@"OvenD_Command_LinearTemp", @"");
            // The value is read through a cast to the base Oven_Command_LinearTemp and converted
            // to double before formatting. XmlConvert formats it independently of the current
            // culture, so 2.5 becomes "2.5" on every machine and never "2,5". The child element
            // uses the empty namespace whatever ns the parent uses. Because a number formatted
            // this way holds no markup characters, the raw write adds no escaping.
            WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature));
        // Closes the element opened above; nothing may be written for this object after this call.
        WriteEndElement(o);
    }

    /// <summary>
    /// Routes an Oven_Command_LinearTemp to the writer for its concrete lettered subtype (A, B, C
    /// or D). Each branch forwards with needType true so the subtype writer records the real type
    /// in xsi:type.
    /// </summary>
    private void Write30_Oven_Command_LinearTemp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // Type selection happens only when the caller did not already ask for a type attribute.
        // Callers that pass true skip this whole block.
        if (!needType) {
            // The comparisons below test exact type equality, not assignability. A subclass of a
            // listed subtype that has no branch of its own falls through to the final throw.
            System.Type t = o.GetType();
            if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)) {
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)) {
                // The return keeps control from reaching any code after the type switch once the
                // subtype writer has produced the element. For example, an
                // OvenD_Command_LinearTemp whose value is 40 reaches Write49 and is written as an
                // element with xsi:type OvenD_Command_LinearTemp and a LinearTemperature child of
                // "40".
                Write49_OvenD_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) {
                // Same forwarding for OvenC; the target writer is chosen by name, and needType
                // true tells it to emit the attribute.
                Write44_OvenC_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) {
                Write39_OvenB_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) {
                Write31_OvenA_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }

    /// <summary>
    /// Writes an OvenA_Command_Off. The type contributes no child values, so the result is an empty
    /// element. That element carries only the xsi:type attribute, and only when needType is true.
    /// </summary>
    private void Write33_OvenA_Command_Off(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // Exact-type guard, as in every leaf writer here: with needType false, any subclass of
        // OvenA_Command_Off throws instead of being written.
        if (!needType && !(o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off))) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        // For a call with needType true, the output is a single empty element n whose only content
        // is xsi:type="OvenA_Command_Off".
        if (needType) WriteXsiType(@"OvenA_Command_Off", @"");
        WriteEndElement(o);
    }

    /// <summary>
    /// The OvenB counterpart of Write33_OvenA_Command_Off: it emits an empty element, with the type
    /// attribute naming OvenB_Command_Off.
    /// </summary>
    private void Write40_OvenB_Command_Off(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && !(o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off))) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType(@"OvenB_Command_Off", @"");
        WriteEndElement(o);
    }

    /// <summary>
    /// The OvenC counterpart: an empty element, with xsi:type OvenC_Command_Off added only when
    /// requested.
    /// </summary>
    private void Write45_OvenC_Command_Off(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && !(o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off))) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType(@"OvenC_Command_Off", @"");
        WriteEndElement(o);
    }

    /// <summary>
    /// The OvenD counterpart: an empty element, with xsi:type OvenD_Command_Off added only when
    /// requested.
    /// </summary>
    private void Write50_OvenD_Command_Off(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && !(o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off))) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType(@"OvenD_Command_Off", @"");
        WriteEndElement(o);
    }

    /// <summary>
    /// Routes an Oven_Command_Off to one of the four lettered Off writers by exact runtime type, in
    /// the same way as the LinearTemp dispatcher.
    /// </summary>
    private void Write32_Oven_Command_Off(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // With needType false the runtime type decides the route. A type that matches none of the
        // branches throws CreateUnknownTypeException.
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)) {
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)) {
                // An OvenD_Command_Off instance goes to Write50. That writer receives needType
                // true, so its type check is skipped and the output is an empty element naming
                // OvenD_Command_Off in xsi:type.
                Write50_OvenD_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)) {
                Write45_OvenC_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)) {
                Write40_OvenB_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)) {
                Write33_OvenA_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }

    /// <summary>
    /// Writes an OvenA_Command_ValveL_Position as an element with one Rvl child. The value is taken
    /// from the shared base type Oven_Command_ValveL_Position.
    /// </summary>
    private void Write35_OvenA_Command_ValveL_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // With needType false, only an object whose type is exactly OvenA_Command_ValveL_Position
        // passes this check; anything else throws before any output is produced.
        if (!needType && !(o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position))) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType(@"OvenA_Command_ValveL_Position", @"");
            // Rvl is read through the base-class cast, so all four lettered ValveL writers emit
            // the same field in the same way. XmlConvert.ToString picks its overload from the
            // property's declared type and writes culture-independent text into an unqualified Rvl
            // element.
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o).Rvl));
        WriteEndElement(o);
    }

    /// <summary>
    /// The OvenB variant of the ValveL position writer: it emits the same Rvl child, but its type
    /// check and xsi:type name OvenB_Command_ValveL_Position.
    /// </summary>
    private void Write41_OvenB_Command_ValveL_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && !(o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position))) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType(@"OvenB_Command_ValveL_Position", @"");
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o).Rvl));
        WriteEndElement(o);
    }

    /// <summary>
    /// The OvenC variant of the ValveL position writer; only the accepted type and the xsi:type
    /// name differ from the other three.
    /// </summary>
    private void Write46_OvenC_Command_ValveL_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && !(o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position))) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType(@"OvenC_Command_ValveL_Position", @"");
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o).Rvl));
        WriteEndElement(o);
    }

    /// <summary>
    /// The OvenD variant of the ValveL position writer; it is reached from Write34 and Write53 with
    /// needType true.
    /// </summary>
    private void Write51_OvenD_Command_ValveL_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && !(o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position))) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType(@"OvenD_Command_ValveL_Position", @"");
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o).Rvl));
        WriteEndElement(o);
    }

    /// <summary>
    /// Routes an Oven_Command_ValveL_Position to the lettered writer that matches its exact runtime
    /// type. Because needType is forced to true, the chosen subtype is recorded in the output.
    /// </summary>
    private void Write34_Oven_Command_ValveL_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // The switch runs only when no type attribute was requested by the caller.
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)) {
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)) {
                // For example, an OvenD_Command_ValveL_Position is written by Write51 as element n
                // with xsi:type OvenD_Command_ValveL_Position and an Rvl child holding the
                // formatted value.
                Write51_OvenD_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)) {
                Write46_OvenC_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)) {
                Write41_OvenB_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)) {
                Write35_OvenA_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }

    /// <summary>
    /// Writes an OvenA_Command_ValveR_Position as an element with one Rvr child, read from the
    /// shared base type Oven_Command_ValveR_Position.
    /// </summary>
    private void Write37_OvenA_Command_ValveR_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // As in the ValveL writers, needType false demands the exact type, and a mismatch throws
        // before the element is started.
        if (!needType && !(o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position))) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType(@"OvenA_Command_ValveR_Position", @"");
            // Rvr is formatted by the XmlConvert overload for its declared type and written raw
            // into an unqualified element. This matches the Rvl handling of the left-side writers,
            // but under a different element name.
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o).Rvr));
        WriteEndElement(o);
    }

    /// <summary>
    /// The OvenB variant of the ValveR writer; its type check and xsi:type use
    /// OvenB_Command_ValveR_Position.
    /// </summary>
    private void Write42_OvenB_Command_ValveR_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && !(o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position))) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType(@"OvenB_Command_ValveR_Position", @"");
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o).Rvr));
        WriteEndElement(o);
    }

    /// <summary>
    /// The OvenC variant of the ValveR writer; only the accepted type and the attribute value
    /// change.
    /// </summary>
    private void Write47_OvenC_Command_ValveR_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && !(o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position))) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType(@"OvenC_Command_ValveR_Position", @"");
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o).Rvr));
        WriteEndElement(o);
    }

    /// <summary>
    /// The OvenD variant of the ValveR writer; it is reached from Write36 and Write53.
    /// </summary>
    private void Write52_OvenD_Command_ValveR_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && !(o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position))) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType(@"OvenD_Command_ValveR_Position", @"");
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o).Rvr));
        WriteEndElement(o);
    }

    /// <summary>
    /// Routes an Oven_Command_ValveR_Position to its lettered writer by exact runtime type. It
    /// keeps the same branch order as the other family dispatchers, D first and A last.
    /// </summary>
    private void Write36_Oven_Command_ValveR_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // When needType is true, no branch is taken here.
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)) {
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)) {
                // Forwarding with needType true means Write52 adds xsi:type
                // OvenD_Command_ValveR_Position and skips its own exact-type check.
                Write52_OvenD_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)) {
                Write47_OvenC_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)) {
                Write42_OvenB_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)) {
                Write37_OvenA_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }

    /// <summary>
    /// The broadest dispatcher, covering every oven command type listed below: the four family base
    /// types and each of their lettered subtypes. It is flat rather than nested: a lettered subtype
    /// is sent straight to its leaf writer, while a family base type goes to that family's
    /// dispatcher.
    /// </summary>
    private void Write53_Oven_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // As elsewhere, the type switch is used only when needType is false, so a caller that
        // already requests a type attribute bypasses it.
        if (!needType) {
            // Every test below is exact equality, so each runtime type matches at most one branch
            // and their order has no effect on the result. A new command subclass needs its own
            // branch here, and in its family dispatcher, or it will reach the final throw.
            System.Type t = o.GetType();
            if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)) {
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)) {
                // A family base type is passed to its family writer with needType true. In that
                // writer, the true flag means its own subtype switch is skipped.
                Write36_Oven_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)) {
                // Lettered subtypes are matched here directly rather than through Write36, so an
                // OvenD_Command_ValveR_Position takes one hop to Write52.
                Write52_OvenD_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)) {
                Write47_OvenC_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)) {
                Write42_OvenB_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)) {
                Write37_OvenA_Command_ValveR_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)) {
                // The ValveL family follows the same pattern: the base type goes to Write34, and
                // the four lettered types go to Write51, Write46, Write41 and Write35.
                Write34_Oven_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)) {
                Write51_OvenD_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)) {
                Write46_OvenC_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)) {
                Write41_OvenB_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)) {
                Write35_OvenA_Command_ValveL_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)) {
                // Off commands follow the same split: the Off base type goes to Write32, and each
                // lettered Off type goes to its own empty-element writer.
                Write32_Oven_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)) {
                Write50_OvenD_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)) {
                Write45_OvenC_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)) {
                Write40_OvenB_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)) {
                Write33_OvenA_Command_Off(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)) {
                // LinearTemp commands: the base type goes to Write30, and the lettered types go to
                // the writers named in the following branches.
                Write30_Oven_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)) {
                Write49_OvenD_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) {
                Write44_OvenC_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) {
                Write39_OvenB_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) {
                Write31_OvenA_Command_LinearTemp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)) {
                // The Temperature family is routed by the same rule, to the writers named in these
                // five branches.
                Write28_Oven_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) {
                Write48_OvenD_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) {
                Write43_OvenC_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) {
                Write38_OvenB_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                return;
            }
            else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) {
                Write29_OvenA_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }

    /// <summary>
    /// Writes an Integrated_Oven_Command_Temperature with one Temperature child. No dispatcher
    /// routes to it in this class; with needType false it accepts only this exact type.
    /// </summary>
    private void Write54_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // A subclass passed with needType false throws here, because no branch exists to forward
        // it with a type attribute.
        if (!needType && !(o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature))) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType(@"Integrated_Oven_Command_Temperature", @"");
            // Temperature is converted to double and formatted by XmlConvert in
            // culture-independent form, so a value such as 37.5 is written as "37.5". The
            // Temperature element is unqualified.
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)o).Temperature));
        WriteEndElement(o);
    }

    /// <summary>
    /// Writes an Integrated_Oven_Command_Off as an empty element, with xsi:type
    /// Integrated_Oven_Command_Off only when needType is true.
    /// </summary>
    private void Write55_Integrated_Oven_Command_Off(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // Exact-type guard: with needType false, any derived instance throws rather than being
        // written as this type.
        if (!needType && !(o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off))) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType(@"Integrated_Oven_Command_Off", @"");
        WriteEndElement(o);
    }

    /// <summary>
    /// Writes an Integrated_Oven_Command_Valve_Position with a single Rv child. It follows the same
    /// null, type-check and attribute rules as the other leaf writers.
    /// </summary>
    private void Write56_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && !(o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position))) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType(@"Integrated_Oven_Command_Valve_Position", @"");
            // Rv is formatted by the XmlConvert overload for its declared type and written raw
            // into an unqualified Rv element, the same way Rvl and Rvr are written.
            WriteElementStringRaw(@"Rv", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)o).Rv));
        WriteEndElement(o);
    }
}
}
