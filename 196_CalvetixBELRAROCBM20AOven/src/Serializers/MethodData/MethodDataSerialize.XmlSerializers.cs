/*
 * Writes a family of detector time-program command objects as XML elements for the XmlSerializer
 * machinery, with one private writer method per concrete type. Each command kind has a base type
 * and two variants with DetA and DetB in their names. The base writer is the entry point: when
 * asked to infer the type, it checks the object's exact runtime type and passes a variant to that
 * variant's writer with needType forced to true, so the output carries an xsi:type attribute
 * naming the variant. Every writer works in the same order: handle null, check or dispatch on
 * type, open the element, optionally write xsi:type, write at most one child value, then close the
 * element. Values go through XmlConvert, so they come out culture-invariant, and values cast to
 * int appear as plain numbers.
 */
namespace Calvetix.BELRARO.CBM20A.Oven.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// XmlSerializer support class
    /// </summary>
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes a polarity command as element n in namespace ns. This is the writer reached when
        /// the declared type is the base polarity type, and the only one of the three polarity
        /// writers that looks for subtypes.
        /// </summary>
        private void Write122_UVD_Command_PolarityType(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType o, bool isNullable, bool needType) {
            // For a null object with isNullable true, an empty element marked xsi:nil is written.
            // Otherwise nothing is written and the element is absent from the output. The cast to
            // object makes this a plain reference check that ignores any == overload on the type.
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Type inspection runs only when the caller has not already asked for xsi:type. When
            // needType is true, the object is written as this type with no check at all. That is
            // how the dispatch below reaches the variant writers without looping back.
            if (!needType) {
                System.Type t = o.GetType();
                // The test is exact type equality, not assignability. An object whose class
                // derives from a listed type but is not itself listed falls through to the
                // exception. The empty branch means the object is exactly the base type and is
                // written below without xsi:type.
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType))) {
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType))) {
                    // The variant's own writer is called with needType set to true, so it writes
                    // its xsi:type attribute. n, ns and isNullable are passed on unchanged, so the
                    // element keeps the caller's name. The return that follows stops the base body
                    // from writing a second element.
                    this.Write126_UVD_DetA_Command_PolarityType(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType))) {
                    this.Write123_UVD_DetB_Command_PolarityType(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)(o)), isNullable, true);
                    return;
                }
                else {
                    // Any other runtime type raises the base class's unknown-type exception before
                    // a start tag is written, so no element is left half-open.
                    throw CreateUnknownTypeException(o);
                }
            }
            // The same object goes to both WriteStartElement and WriteEndElement so the base class
            // can pair the two calls. Keep them matched if the body is changed.
            WriteStartElement(n, ns, o, false, null);
            // The type name is written with an empty namespace. The attribute appears only when a
            // dispatching base writer or another caller asked for it.
            if (needType) WriteXsiType("UVD_Command_PolarityType", "");
            // Polarity is cast to int before XmlConvert formats it, so the element holds a decimal
            // integer. A value whose int form is 2 becomes <Polarity>2</Polarity>, never a
            // symbolic name. The child always uses the empty namespace, even when ns is not empty.
            WriteElementStringRaw("Polarity", "", System.Xml.XmlConvert.ToString(((int)(o.Polarity))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the DetA recorder output range. It has no variants to dispatch to, so with
        /// needType false it accepts only its exact type and throws for anything else.
        /// </summary>
        private void Write125_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_DetA_Command_RecorderOutputRange", "");
            // RecorderRange is cast to double and formatted by XmlConvert in invariant form. For
            // example, 0.5 is written as 0.5 whatever the machine's decimal separator. Infinities
            // come out as INF and -INF, and not-a-number as NaN.
            WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((double)(o.RecorderRange))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the DetB recorder output range. It has the same shape as the DetA writer, and
        /// only the xsi:type name differs.
        /// </summary>
        private void Write150_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_DetB_Command_RecorderOutputRange", "");
            // The child name RecorderRange is shared with the base and DetA writers. A reader must
            // use xsi:type, not the child element, to tell the variants apart.
            WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((double)(o.RecorderRange))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base recorder-range writer. DetB is tested before DetA here, the reverse of the polarity
        /// writer. Because each test is exact equality, the order does not change which writer is
        /// chosen.
        /// </summary>
        private void Write124_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange))) {
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange))) {
                    // Example: a DetB range passed here with needType false goes to Write150_Item
                    // with needType true. It comes out as element n with xsi:type
                    // UVD_DetB_Command_RecorderOutputRange and one RecorderRange child.
                    this.Write150_Item(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange))) {
                    this.Write125_Item(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)(o)), isNullable, true);
                    return;
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            // Reached with needType true, this body writes the base type name no matter what the
            // runtime type is, because the type check above was skipped.
            if (needType) WriteXsiType("UVD_Command_RecorderOutputRange", "");
            WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((double)(o.RecorderRange))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the DetA response command. With needType false it accepts only exactly this type.
        /// </summary>
        private void Write128_UVD_DetA_Command_Response(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_DetA_Command_Response", "");
            // Response is cast to int and written as decimal digits. For example, an int value of
            // 0 becomes <Response>0</Response>.
            WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((int)(o.Response))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the DetB response command. It has the same layout as the DetA writer but a
        /// different xsi:type name.
        /// </summary>
        private void Write146_UVD_DetB_Command_Response(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_DetB_Command_Response", "");
            WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((int)(o.Response))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base response writer. It sends DetB and DetA objects to their own writers and writes
        /// exact base objects itself.
        /// </summary>
        private void Write127_UVD_Command_Response(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response))) {
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response))) {
                    // The variant writer receives needType true, so its own type check is skipped
                    // and its xsi:type is always written.
                    this.Write146_UVD_DetB_Command_Response(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response))) {
                    this.Write128_UVD_DetA_Command_Response(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)(o)), isNullable, true);
                    return;
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_Command_Response", "");
            // All three response writers emit the same child name. The only difference in output
            // between them is the xsi:type value.
            WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((int)(o.Response))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the DetA lamp command. With needType false it rejects every type except exactly
        /// this one.
        /// </summary>
        private void Write130_UVD_DetA_Command_Lamp(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_DetA_Command_Lamp", "");
            // Lamp is cast to int, so the element holds a decimal integer such as 1, not a name.
            WriteElementStringRaw("Lamp", "", System.Xml.XmlConvert.ToString(((int)(o.Lamp))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the DetB lamp command with the same child layout as the DetA writer.
        /// </summary>
        private void Write147_UVD_DetB_Command_Lamp(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_DetB_Command_Lamp", "");
            WriteElementStringRaw("Lamp", "", System.Xml.XmlConvert.ToString(((int)(o.Lamp))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base lamp writer and dispatcher for the two lamp variants.
        /// </summary>
        private void Write129_UVD_Command_Lamp(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp))) {
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp))) {
                    // Example: a DetB lamp passed as the base type with needType false is written
                    // by Write147_UVD_DetB_Command_Lamp. The result is element n with xsi:type
                    // UVD_DetB_Command_Lamp and one Lamp child.
                    this.Write147_UVD_DetB_Command_Lamp(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp))) {
                    this.Write130_UVD_DetA_Command_Lamp(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)(o)), isNullable, true);
                    return;
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_Command_Lamp", "");
            WriteElementStringRaw("Lamp", "", System.Xml.XmlConvert.ToString(((int)(o.Lamp))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the DetB mark command. It has no child values, so the output is element n with at
        /// most an xsi:type attribute, and the element itself is the data.
        /// </summary>
        private void Write132_UVD_DetB_Command_Mark(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            // With needType false and the exact type, the element is written with no attributes
            // and no content.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_DetB_Command_Mark", "");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the DetA mark command. It is an empty element like the DetB mark and differs only
        /// in its xsi:type name.
        /// </summary>
        private void Write145_UVD_DetA_Command_Mark(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_DetA_Command_Mark", "");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base mark writer. DetA is tested before DetB here. Because the tests are exact equality,
        /// the order does not matter.
        /// </summary>
        private void Write131_UVD_Command_Mark(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark))) {
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark))) {
                    // needType true makes the DetA writer add xsi:type. Without it, the empty
                    // element would give no way to tell which mark was written.
                    this.Write145_UVD_DetA_Command_Mark(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark))) {
                    this.Write132_UVD_DetB_Command_Mark(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)(o)), isNullable, true);
                    return;
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            // A base mark object with needType false produces an element with neither attributes
            // nor children.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_Command_Mark", "");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the DetA waste command. With needType false it accepts only exactly this type.
        /// </summary>
        private void Write134_UVD_DetA_Command_Waste(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_DetA_Command_Waste", "");
            // Waste is cast to int before formatting, so it is written as a decimal integer.
            WriteElementStringRaw("Waste", "", System.Xml.XmlConvert.ToString(((int)(o.Waste))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the DetB waste command. It has the same child layout as the DetA writer.
        /// </summary>
        private void Write149_UVD_DetB_Command_Waste(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_DetB_Command_Waste", "");
            WriteElementStringRaw("Waste", "", System.Xml.XmlConvert.ToString(((int)(o.Waste))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base waste writer. It dispatches the DetB and DetA variants and writes exact base
        /// objects itself.
        /// </summary>
        private void Write133_UVD_Command_Waste(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste))) {
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste))) {
                    // Returning right after the variant writer keeps this method from also writing
                    // the base element.
                    this.Write149_UVD_DetB_Command_Waste(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste))) {
                    this.Write134_UVD_DetA_Command_Waste(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)(o)), isNullable, true);
                    return;
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_Command_Waste", "");
            WriteElementStringRaw("Waste", "", System.Xml.XmlConvert.ToString(((int)(o.Waste))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the DetA command whose child is Wavelength. With needType false it accepts only
        /// exactly this type.
        /// </summary>
        private void Write138_UVD_DetA_Command_Wavelength2(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_DetA_Command_Wavelength2", "");
            // Wavelength is cast to double and formatted by XmlConvert. For example, 254 is
            // written as 254 and 254.5 as 254.5, with no grouping or culture-specific separator.
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(o.Wavelength))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the DetB wavelength command. Its output differs from the DetA writer only in the
        /// xsi:type name.
        /// </summary>
        private void Write141_UVD_DetB_Command_Wavelength2(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_DetB_Command_Wavelength2", "");
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(o.Wavelength))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base wavelength writer. It dispatches exact DetB and DetA objects to their writers and
        /// throws for any other non-base type.
        /// </summary>
        private void Write137_UVD_Command_Wavelength2(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2))) {
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2))) {
                    // needType true is passed so the DetB writer records its type name. The base
                    // child layout alone would not show it.
                    this.Write141_UVD_DetB_Command_Wavelength2(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2))) {
                    this.Write138_UVD_DetA_Command_Wavelength2(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)(o)), isNullable, true);
                    return;
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_Command_Wavelength2", "");
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(o.Wavelength))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the DetA cell temperature command. With needType false it accepts only exactly
        /// this type.
        /// </summary>
        private void Write140_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_DetA_Command_CellTemperature", "");
            // Temperature is cast to double and written invariantly. For example, 37.5 becomes
            // 37.5 and 40 becomes 40.
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString(((double)(o.Temperature))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the DetB cell temperature command with the same Temperature child as the DetA
        /// writer.
        /// </summary>
        private void Write148_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_DetB_Command_CellTemperature", "");
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString(((double)(o.Temperature))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base cell temperature writer. It dispatches to Write148_Item for DetB and Write140_Item
        /// for DetA.
        /// </summary>
        private void Write139_UVD_Command_CellTemperature(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature))) {
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature))) {
                    // The variant writer skips its own type check because needType is true, and it
                    // writes the DetB xsi:type.
                    this.Write148_Item(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature))) {
                    this.Write140_Item(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)(o)), isNullable, true);
                    return;
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_Command_CellTemperature", "");
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString(((double)(o.Temperature))));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the DetB zero command. Like the mark writers it has no child values, so the
        /// output is an element with at most an xsi:type attribute.
        /// </summary>
        private void Write143_UVD_DetB_Command_Zero(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_DetB_Command_Zero", "");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the DetA zero command, also an empty element. With needType false it accepts only
        /// its exact type.
        /// </summary>
        private void Write144_UVD_DetA_Command_Zero(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_DetA_Command_Zero", "");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base zero writer. DetA is tested before DetB, and exact equality means the order does
        /// not change which writer is chosen.
        /// </summary>
        private void Write142_UVD_Command_Zero(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Zero))) {
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero))) {
                    // Example: a DetA zero passed here with needType false comes out as element n
                    // with xsi:type UVD_DetA_Command_Zero and no children.
                    this.Write144_UVD_DetA_Command_Zero(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero))) {
                    this.Write143_UVD_DetB_Command_Zero(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero)(o)), isNullable, true);
                    return;
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            // An exact base zero object with needType false becomes an element with no attributes
            // and no children.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("UVD_Command_Zero", "");
            WriteEndElement(o);
        }
    }
}
