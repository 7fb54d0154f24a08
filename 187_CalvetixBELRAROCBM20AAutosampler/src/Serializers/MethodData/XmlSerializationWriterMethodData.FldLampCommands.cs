/*
 * Turns FLD time-program command objects into XML elements for the method data serializer, with
 * one writer per command class. Each base-class writer, such as Write26_Item or
 * Write32_FLD_Command_Lamp, checks the runtime type of its argument. For the DetA or DetB subclass
 * it hands off to that subclass's writer with needType set to true, so the element carries an
 * xsi:type attribute naming the subclass. Every writer follows the same order: handle null, check
 * the type, open the element, optionally write xsi:type, write one child element holding the
 * single value, then close the element. A type that matches none of the expected classes raises
 * the base writer's unknown-type exception.
 */
using System;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData {
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes an FLD_DetB_Command_EmissionWavelength3 as element n in namespace ns, with one
        /// Wavelength child. Write26_Item reaches it with needType true after matching the exact
        /// runtime type. Called directly with needType false, it accepts only that exact class and
        /// throws for anything derived from it.
        /// </summary>
        private void Write52_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3 o, bool isNullable, bool needType) {
            // A null command produces an xsi:nil element only when isNullable is true; otherwise
            // nothing at all is written for it.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is false the caller expects the declared class itself, so the exact
            // Type is compared rather than tested with is; an instance of a further subclass fails
            // this check.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            // Passing o lets the base writer associate the open element with this object.
            // WriteEndElement(o) below receives the same object to close it, so the two calls must
            // stay paired.
            WriteStartElement(n, ns, o, false, null);
            // The xsi:type attribute has to follow the start tag directly and come before any
            // child element, because attributes cannot follow content. The empty second argument
            // gives the type name no namespace.
            if (needType) WriteXsiType(@"FLD_DetB_Command_EmissionWavelength3", @"");
            // Wavelength is read through the FLD_Command_EmissionWavelength3 base class and
            // converted to double before formatting. XmlConvert.ToString formats invariantly, so
            // 350 becomes "350" and 1.5 becomes "1.5" whatever the current culture is.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)o).Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an FLD_Command_EmissionWavelength3 or one of its two known subclasses. With
        /// needType false it inspects the runtime type: the base class is written here,
        /// FLD_DetB_Command_EmissionWavelength3 goes to Write52_Item,
        /// FLD_DetA_Command_EmissionWavelength3 goes to Write27_Item, and any other type throws.
        /// </summary>
        private void Write26_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3 o, bool isNullable, bool needType) {
            // Null handling comes before the type check because GetType cannot be called on a null
            // reference.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Dispatch only runs when needType is false. If a caller already asked for xsi:type, a
            // subclass instance is written with the base layout and the base type name
            // FLD_Command_EmissionWavelength3.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)) {
                    // The checks compare exact types, so their order has no effect: testing DetB
                    // before DetA changes nothing for either class.
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)) {
                        // needType is forced to true so the subclass writer can mark the element
                        // with its own type name, which is what separates a DetB command from the
                        // base class under the same element name n. isNullable is passed through
                        // unchanged, although o is non-null here.
                        Write52_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
                        Write27_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)o, isNullable, true);
                        return;
                    }
                    // Reached for any class that derives from the base but is neither exactly DetA
                    // nor exactly DetB, including deeper subclasses of those two.
                    throw CreateUnknownTypeException(o);
                }
            }
            // The element is opened only after type resolution, so an unknown-type exception
            // thrown above leaves no start tag from this method in the output.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_EmissionWavelength3", @"");
            // This uses the same double conversion as Write52_Item. The child is named Wavelength
            // with an empty namespace, whatever n and ns the caller chose for the outer element.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)o).Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an FLD_DetA_Command_ExcitationWavelength4 with a single Wavelength child.
        /// Write28_Item reaches it with needType true; a direct call with needType false accepts
        /// only that exact class.
        /// </summary>
        private void Write29_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // This writer has no subclasses to dispatch to, unlike the base writers, so any
                // other runtime type is rejected at once.
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength4", @"");
            // Wavelength is read through the DetA class itself rather than a base class, then
            // converted to double, giving the same invariant text; for example 280 is written as
            // "280".
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o).Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB counterpart of Write29_Item, with the same null handling, exact-type check and
        /// single Wavelength child, and with FLD_DetB_Command_ExcitationWavelength4 as the xsi:type
        /// name.
        /// </summary>
        private void Write53_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength4", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o).Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for FLD_Command_ExcitationWavelength4. When needType is false it writes the
        /// base class itself, sends DetB instances to Write53_Item and DetA instances to
        /// Write29_Item, and throws for any other type.
        /// </summary>
        private void Write28_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                        // The subclass writer gets needType true, so its exact-type check is
                        // skipped and it writes the xsi:type attribute.
                        Write53_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                        Write29_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
                        return;
                    }
                    // No element has been started at this point, so the exception leaves the
                    // output unchanged by this call.
                    throw CreateUnknownTypeException(o);
                }
            }
            // Reached for an exact FLD_Command_ExcitationWavelength4, or for an instance of any
            // class when needType is true.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_ExcitationWavelength4", @"");
            // The cast is to the base class, so a subclass instance arriving here with needType
            // true still yields its Wavelength value.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)o).Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an FLD_DetA_Command_EmissionWavelength4 with one Wavelength child. Write30_Item
        /// calls it with needType true; a direct call with needType false accepts only the exact
        /// class.
        /// </summary>
        private void Write31_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_EmissionWavelength4", @"");
            // Wavelength is read through the DetA class and converted to double before invariant
            // formatting, as in the other wavelength writers.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o).Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB form of Write31_Item. It accepts only FLD_DetB_Command_EmissionWavelength4 when
        /// needType is false and writes that name as xsi:type when needType is true.
        /// </summary>
        private void Write54_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_EmissionWavelength4", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o).Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for FLD_Command_EmissionWavelength4. It routes DetB instances to
        /// Write54_Item and DetA instances to Write31_Item, writes the exact base class itself, and
        /// throws for other types when needType is false.
        /// </summary>
        private void Write30_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
                        // Returning right after the call stops the base-class element from also
                        // being written for the same object.
                        Write54_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
                        Write31_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
                        return;
                    }
                    // Any type outside the three handled classes is rejected rather than written
                    // under the base layout.
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_EmissionWavelength4", @"");
            // The Wavelength child uses the same double conversion and invariant formatting as in
            // the other wavelength writers.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)o).Wavelength));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an FLD_DetA_Command_Lamp whose single child element is XeLamp. There is no cast
        /// to double here, so the XmlConvert.ToString overload chosen is the one matching the
        /// declared type of XeLamp.
        /// </summary>
        private void Write33_FLD_DetA_Command_Lamp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_Lamp", @"");
            // The text goes out through WriteElementStringRaw, which writes the XmlConvert result
            // as it stands inside the XeLamp element.
            WriteElementStringRaw(@"XeLamp", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)o).XeLamp));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB counterpart of Write33_FLD_DetA_Command_Lamp, with the same XeLamp child and
        /// FLD_DetB_Command_Lamp as the xsi:type name.
        /// </summary>
        private void Write55_FLD_DetB_Command_Lamp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_Lamp", @"");
            WriteElementStringRaw(@"XeLamp", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)o).XeLamp));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for FLD_Command_Lamp. Its exact class is written here, FLD_DetB_Command_Lamp
        /// goes to Write55_FLD_DetB_Command_Lamp, FLD_DetA_Command_Lamp goes to
        /// Write33_FLD_DetA_Command_Lamp, and any other runtime type throws when needType is false.
        /// </summary>
        private void Write32_FLD_Command_Lamp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)) {
                    // The DetB and DetA branches each pass needType true and return, so exactly
                    // one element is produced for the object.
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)) {
                        Write55_FLD_DetB_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)) {
                        Write33_FLD_DetA_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_Lamp", @"");
            // XeLamp is read through the FLD_Command_Lamp cast, so this line also works for a
            // subclass instance that arrives with needType true.
            WriteElementStringRaw(@"XeLamp", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)o).XeLamp));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an FLD_DetA_Command_Response with one Response child element, formatted by the
        /// XmlConvert.ToString overload for that property's type.
        /// </summary>
        private void Write35_FLD_DetA_Command_Response(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_Response", @"");
            WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)o).Response));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB form of the Response writer. It behaves like Write35_FLD_DetA_Command_Response
        /// except for the exact type it accepts and its xsi:type name.
        /// </summary>
        private void Write56_FLD_DetB_Command_Response(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_Response", @"");
            WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)o).Response));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for FLD_Command_Response. With needType false it writes the exact base class
        /// here, forwards DetB instances to Write56_FLD_DetB_Command_Response and DetA instances to
        /// Write35_FLD_DetA_Command_Response, and throws otherwise.
        /// </summary>
        private void Write34_FLD_Command_Response(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)) {
                        // Forwarding with needType true makes the subclass writer skip its own
                        // type check and label the element with its class name.
                        Write56_FLD_DetB_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)) {
                        Write35_FLD_DetA_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_Response", @"");
            // The child element is Response with an empty namespace, independent of the n and ns
            // used for the outer element.
            WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)o).Response));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an FLD_DetA_Command_UseTemperatureControl. The outer element name comes from the
        /// caller, while the single child element is always named Temperature.
        /// </summary>
        private void Write37_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_UseTemperatureControl", @"");
            // Temperature is passed to XmlConvert.ToString without conversion, so its declared
            // type decides the overload and the text form.
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o).Temperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB form of Write37_Item, with the same Temperature child and
        /// FLD_DetB_Command_UseTemperatureControl as the xsi:type name.
        /// </summary>
        private void Write57_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_UseTemperatureControl", @"");
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o).Temperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for FLD_Command_UseTemperatureControl. It hands DetB instances to
        /// Write57_Item and DetA instances to Write37_Item, and throws for any other subclass when
        /// needType is false.
        /// </summary>
        private void Write36_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
                        Write57_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
                        Write37_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
                        return;
                    }
                    // Throwing here, before the element is opened, means an unexpected subclass
                    // produces no partial Temperature element.
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_UseTemperatureControl", @"");
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)o).Temperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an FLD_DetA_Command_Gain with a single Gain child element; with needType false
        /// only that exact class is accepted.
        /// </summary>
        private void Write39_FLD_DetA_Command_Gain(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_Gain", @"");
            WriteElementStringRaw(@"Gain", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)o).Gain));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB form of the Gain writer. It accepts only FLD_DetB_Command_Gain when needType is
        /// false and writes that name as xsi:type otherwise.
        /// </summary>
        private void Write58_FLD_DetB_Command_Gain(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_Gain", @"");
            WriteElementStringRaw(@"Gain", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)o).Gain));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for FLD_Command_Gain. It writes the exact base class itself, routes DetB
        /// instances to Write58_FLD_DetB_Command_Gain and DetA instances to
        /// Write39_FLD_DetA_Command_Gain, and rejects any other runtime type.
        /// </summary>
        private void Write38_FLD_Command_Gain(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)) {
                        Write58_FLD_DetB_Command_Gain(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)) {
                        Write39_FLD_DetA_Command_Gain(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_Gain", @"");
            // The Gain value is formatted by XmlConvert.ToString for its declared type and written
            // inside a Gain element with an empty namespace.
            WriteElementStringRaw(@"Gain", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)o).Gain));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an FLD_DetA_Command_AnalogOutput1Range with one child element named
        /// RecorderRange; with needType false it accepts only that exact class.
        /// </summary>
        private void Write41_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_AnalogOutput1Range", @"");
            WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o).RecorderRange));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB form of Write41_Item, with the same RecorderRange child and
        /// FLD_DetB_Command_AnalogOutput1Range as the xsi:type name.
        /// </summary>
        private void Write60_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_AnalogOutput1Range", @"");
            WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o).RecorderRange));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for FLD_Command_AnalogOutput1Range. It dispatches DetB instances to
        /// Write60_Item and DetA instances to Write41_Item, writes the exact base class here, and
        /// throws for anything else when needType is false.
        /// </summary>
        private void Write40_FLD_Command_AnalogOutput1Range(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
                        // The subclass writer is called with needType true, so the written element
                        // carries the subclass name in xsi:type.
                        Write60_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
                        Write41_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_AnalogOutput1Range", @"");
            // RecorderRange is read through the base-class cast, so the value is found whichever
            // of the handled classes reaches this line.
            WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)o).RecorderRange));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an FLD_DetA_Command_AnalogOutput2Range. Its child element is named RecorderRange,
        /// just as in the AnalogOutput1Range writers, so only the outer element name n and any
        /// xsi:type value tell the two ranges apart in the XML.
        /// </summary>
        private void Write43_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // With needType false, only the exact FLD_DetA_Command_AnalogOutput2Range class
                // passes; anything else raises the unknown-type exception before any output is
                // written.
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_AnalogOutput2Range", @"");
            // RecorderRange is formatted by XmlConvert.ToString for its declared type and written
            // as the element's only child before the element is closed.
            WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o).RecorderRange));
            WriteEndElement(o);
        }
    }
}
