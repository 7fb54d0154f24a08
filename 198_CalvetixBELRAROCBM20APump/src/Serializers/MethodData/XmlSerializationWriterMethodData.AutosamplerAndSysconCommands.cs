/*
 * Writes oven, autosampler, Syscon and UVD time-program commands as XML elements, with one writer
 * method per command type. A writer for a base type checks the object's exact runtime type. If the
 * type is a known subclass, it hands the object to that subclass's writer with needType set to
 * true, so the element carries an xsi:type attribute naming the concrete type. Unknown subclasses
 * throw. A leaf writer called with needType false accepts only its own exact type. Every writer
 * writes nothing for null unless isNullable is set. Field values are formatted by XmlConvert and
 * written as raw element text.
 */
namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes an OvenB linear-temperature command as an element named n in namespace ns, with a
        /// single LinearTemperature child. The value is read through a cast to
        /// Oven_Command_LinearTemp, so the field lives on that base type and this writer only adds
        /// its own xsi:type name.
        /// </summary>
        private void Write103_OvenB_Command_LinearTemp(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp o, bool isNullable, bool needType) {
            // A null command produces no output unless isNullable is set. In that case
            // WriteNullTagLiteral emits an empty element marked xsi:nil="true", so a reader sees
            // an explicit null rather than a missing element.
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false the caller declared this exact type, so any subclass is rejected
            // with an exception; this writer has no table of derived types to hand off to. With
            // needType true the check is skipped, because a base-type writer has already matched
            // the runtime type exactly before calling here.
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            // Opens the element. The false argument asks for no forced namespace prefix, and o is
            // passed along so the base class can associate the open element with this object until
            // WriteEndElement closes it.
            this.WriteStartElement(n, ns, o, false, null);
            // The xsi:type attribute names the concrete type with an empty namespace. A reader
            // that expects a base type such as Oven_Command can then rebuild an
            // OvenB_Command_LinearTemp instead.
            if (needType) this.WriteXsiType(@"OvenB_Command_LinearTemp", @"");
            // XmlConvert formats the double culture-invariantly in XML Schema form: 37.5 becomes
            // "37.5" whatever the thread culture, and positive infinity becomes "INF".
            // WriteElementStringRaw writes that text verbatim without escaping, and the formatted
            // number holds no characters that would need it.
            this.WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString(((double)(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o).@LinearTemperature))));
            // Closes the element opened above and must pair with that WriteStartElement call;
            // without it, later sibling elements would nest inside this one.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Same shape as the OvenB writer, differing only in the accepted type and the xsi:type
        /// name. LinearTemperature is again read from the Oven_Command_LinearTemp base.
        /// </summary>
        private void Write105_OvenA_Command_LinearTemp(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // The test is exact type equality, not assignability. A subclass of
            // OvenA_Command_LinearTemp passed here with needType false therefore throws instead of
            // being written.
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenA_Command_LinearTemp", @"");
            // Shares the formatting of the OvenB writer, so both variants emit identical
            // LinearTemperature text for equal values.
            this.WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString(((double)(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o).@LinearTemperature))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the linear-temperature base type. It first routes any of its four known
        /// subclasses (A, B, C, D) to their own writers, so they serialize under their own xsi:type
        /// name.
        /// </summary>
        private void Write93_Oven_Command_LinearTemp(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Dispatch happens only when needType is false. Write108_Oven_Command calls here with
            // needType true only for an exact Oven_Command_LinearTemp, which skips this table and
            // writes the element with xsi:type="Oven_Command_LinearTemp".
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp))) {
                    // Each branch compares the exact runtime type, so the order of the checks has
                    // no effect. Subclass writers receive needType true so that they emit
                    // xsi:type. A type matching none of the four falls through to the exception
                    // below.
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp))) {
                        Write105_OvenA_Command_LinearTemp(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp))) {
                        Write103_OvenB_Command_LinearTemp(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp))) {
                        this.Write99_OvenD_Command_LinearTemp(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp))) {
                        Write94_OvenC_Command_LinearTemp(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)(o)), isNullable, true);
                        return;
                    }
                    throw this.CreateUnknownTypeException(o);
                }
            }
            // Reached only for an exact Oven_Command_LinearTemp, either after passing the runtime
            // check above or because the caller already asked for xsi:type.
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Oven_Command_LinearTemp", @"");
            // No cast is needed here, since o is statically typed as the class that declares
            // LinearTemperature.
            this.WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString(((double)(o.@LinearTemperature))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the root of the oven command hierarchy. It recognises 25 concrete types: the
        /// linear-temperature, ValveR position, off, temperature and ValveL position commands, each
        /// as a base variant plus A, B, C and D variants. Every one is sent straight to its own
        /// writer rather than through an intermediate base writer.
        /// </summary>
        private void Write108_Oven_Command(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // Example: an OvenC_Command_Off passed with needType false fails the exact
                // Oven_Command test and matches the OvenC_Command_Off branch.
                // Write95_OvenC_Command_Off then writes it with needType true, giving an element
                // named n with xsi:type="OvenC_Command_Off".
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command))) {
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp))) {
                        Write93_Oven_Command_LinearTemp(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)(o)), isNullable, true);
                        return;
                    }
                    // The subclasses of Oven_Command_LinearTemp must be matched here directly.
                    // Handing one to Write93 instead would go wrong: every hand-off passes
                    // needType true, so Write93 would skip its own dispatch and label the element
                    // Oven_Command_LinearTemp.
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp))) {
                        Write105_OvenA_Command_LinearTemp(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp))) {
                        Write103_OvenB_Command_LinearTemp(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp))) {
                        this.Write99_OvenD_Command_LinearTemp(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp))) {
                        Write94_OvenC_Command_LinearTemp(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)(o)), isNullable, true);
                        return;
                    }
                    // The ValveR position group is matched by exact type just like the
                    // linear-temperature group, with its base variant listed alongside the A to D
                    // variants. The off, temperature and ValveL groups below follow the same
                    // pattern.
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position))) {
                        this.Write90_Oven_Command_ValveR_Position(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position))) {
                        this.Write102_OvenD_Command_ValveR_Position(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position))) {
                        Write97_OvenC_Command_ValveR_Position(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position))) {
                        Write92_OvenA_Command_ValveR_Position(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position))) {
                        Write91_OvenB_Command_ValveR_Position(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off))) {
                        Write87_Oven_Command_Off(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off))) {
                        Write107_OvenA_Command_Off(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off))) {
                        this.Write100_OvenD_Command_Off(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off))) {
                        Write95_OvenC_Command_Off(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off))) {
                        Write88_OvenB_Command_Off(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature))) {
                        this.Write85_Oven_Command_Temperature(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature))) {
                        Write106_OvenC_Command_Temperature(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature))) {
                        Write98_OvenD_Command_Temperature(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature))) {
                        this.Write89_OvenA_Command_Temperature(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature))) {
                        this.Write86_OvenB_Command_Temperature(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position))) {
                        this.Write83_Oven_Command_ValveL_Position(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position))) {
                        this.Write104_OvenA_Command_ValveL_Position(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position))) {
                        this.Write101_OvenD_Command_ValveL_Position(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position))) {
                        this.Write96_OvenC_Command_ValveL_Position(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position))) {
                        Write84_OvenB_Command_ValveL_Position(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)(o)), isNullable, true);
                        return;
                    }
                    // Any other subclass of Oven_Command, including one that derives from a listed
                    // type, ends here with an exception rather than being written under the wrong
                    // type name.
                    throw this.CreateUnknownTypeException(o);
                }
            }
            // An Oven_Command element has no child elements: only the start tag, an optional
            // xsi:type and the end tag.
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Oven_Command", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Rinse, Spurge and Inject commands carry no serialized fields. Each is written as an
        /// empty element whose name and optional xsi:type alone identify the command.
        /// </summary>
        private void Write109_Autosampler_Command_Rinse(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            // The element has no content, so xsi:type is the only thing that tells a rinse apart
            // from the other autosampler commands when they share the element name n passed in by
            // the caller.
            if (needType) this.WriteXsiType(@"Autosampler_Command_Rinse", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Identical in structure to the rinse writer; only the accepted type and the xsi:type name
        /// differ.
        /// </summary>
        private void Write110_Autosampler_Command_Spurge(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Autosampler_Command_Spurge", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Same empty-element form as rinse and spurge, here for the inject command.
        /// </summary>
        private void Write111_Autosampler_Command_Inject(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Autosampler_Command_Inject", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an autosampler command by routing the Inject, Spurge and Rinse subclasses to
        /// their writers by exact runtime type, with needType true. An exact Autosampler_Command
        /// becomes an empty element, and any other subclass throws.
        /// </summary>
        private void Write112_Autosampler_Command(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command))) {
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject))) {
                        Write111_Autosampler_Command_Inject(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge))) {
                        Write110_Autosampler_Command_Spurge(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse))) {
                        Write109_Autosampler_Command_Rinse(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)(o)), isNullable, true);
                        return;
                    }
                    throw this.CreateUnknownTypeException(o);
                }
            }
            // Reached for an exact Autosampler_Command, or when a caller already requested
            // xsi:type. In the latter case the element is labelled Autosampler_Command regardless
            // of o's runtime type.
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Autosampler_Command", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a Syscon event command with one Event child element.
        /// </summary>
        private void Write113_Syscon_Command_Event(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Syscon_Command_Event", @"");
            // The text comes from whichever XmlConvert.ToString overload matches the declared type
            // of Event, and is written verbatim like the other raw field values.
            this.WriteElementStringRaw(@"Event", @"", System.Xml.XmlConvert.ToString(o.@Event));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a Syscon power command, with the Power flag as its only child element.
        /// </summary>
        private void Write114_Syscon_Command_Power(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Syscon_Command_Power", @"");
            // XmlConvert renders a bool as lowercase "true" or "false", the XML Schema form, not
            // the "True" or "False" that bool.ToString() gives.
            this.WriteElementStringRaw(@"Power", @"", System.Xml.XmlConvert.ToString(((bool)(o.@Power))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Start and stop commands have no fields, so they serialize as empty elements in the same
        /// way as the autosampler commands.
        /// </summary>
        private void Write115_Syscon_Command_Start(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Syscon_Command_Start", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Purge follows the power writer: one boolean child, here named Purge, in lowercase XML
        /// Schema form.
        /// </summary>
        private void Write116_Syscon_Command_Purge(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Syscon_Command_Purge", @"");
            this.WriteElementStringRaw(@"Purge", @"", System.Xml.XmlConvert.ToString(((bool)(o.@Purge))));
            this.WriteEndElement(o);
        }
        
        private void Write117_Syscon_Command_Stop(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Syscon_Command_Stop", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a Syscon command by dispatching its five subclasses (Stop, Purge, Start, Power,
        /// Event) on exact runtime type. Each subclass gets needType true so its element carries
        /// xsi:type, and an unlisted subclass throws.
        /// </summary>
        private void Write118_Syscon_Command(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command))) {
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop))) {
                        Write117_Syscon_Command_Stop(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge))) {
                        Write116_Syscon_Command_Purge(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start))) {
                        Write115_Syscon_Command_Start(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power))) {
                        Write114_Syscon_Command_Power(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event))) {
                        Write113_Syscon_Command_Event(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)(o)), isNullable, true);
                        return;
                    }
                    throw this.CreateUnknownTypeException(o);
                }
            }
            // An exact Syscon_Command has no fields, so it becomes an empty element, with
            // xsi:type="Syscon_Command" only when the caller asked for it.
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Syscon_Command", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the UVD_DetA SPD plot command, which has nothing to serialize beyond its element
        /// and optional xsi:type.
        /// </summary>
        private void Write120_UVD_DetA_Command_SPD_Plot(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"UVD_DetA_Command_SPD_Plot", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// UVD_DetB counterpart of the UVD_DetA plot writer, identical apart from the accepted type
        /// and type name.
        /// </summary>
        private void Write136_UVD_DetB_Command_SPD_Plot(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"UVD_DetB_Command_SPD_Plot", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for the SPD plot commands. The DetB and DetA subclasses are routed to their
        /// writers with needType true, an exact UVD_Command_SPD_Plot becomes an empty element, and
        /// anything else throws.
        /// </summary>
        private void Write119_UVD_Command_SPD_Plot(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is true no check is made. The element is then labelled
            // UVD_Command_SPD_Plot even if o is a DetA or DetB instance, so only a caller that has
            // already matched the exact type should pass true.
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot))) {
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot))) {
                        Write136_UVD_DetB_Command_SPD_Plot(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot))) {
                        Write120_UVD_DetA_Command_SPD_Plot(n, ns, ((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)(o)), isNullable, true);
                        return;
                    }
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"UVD_Command_SPD_Plot", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the UVD_DetB Wavelength1 command with a single Wavelength child.
        /// </summary>
        private void Write122_UVD_DetB_Command_Wavelength1(string n, string ns, global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"UVD_DetB_Command_Wavelength1", @"");
            // Wavelength is declared on UVD_Command_Wavelength1, hence the cast. XmlConvert
            // formats the double, so 254 becomes "254" and 254.5 becomes "254.5" regardless of the
            // current culture.
            this.WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString(((double)(((global::Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)o).@Wavelength))));
            this.WriteEndElement(o);
        }
    }
}
