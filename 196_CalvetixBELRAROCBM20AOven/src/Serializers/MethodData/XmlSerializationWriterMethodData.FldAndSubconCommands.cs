/*
 * Writes FLD command and Subcon valve-position command objects from the time program as XML
 * elements, through a partial XmlSerializationWriter subclass. Every writer takes an element name,
 * a namespace, the object, a nullability flag and a needType flag, and they all follow one
 * pattern. With needType false, a writer checks the object's exact runtime type. If the type
 * matches, it writes the element directly. If the object is a known derived type, it forwards it
 * to that type's writer with needType true, so an xsi:type attribute records the concrete type.
 * Any other type throws. Write58_FLD_Command is the widest dispatcher; the intermediate writers
 * only route their own DetA/DetB variants, and each element carries at most one child value.
 */
namespace Calvetix.BELRARO.CBM20A.Oven.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes a FLD_DetB_Command_AnalogOutput2Range as element n in namespace ns, with one
        /// RecorderRange child. It is reached either directly or from Write36 and Write58, which
        /// pass needType true so the output carries xsi:type="FLD_DetB_Command_AnalogOutput2Range".
        /// There is no further dispatch here, because no type below this one is handled.
        /// </summary>
        private void Write55_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range o, bool isNullable, bool needType) {
            // A null object produces either nothing at all (isNullable false) or an empty element
            // marked xsi:nil="true" (isNullable true). In the first case a reader sees the member
            // as absent, not as explicitly null.
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // The check only runs when no xsi:type will be written. An object whose runtime type
            // differs from the declared one would otherwise lose its real type in the XML, so
            // anything but an exact match is rejected through the exception that
            // CreateUnknownTypeException builds.
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }

            // The object passed here must be the same one passed to WriteEndElement below; the
            // base class uses the pair to track objects being written. false and null mean no
            // forced prefix and no extra namespace declarations.
            this.WriteStartElement(n, ns, o, false, null);
            // The xsi:type name is written with an empty namespace, so a reader must resolve
            // FLD_DetB_Command_AnalogOutput2Range in no namespace.
            if (needType) this.WriteXsiType("FLD_DetB_Command_AnalogOutput2Range", "");
            // The cast to FLD_Command_AnalogOutput2Range reads RecorderRange from the base type,
            // which this derived type inherits. XmlConvert formats the value
            // culture-independently, and WriteElementStringRaw writes the formatted text without
            // escaping.
            this.WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)(o)).@RecorderRange));
            // Closes element n and releases o from the base class's in-progress tracking. This
            // must run for every WriteStartElement call above.
            this.WriteEndElement(o);
        }

        /// <summary>
        /// Writes a FLD_Command_AnalogOutput2Range, or routes its DetA and DetB subclasses to their
        /// own writers. Example: with needType false and an object that is exactly
        /// FLD_Command_AnalogOutput2Range, the output is element n with a RecorderRange child and
        /// no xsi:type. With a FLD_DetB_Command_AnalogOutput2Range, control goes to Write55_Item,
        /// which adds xsi:type.
        /// </summary>
        private void Write36_FLD_Command_AnalogOutput2Range(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // Routing uses exact type equality, not assignability. The order of the branches below
            // therefore does not change the result, but a new subclass needs its own branch here
            // and in Write58_FLD_Command, or it throws.
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range))) {
                    // needType is forced to true so the derived writer emits xsi:type. isNullable
                    // is passed on unchanged, although o is known to be non-null at this point.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range))) {
                        this.Write55_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)(o)), isNullable, true);
                        return;
                    }
                    // DetA objects go to Write37_Item, whose code is not in this part of the
                    // class. Only the call and its needType true argument are set here.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range))) {
                        this.Write37_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)(o)), isNullable, true);
                        return;
                    }
                    // Reached for any runtime type other than the base type and its two listed
                    // variants, for example a further subclass with no branch above.
                    throw this.CreateUnknownTypeException(o);
                }
            }

            // Reached either with the exact base type or with needType true from a caller. In the
            // second case the object may be a derived type that is written under the base name.
            this.WriteStartElement(n, ns, (object)o, false, null);
            if (needType) this.WriteXsiType("FLD_Command_AnalogOutput2Range", "");
            // Same RecorderRange child as in Write55_Item. The base class and its DetB variant
            // therefore produce identical content and differ only in the xsi:type value.
            this.WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)(o)).@RecorderRange));
            this.WriteEndElement(o);
        }

        /// <summary>
        /// Writes a FLD_DetA_Command_RF_Plot. The element has no child content, only an optional
        /// xsi:type, so the type itself is the whole payload. Write38 and Write58 reach it with
        /// needType true.
        /// </summary>
        private void Write39_FLD_DetA_Command_RF_Plot(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }

            // After the null and type checks, the output is a start and end tag pair for n, with
            // nothing in between except possibly xsi:type.
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetA_Command_RF_Plot", "");
            // No members are written, so any data a FLD_DetA_Command_RF_Plot object might hold is
            // not present in the XML.
            this.WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write39_FLD_DetA_Command_RF_Plot. It also writes an empty element
        /// whose only distinguishing content is xsi:type="FLD_DetB_Command_RF_Plot" when needType
        /// is true.
        /// </summary>
        private void Write56_FLD_DetB_Command_RF_Plot(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }

            // Element n is written with the object passed for in-progress tracking and closed at
            // once, because the type has no serialized members.
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("FLD_DetB_Command_RF_Plot", "");
            this.WriteEndElement(o);
        }

        /// <summary>
        /// Writes a FLD_Command_RF_Plot, or routes its DetB and DetA variants. An exact
        /// FLD_Command_RF_Plot with needType false produces an empty element n with no attributes.
        /// That output cannot be told apart from a plain FLD_Command written by Write58 under the
        /// same name, unless xsi:type is present.
        /// </summary>
        private void Write38_FLD_Command_RF_Plot(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot))) {
                    // Checks DetB before DetA. Because each test is an exact equality, the order
                    // is free, and exactly one branch can match any object.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot))) {
                        this.Write56_FLD_DetB_Command_RF_Plot(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot))) {
                        this.Write39_FLD_DetA_Command_RF_Plot(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)(o)), isNullable, true);
                        return;
                    }
                    throw this.CreateUnknownTypeException(o);
                }
            }

            // Also reached from Write58_FLD_Command with needType true, so that an exact
            // FLD_Command_RF_Plot gets xsi:type="FLD_Command_RF_Plot".
            this.WriteStartElement(n, ns, (object)o, false, null);
            if (needType) this.WriteXsiType("FLD_Command_RF_Plot", "");
            this.WriteEndElement(o);
        }

        private void Write58_FLD_Command(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // When needType is true, the caller has already chosen this writer for the declared
            // type, and the object is written as a bare FLD_Command even if its runtime type is a
            // subclass. Any subclass members are then not written.
            if (!needType) {
                System.Type t = o.GetType();
                // Every branch below compares t for equality, so each supported subtype must
                // appear by its exact type. A class deriving from any listed type without its own
                // branch reaches the throw at the end.
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command))) {
                    // The branches come in groups of three for each command kind: the shared base,
                    // the DetB variant and the DetA variant. Their order within and across groups
                    // has no effect on which writer runs.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot))) {
                        this.Write38_FLD_Command_RF_Plot(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_RF_Plot)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot))) {
                        this.Write56_FLD_DetB_Command_RF_Plot(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_RF_Plot)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot))) {
                        this.Write39_FLD_DetA_Command_RF_Plot(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_RF_Plot)(o)), isNullable, true);
                        return;
                    }
                    // The AnalogOutput2Range group reuses the same writers as Write36, so an
                    // object produces the same XML whether it is reached through FLD_Command or
                    // through FLD_Command_AnalogOutput2Range.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range))) {
                        this.Write36_FLD_Command_AnalogOutput2Range(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput2Range)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range))) {
                        this.Write55_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput2Range)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range))) {
                        this.Write37_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput2Range)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range))) {
                        this.Write34_FLD_Command_AnalogOutput1Range(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_AnalogOutput1Range)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range))) {
                        this.Write54_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_AnalogOutput1Range)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range))) {
                        this.Write35_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_AnalogOutput1Range)(o)), isNullable, true);
                        return;
                    }
                    // Writers for the Gain, UseTemperatureControl, Response, Lamp, wavelength,
                    // Mark, Zero and Sensitivity types are defined elsewhere in the class. This
                    // method only decides which one runs and forces needType true.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain))) {
                        this.Write32_FLD_Command_Gain(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Gain)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain))) {
                        this.Write52_FLD_DetB_Command_Gain(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Gain)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain))) {
                        this.Write33_FLD_DetA_Command_Gain(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Gain)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl))) {
                        this.Write30_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_UseTemperatureControl)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl))) {
                        this.Write51_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_UseTemperatureControl)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl))) {
                        this.Write31_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_UseTemperatureControl)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response))) {
                        this.Write28_FLD_Command_Response(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Response)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response))) {
                        this.Write50_FLD_DetB_Command_Response(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Response)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response))) {
                        this.Write29_FLD_DetA_Command_Response(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Response)(o)), isNullable, true);
                        return;
                    }
                    // Each call passes the cast object, the same n and ns, and the caller's
                    // isNullable, so the element name and namespace stay those chosen by whoever
                    // called Write58.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp))) {
                        this.Write26_FLD_Command_Lamp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Lamp)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp))) {
                        this.Write49_FLD_DetB_Command_Lamp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Lamp)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp))) {
                        this.Write27_FLD_DetA_Command_Lamp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Lamp)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4))) {
                        this.Write24_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength4)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4))) {
                        this.Write48_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength4)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4))) {
                        this.Write25_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength4)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4))) {
                        this.Write22_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength4)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4))) {
                        this.Write47_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength4)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4))) {
                        this.Write23_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength4)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3))) {
                        this.Write20_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3))) {
                        this.Write46_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength3)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3))) {
                        this.Write21_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3))) {
                        this.Write18_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3))) {
                        this.Write45_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3))) {
                        this.Write19_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2))) {
                        this.Write16_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2))) {
                        this.Write44_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2))) {
                        this.Write17_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2))) {
                        this.Write14_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2))) {
                        this.Write43_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2))) {
                        this.Write15_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1))) {
                        this.Write12_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1))) {
                        this.Write42_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1))) {
                        this.Write13_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)(o)), isNullable, true);
                        return;
                    }
                    // In the Mark group DetA is tested before DetB, while the other groups test
                    // DetB first. This changes nothing, because the tests are exact equalities.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark))) {
                        this.Write10_FLD_Command_Mark(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark))) {
                        this.Write40_FLD_DetA_Command_Mark(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark))) {
                        this.Write11_FLD_DetB_Command_Mark(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)(o)), isNullable, true);
                        return;
                    }
                    // Zero types follow the same three-way pattern. Write57 handles DetB and
                    // Write9 handles DetA, so writer numbers do not follow the DetA/DetB pairing.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero))) {
                        this.Write8_FLD_Command_Zero(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero))) {
                        this.Write57_FLD_DetB_Command_Zero(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero))) {
                        this.Write9_FLD_DetA_Command_Zero(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity))) {
                        this.Write6_FLD_Command_Sensitivity(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity))) {
                        this.Write53_FLD_DetB_Command_Sensitivity(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity))) {
                        this.Write7_FLD_DetA_Command_Sensitivity(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1))) {
                        this.Write4_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1))) {
                        this.Write41_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1))) {
                        this.Write5_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)(o)), isNullable, true);
                        return;
                    }
                    // Thrown for any object that is neither an exact FLD_Command nor one of the
                    // listed subtypes.
                    throw this.CreateUnknownTypeException(o);
                }
            }

            // A plain FLD_Command has no serialized members here, so the result is an empty
            // element n with, at most, xsi:type="FLD_Command".
            this.WriteStartElement(n, ns, (object)o, false, null);
            if (needType) this.WriteXsiType("FLD_Command", "");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a SubconB_Command_ValveC_Position with one Valve child. Write59 reaches it with
        /// needType true for objects of exactly this type.
        /// </summary>
        private void Write60_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }

            // The start element and the WriteEndElement call below share the same o, and must stay
            // paired for the base class's object tracking.
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("SubconB_Command_ValveC_Position", "");
            // Valve is read through the base type Subcon_Command_ValveC_Position, so the SubconA,
            // SubconB and base writers all emit the same Valve child. XmlConvert gives
            // culture-independent text, and it is written without escaping.
            this.WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)(o)).@Valve));
            this.WriteEndElement(o);
        }

        /// <summary>
        /// SubconA counterpart of Write60_Item. The two differ only in the exact type they accept
        /// and in the xsi:type name they write.
        /// </summary>
        private void Write67_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }

            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("SubconA_Command_ValveC_Position", "");
            // Same Valve formatting as the SubconB and base writers. A reader can only tell the
            // three apart by the xsi:type attribute.
            this.WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)(o)).@Valve));
            this.WriteEndElement(o);
        }

        /// <summary>
        /// Writes a Subcon_Command_ValveC_Position, or routes its SubconA and SubconB variants.
        /// Example: an exact SubconA_Command_ValveC_Position with needType false goes to
        /// Write67_Item, which writes &lt;n xsi:type="SubconA_Command_ValveC_Position"&gt; with a
        /// Valve child. An exact base object gets the Valve child without xsi:type.
        /// </summary>
        private void Write59_Subcon_Command_ValveC_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // As in the FLD writers, only exact types are accepted here. Any other class derived
            // from Subcon_Command_ValveC_Position throws until a branch is added for it.
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position))) {
                    // needType true makes the variant writer skip its own type check and emit
                    // xsi:type instead.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position))) {
                        this.Write67_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconA_Command_ValveC_Position)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position))) {
                        this.Write60_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveC_Position)(o)), isNullable, true);
                        return;
                    }
                    throw this.CreateUnknownTypeException(o);
                }
            }

            // Reached with an exact base object, or with needType true from a caller that wants
            // xsi:type="Subcon_Command_ValveC_Position".
            this.WriteStartElement(n, ns, (object)o, false, null);
            if (needType) this.WriteXsiType("Subcon_Command_ValveC_Position", "");
            this.WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveC_Position)(o)).@Valve));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a SubconB_Command_ValveD_Position with one Valve child, read through
        /// Subcon_Command_ValveD_Position. It accepts only that exact type when needType is false.
        /// </summary>
        private void Write62_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.SubconB_Command_ValveD_Position))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }

            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("SubconB_Command_ValveD_Position", "");
            // Valve is formatted with XmlConvert and written raw as the element's only child, the
            // same way as the ValveC writers.
            this.WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Subcon_Command_ValveD_Position)(o)).@Valve));
            this.WriteEndElement(o);
        }
    }
}
