/*
 * Writes the RID detector's time-program commands as XML using the inherited
 * XmlSerializationWriter. The commands covered are threshold level, cell temperature, recorder
 * output range, balance, purge start, purge end, zero and mark. Each command kind has a base-type
 * method that checks the object's exact runtime type. That method forwards DetA or DetB instances
 * to a variant method with needType set to true, so the variant skips its own type check and
 * stamps an xsi:type attribute. Each variant method opens an element named by the caller, writes
 * at most one numeric child, and closes it. Every method writes into the writer state inherited
 * from the base class, so calls belong inside a document that is already being written.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    using System;
    using System.Xml.Serialization;


    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Dispatches a threshold-level command on its exact runtime type. A DetB instance goes to
        /// Write183_Item and a DetA instance to Write166_Item, and any other derived type throws.
        /// When o is exactly the base type, or when needType is already true, control falls past
        /// the if and this method itself writes nothing.
        /// </summary>
        private void Write165_RID_Command_ThresholdLevel(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel o, bool isNullable, bool needType) {
            // A null command becomes an xsi:nil element only when isNullable is true. Otherwise
            // nothing is written, so the element is simply absent from the output.
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType) {
                System.Type t = o.GetType();
                // Type equality with == matches only the exact class. A class deriving further
                // from a DetA or DetB type would match neither branch and would reach the throw
                // below.
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_ThresholdLevel)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)) {
                    // Passing true for needType makes the callee skip its exact-type check and
                    // emit xsi:type. The return stops this method from falling through to any
                    // further handling.
                    Write183_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)) {
                    Write166_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_ThresholdLevel)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA cell-temperature command as an element named n whose only child is
        /// Temperature.
        /// </summary>
        private void Write168_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            // With needType false the caller expects exactly this class, so a subclass is rejected
            // by exception rather than written without the type information needed to tell it
            // apart.
            if (!needType && ((object) o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature))) throw CreateUnknownTypeException(o);
            // Opens element n in namespace ns without forcing a prefix and without extra namespace
            // declarations. The matching WriteEndElement below must always follow.
            WriteStartElement(n, ns, o, false, null);
            // The DetA and DetB variants write identical content under the same element name n.
            // This xsi:type attribute, in the empty namespace, is the only thing in the output
            // that tells them apart.
            if (needType) WriteXsiType("RID_DetA_Command_CellTemperature", "");
            // Temperature is reached through a cast to the base command class. XmlConvert formats
            // the double without regard to culture, so 37.5 is written as "37.5" even under a
            // comma-decimal culture, and NaN or infinity become "NaN" or "INF". The raw write
            // skips escaping, which these numeric strings do not need.
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)o).Temperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the DetB cell-temperature command with the same layout as Write168_Item; only the
        /// xsi:type name differs. Keeping the two bodies alike keeps the two variants' XML
        /// interchangeable apart from that attribute.
        /// </summary>
        private void Write184_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            // Same exact-type rule as the DetA writer: without needType, only an instance of
            // exactly RID_DetB_Command_CellTemperature is accepted.
            if (!needType && ((object) o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetB_Command_CellTemperature", "");
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)o).Temperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatches a cell-temperature command to Write184_Item for DetB or Write168_Item for
        /// DetA, passing needType true. An exact base-type instance, or a call with needType true,
        /// leaves this method without writing an element.
        /// </summary>
        private void Write167_RID_Command_CellTemperature(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_CellTemperature)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)) {
                    Write184_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)) {
                    Write168_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA recorder-output-range command as element n holding one RecorderRange
        /// child.
        /// </summary>
        private void Write170_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType && ((object) o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetA_Command_RecorderOutputRange", "");
            // RecorderRange is read through the base command class and formatted the same
            // invariant way as Temperature. For example, 0.5 is written as
            // <RecorderRange>0.5</RecorderRange>.
            WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)o).RecorderRange));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB twin of Write170_Item; the content is the same and only the xsi:type name differs.
        /// </summary>
        private void Write185_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType && ((object) o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetB_Command_RecorderOutputRange", "");
            WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString((global::System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)o).RecorderRange));
            WriteEndElement(o);
        }

        /// <summary>
        /// Routes recorder-output-range commands to Write185_Item for DetB or Write170_Item for
        /// DetA, and throws for any other subclass. Null handling and the base-type fall-through
        /// work as in the other dispatchers.
        /// </summary>
        private void Write169_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_RecorderOutputRange)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)) {
                    Write185_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)) {
                    Write170_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// A DetA balance command has no serialized members, so the output is an empty element n.
        /// When needType is true, that element carries xsi:type="RID_DetA_Command_Balance".
        /// </summary>
        private void Write172_RID_DetA_Command_Balance(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType && ((object) o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            // For these member-less commands the xsi:type attribute is the entire content that
            // separates DetA from DetB. Omitting it would leave the two variants indistinguishable
            // in the XML.
            if (needType) WriteXsiType("RID_DetA_Command_Balance", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB balance command, written as an empty element that is typed only when needType is
        /// true.
        /// </summary>
        private void Write186_RID_DetB_Command_Balance(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType && ((object) o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetB_Command_Balance", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatches balance commands by exact type to Write186_RID_DetB_Command_Balance or
        /// Write172_RID_DetA_Command_Balance, always with needType true.
        /// </summary>
        private void Write171_RID_Command_Balance(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Balance)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)) {
                    Write186_RID_DetB_Command_Balance(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Balance)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)) {
                    Write172_RID_DetA_Command_Balance(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Balance)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA purge-start command as an empty element, adding xsi:type when needType is
        /// set.
        /// </summary>
        private void Write174_RID_DetA_Command_PurgeStart(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType && ((object) o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetA_Command_PurgeStart", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB purge-start command, written as an empty element with the same shape as the DetA
        /// writer.
        /// </summary>
        private void Write187_RID_DetB_Command_PurgeStart(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType && ((object) o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetB_Command_PurgeStart", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatches purge-start commands by exact type; an unknown subclass throws before any
        /// element is opened.
        /// </summary>
        private void Write173_RID_Command_PurgeStart(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeStart)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)) {
                    Write187_RID_DetB_Command_PurgeStart(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)) {
                    Write174_RID_DetA_Command_PurgeStart(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeStart)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA purge-end command as an empty element, typed when needType is true.
        /// </summary>
        private void Write176_RID_DetA_Command_PurgeEnd(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType && ((object) o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetA_Command_PurgeEnd", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB purge-end command; only the xsi:type string differs from
        /// Write176_RID_DetA_Command_PurgeEnd.
        /// </summary>
        private void Write188_RID_DetB_Command_PurgeEnd(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType && ((object) o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetB_Command_PurgeEnd", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatches purge-end commands to the DetB or DetA writer by exact runtime type, with
        /// needType forced to true.
        /// </summary>
        private void Write175_RID_Command_PurgeEnd(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_PurgeEnd)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)) {
                    Write188_RID_DetB_Command_PurgeEnd(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)) {
                    Write176_RID_DetA_Command_PurgeEnd(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_PurgeEnd)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA zero command as an empty element, with xsi:type when needType is true.
        /// </summary>
        private void Write178_RID_DetA_Command_Zero(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType && ((object) o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetA_Command_Zero", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB zero command, written as an empty element like its DetA counterpart.
        /// </summary>
        private void Write189_RID_DetB_Command_Zero(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType && ((object) o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetB_Command_Zero", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatches zero commands by exact type. A null command still goes through the shared
        /// rule of writing xsi:nil only when isNullable is set.
        /// </summary>
        private void Write177_RID_Command_Zero(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Zero)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)) {
                    Write189_RID_DetB_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)) {
                    Write178_RID_DetA_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA mark command as an empty element, typed when needType is true.
        /// </summary>
        private void Write180_RID_DetA_Command_Mark(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType && ((object) o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetA_Command_Mark", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB mark command; its output matches the DetA writer except for the xsi:type name.
        /// </summary>
        private void Write190_RID_DetB_Command_Mark(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType && ((object) o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("RID_DetB_Command_Mark", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatches mark commands to Write190_RID_DetB_Command_Mark or
        /// Write180_RID_DetA_Command_Mark. A runtime type outside the base class and these two
        /// variants ends in CreateUnknownTypeException.
        /// </summary>
        private void Write179_RID_Command_Mark(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {if (isNullable) WriteNullTagLiteral(n, ns); return;}
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_Command_Mark)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)) {
                    Write190_RID_DetB_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)) {
                    Write180_RID_DetA_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.RID_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
        }
    }
}

#pragma warning restore 1591
