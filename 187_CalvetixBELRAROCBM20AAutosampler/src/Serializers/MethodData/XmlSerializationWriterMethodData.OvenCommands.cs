#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
    using CommonData = Calvetix.BELRARO.DataHelper.LcBase;
    
    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {

        /// <summary>
        /// Writes an OvenB valve L position command as element n in namespace ns. Called with
        /// needType false, it accepts only an object whose runtime type is exactly
        /// OvenB_Command_ValveL_Position. Called from the base writer with needType true, it skips
        /// that check and tags the element with xsi:type.
        /// </summary>
        private void Write89_OvenB_Command_ValveL_Position(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position o, bool isNullable, bool needType) {
            // A null command produces an xsi:nil element when isNullable is true and nothing at
            // all otherwise, so a null in a non-nullable position leaves no trace in the output.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // The comparison uses == on Type, so a class that derives from
            // OvenB_Command_ValveL_Position fails here instead of being written as its parent.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            // The object is passed here and again to WriteEndElement(o), so every path that starts
            // the element must reach that end call.
            WriteStartElement(n, ns, o, false, null);
            // The type name is written with an empty namespace, matching the unqualified child
            // element written next.
            if (needType) WriteXsiType(@"OvenB_Command_ValveL_Position", @"");
            // Rvl is read through the Oven_Command_ValveL_Position base type and formatted with
            // XmlConvert, which ignores the thread culture. WriteElementStringRaw emits the text
            // without escaping, and the child element always uses the empty namespace even when ns
            // is not empty.
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o).@Rvl));
            WriteEndElement(o);
        }

        /// <summary>
        /// Same shape as the OvenB valve L writer, for OvenC; only the accepted type and the
        /// xsi:type name differ.
        /// </summary>
        private void Write101_OvenC_Command_ValveL_Position(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType true the caller has already matched the exact type, so the check is
            // skipped.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenC_Command_ValveL_Position", @"");
            // Rvl is always written, even when it holds its type's default value, because no
            // condition precedes it.
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o).@Rvl));
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenD counterpart of the valve L position leaf writer, reached from Write88 when the
        /// runtime type is exactly OvenD_Command_ValveL_Position.
        /// </summary>
        private void Write106_OvenD_Command_ValveL_Position(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position))) {
                    // The throw happens before WriteStartElement, so a rejected object leaves no
                    // element open in the output.
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenD_Command_ValveL_Position", @"");
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o).@Rvl));
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenA counterpart. With needType true, the output is an element named n carrying
        /// xsi:type OvenA_Command_ValveL_Position and holding one Rvl child.
        /// </summary>
        private void Write109_OvenA_Command_ValveL_Position(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenA_Command_ValveL_Position", @"");
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o).@Rvl));
            WriteEndElement(o);
        }

        /// <summary>
        /// Entry writer for any valve L position command. With needType false it routes by exact
        /// runtime type: the base class is written here, each of the four oven subclasses goes to
        /// its own writer with needType true, and any other type throws.
        /// </summary>
        private void Write88_Oven_Command_ValveL_Position(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is already true, no dispatch happens and the object is written as the
            // base type with the base xsi:type name, even if it is one of the subclasses.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position))) {
                    // Each subclass branch returns right after its writer, so the base element
                    // below is never written as well. isNullable is forwarded, though o is known
                    // to be non-null by this point.
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)) {
                        // Passing needType true makes the subclass writer skip its own type check
                        // and add xsi:type, which is what lets a reader tell the oven letter apart
                        // under the shared element name n.
                        Write109_OvenA_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)) {
                        Write106_OvenD_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)) {
                        Write101_OvenC_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)) {
                        Write89_OvenB_Command_ValveL_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                        return;
                    }
                    // Reached for a type that is neither the base nor one of the four listed oven
                    // subclasses, which includes a class derived from one of those subclasses.
                    throw CreateUnknownTypeException(o);
                }
            }
            // Only the exact base type, or any object when needType was true, reaches this point.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Oven_Command_ValveL_Position", @"");
            // The cast to o's own declared type changes nothing. Rvl is formatted exactly as in
            // the subclass writers, so all five valve L writers produce the same child shape.
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o).@Rvl));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an OvenB temperature command. The structure matches the valve writers, but the
        /// single child is Temperature.
        /// </summary>
        private void Write91_OvenB_Command_Temperature(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenB_Command_Temperature", @"");
            // Temperature is converted to Double before formatting, so it follows XmlConvert's
            // double rules. For example, 40.5 becomes "40.5" regardless of the thread culture, and
            // positive infinity becomes "INF".
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)o).@Temperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenA temperature leaf writer. It is reached from Write90 with needType true, or called
        /// directly with needType false, in which case it demands the exact
        /// OvenA_Command_Temperature type.
        /// </summary>
        private void Write94_OvenA_Command_Temperature(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenA_Command_Temperature", @"");
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)o).@Temperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenD temperature leaf writer, identical to the other temperature leaves apart from the
        /// accepted type and the xsi:type name.
        /// </summary>
        private void Write103_OvenD_Command_Temperature(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenD_Command_Temperature", @"");
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)o).@Temperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenC temperature leaf writer, reached from Write90 when the runtime type is exactly
        /// OvenC_Command_Temperature.
        /// </summary>
        private void Write111_OvenC_Command_Temperature(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenC_Command_Temperature", @"");
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)o).@Temperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// Entry writer for temperature commands, dispatching on exact runtime type as Write88 does
        /// for valve L positions. The subclass test order (C, D, A, B) does not affect the result,
        /// because each test is an exact match and at most one can succeed.
        /// </summary>
        private void Write90_Oven_Command_Temperature(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature))) {
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)) {
                        Write111_OvenC_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)) {
                        Write103_OvenD_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)) {
                        Write94_OvenA_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)) {
                        Write91_OvenB_Command_Temperature(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                        return;
                    }
                    // Throws for any temperature command type outside the base class and the four
                    // oven subclasses.
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Oven_Command_Temperature", @"");
            // Temperature is read straight from o here, since o is already typed as the base
            // class. The Double cast gives the same text as in the subclass writers.
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((global::System.Double)o.@Temperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an OvenB off command. The command carries no value, so the element is empty apart
        /// from any xsi:type attribute.
        /// </summary>
        private void Write93_OvenB_Command_Off(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            // With needType false and an exact type match, the result is a bare empty element
            // named n.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenB_Command_Off", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenC off command writer, with the same empty-element output as the other off writers.
        /// </summary>
        private void Write100_OvenC_Command_Off(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenC_Command_Off", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenD off command writer, reached from Write92 when the runtime type is exactly
        /// OvenD_Command_Off.
        /// </summary>
        private void Write105_OvenD_Command_Off(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenD_Command_Off", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenA off command writer, reached from Write92 with needType true or called directly
        /// with needType false.
        /// </summary>
        private void Write112_OvenA_Command_Off(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenA_Command_Off", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Entry writer for off commands. Off elements have no children, so the xsi:type written by
        /// the subclass writers is the only thing that separates, say, an OvenA off from an OvenB
        /// off under the same element name n.
        /// </summary>
        private void Write92_Oven_Command_Off(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off))) {
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)) {
                        Write112_OvenA_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)) {
                        Write105_OvenD_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)) {
                        Write100_OvenC_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)) {
                        Write93_OvenB_Command_Off(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                        return;
                    }
                    // Any other runtime type throws before an element is started.
                    throw CreateUnknownTypeException(o);
                }
            }
            // For the base class the element is fully empty unless needType adds xsi:type
            // Oven_Command_Off.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Oven_Command_Off", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an OvenB valve R position command. It mirrors the valve L writers, with Rvr in
        /// place of Rvl.
        /// </summary>
        private void Write96_OvenB_Command_ValveR_Position(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenB_Command_ValveR_Position", @"");
            // Rvr is read through the Oven_Command_ValveR_Position base type, so the four oven
            // variants share one property and one formatting rule.
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o).@Rvr));
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenA valve R position leaf writer. It rejects any other exact type when needType is
        /// false.
        /// </summary>
        private void Write97_OvenA_Command_ValveR_Position(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenA_Command_ValveR_Position", @"");
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o).@Rvr));
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenC valve R position leaf writer, reached from Write95 with needType true.
        /// </summary>
        private void Write102_OvenC_Command_ValveR_Position(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenC_Command_ValveR_Position", @"");
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o).@Rvr));
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenD valve R position leaf writer, reached from Write95 with needType true.
        /// </summary>
        private void Write107_OvenD_Command_ValveR_Position(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenD_Command_ValveR_Position", @"");
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o).@Rvr));
            WriteEndElement(o);
        }

        /// <summary>
        /// Entry writer for valve R position commands. It sends the exact subclasses D, C, A and B
        /// to their writers with needType true and writes the base class itself.
        /// </summary>
        private void Write95_Oven_Command_ValveR_Position(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // A null object never reaches this dispatch because it returned above, and a type
                // not listed here throws below without writing anything.
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position))) {
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)) {
                        Write107_OvenD_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)) {
                        Write102_OvenC_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)) {
                        Write97_OvenA_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)) {
                        Write96_OvenB_Command_ValveR_Position(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                        return;
                    }
                    // Thrown for a valve R command of any type other than the base and the four
                    // oven subclasses.
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Oven_Command_ValveR_Position", @"");
            // Same child as the subclass writers, so a reader sees one Rvr element whichever
            // writer produced it.
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o).@Rvr));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an OvenC linear temperature command with one LinearTemperature child. Like the
        /// other leaf writers, it rejects any type other than exactly OvenC_Command_LinearTemp when
        /// needType is false.
        /// </summary>
        private void Write99_OvenC_Command_LinearTemp(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenC_Command_LinearTemp", @"");
            // LinearTemperature is read through the Oven_Command_LinearTemp base type and cast to
            // Double, so it is formatted like Temperature; a value of 2.5 is written as "2.5".
            WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o).@LinearTemperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenD linear temperature writer, identical to the OvenC one apart from the accepted type
        /// and the xsi:type name.
        /// </summary>
        private void Write104_OvenD_Command_LinearTemp(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenD_Command_LinearTemp", @"");
            WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o).@LinearTemperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenB linear temperature writer, with the same null, type-check and child-element steps
        /// as the other linear temperature writers.
        /// </summary>
        private void Write108_OvenB_Command_LinearTemp(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenB_Command_LinearTemp", @"");
            WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o).@LinearTemperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenA linear temperature writer. With needType true, the element gains xsi:type
        /// OvenA_Command_LinearTemp before the LinearTemperature child.
        /// </summary>
        private void Write110_OvenA_Command_LinearTemp(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenA_Command_LinearTemp", @"");
            // The child name is unqualified, so only the outer element takes the caller's
            // namespace ns.
            WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o).@LinearTemperature));
            WriteEndElement(o);
        }
    }
}
