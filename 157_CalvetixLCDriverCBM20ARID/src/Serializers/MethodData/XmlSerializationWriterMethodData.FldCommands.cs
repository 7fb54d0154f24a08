/*
 * Writes detector time-program command objects as XML through the XmlSerializationWriter base
 * class. Each command family has a dispatcher that takes the base type, checks the exact runtime
 * type, and hands DetA or DetB instances to a subtype writer with needType forced to true. A
 * subtype writer rejects an unexpected type before writing anything. It then opens the element
 * named by the caller, may add xsi:type, writes one child element from a property read through the
 * base class, and closes the element; the RF plot writer writes no child. Null objects become an
 * xsi:nil element when isNullable is true and nothing otherwise, and since the methods keep no
 * state of their own, each call nests inside whatever element its caller has open.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes a DetA excitation-wavelength command as element n in namespace ns with one
        /// Wavelength child. isNullable decides how a null object is written, and needType decides
        /// whether an xsi:type attribute names the concrete type. Write76_Item calls it with
        /// needType true after matching the exact runtime type.
        /// </summary>
        private void Write77_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4 o, bool isNullable, bool needType) {
            // The cast to object makes this a reference comparison, so any == operator the command
            // type might define is not consulted.
            if ((object)o == null) {
                // With isNullable true a null becomes an element carrying xsi:nil="true", so a
                // reader can tell null from absent. With isNullable false nothing is written and
                // the element is simply omitted.
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                // Returning here keeps a null from reaching the GetType call and the property
                // access below, which would fail on a null reference.
                return;
            }
            // Without a type attribute the output cannot name a subtype, so the runtime type must
            // equal this class exactly, and an instance of any class derived from it is rejected.
            // The throw comes before WriteStartElement, so no half-open element is left behind.
            // With needType true the check is skipped because the caller has already matched the
            // type.
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4))) {
                throw this.CreateUnknownTypeException(o);
            }
            // Opens element n unprefixed and without an extra namespace declaration. o is handed
            // to the base writer together with the name, and WriteEndElement below receives the
            // same object, so the two calls must stay paired around the content.
            this.WriteStartElement(n, ns, o, false, null);
            // The type attribute is written right after the start tag and before any child
            // content, since attributes cannot follow child elements. The empty namespace argument
            // writes the bare type name.
            if (needType) this.WriteXsiType("FLD_DetA_Command_ExcitationWavelength4", "");
            // Wavelength is read through a cast to the base class
            // FLD_Command_ExcitationWavelength4 and converted to double, so XmlConvert's double
            // overload formats it with invariant culture; 350.5 becomes "350.5" on any locale. The
            // raw write puts that text into the element unescaped, which relies on XmlConvert
            // producing plain numeric text.
            this.WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)(o)).Wavelength))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Same steps as Write77_Item for the DetB variant. Only the exact-type check and the
        /// xsi:type literal differ, so the DetA and DetB outputs carry identical Wavelength
        /// content.
        /// </summary>
        private void Write106_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            // This literal is the only part of the output that tells a DetB excitation command
            // apart from the DetA form, and only when needType is true.
            if (needType) this.WriteXsiType("FLD_DetB_Command_ExcitationWavelength4", "");
            this.WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)(o)).Wavelength))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Entry point for any FLD_Command_ExcitationWavelength4 reference. It inspects the runtime
        /// type and routes DetB and DetA instances to their own writers, forcing needType to true
        /// so the written element records which subtype it held. The caller's element name n is
        /// kept.
        /// </summary>
        private void Write76_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (needType == false) {
                // GetType returns the exact runtime class, and the comparisons below are equality
                // tests. A class derived from DetA or DetB therefore matches neither branch and
                // reaches the throw.
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
                    // Worked case: a DetB instance with Wavelength 280, passed with needType
                    // false, lands here. It is written as element n carrying xsi:type
                    // FLD_DetB_Command_ExcitationWavelength4 and a Wavelength child of 280.
                    // isNullable is passed through unchanged, though o is known not to be null at
                    // this point.
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                        this.Write106_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)(o)), isNullable, true);
                        // The return stops control from falling through to the DetA test and the
                        // throw once the subtype writer has finished the element.
                        return;
                    }
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                        this.Write77_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)(o)), isNullable, true);
                        return;
                    }
                    else {
                        // Reached for any runtime type other than the base class and its two
                        // listed subtypes. The exception is built from o by the base writer's
                        // helper, and nothing has been written yet.
                        throw this.CreateUnknownTypeException(o);
                    }
                }
            }
        }
        
        /// <summary>
        /// Emission-wavelength counterpart of Write77_Item. For the DetA subtype it writes element
        /// n with an optional xsi:type and a Wavelength child read through
        /// FLD_Command_EmissionWavelength4.
        /// </summary>
        private void Write79_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetA_Command_EmissionWavelength4", "");
            // The double conversion and invariant formatting match the excitation writers, so both
            // wavelength families write numbers the same way; 460 is written as "460".
            this.WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)(o)).Wavelength))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB emission-wavelength writer. Write78_Item calls it with needType true, and a direct
        /// call with needType false accepts only the exact DetB type.
        /// </summary>
        private void Write107_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetB_Command_EmissionWavelength4", "");
            this.WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)(o)).Wavelength))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for the emission-wavelength family, testing DetB before DetA. Each test is an
        /// exact type match, so the order of the two tests does not change which writer runs.
        /// </summary>
        private void Write78_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (needType == false) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
                        this.Write107_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)(o)), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
                        this.Write79_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)(o)), isNullable, true);
                        return;
                    }
                    else {
                        throw this.CreateUnknownTypeException(o);
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes a DetA lamp command with a single XeLamp child. Unlike the wavelength writers,
        /// the value goes to XmlConvert.ToString without an explicit conversion, so the overload
        /// chosen, and with it the text format, follows the declared type of XeLamp on
        /// FLD_Command_Lamp.
        /// </summary>
        private void Write81_FLD_DetA_Command_Lamp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetA_Command_Lamp", "");
            this.WriteElementStringRaw("XeLamp", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)(o)).XeLamp));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB lamp writer, identical to the DetA one apart from the exact-type check and the
        /// xsi:type literal FLD_DetB_Command_Lamp.
        /// </summary>
        private void Write108_FLD_DetB_Command_Lamp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetB_Command_Lamp", "");
            this.WriteElementStringRaw("XeLamp", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)(o)).XeLamp));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Lamp dispatcher. A DetB or DetA instance passed with needType false is written by its
        /// subtype writer under the same element name. Any other non-base runtime type throws
        /// before anything is written, since the type tests come before every write call.
        /// </summary>
        private void Write80_FLD_Command_Lamp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (needType == false) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)) {
                        this.Write108_FLD_DetB_Command_Lamp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)(o)), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)) {
                        this.Write81_FLD_DetA_Command_Lamp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)(o)), isNullable, true);
                        return;
                    }
                    else {
                        throw this.CreateUnknownTypeException(o);
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes a DetA response command. The Response child is read through FLD_Command_Response
        /// and formatted by the XmlConvert overload that matches that property's type.
        /// </summary>
        private void Write83_FLD_DetA_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetA_Command_Response", "");
            this.WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)(o)).Response));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB response writer, reached from Write82_FLD_Command_Response with needType true or
        /// called directly with the exact DetB type.
        /// </summary>
        private void Write109_FLD_DetB_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetB_Command_Response", "");
            this.WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)(o)).Response));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Response-family dispatcher using the same exact-type routing as the other families in
        /// this class. isNullable is forwarded even though a null object has already returned
        /// above.
        /// </summary>
        private void Write82_FLD_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (needType == false) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)) {
                        this.Write109_FLD_DetB_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)(o)), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)) {
                        this.Write83_FLD_DetA_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)(o)), isNullable, true);
                        return;
                    }
                    else {
                        throw this.CreateUnknownTypeException(o);
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes a DetA temperature-control command. The child element is named Temperature, not
        /// after the class, so a reader must look for Temperature.
        /// </summary>
        private void Write85_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetA_Command_UseTemperatureControl", "");
            // XmlConvert formats Temperature with invariant culture, so the text does not depend
            // on the machine's regional settings.
            this.WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)(o)).Temperature));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB temperature-control writer. Its output differs from the DetA form only in the
        /// xsi:type name when needType is true, and is identical when needType is false.
        /// </summary>
        private void Write110_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetB_Command_UseTemperatureControl", "");
            this.WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)(o)).Temperature));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Temperature-control dispatcher with the same branches as Write76_Item. Any further
        /// subtype would need both a new exact-type test here and its own writer, or it reaches the
        /// throw.
        /// </summary>
        private void Write84_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (needType == false) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
                        this.Write110_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)(o)), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
                        this.Write85_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)(o)), isNullable, true);
                        return;
                    }
                    else {
                        throw this.CreateUnknownTypeException(o);
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes a DetA gain command whose only content is a Gain child read through the base
        /// class FLD_Command_Gain.
        /// </summary>
        private void Write87_FLD_DetA_Command_Gain(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetA_Command_Gain", "");
            this.WriteElementStringRaw("Gain", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)(o)).Gain));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB gain writer. A mismatched exact type with needType false throws before the start
        /// element is written, so no open element is left in the output.
        /// </summary>
        private void Write111_FLD_DetB_Command_Gain(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetB_Command_Gain", "");
            this.WriteElementStringRaw("Gain", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)(o)).Gain));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Gain dispatcher. A FLD_DetA_Command_Gain passed here with needType false fails the
        /// base-type test, misses the DetB test, matches DetA, and is written by
        /// Write87_FLD_DetA_Command_Gain with an xsi:type attribute.
        /// </summary>
        private void Write86_FLD_Command_Gain(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (needType == false) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)) {
                        this.Write111_FLD_DetB_Command_Gain(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)(o)), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)) {
                        this.Write87_FLD_DetA_Command_Gain(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)(o)), isNullable, true);
                        return;
                    }
                    else {
                        throw this.CreateUnknownTypeException(o);
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes a DetA sensitivity command with one Sensitivity child read through
        /// FLD_Command_Sensitivity.
        /// </summary>
        private void Write89_FLD_DetA_Command_Sensitivity(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetA_Command_Sensitivity", "");
            this.WriteElementStringRaw("Sensitivity", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)(o)).Sensitivity));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB sensitivity writer mirroring Write89_FLD_DetA_Command_Sensitivity.
        /// </summary>
        private void Write112_FLD_DetB_Command_Sensitivity(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetB_Command_Sensitivity", "");
            this.WriteElementStringRaw("Sensitivity", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)(o)).Sensitivity));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Sensitivity dispatcher. Forcing needType to true in both calls is what makes the subtype
        /// writers emit xsi:type, since they never add it when needType is false.
        /// </summary>
        private void Write88_FLD_Command_Sensitivity(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (needType == false) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                        this.Write112_FLD_DetB_Command_Sensitivity(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)(o)), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                        this.Write89_FLD_DetA_Command_Sensitivity(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)(o)), isNullable, true);
                        return;
                    }
                    else {
                        throw this.CreateUnknownTypeException(o);
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes a DetA analog output 1 range command. Its child is named RecorderRange, the same
        /// name the analog output 2 writers use. The two families therefore differ in output only
        /// through the element name n and, when present, the xsi:type value.
        /// </summary>
        private void Write91_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetA_Command_AnalogOutput1Range", "");
            this.WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)(o)).RecorderRange));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB analog output 1 range writer, reading RecorderRange through
        /// FLD_Command_AnalogOutput1Range.
        /// </summary>
        private void Write113_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetB_Command_AnalogOutput1Range", "");
            this.WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)(o)).RecorderRange));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Analog output 1 range dispatcher, routing the DetB and DetA subtypes by exact runtime
        /// type.
        /// </summary>
        private void Write90_FLD_Command_AnalogOutput1Range(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (needType == false) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
                        this.Write113_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)(o)), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
                        this.Write91_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)(o)), isNullable, true);
                        return;
                    }
                    else {
                        throw this.CreateUnknownTypeException(o);
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes a DetA analog output 2 range command, reading RecorderRange through
        /// FLD_Command_AnalogOutput2Range rather than the output 1 base class. The two output range
        /// classes are handled here as separate types.
        /// </summary>
        private void Write93_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetA_Command_AnalogOutput2Range", "");
            this.WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)(o)).RecorderRange));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB analog output 2 range writer. Like every subtype writer here, it closes its element
        /// with the same object it opened it with.
        /// </summary>
        private void Write114_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetB_Command_AnalogOutput2Range", "");
            this.WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)(o)).RecorderRange));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Analog output 2 range dispatcher. A null o returns before GetType is called, so null
        /// never reaches the type tests.
        /// </summary>
        private void Write92_FLD_Command_AnalogOutput2Range(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (needType == false) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
                        this.Write114_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)(o)), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
                        this.Write93_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)(o)), isNullable, true);
                        return;
                    }
                    else {
                        throw this.CreateUnknownTypeException(o);
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes a DetA RF plot command as an element with no child content. Only the optional
        /// xsi:type attribute is added, so with needType false the result is an empty element named
        /// n.
        /// </summary>
        private void Write95_FLD_DetA_Command_RF_Plot(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false) && (o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot))) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            // No data members are written between the type attribute and the end tag, so nothing
            // the command object holds appears in the output.
            if (needType) this.WriteXsiType("FLD_DetA_Command_RF_Plot", "");
            this.WriteEndElement(o);
        }
    }
}
