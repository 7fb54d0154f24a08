/*
 * Writes fluorescence-detector time-program commands as XML through the System.Xml.Serialization
 * writer base class, and suppresses the warning about public members that lack XML documentation
 * comments. The commands come in families of three types: a general command and two derived types,
 * one for detector A and one for detector B. For each family, the general writer checks the
 * runtime type and hands DetA and DetB instances to their own writers with needType set to true.
 * Each of those writers opens an element, adds an xsi:type attribute, writes at most one numeric
 * child and closes the element. No state is kept here beyond what the base writer holds between
 * paired start and end calls.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    using System;
    using System.Xml.Serialization;

    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Dispatcher for the excitation-wavelength family. With needType false it compares the
        /// exact runtime type against three types. Detector B and detector A instances are
        /// forwarded, and anything else raises the base writer's unknown-type exception. Because
        /// the comparison uses equality rather than "is", a further subclass of a DetA or DetB type
        /// does not match and also throws.
        /// </summary>
        private void Write75_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4 o, bool isNullable, bool needType) {
            // A null command produces an element marked xsi:nil only when isNullable is true;
            // otherwise the method returns without writing anything, so the caller's output simply
            // lacks the element.
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // The runtime type is only inspected when the caller did not ask for a type attribute;
            // the derived writers are then entered with needType true.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                    // Passing true makes the DetB writer skip its own exact-type check and emit
                    // xsi:type "FLD_DetB_Command_ExcitationWavelength4", so a reader can rebuild
                    // the derived class rather than the general one.
                    this.Write105_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                    // The same forwarding for detector A. The order of the DetB and DetA tests
                    // does not matter because each test is an exact type match.
                    this.Write76_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
                    return;
                }
                else throw this.CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes one detector A emission-wavelength command as an element named n with a single
        /// Wavelength child.
        /// </summary>
        private void Write78_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is false, only an object whose runtime type is exactly this class is
            // accepted. A subclass instance throws here instead of being written without its type
            // attribute.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) throw this.CreateUnknownTypeException(o);
            // Opens the element named by the caller. The same object is passed to WriteEndElement
            // below, so these two calls must stay paired when steps are added between them.
            this.WriteStartElement(n, ns, o, false, null);
            // needType is true whenever this writer is reached from the general
            // emission-wavelength dispatcher, so the type name is written on that path.
            if (needType) this.WriteXsiType(@"FLD_DetA_Command_EmissionWavelength4", @"");
            // The value is read through a cast to the general command type and formatted by
            // XmlConvert, which is culture-independent. For example, 320.5 becomes "320.5"
            // whatever the thread culture is, so a comma decimal separator cannot reach the XML.
            // The raw write does no escaping, which is acceptable because the output is a plain
            // number.
            this.WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)o).Wavelength));
            // Closes the element opened above; any child writes must come before this call.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Detector B counterpart of Write78_Item. It produces the same Wavelength child and
        /// differs only in the accepted type and the xsi:type name.
        /// </summary>
        private void Write106_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // An exact match is required here as well; with needType true the check is skipped
            // because the dispatcher has already matched the type.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FLD_DetB_Command_EmissionWavelength4", @"");
            // Formatting is identical to the detector A writer, so both detectors' wavelengths are
            // serialized the same way.
            this.WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)o).Wavelength));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for the emission-wavelength family, following the same scheme as the
        /// excitation family. For example, a DetB instance passed with needType false goes to
        /// Write106_Item, which writes the element n with xsi:type
        /// "FLD_DetB_Command_EmissionWavelength4" and its Wavelength child.
        /// </summary>
        private void Write77_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Type inspection happens only on the needType false path, mirroring the other
            // dispatchers in this class.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
                    // Forwarded with needType true so that the derived type name is recorded in
                    // the output.
                    this.Write106_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
                    this.Write78_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
                    return;
                }
                else throw this.CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes a detector A lamp command with one integer XeLamp child.
        /// </summary>
        private void Write80_FLD_DetA_Command_Lamp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Rejects any runtime type other than exactly FLD_DetA_Command_Lamp when no type
            // attribute is requested.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FLD_DetA_Command_Lamp", @"");
            // XeLamp is cast to Int32 and formatted invariantly; for example, 1 is written as "1"
            // and -1 as "-1".
            this.WriteElementStringRaw(@"XeLamp", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)o).XeLamp));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Detector B lamp writer, structurally identical to the detector A one apart from the type
        /// test and the xsi:type name.
        /// </summary>
        private void Write107_FLD_DetB_Command_Lamp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FLD_DetB_Command_Lamp", @"");
            this.WriteElementStringRaw(@"XeLamp", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)o).XeLamp));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Lamp-family dispatcher. Detector B and detector A lamp instances go to Write107 and
        /// Write80 respectively, and any type other than the three listed throws.
        /// </summary>
        private void Write79_FLD_Command_Lamp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Runtime type checks apply only when needType is false.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)) {
                    this.Write107_FLD_DetB_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)) {
                    this.Write80_FLD_DetA_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                else throw this.CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes a detector A response command whose single Response child carries an integer.
        /// </summary>
        private void Write82_FLD_DetA_Command_Response(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // The exact type check protects against a subclass being written without the xsi:type
            // that would identify it.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FLD_DetA_Command_Response", @"");
            // Response is read through the general response type and written as an invariant
            // integer string such as "2".
            this.WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)o).Response));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Detector B response writer, with the same element layout as Write82.
        /// </summary>
        private void Write108_FLD_DetB_Command_Response(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FLD_DetB_Command_Response", @"");
            this.WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)o).Response));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Response-family dispatcher, forwarding DetB and DetA instances with needType true so
        /// that xsi:type is emitted.
        /// </summary>
        private void Write81_FLD_Command_Response(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // The whole type switch is guarded by needType being false, as in the other
            // dispatchers.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)) {
                    this.Write108_FLD_DetB_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)) {
                    this.Write82_FLD_DetA_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                else throw this.CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes a detector A temperature-control command with a single integer Temperature child.
        /// </summary>
        private void Write84_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is false, only this exact type is accepted.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FLD_DetA_Command_UseTemperatureControl", @"");
            // Temperature is converted to Int32 before formatting, so the XML holds a whole
            // number; for example, 25 becomes "25".
            this.WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)o).Temperature));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Detector B temperature-control writer, identical in layout to Write84_Item.
        /// </summary>
        private void Write109_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FLD_DetB_Command_UseTemperatureControl", @"");
            this.WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)o).Temperature));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Temperature-control dispatcher. An unrecognized runtime type throws rather than being
        /// written partially.
        /// </summary>
        private void Write83_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Inspection of the runtime type only happens when the caller did not request a type
            // attribute.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
                    this.Write109_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
                    this.Write84_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
                    return;
                }
                else throw this.CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes a detector A gain command with one integer Gain child.
        /// </summary>
        private void Write86_FLD_DetA_Command_Gain(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // The exact runtime type must match when needType is false.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FLD_DetA_Command_Gain", @"");
            // Gain is written as an invariant integer string.
            this.WriteElementStringRaw(@"Gain", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)o).Gain));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Detector B gain writer, matching Write86 apart from the type test and the type name.
        /// </summary>
        private void Write110_FLD_DetB_Command_Gain(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FLD_DetB_Command_Gain", @"");
            this.WriteElementStringRaw(@"Gain", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)o).Gain));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Gain-family dispatcher, routing each detector's instance to its own writer with needType
        /// true.
        /// </summary>
        private void Write85_FLD_Command_Gain(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // As in every dispatcher here, the switch runs only when needType is false.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)) {
                    this.Write110_FLD_DetB_Command_Gain(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)) {
                    this.Write86_FLD_DetA_Command_Gain(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
                    return;
                }
                else throw this.CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes a detector A sensitivity command with one integer Sensitivity child.
        /// </summary>
        private void Write88_FLD_DetA_Command_Sensitivity(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Rejects types other than exactly FLD_DetA_Command_Sensitivity unless a type
            // attribute was requested.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FLD_DetA_Command_Sensitivity", @"");
            // Sensitivity is cast to Int32 and formatted by XmlConvert, so no culture-specific
            // digits or separators appear.
            this.WriteElementStringRaw(@"Sensitivity", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)o).Sensitivity));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Detector B sensitivity writer, laid out like the detector A one.
        /// </summary>
        private void Write111_FLD_DetB_Command_Sensitivity(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FLD_DetB_Command_Sensitivity", @"");
            this.WriteElementStringRaw(@"Sensitivity", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)o).Sensitivity));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Sensitivity-family dispatcher. A DetA instance reaches Write88 and a DetB instance
        /// reaches Write111, both with needType true.
        /// </summary>
        private void Write87_FLD_Command_Sensitivity(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Type inspection is limited to the needType false path.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                    this.Write111_FLD_DetB_Command_Sensitivity(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                    this.Write88_FLD_DetA_Command_Sensitivity(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
                    return;
                }
                else throw this.CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes a detector A command for the first analog output's range, with a single
        /// RecorderRange child.
        /// </summary>
        private void Write90_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is false, only the exact DetA type is accepted.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FLD_DetA_Command_AnalogOutput1Range", @"");
            // The child element is named RecorderRange, which is the same child name the second
            // analog output's writers use. The two families are told apart only by the element
            // name n and the xsi:type.
            this.WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)o).RecorderRange));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Detector B writer for the first analog output's range, with the same child and
        /// formatting.
        /// </summary>
        private void Write112_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FLD_DetB_Command_AnalogOutput1Range", @"");
            this.WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)o).RecorderRange));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for the first-output range family, forwarding the DetB and DetA types and
        /// throwing for anything else.
        /// </summary>
        private void Write89_FLD_Command_AnalogOutput1Range(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Runtime type matching happens only when needType is false.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
                    this.Write112_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
                    this.Write90_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
                    return;
                }
                else throw this.CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes a detector A command for the second analog output's range, again with one integer
        /// RecorderRange child.
        /// </summary>
        private void Write92_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Requires an exact type match when no type attribute is requested.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FLD_DetA_Command_AnalogOutput2Range", @"");
            // The value is read through the second-output general type, not the first, so a
            // maintainer changing one range family must check that the casts still match.
            this.WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)o).RecorderRange));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Detector B writer for the second analog output's range.
        /// </summary>
        private void Write113_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FLD_DetB_Command_AnalogOutput2Range", @"");
            this.WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString((System.Int32)((global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)o).RecorderRange));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for the second-output range family, built the same way as the first-output
        /// one.
        /// </summary>
        private void Write91_FLD_Command_AnalogOutput2Range(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // The switch is skipped when needType is true.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
                    this.Write113_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
                    this.Write92_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
                    return;
                }
                else throw this.CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes a detector A RF-plot command. This type contributes no child elements, so the
        /// output is the element itself with an optional xsi:type.
        /// </summary>
        private void Write94_FLD_DetA_Command_RF_Plot(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // The exact-type check still applies, because the xsi:type attribute is the only thing
            // that identifies this command in the XML.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            // Only the type attribute sits between the start and end calls; without it, on the
            // needType false path, the element is empty.
            if (needType) this.WriteXsiType(@"FLD_DetA_Command_RF_Plot", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Detector B RF-plot writer, which also writes an element without children.
        /// </summary>
        private void Write114_FLD_DetB_Command_RF_Plot(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // An exact match is required when needType is false.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FLD_DetB_Command_RF_Plot", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// RF-plot dispatcher, forwarding to Write114 for detector B and Write94 for detector A.
        /// </summary>
        private void Write93_FLD_Command_RF_Plot(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // As in the other dispatchers, the runtime type is examined only when needType is
            // false.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
                    this.Write114_FLD_DetB_Command_RF_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
                    this.Write94_FLD_DetA_Command_RF_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
                    return;
                }
                else throw this.CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes a detector A zero command as an element with no children and, when needType is
        /// true, an xsi:type naming FLD_DetA_Command_Zero.
        /// </summary>
        private void Write96_FLD_DetA_Command_Zero(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is false, only the exact DetA zero type is accepted; anything else
            // throws the unknown-type exception.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FLD_DetA_Command_Zero", @"");
            // Closes the element opened for the zero command; nothing else is written for this
            // type.
            this.WriteEndElement(o);
        }
    }
}
