/*
 * Writes FLD time-program command objects as XML elements for the method-data serializer, one
 * element per command holding at most one child value. Each command kind has three writers. The
 * one taking the shared base type checks the exact runtime type and forwards DetA and DetB
 * instances to their own writers with needType set to true. Each subtype writer opens the element,
 * adds an xsi:type attribute when asked, writes the value read through the base type, and closes
 * the element. All writers use the same null handling and type check, and all write to the output
 * held by the XmlSerializationWriter base class.
 */
namespace Calvetix.LCDriver.CBM20A.Oven.Serializers.MethodData {

    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {

        /// <summary>
        /// Routes an excitation-wavelength command to the writer for its concrete detector subtype.
        /// When needType is false, a DetB instance goes to Write103_Item and a DetA instance to
        /// Write74_Item, each called with needType true so the element records which subtype it is.
        /// Any other derived type raises an exception. An instance of exactly the base type falls
        /// into the first, empty branch and the method returns without writing an element.
        /// </summary>
        private void Write73_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4 o, bool isNullable, bool needType) {
            // A null command becomes an xsi:nil element only when the caller allows nulls.
            // Otherwise nothing at all is written for it.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Dispatch runs only when the caller has not already asked for a type attribute. With
            // needType true, nothing past the null check runs.
            if (!needType) {
                System.Type t = o.GetType();
                    // The runtime type is compared by exact equality, not by assignability. A
                    // class derived further from DetA or DetB matches no branch and reaches the
                    // exception.
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_ExcitationWavelength4)) {
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)) {
                        // o is known to be non-null here, so the forwarded isNullable flag cannot
                        // change what the callee writes.
                        Write103_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)) {
                        // The DetA branch mirrors the DetB branch. The subtype writer repeats the
                        // null check, which cannot trigger here.
                        Write74_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)o, isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA emission-wavelength command as element n with a single Wavelength child.
        /// With needType false, the object must be exactly this type. With needType true, as when
        /// called from Write75_Item, the check is skipped and an xsi:type attribute names the
        /// subtype so a reader can tell it apart from the DetB variant.
        /// </summary>
        private void Write76_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false, any subclass is rejected. This makes sure an element written
            // without xsi:type always stands for exactly this class.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) throw CreateUnknownTypeException(o);
            // Opens element n in namespace ns. The false argument means no extra namespace
            // declarations are written on this element.
            WriteStartElement(n, ns, o, false, null);
            // The type name goes out with an empty namespace, matching the empty namespace used
            // for the child element.
            if (needType) WriteXsiType("FLD_DetA_Command_EmissionWavelength4", "");
            // Wavelength is declared on the base emission command, which is why the cast is
            // needed. The value is converted to double and formatted by XmlConvert, which does not
            // depend on the current culture. For example, 350.5 is always written as 350.5, never
            // with a comma separator. A raw write is enough because numeric text needs no
            // escaping.
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)o).@Wavelength));
            // Closes element n. Nothing between the open and this call can return early, so on any
            // path without an exception the open and close calls always pair up.
            WriteEndElement(o);
        }

        /// <summary>
        /// Same layout as Write76_Item, but for the DetB subtype. Only the expected runtime type
        /// and the xsi:type name differ. The two detectors' commands therefore produce identical
        /// content and are told apart only by that attribute, or by the element name the caller
        /// passes in.
        /// </summary>
        private void Write104_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_EmissionWavelength4", "");
            // The value comes from the shared base emission command, so a DetA and a DetB command
            // with equal wavelengths produce the same child text.
            WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)o).@Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for emission-wavelength commands, built like Write73_Item. It sends DetB to
        /// Write104_Item and DetA to Write76_Item with needType true. Unknown derived types throw,
        /// and an exact base instance writes nothing.
        /// </summary>
        private void Write75_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Because the subtype writers are only reached from here with needType true, every
            // emission element produced through this path carries an xsi:type attribute.
            if (!needType) {
                System.Type t = o.GetType();
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_EmissionWavelength4)) {
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)) {
                        Write104_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)) {
                        Write76_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)o, isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA lamp command as element n containing one XeLamp child. The exact-type
        /// check and the xsi:type attribute follow the same rules as the wavelength writers.
        /// </summary>
        private void Write78_FLD_DetA_Command_Lamp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_Lamp", "");
            // XeLamp is read through the base lamp command and formatted by the
            // XmlConvert.ToString overload chosen by its declared type, which gives text
            // independent of the current culture.
            WriteElementStringRaw("XeLamp", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)o).@XeLamp));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write78_FLD_DetA_Command_Lamp. The output differs only in the
        /// xsi:type name, FLD_DetB_Command_Lamp.
        /// </summary>
        private void Write105_FLD_DetB_Command_Lamp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_Lamp", "");
            WriteElementStringRaw("XeLamp", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)o).@XeLamp));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for lamp commands. The exact runtime type selects
        /// Write105_FLD_DetB_Command_Lamp or Write78_FLD_DetA_Command_Lamp. Other derived types
        /// throw, and a plain base instance takes the empty branch and writes nothing.
        /// </summary>
        private void Write77_FLD_Command_Lamp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Lamp)) {
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)) {
                        // needType is forced to true so the DetB writer skips its own type check
                        // and adds the xsi:type attribute.
                        Write105_FLD_DetB_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)) {
                        Write78_FLD_DetA_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA response command as element n with a single Response child. When needType
        /// is false, a subclass is rejected with an exception instead of being written under this
        /// name.
        /// </summary>
        private void Write80_FLD_DetA_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_Response", "");
            // Response is declared on the base response command. The cast lets one line of code
            // serve both detector variants, and XmlConvert produces text independent of the
            // current culture.
            WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)o).@Response));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write80_FLD_DetA_Command_Response. Its content is identical, and
        /// only the expected type and the xsi:type name differ.
        /// </summary>
        private void Write106_FLD_DetB_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_Response", "");
            WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)o).@Response));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for response commands. It forwards DetB to Write106_FLD_DetB_Command_Response
        /// and DetA to Write80_FLD_DetA_Command_Response with needType true. Unknown derived types
        /// throw.
        /// </summary>
        private void Write79_FLD_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Response)) {
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)) {
                        Write106_FLD_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Response)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)) {
                        Write80_FLD_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Response)o, isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA temperature-control command as element n whose single child is named
        /// Temperature. The child's name comes from the property, not from the command class name.
        /// </summary>
        private void Write82_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_UseTemperatureControl", "");
            // Temperature is read through the base command type and formatted by the XmlConvert
            // overload matching its declared type, so the written text does not depend on regional
            // settings.
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)o).@Temperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write82_Item, with the same Temperature child. Only the checked type
        /// and the xsi:type name differ.
        /// </summary>
        private void Write107_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_UseTemperatureControl", "");
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)o).@Temperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for temperature-control commands. DetB goes to Write107_Item and DetA to
        /// Write82_Item, both with needType true. Any other derived type raises the unknown-type
        /// exception.
        /// </summary>
        private void Write81_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_UseTemperatureControl)) {
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)) {
                        Write107_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)) {
                        Write82_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)o, isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA gain command as element n with one Gain child, following the same null,
        /// type-check and xsi:type rules as the other subtype writers.
        /// </summary>
        private void Write84_FLD_DetA_Command_Gain(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_Gain", "");
            // Gain is declared on the base gain command, so both detector variants read it the
            // same way. XmlConvert gives text independent of the current culture.
            WriteElementStringRaw("Gain", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)o).@Gain));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write84_FLD_DetA_Command_Gain. The output differs only in the
        /// xsi:type name.
        /// </summary>
        private void Write108_FLD_DetB_Command_Gain(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_Gain", "");
            WriteElementStringRaw("Gain", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)o).@Gain));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for gain commands. The exact runtime type selects the DetB or DetA writer,
        /// and that writer is told to add xsi:type. Other derived types throw.
        /// </summary>
        private void Write83_FLD_Command_Gain(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Gain)) {
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)) {
                        Write108_FLD_DetB_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Gain)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)) {
                        Write84_FLD_DetA_Command_Gain(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Gain)o, isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA sensitivity command as element n with one Sensitivity child. The
        /// exact-type check applies only when needType is false.
        /// </summary>
        private void Write86_FLD_DetA_Command_Sensitivity(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_Sensitivity", "");
            // Sensitivity comes from the base sensitivity command and is formatted with
            // XmlConvert, so its text does not depend on the machine's culture.
            WriteElementStringRaw("Sensitivity", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)o).@Sensitivity));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write86_FLD_DetA_Command_Sensitivity, with identical content under a
        /// different xsi:type name.
        /// </summary>
        private void Write109_FLD_DetB_Command_Sensitivity(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_Sensitivity", "");
            WriteElementStringRaw("Sensitivity", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)o).@Sensitivity));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for sensitivity commands. It forwards to Write109 for DetB and Write86 for
        /// DetA with needType true, so the subtype is recorded in the attribute.
        /// </summary>
        private void Write85_FLD_Command_Sensitivity(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_Sensitivity)) {
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                        Write109_FLD_DetB_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                        Write86_FLD_DetA_Command_Sensitivity(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA analog-output-1 range command. The child element is named RecorderRange,
        /// after the property, not after the command class.
        /// </summary>
        private void Write88_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_AnalogOutput1Range", "");
            // RecorderRange is read through the output-1 base type and formatted by XmlConvert. An
            // output-2 command writes a child with the same name, so only the element name or the
            // xsi:type attribute tells the two outputs apart.
            WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)o).@RecorderRange));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write88_Item for analog output 1. Only the checked type and the
        /// xsi:type name differ.
        /// </summary>
        private void Write110_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_AnalogOutput1Range", "");
            WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)o).@RecorderRange));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for analog-output-1 range commands. The exact runtime type chooses
        /// Write110_Item (DetB) or Write88_Item (DetA). Unrecognised derived types throw.
        /// </summary>
        private void Write87_FLD_Command_AnalogOutput1Range(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput1Range)) {
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)) {
                        Write110_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)) {
                        Write88_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)o, isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA analog-output-2 range command with one RecorderRange child, laid out the
        /// same way as the output-1 writer.
        /// </summary>
        private void Write90_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_AnalogOutput2Range", "");
            // The value comes from the output-2 base type. The cast must match that base type,
            // since the output-1 and output-2 commands are separate classes.
            WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)o).@RecorderRange));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write90_Item for analog output 2, differing only in the checked type
        /// and the xsi:type name.
        /// </summary>
        private void Write111_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_AnalogOutput2Range", "");
            WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)o).@RecorderRange));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for analog-output-2 range commands. It forwards DetB to Write111_Item and
        /// DetA to Write90_Item with needType true.
        /// </summary>
        private void Write89_FLD_Command_AnalogOutput2Range(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_AnalogOutput2Range)) {
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)) {
                        Write111_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)) {
                        Write90_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)o, isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA RF plot command, which has no values to record. The result is an empty
        /// element, so the element's name and any xsi:type attribute are all that mark the command.
        /// </summary>
        private void Write92_FLD_DetA_Command_RF_Plot(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_RF_Plot", "");
            // The end call comes straight after the optional attribute, which leaves the element
            // without children.
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write92_FLD_DetA_Command_RF_Plot. It also writes an empty element,
        /// told apart from the DetA one only by the xsi:type name.
        /// </summary>
        private void Write112_FLD_DetB_Command_RF_Plot(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetB_Command_RF_Plot", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for RF plot commands. The exact runtime type selects the DetB or DetA writer
        /// with needType true, and other derived types throw.
        /// </summary>
        private void Write91_FLD_Command_RF_Plot(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                    if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_Command_RF_Plot)) {
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)) {
                        // Without the forced needType, two empty elements from different detectors
                        // would look identical. The xsi:type attribute is what keeps them
                        // distinct.
                        Write112_FLD_DetB_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetB_Command_RF_Plot)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)) {
                        Write92_FLD_DetA_Command_RF_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_RF_Plot)o, isNullable, true);
                        return;
                    }
                    else
                        throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a DetA zero command as an empty element. It follows the same null handling and
        /// exact-type check as the other subtype writers.
        /// </summary>
        private void Write94_FLD_DetA_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.FLD_DetA_Command_Zero)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("FLD_DetA_Command_Zero", "");
            // Nothing is written between the optional xsi:type attribute and this close, so the
            // element always has no content.
            WriteEndElement(o);
        }
    }
}
