/*
 * Turns time-program command objects into XML elements using the XmlSerializationWriter helpers.
 * Each command type has three writers: one for the base command and one each for its DetA and DetB
 * subclasses. When a base writer is called with needType false, it compares the exact runtime type
 * of the object. It writes the base type itself, hands a DetA or DetB instance to the matching
 * subclass writer with needType true so that element carries an xsi:type attribute, and throws for
 * anything else. Every writer follows the same order: null handling, optional type check,
 * WriteStartElement, optional xsi:type, at most one child element in the empty namespace, then
 * WriteEndElement with the same object.
 */
namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData
{
    using global::System.Xml;
    using global::System.Xml.Serialization;

    public partial class XmlSerializationWriterMethodData : XmlSerializationWriter
    {
        /// <summary>
        /// Writes an FLD_DetA_Command_ExcitationWavelength1 as element n in namespace ns.
        /// Write5_Item reaches it with needType true after matching the exact runtime type. When
        /// called with needType false, it accepts only this exact type and writes no xsi:type
        /// attribute.
        /// </summary>
        void Write6_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1 o, bool isNullable, bool needType)
        {
            // A null command becomes an element named n with xsi:nil set to true when isNullable
            // is true, and produces no output at all otherwise. A null passed with isNullable
            // false therefore vanishes from the document instead of raising an error.
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            // The exact-type check runs only when no xsi:type will be written. Without it, a
            // subclass would be written as if it were this type, so any other runtime type is
            // rejected with the exception built by CreateUnknownTypeException before anything is
            // written.
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1))
                    throw CreateUnknownTypeException(o);
            }
            
            // The object passed here is the one handed back to WriteEndElement(o) below. Any new
            // early return added between the two calls must still close the element, or later
            // output nests inside it.
            WriteStartElement(n, ns, o, false, null);
            // The xsi:type value names the DetA subclass with an empty namespace. This lets a
            // reader of the base element tell which subclass was written. It is added only when
            // needType is true.
            if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength1", @"");
            // Wavelength is read through the base FLD_Command_ExcitationWavelength1 type,
            // converted to double and formatted by XmlConvert, which ignores the current culture.
            // For example, 350 gives 350, 350.5 gives 350.5, and infinities give INF or -INF. The
            // text is written raw, without escaping, which these numeric forms never need.
            WriteElementStringRaw(@"Wavelength", @"", XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)o).@Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Same layout as Write6_Item for the DetB subclass: only the accepted runtime type and the
        /// xsi:type name differ. The child is still named Wavelength, so with needType false the
        /// DetA and DetB writers produce identical XML for the same n and Wavelength.
        /// </summary>
        void Write42_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1 o, bool isNullable, bool needType) {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1))
                    throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength1", @"");
            // The cast to the base type is how the subclass reaches Wavelength. The value then
            // goes through the same double conversion as in the base writer, so all three writers
            // of this type format a given wavelength identically.
            WriteElementStringRaw(@"Wavelength", @"", XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)o).@Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Entry writer for the FLD_Command_ExcitationWavelength1 type. With needType false it
        /// writes the exact base type itself, forwards DetA or DetB instances with needType true,
        /// and throws for any other runtime type. With needType true no check is made at all, and
        /// the base xsi:type and the Wavelength value are written whatever the runtime type is.
        /// </summary>
        void Write5_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1 o, bool isNullable, bool needType)
        {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                // The comparison is exact Type equality, not assignability. The DetB-before-DetA
                // order therefore has no effect, and a class derived further from DetA or DetB
                // falls through to the exception.
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
                        // Worked case: a DetB instance with Wavelength 350, written as element n,
                        // yields element n carrying xsi:type
                        // FLD_DetB_Command_ExcitationWavelength1 and a child Wavelength with text
                        // 350. The return that follows stops this method from writing a second
                        // element.
                        Write42_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
                        Write6_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
                        return;
                    }
                    // Reached only for a runtime type that is neither the base nor one of its two
                    // handled subclasses. WriteStartElement has not run yet, so no half-open
                    // element is left behind when this throws.
                    throw CreateUnknownTypeException(o);
                }
            }
            
            // Only the exact base type, or any object when needType is true, gets here.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_ExcitationWavelength1", @"");
            // No cast is needed because o is already typed as the base. The conversion and
            // formatting match the subclass writers, so base and subclass output of the value
            // agree character for character.
            WriteElementStringRaw(@"Wavelength", @"", XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)o).@Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the DetA sensitivity command. The checks and element layout mirror the wavelength
        /// writers, but the single child element is Sensitivity.
        /// </summary>
        void Write8_FLD_DetA_Command_Sensitivity(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity o, bool isNullable, bool needType) {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity))
                    throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_Sensitivity", @"");
            // Sensitivity goes to XmlConvert.ToString with no double conversion. Its text
            // therefore follows the XmlConvert overload for the property's own declared type, not
            // the double formatting used for wavelengths.
            WriteElementStringRaw(@"Sensitivity", @"", XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)o).@Sensitivity));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart reached from Write7_FLD_Command_Sensitivity. When needType is false, it
        /// rejects every runtime type except the exact FLD_DetB_Command_Sensitivity.
        /// </summary>
        void Write54_FLD_DetB_Command_Sensitivity(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity o, bool isNullable, bool needType) {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity))
                    throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_Sensitivity", @"");
            WriteElementStringRaw(@"Sensitivity", @"", XmlConvert.ToString(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)o).@Sensitivity));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatching writer for the sensitivity type, with the same three outcomes as
        /// Write5_Item: write the base directly, forward DetA or DetB with needType true, or throw.
        /// </summary>
        void Write7_FLD_Command_Sensitivity(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity o, bool isNullable, bool needType)
        {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)) {
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                        // isNullable is passed through unchanged. Because o is already known to be
                        // non-null at this point, the flag has no effect inside the subclass
                        // writer.
                        Write54_FLD_DetB_Command_Sensitivity(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                        Write8_FLD_DetA_Command_Sensitivity(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_Sensitivity", @"");
            // o is already FLD_Command_Sensitivity, so the property is read without a cast. When
            // needType is false, a forwarded subclass never reaches this line.
            WriteElementStringRaw(@"Sensitivity", @"", XmlConvert.ToString(o.@Sensitivity));
            WriteEndElement(o);
        }

        /// <summary>
        /// Zero commands carry no values. The output is just element n with, at most, an xsi:type
        /// attribute.
        /// </summary>
        void Write10_FLD_DetA_Command_Zero(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero o, bool isNullable, bool needType) {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero))
                    throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_Zero", @"");
            // With needType false the element has no attributes or children. The output is then
            // the same as that of Write58_FLD_DetB_Command_Zero and Write9_FLD_Command_Zero for
            // the same n.
            WriteEndElement(o);
        }

        /// <summary>
        /// Writer for the DetB zero command. Like Write10_FLD_DetA_Command_Zero it writes an empty
        /// element, and only its type check and xsi:type name differ.
        /// </summary>
        void Write58_FLD_DetB_Command_Zero(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero o, bool isNullable, bool needType) {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero))
                    throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_Zero", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for the zero type. No member of o is read here or in the two subclass
        /// writers, so the choice of writer affects only the type check and the xsi:type value.
        /// </summary>
        void Write9_FLD_Command_Zero(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero o, bool isNullable, bool needType)
        {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero)) {
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)) {
                        Write58_FLD_DetB_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)) {
                        Write10_FLD_DetA_Command_Zero(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_Zero", @"");
            // Closing right after the optional xsi:type leaves the element with no content. The
            // underlying XmlWriter then closes it in the short self-closing form.
            WriteEndElement(o);
        }

        /// <summary>
        /// Mark commands, like Zero, produce an element with no children. This writer handles the
        /// DetB subclass and, with needType false, refuses any other runtime type.
        /// </summary>
        void Write12_FLD_DetB_Command_Mark(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark o, bool isNullable, bool needType) {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark))
                    throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_Mark", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// DetA mark writer, reached from Write11_FLD_Command_Mark with needType true, which makes
        /// it always emit xsi:type FLD_DetA_Command_Mark on that path.
        /// </summary>
        void Write41_FLD_DetA_Command_Mark(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark o, bool isNullable, bool needType) {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark))
                    throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_Mark", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for the mark type. It tests DetA before DetB, unlike the other dispatchers,
        /// which changes nothing because each test is an exact Type match.
        /// </summary>
        void Write11_FLD_Command_Mark(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark o, bool isNullable, bool needType)
        {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark)) {
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)) {
                        Write41_FLD_DetA_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)) {
                        Write12_FLD_DetB_Command_Mark(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                        return;
                    }
                    // A mark subclass other than DetA or DetB stops the write here, even though a
                    // mark element has no content that could be lost.
                    throw CreateUnknownTypeException(o);
                }
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_Mark", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the DetA first emission wavelength command, using the same null, type-check and
        /// xsi:type sequence as the excitation writers.
        /// </summary>
        void Write14_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1 o, bool isNullable, bool needType)
        {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1))
                    throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_EmissionWavelength1", @"");
            // Wavelength is read through FLD_Command_EmissionWavelength1. It is a separate
            // property from the excitation Wavelength, even though both child elements share the
            // name Wavelength.
            WriteElementStringRaw(@"Wavelength", @"", XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)o).@Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB first emission wavelength writer. With needType false its XML is identical to that
        /// of Write14_Item.
        /// </summary>
        void Write43_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1 o, bool isNullable, bool needType) {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1))
                    throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_EmissionWavelength1", @"");
            WriteElementStringRaw(@"Wavelength", @"", XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)o).@Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Entry writer for the first emission wavelength type. With needType false, exact base
        /// instances are written here, DetA and DetB instances are forwarded, and any other runtime
        /// type throws.
        /// </summary>
        void Write13_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1 o, bool isNullable, bool needType)
        {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)) {
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
                        // Forwarding passes n and ns unchanged, so the subclass element takes the
                        // name and namespace the caller chose for the base.
                        Write43_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
                        Write14_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_EmissionWavelength1", @"");
            // The value is cast to double before formatting, so 420 gives 420 and 0.5 gives 0.5,
            // with a period as the decimal separator under every locale.
            WriteElementStringRaw(@"Wavelength", @"", XmlConvert.ToString((global::System.Double)o.@Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the DetA second excitation wavelength command. The value is reached through the
        /// FLD_Command_ExcitationWavelength2 base.
        /// </summary>
        void Write16_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2 o, bool isNullable, bool needType)
        {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2))
                    throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength2", @"");
            WriteElementStringRaw(@"Wavelength", @"", XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)o).@Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB second excitation wavelength writer. Apart from the accepted type and the xsi:type
        /// name, it matches Write16_Item.
        /// </summary>
        void Write44_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2 o, bool isNullable, bool needType) {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2))
                    throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength2", @"");
            WriteElementStringRaw(@"Wavelength", @"", XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)o).@Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Entry writer for the second excitation wavelength type. With needType true it skips the
        /// subclass check and always labels the element with the base xsi:type.
        /// </summary>
        void Write15_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2 o, bool isNullable, bool needType)
        {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
                        // needType is forced to true on forwarding. This is what gives a subclass
                        // element its xsi:type, whatever the caller passed in.
                        Write44_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
                        Write16_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_ExcitationWavelength2", @"");
            // A base instance's wavelength is written under the same child name Wavelength as its
            // subclasses, so readers distinguish them only by the xsi:type attribute.
            WriteElementStringRaw(@"Wavelength", @"", XmlConvert.ToString((global::System.Double)o.@Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the DetA second emission wavelength command. It follows the same steps as the
        /// other DetA wavelength writers.
        /// </summary>
        void Write18_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2 o, bool isNullable, bool needType)
        {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2))
                    throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_EmissionWavelength2", @"");
            WriteElementStringRaw(@"Wavelength", @"", XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)o).@Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB second emission wavelength writer. It rejects any other runtime type when needType
        /// is false.
        /// </summary>
        void Write45_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2 o, bool isNullable, bool needType) {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2))
                    throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_EmissionWavelength2", @"");
            WriteElementStringRaw(@"Wavelength", @"", XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)o).@Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Entry writer for the second emission wavelength type, with the same forward-or-throw
        /// logic as the other dispatchers.
        /// </summary>
        void Write17_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2 o, bool isNullable, bool needType)
        {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)) {
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
                        Write45_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
                        Write18_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
                        return;
                    }
                    // Any runtime type other than the three known second emission wavelength types
                    // ends here, before output starts.
                    throw CreateUnknownTypeException(o);
                }
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_EmissionWavelength2", @"");
            WriteElementStringRaw(@"Wavelength", @"", XmlConvert.ToString((global::System.Double)o.@Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the DetA third excitation wavelength command. The value is reached through the
        /// FLD_Command_ExcitationWavelength3 base.
        /// </summary>
        void Write20_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3 o, bool isNullable, bool needType)
        {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3))
                    throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength3", @"");
            WriteElementStringRaw(@"Wavelength", @"", XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)o).@Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB third excitation wavelength writer, reached from Write19_Item with needType true.
        /// </summary>
        void Write46_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3 o, bool isNullable, bool needType) {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3))
                    throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength3", @"");
            WriteElementStringRaw(@"Wavelength", @"", XmlConvert.ToString((global::System.Double)((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)o).@Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Entry writer for the third excitation wavelength type. With needType false it forwards
        /// DetB and DetA instances and throws for other subclasses.
        /// </summary>
        void Write19_Item(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3 o, bool isNullable, bool needType)
        {
            if (o == null) { if (isNullable) WriteNullTagLiteral(n, ns); return; }
            if (!needType) { 
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
                        Write46_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
                        Write20_Item(n, ns, (global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_ExcitationWavelength3", @"");
            // For the base type the cast to double only fixes the formatting overload, so a value
            // such as 280.25 is written as 280.25.
            WriteElementStringRaw(@"Wavelength", @"", XmlConvert.ToString((global::System.Double)o.@Wavelength));
            WriteEndElement(o);
        }

    }
}
