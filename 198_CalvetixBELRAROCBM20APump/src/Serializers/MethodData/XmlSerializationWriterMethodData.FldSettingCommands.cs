/*
 * Writes the FLD command objects of TimeProgramData as XML elements through the
 * XmlSerializationWriter base class. The commands covered are emission and excitation wavelength,
 * lamp, response, temperature control, gain and analog output range. Each command has three
 * writers: one for the base type, and one each for its DetA and DetB subclasses. A base writer
 * called with needType false checks the exact runtime type and passes DetA or DetB objects to
 * their own writer with needType true, so the output carries an xsi:type naming the subclass; any
 * other type throws. Every writer emits a start tag, the optional xsi:type, one child element
 * holding a single value converted with XmlConvert, and the matching end tag.
 */
using Calvetix;
using Calvetix.BELRARO;
using Calvetix.BELRARO.CBM20A;
using Calvetix.BELRARO.CBM20A.Pump;
using Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData;
using Calvetix.BELRARO.CBM20A.LCBase;
using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;

namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData {
    using System.Xml.Serialization;

    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Writes a DetA emission-wavelength-3 command as element n in namespace ns. With needType
        /// false the object must be exactly this type, because nothing further is dispatched from
        /// here. With needType true, as when reached from Write21_Item, the type check is skipped
        /// and xsi:type is written.
        /// </summary>
        private void Write22_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3 o, bool isNullable, bool needType) {
            // A null object produces an element marked xsi:nil only when isNullable is true.
            // Otherwise nothing at all is written, and the element is simply absent from the
            // output.
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)))
                    throw CreateUnknownTypeException(o);
            }
            // The element name comes from the caller's n, not from the type, so the same command
            // can appear under different element names. The same o is passed to WriteEndElement so
            // the start and end calls pair up for one object.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_EmissionWavelength3", "");
            // Wavelength is declared on the base class, so it is read through an upcast. It is
            // widened to double and formatted by XmlConvert, which uses invariant text, so a value
            // such as 254.5 is written as 254.5 whatever the current culture.
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)(o)).Wavelength))));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write22_Item. The element content is the same, so the two subclasses
        /// differ in the output only through the xsi:type value, and only when needType is true.
        /// </summary>
        private void Write47_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3 o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)))
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_EmissionWavelength3", "");
            // The child element is written with an empty namespace rather than ns, so it stays
            // unqualified even when the parent element is in a namespace.
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)(o)).Wavelength))));
            WriteEndElement(o);
        }

        /// <summary>
        /// Entry writer for the base emission-wavelength-3 command. Example: a
        /// FLD_DetB_Command_EmissionWavelength3 passed with needType false fails the base-type test
        /// and matches the DetB test. It then goes to Write47_Item with needType true, giving
        /// element n with xsi:type FLD_DetB_Command_EmissionWavelength3 and one Wavelength child.
        /// </summary>
        private void Write21_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3 o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // The tests compare exact types, so checking DetB before DetA does not change the
                // result. A class derived from either subclass matches neither test and throws.
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3))) {
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3))) {
                        // o is already known to be non-null here, so only needType=true changes
                        // anything: it makes the subclass writer skip its own type check and write
                        // xsi:type.
                        Write47_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3))) {
                        Write22_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)(o)), isNullable, true);
                        return;
                    }
                    // Any other subclass of the base type is rejected rather than written as the
                    // base type, so its type is never lost silently.
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            // A plain base object gets xsi:type only when the caller asked for it. After passing
            // the exact-type test above, it is written without the attribute.
            if (needType) WriteXsiType("FLD_Command_EmissionWavelength3", "");
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(o.Wavelength))));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the DetA excitation-wavelength-4 command. It is reached either directly, where an
        /// exact type match is required, or from Write23_Item with needType true.
        /// </summary>
        private void Write24_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4 o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)))
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_ExcitationWavelength4", "");
            // Wavelength is read through the base class and widened to double before XmlConvert
            // formats it.
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)(o)).Wavelength))));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB excitation-wavelength-4 writer. Its output matches Write24_Item except for the
        /// xsi:type value.
        /// </summary>
        private void Write48_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4 o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)))
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_ExcitationWavelength4", "");
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)(o)).Wavelength))));
            WriteEndElement(o);
        }

        /// <summary>
        /// Base excitation-wavelength-4 writer. When needType is false it sends DetB objects to
        /// Write48_Item and DetA objects to Write24_Item, and throws for any other runtime type.
        /// </summary>
        private void Write23_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4 o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is true the runtime type is not examined at all. A DetA or DetB object
            // passed here in that case is written with the base xsi:type name and is not
            // dispatched.
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4))) {
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4))) {
                        Write48_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4))) {
                        Write24_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)(o)), isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_Command_ExcitationWavelength4", "");
            // For the base type, Wavelength is read directly, with no cast.
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(o.Wavelength))));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetA emission-wavelength-4 writer. Its check is written on one line but behaves like the
        /// others: with needType false, anything other than this exact type throws.
        /// </summary>
        private void Write26_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4))) throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_EmissionWavelength4", "");
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)(o)).Wavelength))));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB emission-wavelength-4 writer. It is reached from Write25_Item with needType true,
        /// or called directly with an object of exactly this type.
        /// </summary>
        private void Write49_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4))) throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_EmissionWavelength4", "");
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)(o)).Wavelength))));
            WriteEndElement(o);
        }

        /// <summary>
        /// Base emission-wavelength-4 writer. It uses the same dispatch order and failure rule as
        /// Write21_Item; only the type family differs.
        /// </summary>
        private void Write25_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4))) {
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4))) {
                        Write49_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4))) {
                        Write26_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)(o)), isNullable, true);
                        return;
                    }
                    // Reached for a runtime type that is neither the base type nor one of the two
                    // listed subclasses. The exception is built from o and thrown before any
                    // output is written for this element.
                    throw CreateUnknownTypeException(o);
                }
            }
            // Output begins only after every type decision has been made, so a rejected object
            // leaves no partial element behind.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_Command_EmissionWavelength4", "");
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(o.Wavelength))));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the DetA lamp command, which has a single XeLamp child.
        /// </summary>
        private void Write28_FLD_DetA_Command_Lamp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp))) throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_Lamp", "");
            // XeLamp is read through the base class and is not cast, unlike Wavelength. The
            // XmlConvert overload, and so the text form, follows XeLamp's own declared type.
            WriteElementStringRaw("XeLamp", "", System.Xml.XmlConvert.ToString((((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)(o)).XeLamp)));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB lamp writer. Its content is identical to Write28_FLD_DetA_Command_Lamp apart from
        /// the xsi:type name.
        /// </summary>
        private void Write50_FLD_DetB_Command_Lamp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp))) throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_Lamp", "");
            WriteElementStringRaw("XeLamp", "", System.Xml.XmlConvert.ToString((((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)(o)).XeLamp)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Base lamp writer, and the dispatcher for its DetA and DetB subclasses.
        /// </summary>
        private void Write27_FLD_Command_Lamp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // This block runs only when needType is false. A caller that passes true gets the base
            // xsi:type with no dispatch, even for a subclass object.
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp))) {
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp))) {
                        Write50_FLD_DetB_Command_Lamp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp))) {
                        Write28_FLD_DetA_Command_Lamp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)(o)), isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_Command_Lamp", "");
            // On this path the base object's own XeLamp is written; no subclass is involved.
            WriteElementStringRaw("XeLamp", "", System.Xml.XmlConvert.ToString((o.XeLamp)));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetA response writer, which writes one Response child.
        /// </summary>
        private void Write30_FLD_DetA_Command_Response(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response))) throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_Response", "");
            // Response is declared on the base class, so it is read through an upcast and then
            // converted to invariant text by XmlConvert.
            WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString((((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)(o)).Response)));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB response writer. It is identical to Write30_FLD_DetA_Command_Response except for
        /// the xsi:type value.
        /// </summary>
        private void Write51_FLD_DetB_Command_Response(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response))) throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_Response", "");
            WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString((((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)(o)).Response)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Base response writer. Example: a FLD_DetA_Command_Response passed with needType false
        /// fails the base test, fails the DetB test and matches DetA. It is then written by
        /// Write30_FLD_DetA_Command_Response with xsi:type FLD_DetA_Command_Response.
        /// </summary>
        private void Write29_FLD_Command_Response(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response))) {
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response))) {
                        Write51_FLD_DetB_Command_Response(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response))) {
                        Write30_FLD_DetA_Command_Response(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)(o)), isNullable, true);
                        return;
                    }
                    // Only the two listed subclasses are accepted; any other derived type stops
                    // serialization here.
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_Command_Response", "");
            WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString((o.Response)));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetA temperature-control writer. The command's only serialized member is Temperature.
        /// </summary>
        private void Write32_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl))) throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_UseTemperatureControl", "");
            // Temperature is read through the base class and formatted by the XmlConvert overload
            // that matches its declared type.
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)(o)).Temperature)));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB temperature-control writer, reached from Write31_Item with needType true or called
        /// directly with an exact-type object.
        /// </summary>
        private void Write52_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl))) throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_UseTemperatureControl", "");
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)(o)).Temperature)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Base temperature-control writer. It dispatches DetB and DetA objects to Write52_Item and
        /// Write32_Item when needType is false.
        /// </summary>
        private void Write31_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // Every other branch of this block ends in return or throw, so only an exact
                // base-type object falls through to the writing steps below.
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl))) {
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl))) {
                        Write52_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl))) {
                        Write32_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)(o)), isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_Command_UseTemperatureControl", "");
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((o.Temperature)));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetA gain writer, which writes one Gain child.
        /// </summary>
        private void Write34_FLD_DetA_Command_Gain(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain))) throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_Gain", "");
            WriteElementStringRaw("Gain", "", System.Xml.XmlConvert.ToString((((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)(o)).Gain)));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB gain writer. Its output differs from the DetA writer only in the xsi:type name.
        /// </summary>
        private void Write53_FLD_DetB_Command_Gain(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain))) throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_Gain", "");
            WriteElementStringRaw("Gain", "", System.Xml.XmlConvert.ToString((((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)(o)).Gain)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Base gain writer. Example: a FLD_DetB_Command_Gain passed with needType false goes to
        /// Write53_FLD_DetB_Command_Gain, which writes element n with xsi:type
        /// FLD_DetB_Command_Gain and a Gain child. A plain FLD_Command_Gain is written here without
        /// xsi:type.
        /// </summary>
        private void Write33_FLD_Command_Gain(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain))) {
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain))) {
                        Write53_FLD_DetB_Command_Gain(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain))) {
                        Write34_FLD_DetA_Command_Gain(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)(o)), isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_Command_Gain", "");
            // Gain is written as raw text. The XmlConvert output for a single value needs no
            // further escaping inside the element.
            WriteElementStringRaw("Gain", "", System.Xml.XmlConvert.ToString((o.Gain)));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetA analog-output-1 range writer. Its child element is RecorderRange, which does not
        /// follow the type name.
        /// </summary>
        private void Write36_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range))) throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_AnalogOutput1Range", "");
            WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString((((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)(o)).RecorderRange)));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB analog-output-1 range writer. It follows the same null and exact-type rules as
        /// Write36_Item.
        /// </summary>
        private void Write55_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range))) throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_AnalogOutput1Range", "");
            WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString((((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)(o)).RecorderRange)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Base analog-output-1 range writer. DetB objects go to Write55_Item and DetA objects to
        /// Write36_Item; other subclasses throw when needType is false.
        /// </summary>
        private void Write35_FLD_Command_AnalogOutput1Range(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range))) {
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range))) {
                        Write55_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range))) {
                        Write36_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)(o)), isNullable, true);
                        return;
                    }
                    // No output has been written for this element when this throw is reached.
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_Command_AnalogOutput1Range", "");
            // RecorderRange is written from the base object directly, then WriteEndElement(o)
            // closes the element opened for the same object.
            WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString((o.RecorderRange)));
            WriteEndElement(o);
        }
    }
}
