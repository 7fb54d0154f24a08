/*
 * Writes fluorescence-detector time-program commands as XML elements, as part of a writer built on
 * System.Xml.Serialization.XmlSerializationWriter. Each kind of command has three writers: one for
 * the base command type and one each for its DetA and DetB subclasses. The base writer looks at
 * the runtime type and hands the object to the matching subclass writer with needType set to true.
 * The subclass writer then writes the element with an xsi:type attribute naming the subclass, so a
 * reader can rebuild the right detector-specific object. Every writer in a set has the same null
 * and type checks, so a change to one of them usually has to be made in all of them.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    using System.Xml.Serialization;
    using System;
    using System.Xml;
    using static Calvetix.LCDriver.CommonData.TimeProgramData;

    
    /// <summary>
    /// XMLにシリアライズする場合に使用するライター クラスを実装します。
    /// </summary>
    public partial class XmlSerializationWriterMethodData : XmlSerializationWriter {
        /// <summary>
        /// Entry point for an excitation-wavelength command whose static type is the base type. A
        /// DetA or DetB instance is sent on to its own writer. An object whose runtime type is
        /// exactly the base type passes the check, and the method returns without writing anything.
        /// </summary>
        private void Write78_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4 o, bool isNullable, bool needType) {
            // A null command becomes an element named n with xsi:nil="true", but only when the
            // caller allows nulls; otherwise nothing at all is written for it.
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // The runtime type is only examined when the caller has not asked for an xsi:type.
            // When needType is true, the whole block is skipped and the method writes nothing.
            if (!needType) {
                System.Type t = o.GetType();
                // This branch is deliberately empty: the exact base type is accepted, and control
                // falls out of the if chain to the end of the method.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                    // Passing true for needType makes the DetB writer add xsi:type, and skips its
                    // own exact-type check. The return keeps this method from doing anything after
                    // the hand-off.
                    this.Write108_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4) (o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                    // The DetA subclass is handled the same way as DetB, through its own writer,
                    // with needType set to true.
                    this.Write79_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4) (o)), isNullable, true);
                    return;
                }
                else {
                    // Any other subclass of the base type is rejected here through the base
                    // class's unknown-type exception, rather than being written as the wrong
                    // element.
                    throw CreateUnknownTypeException(o);
                }
            }
        }

        /// <summary>
        /// Writes a DetA emission-wavelength command as element n containing one Wavelength child.
        /// It is reached directly, or from the base-type writer below with needType set to true.
        /// </summary>
        private void Write81_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // With needType false, only this exact type is accepted, so a further subclass passed
            // in directly throws instead of losing its identity. With needType true, this check is
            // bypassed.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4))) {
                throw CreateUnknownTypeException(o);
            }
            // The object passed here is recorded by the base writer so that it can detect circular
            // references. WriteEndElement(o) below must receive the same object to release it, so
            // the start and end calls must stay paired.
            WriteStartElement(n, ns, ((object) (o)), false, null);
            // This adds xsi:type="FLD_DetA_Command_EmissionWavelength4" with no namespace. It is
            // emitted only when the caller needs the subclass to be identifiable, as happens in
            // the dispatch path.
            if (needType) WriteXsiType("FLD_DetA_Command_EmissionWavelength4", "");
            // Wavelength is read through the base type and cast to double, and XmlConvert formats
            // it in culture-invariant form. For example, 350.5 becomes the text 350.5 with a
            // period even on a system using a comma decimal separator. The text is written raw,
            // without escaping.
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double) ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4) (o)).Wavelength)));
            WriteEndElement(o);
        }
        /// <summary>
        /// This is the DetB counterpart of the emission-wavelength writer. Its structure is
        /// identical, and only the accepted type and the xsi:type name differ, so both methods
        /// produce the same Wavelength child.
        /// </summary>
        private void Write109_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, ((object) (o)), false, null);
            // The xsi:type value is the only thing in the output that tells a DetB command apart
            // from a DetA command carrying the same wavelength.
            if (needType) WriteXsiType("FLD_DetB_Command_EmissionWavelength4", "");
            // Wavelength is read through the base emission-wavelength type, so the DetA and DetB
            // writers both use the same property.
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double) ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4) (o)).Wavelength)));
            WriteEndElement(o);
        }
        /// <summary>
        /// Dispatcher for emission-wavelength commands, with the same shape as the excitation one
        /// above. DetA and DetB instances go to their writers, an exact base instance produces no
        /// output, and any other subclass throws.
        /// </summary>
        private void Write80_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // The empty branch accepts the base type itself, and the method then ends without
                // emitting an element.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
                    // The call goes to the DetB writer with needType set to true, so the element
                    // carries xsi:type. The return stops any further processing here.
                    this.Write109_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4) (o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
                    // DetA instances go to the DetA emission writer, also with needType set to
                    // true.
                    this.Write81_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4) (o)), isNullable, true);
                    return;
                }
                else {
                    // Other runtime types fail here instead of being written under the wrong name.
                    throw CreateUnknownTypeException(o);
                }
            }
        }

        /// <summary>
        /// Writes a DetA lamp command as element n with a single XeLamp child. The null, type and
        /// xsi:type handling is the same as in the other subclass writers.
        /// </summary>
        private void Write83_FLD_DetA_Command_Lamp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // The exact-type guard applies only when no xsi:type is requested, as it does in every
            // subclass writer.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, ((object) (o)), false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_Lamp", "");
            // XeLamp is read through the base lamp type. The compiler picks the
            // XmlConvert.ToString overload from that property's declared type, so changing the
            // property's type changes the text format written here.
            WriteElementStringRaw("XeLamp", "", System.Xml.XmlConvert.ToString(((FLD_Command_Lamp) (o)).XeLamp));
            WriteEndElement(o);
        }
        /// <summary>
        /// DetB version of the lamp writer. It produces the same XeLamp child and differs only in
        /// its accepted type and xsi:type name.
        /// </summary>
        private void Write110_FLD_DetB_Command_Lamp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, ((object) (o)), false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_Lamp", "");
            WriteElementStringRaw("XeLamp", "", System.Xml.XmlConvert.ToString(((FLD_Command_Lamp) (o)).XeLamp));
            WriteEndElement(o);
        }
        /// <summary>
        /// Dispatcher for lamp commands. It sends DetA and DetB instances to their writers with
        /// needType set to true. An exact base instance, or a call made with needType true, results
        /// in no output.
        /// </summary>
        private void Write82_FLD_Command_Lamp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // Control falls through here for the base type, and nothing is written.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)) {
                    // This hand-off to the DetB writer is what causes
                    // xsi:type="FLD_DetB_Command_Lamp" to appear in the output.
                    this.Write110_FLD_DetB_Command_Lamp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp) (o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)) {
                    this.Write83_FLD_DetA_Command_Lamp(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp) (o)), isNullable, true);
                    return;
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
        }

        /// <summary>
        /// Writes a DetA response command as element n with a Response child. The Response value is
        /// formatted by the XmlConvert overload that matches its declared type.
        /// </summary>
        private void Write85_FLD_DetA_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // With needType false, a subclass of this type passed in directly is rejected here.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, ((object) (o)), false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_Response", "");
            // Response is read through the base response type, which is shared with the DetB
            // writer.
            WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((FLD_Command_Response) (o)).Response));
            WriteEndElement(o);
        }
        /// <summary>
        /// DetB counterpart of the response writer. The only differences are the type check and the
        /// xsi:type name.
        /// </summary>
        private void Write111_FLD_DetB_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, ((object) (o)), false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_Response", "");
            WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((FLD_Command_Response) (o)).Response));
            WriteEndElement(o);
        }
        /// <summary>
        /// Dispatcher for response commands, following the same rules as the other base-type
        /// writers in this class.
        /// </summary>
        private void Write84_FLD_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // The runtime type is checked only when needType is false. Callers that pass true get
            // no element from this method.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)) {
                    // DetB responses are written with xsi:type, and the return ends this method
                    // immediately.
                    this.Write111_FLD_DetB_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response) (o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)) {
                    // DetA responses take the same path through their own writer.
                    this.Write85_FLD_DetA_Command_Response(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response) (o)), isNullable, true);
                    return;
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
        }

        /// <summary>
        /// Writes a DetA temperature-control command as element n with a Temperature child.
        /// </summary>
        private void Write87_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, ((object) (o)), false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_UseTemperatureControl", "");
            // Temperature is read through the base type and converted with culture-invariant
            // XmlConvert formatting before being written raw.
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString(((FLD_Command_UseTemperatureControl) (o)).Temperature));
            WriteEndElement(o);
        }
        /// <summary>
        /// DetB version of the temperature-control writer, with the same Temperature child and a
        /// different xsi:type name.
        /// </summary>
        private void Write112_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, ((object) (o)), false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_UseTemperatureControl", "");
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString(((FLD_Command_UseTemperatureControl) (o)).Temperature));
            WriteEndElement(o);
        }
        /// <summary>
        /// Dispatcher for temperature-control commands. It chooses the DetA or DetB writer by exact
        /// runtime type and throws for any other subclass.
        /// </summary>
        private void Write86_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // For an exact base-type instance, the chain ends in this empty branch and no
                // element is written.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
                    this.Write112_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl) (o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
                    // DetA instances are sent on with needType set to true, so the output carries
                    // their subclass name.
                    this.Write87_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl) (o)), isNullable, true);
                    return;
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
        }

        /// <summary>
        /// Writes a DetA gain command. For example, an instance passed to the gain dispatcher with
        /// needType false arrives here with needType true. It produces an element named n with
        /// xsi:type="FLD_DetA_Command_Gain", containing a Gain child.
        /// </summary>
        private void Write89_FLD_DetA_Command_Gain(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // This guard is skipped on the dispatch path because needType is true there. It only
            // applies to direct calls made without an xsi:type request.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, ((object) (o)), false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_Gain", "");
            // Gain is read through the base gain type and its text comes from XmlConvert, so the
            // output does not depend on the current culture.
            WriteElementStringRaw("Gain", "", System.Xml.XmlConvert.ToString(((FLD_Command_Gain) (o)).Gain));
            WriteEndElement(o);
        }
        /// <summary>
        /// DetB version of the gain writer. It differs from the DetA writer only in the accepted
        /// type and the xsi:type name.
        /// </summary>
        private void Write113_FLD_DetB_Command_Gain(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, ((object) (o)), false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_Gain", "");
            WriteElementStringRaw("Gain", "", System.Xml.XmlConvert.ToString(((FLD_Command_Gain) (o)).Gain));
            WriteEndElement(o);
        }
        /// <summary>
        /// Dispatcher for gain commands, with the same routing as the other base-type writers: DetA
        /// or DetB goes to its own writer, the exact base type produces nothing, and anything else
        /// throws.
        /// </summary>
        private void Write88_FLD_Command_Gain(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)) {
                    // The DetB gain writer is called with needType set to true. The return
                    // prevents any second write.
                    this.Write113_FLD_DetB_Command_Gain(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain) (o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)) {
                    this.Write89_FLD_DetA_Command_Gain(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain) (o)), isNullable, true);
                    return;
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
        }

        /// <summary>
        /// Writes a DetA sensitivity command as element n with a Sensitivity child.
        /// </summary>
        private void Write91_FLD_DetA_Command_Sensitivity(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, ((object) (o)), false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_Sensitivity", "");
            // Sensitivity is read through the base sensitivity type and written as unescaped
            // XmlConvert text.
            WriteElementStringRaw("Sensitivity", "", System.Xml.XmlConvert.ToString(((FLD_Command_Sensitivity) (o)).Sensitivity));
            WriteEndElement(o);
        }
        /// <summary>
        /// DetB counterpart of the sensitivity writer, which produces the same child element.
        /// </summary>
        private void Write114_FLD_DetB_Command_Sensitivity(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, ((object) (o)), false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_Sensitivity", "");
            WriteElementStringRaw("Sensitivity", "", System.Xml.XmlConvert.ToString(((FLD_Command_Sensitivity) (o)).Sensitivity));
            WriteEndElement(o);
        }
        /// <summary>
        /// Dispatcher for sensitivity commands. It selects the subclass writer by exact runtime
        /// type, so a further subclass of DetA or DetB would reach the exception and not a writer.
        /// </summary>
        private void Write90_FLD_Command_Sensitivity(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // An exact base instance stops here, and the method returns without output.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                    this.Write114_FLD_DetB_Command_Sensitivity(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity) (o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                    // DetA sensitivity commands are sent on with needType set to true.
                    this.Write91_FLD_DetA_Command_Sensitivity(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity) (o)), isNullable, true);
                    return;
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
        }

        /// <summary>
        /// Writes a DetA command for the first analog-output range as element n with a
        /// RecorderRange child.
        /// </summary>
        private void Write93_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, ((object) (o)), false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_AnalogOutput1Range", "");
            // RecorderRange is read through the base range-1 type and formatted with XmlConvert.
            WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((FLD_Command_AnalogOutput1Range) (o)).RecorderRange));
            WriteEndElement(o);
        }
        /// <summary>
        /// DetB version of the range-1 writer, differing only in its type check and xsi:type name.
        /// </summary>
        private void Write115_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, ((object) (o)), false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_AnalogOutput1Range", "");
            WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((FLD_Command_AnalogOutput1Range) (o)).RecorderRange));
            WriteEndElement(o);
        }
        /// <summary>
        /// Dispatcher for range-1 commands. It follows the same exact-type routing and unknown-type
        /// exception as the other base writers.
        /// </summary>
        private void Write92_FLD_Command_AnalogOutput1Range(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // The base type itself matches this empty branch, so nothing is written for it.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
                    this.Write115_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range) (o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
                    this.Write93_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range) (o)), isNullable, true);
                    return;
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
        }

        /// <summary>
        /// Writes a DetA command for the second analog-output range. Its child element is also
        /// named RecorderRange, so in the output only the xsi:type and the enclosing element name
        /// tell it apart from a range-1 command.
        /// </summary>
        private void Write95_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, ((object) (o)), false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_AnalogOutput2Range", "");
            // The value comes from the range-2 base type's RecorderRange, not from the range-1
            // type, even though the child element names are the same.
            WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((FLD_Command_AnalogOutput2Range) (o)).RecorderRange));
            WriteEndElement(o);
        }
        /// <summary>
        /// DetB version of the range-2 writer.
        /// </summary>
        private void Write116_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, ((object) (o)), false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_AnalogOutput2Range", "");
            WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((FLD_Command_AnalogOutput2Range) (o)).RecorderRange));
            WriteEndElement(o);
        }
        /// <summary>
        /// Dispatcher for range-2 commands, with the same routing as the range-1 dispatcher.
        /// </summary>
        private void Write94_FLD_Command_AnalogOutput2Range(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
                    // DetB range-2 commands go to their writer with needType set to true.
                    this.Write116_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range) (o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
                    this.Write95_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range) (o)), isNullable, true);
                    return;
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
        }

        /// <summary>
        /// Writes a DetA RF-plot command as an empty element. No child is written, so the element
        /// name and the optional xsi:type are all that record the command.
        /// </summary>
        private void Write97_FLD_DetA_Command_RF_Plot(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot))) {
                throw CreateUnknownTypeException(o);
            }
            // Even with no content, the start and end calls must stay paired so the base writer's
            // record of objects in use is released.
            WriteStartElement(n, ns, ((object) (o)), false, null);
            // Without needType, the output is a bare empty element, and the element name n alone
            // has to carry the meaning.
            if (needType) WriteXsiType("FLD_DetA_Command_RF_Plot", "");
            WriteEndElement(o);
        }
        /// <summary>
        /// DetB version of the RF-plot writer, which also writes an empty element.
        /// </summary>
        private void Write117_FLD_DetB_Command_RF_Plot(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, ((object) (o)), false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_RF_Plot", "");
            WriteEndElement(o);
        }
        /// <summary>
        /// Dispatcher for RF-plot commands. It sends DetA and DetB instances on with needType set
        /// to true, so that each empty element carries its subclass name.
        /// </summary>
        private void Write96_FLD_Command_RF_Plot(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // An exact base RF-plot instance ends here with no element written.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
                    this.Write117_FLD_DetB_Command_RF_Plot(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot) (o)), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
                    this.Write97_FLD_DetA_Command_RF_Plot(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot) (o)), isNullable, true);
                    return;
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
        }

        /// <summary>
        /// Writes a DetA zero command as an empty element, with xsi:type only when needType is
        /// true.
        /// </summary>
        private void Write99_FLD_DetA_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero o, bool isNullable, bool needType) {
            if ((object) o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // With needType false, only this exact type is accepted, and any other type throws
            // before anything is written.
            if (!needType && !(o.GetType() == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, ((object) (o)), false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_Zero", "");
            // The same object passed to WriteStartElement is passed here to close the element and
            // release it.
            WriteEndElement(o);
        }
    }
}
