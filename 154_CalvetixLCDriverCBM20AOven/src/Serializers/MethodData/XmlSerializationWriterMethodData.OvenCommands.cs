/*
 * Writes oven time-program command objects as XML elements through the XmlSerializationWriter base
 * class, with one private method per command class. Each method follows the same path. A null
 * object becomes either an xsi:nil element or nothing. A type check then decides whether the
 * object is written here or passed on, and if written here the method emits a start element, an
 * optional xsi:type attribute, any value child elements and the end element. The family
 * dispatchers, and Write48 for the common Oven_Command type, compare the runtime type exactly
 * against each known subclass. They forward the object to that subclass's writer with needType
 * set, so the output names the concrete class.
 */
namespace Calvetix.LCDriver.CBM20A.Oven.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes one OvenD_Command_LinearTemp as element n in namespace ns, with a single
        /// LinearTemperature child. isNullable decides whether a null object yields an xsi:nil
        /// element. needType decides whether the element carries xsi:type and whether the
        /// exact-type check is skipped.
        /// </summary>
        private void Write44_OvenD_Command_LinearTemp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp o, bool isNullable, bool needType) {
            // A null command writes an element marked xsi:nil="true" only when the member is
            // nullable; otherwise nothing at all is emitted for it.
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Without needType the object must be exactly this class. A further-derived object
            // would lose its extra data if written here, so it is rejected with the
            // InvalidOperationException built by CreateUnknownTypeException. When needType is
            // true, the caller has already picked this writer for the runtime type.
            if (!needType && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp))) throw this.CreateUnknownTypeException(o);
            // Opens the element without forcing a namespace prefix and with no extra xmlns
            // declarations; the later writes in this method nest inside it until WriteEndElement.
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            // The xsi:type attribute lets a reader that expects the base type rebuild this
            // subclass. It has to be written straight after the start tag, before any child
            // element.
            if (needType) this.WriteXsiType(@"OvenD_Command_LinearTemp", @"");
            // The value is read through the Oven_Command_LinearTemp cast and converted to double,
            // then formatted by XmlConvert with invariant culture. For example, 12.5 is written as
            // <LinearTemperature>12.5</LinearTemperature> on any machine locale. The numeric text
            // contains no markup characters, so writing it raw needs no escaping.
            this.WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)(o)).LinearTemperature));
            // Closes the element opened above; without it the next sibling written by the caller
            // would end up nested inside this command.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Handles a member declared as Oven_Command_LinearTemp by inspecting its runtime type and
        /// forwarding each oven-letter subclass to its own writer.
        /// </summary>
        private void Write25_Oven_Command_LinearTemp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp o, bool isNullable, bool needType) {
            // Null handling matches the leaf writers, so a null member is settled before any type
            // inspection.
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // Types are compared by exact equality, not by is or as, so each listed subclass
                // matches only itself and the order of the branches does not change the outcome.
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)) {
                    // needType is forced to true, so the subclass writer emits xsi:type
                    // OvenD_Command_LinearTemp and skips its own exact-type check. isNullable is
                    // passed along even though o is known to be non-null here.
                    this.Write44_OvenD_Command_LinearTemp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) {
                    // Same forwarding for the C variant; the return keeps control from reaching
                    // any code after the branch chain.
                    this.Write39_OvenC_Command_LinearTemp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) {
                    this.Write34_OvenB_Command_LinearTemp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) {
                    this.Write26_OvenA_Command_LinearTemp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else {
                    // Any other runtime type, such as a class derived from one of the lettered
                    // variants, stops serialization with an exception instead of writing partial
                    // data.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes an OvenA_Command_Off as an empty element. The command carries no values, so it is
        /// identified only by the element name and, when needType is set, by xsi:type. For example,
        /// with needType true the output is the element n with xsi:type="OvenA_Command_Off" and no
        /// content.
        /// </summary>
        private void Write28_OvenA_Command_Off(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // This exact-type check mirrors the other leaf writers: called without needType, a
            // subclass object throws rather than being written as the plain A command.
            if (!needType && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off))) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) this.WriteXsiType(@"OvenA_Command_Off", @"");
            // With no child content between the start and the end, the element is closed in its
            // short self-closing form.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Uses the same empty-element layout for the B oven; only the class checked and the
        /// xsi:type name differ.
        /// </summary>
        private void Write35_OvenB_Command_Off(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off))) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            // Without this attribute a reader expecting Oven_Command_Off could not tell the B
            // variant from the others, because the element body is empty.
            if (needType) this.WriteXsiType(@"OvenB_Command_Off", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the C-oven Off command exactly as the A and B versions are written.
        /// </summary>
        private void Write40_OvenC_Command_Off(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off))) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) this.WriteXsiType(@"OvenC_Command_Off", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the D-oven Off command. Write27 and Write48 both call it with needType true, so
        /// on those paths the exact-type check is skipped and xsi:type is written.
        /// </summary>
        private void Write45_OvenD_Command_Off(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off))) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) this.WriteXsiType(@"OvenD_Command_Off", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Handles members declared as Oven_Command_Off by routing the four lettered subclasses to
        /// their writers according to their exact runtime type.
        /// </summary>
        private void Write27_Oven_Command_Off(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // GetType is called once and the result is reused across the whole branch chain.
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)) {
                    // Forwarded calls keep the caller's element name and namespace. The XML
                    // element therefore stays named after the member, and only xsi:type tells the
                    // variants apart.
                    this.Write45_OvenD_Command_Off(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)) {
                    this.Write40_OvenC_Command_Off(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)) {
                    this.Write35_OvenB_Command_Off(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)) {
                    this.Write28_OvenA_Command_Off(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)(o)), isNullable, true);
                    return;
                }
                else {
                    // Unlisted runtime types throw, so a new Off subclass needs its own branch
                    // here and in Write48 before it can be written.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes an OvenA_Command_ValveL_Position with one Rvl child that holds its value.
        /// </summary>
        private void Write30_OvenA_Command_ValveL_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position))) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) this.WriteXsiType(@"OvenA_Command_ValveL_Position", @"");
            // Rvl is read through the Oven_Command_ValveL_Position cast, so the child element is
            // the same for all four oven letters. XmlConvert formats it with invariant culture and
            // the text is written raw.
            this.WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)(o)).Rvl));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Works as the B-oven counterpart of Write30; only the exact type checked and the xsi:type
        /// name differ.
        /// </summary>
        private void Write36_OvenB_Command_ValveL_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position))) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) this.WriteXsiType(@"OvenB_Command_ValveL_Position", @"");
            // The field comes from the shared base view, so a change to Rvl's name or type affects
            // all four left-valve writers alike.
            this.WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)(o)).Rvl));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the C-oven left-valve command with the same layout: start tag, optional xsi:type,
        /// Rvl child, end tag.
        /// </summary>
        private void Write41_OvenC_Command_ValveL_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position))) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) this.WriteXsiType(@"OvenC_Command_ValveL_Position", @"");
            this.WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)(o)).Rvl));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the D-oven left-valve command; Write29 and Write48 reach it with needType true.
        /// </summary>
        private void Write46_OvenD_Command_ValveL_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position))) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) this.WriteXsiType(@"OvenD_Command_ValveL_Position", @"");
            this.WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)(o)).Rvl));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Routes an Oven_Command_ValveL_Position member to the lettered writer that matches its
        /// exact runtime type, and requests xsi:type for every forwarded object.
        /// </summary>
        private void Write29_Oven_Command_ValveL_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)) {
                    this.Write46_OvenD_Command_ValveL_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)) {
                    this.Write41_OvenC_Command_ValveL_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)) {
                    this.Write36_OvenB_Command_ValveL_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)) {
                    this.Write30_OvenA_Command_ValveL_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else {
                    // Unknown subclasses fail here instead of falling back to a less specific
                    // writer.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes the right-valve command for oven A with the same structure as Write30, except
        /// that the child element is Rvr.
        /// </summary>
        private void Write32_OvenA_Command_ValveR_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position))) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) this.WriteXsiType(@"OvenA_Command_ValveR_Position", @"");
            // Rvr comes from the Oven_Command_ValveR_Position view. Inside the element the order
            // is the xsi:type attribute, if any, followed by this single child.
            this.WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)(o)).Rvr));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the B-oven right-valve command; only the exact type and the xsi:type name differ
        /// from Write32.
        /// </summary>
        private void Write37_OvenB_Command_ValveR_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position))) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) this.WriteXsiType(@"OvenB_Command_ValveR_Position", @"");
            this.WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)(o)).Rvr));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the C-oven right-valve command with the Rvr layout shared by the other lettered
        /// writers.
        /// </summary>
        private void Write42_OvenC_Command_ValveR_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position))) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) this.WriteXsiType(@"OvenC_Command_ValveR_Position", @"");
            this.WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)(o)).Rvr));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the D-oven right-valve command; Write31 and Write48 reach it with needType true.
        /// </summary>
        private void Write47_OvenD_Command_ValveR_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position))) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) this.WriteXsiType(@"OvenD_Command_ValveR_Position", @"");
            this.WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)(o)).Rvr));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Handles members declared as Oven_Command_ValveR_Position, mirroring Write29 for the
        /// right valve.
        /// </summary>
        private void Write31_Oven_Command_ValveR_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)) {
                    this.Write47_OvenD_Command_ValveR_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)) {
                    this.Write42_OvenC_Command_ValveR_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)) {
                    this.Write37_OvenB_Command_ValveR_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)) {
                    this.Write32_OvenA_Command_ValveR_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Dispatches any Oven_Command by its exact runtime type. It covers the base and lettered
        /// classes of the ValveR, ValveL, Off and LinearTemp families, plus the temperature
        /// classes, which go to Write23, Write24, Write33, Write38 and Write43. Each object is sent
        /// directly to the writer for its exact runtime type.
        /// </summary>
        private void Write48_Oven_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // Each test is an exact equality, so grouping the branches into ValveR, ValveL,
                // Off, LinearTemp and Temperature blocks only aids reading. A lettered subclass is
                // matched directly here and does not pass through its family dispatcher.
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)) {
                    this.Write31_Oven_Command_ValveR_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)) {
                    // Lettered subclasses go straight to their leaf writers rather than through
                    // Write31, which avoids a second round of type tests.
                    this.Write47_OvenD_Command_ValveR_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)) {
                    this.Write42_OvenC_Command_ValveR_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)) {
                    this.Write37_OvenB_Command_ValveR_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)) {
                    this.Write32_OvenA_Command_ValveR_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveR_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)) {
                    // The left-valve block follows the same pattern as the right-valve block above
                    // it, with the family class first and then the D, C, B and A variants.
                    this.Write29_Oven_Command_ValveL_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)) {
                    this.Write46_OvenD_Command_ValveL_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)) {
                    this.Write41_OvenC_Command_ValveL_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)) {
                    this.Write36_OvenB_Command_ValveL_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)) {
                    this.Write30_OvenA_Command_ValveL_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_ValveL_Position)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)) {
                    this.Write27_Oven_Command_Off(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)) {
                    this.Write45_OvenD_Command_Off(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)) {
                    this.Write40_OvenC_Command_Off(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)) {
                    this.Write35_OvenB_Command_Off(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)) {
                    this.Write28_OvenA_Command_Off(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Off)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)) {
                    this.Write25_Oven_Command_LinearTemp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)) {
                    this.Write44_OvenD_Command_LinearTemp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) {
                    this.Write39_OvenC_Command_LinearTemp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) {
                    this.Write34_OvenB_Command_LinearTemp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) {
                    this.Write26_OvenA_Command_LinearTemp(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)) {
                    // The temperature writers are other numbered methods of this partial class.
                    // Each receives needType true like every other forwarded command.
                    this.Write23_Oven_Command_Temperature(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) {
                    this.Write43_OvenD_Command_Temperature(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) {
                    this.Write38_OvenC_Command_Temperature(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) {
                    this.Write33_OvenB_Command_Temperature(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) {
                    this.Write24_OvenA_Command_Temperature(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)(o)), isNullable, true);
                    return;
                }
                else {
                    // Reached when o is any other Oven_Command class that is not listed;
                    // serialization stops with an InvalidOperationException.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes an Integrated_Oven_Command_Temperature with one Temperature child. It has no
        /// subclass dispatch, and when needType is false the exact-type check rejects any derived
        /// object.
        /// </summary>
        private void Write49_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature))) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) this.WriteXsiType(@"Integrated_Oven_Command_Temperature", @"");
            // Temperature is converted to double before XmlConvert formats it, so the text is a
            // double's round-trip form. For example, 40 is written as 40 and 37.5 as 37.5.
            this.WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)(o)).Temperature));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an Integrated_Oven_Command_Off as an empty element, identified only by the
        /// element name and the optional xsi:type.
        /// </summary>
        private void Write50_Integrated_Oven_Command_Off(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // A derived object passed without needType throws here, just as the lettered Off
            // writers do.
            if (!needType && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Off))) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) this.WriteXsiType(@"Integrated_Oven_Command_Off", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an Integrated_Oven_Command_Valve_Position with a single Rv child, using the same
        /// null, type-check and xsi:type steps as the other leaf writers.
        /// </summary>
        private void Write51_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position))) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) this.WriteXsiType(@"Integrated_Oven_Command_Valve_Position", @"");
            // Rv is read directly from o with no cast to a base view, unlike Rvl and Rvr in the
            // lettered valve writers. XmlConvert still formats it with invariant culture.
            this.WriteElementStringRaw(@"Rv", @"", System.Xml.XmlConvert.ToString(o.Rv));
            this.WriteEndElement(o);
        }
    }
}
