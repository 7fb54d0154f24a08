/*
 * Turns fluorescence-detector time-program command objects into XML elements, one writer method
 * per command class, inside the serializer's XmlSerializationWriter subclass. Every writer takes
 * the same arguments: the element name and namespace in n and ns, the object, whether null becomes
 * an xsi:nil element, and whether to emit an xsi:type attribute. Each base-command writer checks
 * the runtime type and forwards a DetA or DetB instance to that subtype's writer with needType
 * forced to true, so the element records the subtype. Subtype writers cast back to the base class
 * to read the shared Wavelength or Sensitivity value, while Zero and Mark commands produce empty
 * elements.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;

namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData {
    using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;


    /// <remarks/>
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Writes a DetA first excitation-wavelength command as element n in namespace ns, holding
        /// a single Wavelength child; it is reached directly or through Write10_Item's dispatch.
        /// </summary>
        void Write11_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1 o, bool isNullable, bool needType) {
            // A null object produces no content at all unless isNullable is set, in which case an
            // empty element marked xsi:nil="true" stands in for it, so a caller that passes
            // isNullable false gets nothing written for null.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            // When no xsi:type is requested, the element name alone must identify the class, so
            // only the exact declared type is accepted; any subclass would be written without type
            // information and is rejected with an exception instead.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            // The start element is pushed with no forced prefix and no extra namespace
            // declarations; passing o lets the base writer track the object for reference and
            // cycle checks until WriteEndElement releases it.
            WriteStartElement(n, ns, o, false, null);
            // The type name is written with an empty namespace, giving for example
            // xsi:type="FLD_DetA_Command_ExcitationWavelength1", which a reader can use to rebuild
            // the DetA subclass instead of the base command.
            if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength1", @"");
            // Wavelength is declared on FLD_Command_ExcitationWavelength1, hence the cast up to
            // the base class before reading it; XmlConvert formats the double culture-invariantly,
            // so 350 becomes "350" and 254.5 becomes "254.5" regardless of the machine's decimal
            // separator, and the element is written raw with no further escaping.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)o).Wavelength));
            // Closes the element opened above and lets the base writer stop tracking o; every
            // non-null path through this method pairs exactly one start with one end.
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write11_Item: same null rule, same exact-type check and same
        /// Wavelength child, differing only in the accepted class and the xsi:type name it writes.
        /// </summary>
        void Write47_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength1", @"");
            // The DetB object is also read through the shared base class, so both detectors
            // serialize the wavelength with identical formatting.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Base-class writer for first excitation-wavelength commands, and the entry point that
        /// routes DetA and DetB instances to their own writers.
        /// </summary>
        void Write10_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            // Routing happens only when needType is false; a caller that already asked for
            // xsi:type gets the base element written as is, even for a subtype instance.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength1)) {
                    // Matching uses exact Type equality, so the order of the DetB and DetA tests
                    // does not change the result. Example: a DetB instance arriving here with
                    // needType false fails the first comparison, matches this one and is written
                    // by Write47_Item with xsi:type set.
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)) {
                        // needType is forced to true so the subtype writer skips its own
                        // exact-type check and emits xsi:type; isNullable is forwarded unchanged,
                        // though o is already known to be non-null here.
                        Write47_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength1)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)) {
                        Write11_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength1)o, isNullable, true);
                        return;
                    }
                    // Any other runtime type, including a class derived from DetA or DetB, falls
                    // through to here, because only the three exact types are recognised.
                    throw CreateUnknownTypeException(o);
                }
            }

            // Only an exact FLD_Command_ExcitationWavelength1 (or any object when needType is
            // true) reaches this point and is written with the base layout.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_ExcitationWavelength1", @"");
            // The base class exposes Wavelength directly, so no cast is needed here, and the value
            // is formatted the same way as in the subtype writers.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)o.Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a DetA sensitivity command as element n with one Sensitivity child; like the
        /// wavelength writers it accepts only its exact type unless xsi:type is being written.
        /// </summary>
        void Write13_FLD_DetA_Command_Sensitivity(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_Sensitivity", @"");
            // Sensitivity is read through the FLD_Command_Sensitivity base class and, unlike
            // Wavelength, is not cast to double first, so the XmlConvert overload and the text
            // format follow the property's own declared type.
            WriteElementStringRaw(@"Sensitivity", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)o).Sensitivity));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB sensitivity writer, identical in layout to Write13_FLD_DetA_Command_Sensitivity
        /// apart from the accepted class and the xsi:type name.
        /// </summary>
        void Write59_FLD_DetB_Command_Sensitivity(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_Sensitivity", @"");
            WriteElementStringRaw(@"Sensitivity", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)o).Sensitivity));
            WriteEndElement(o);
        }

        /// <summary>
        /// Base sensitivity writer that dispatches DetB and DetA instances by exact runtime type,
        /// as Write10_Item does for wavelengths.
        /// </summary>
        void Write12_FLD_Command_Sensitivity(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Sensitivity)) {
                    // A DetB instance is passed on with needType true, so its element carries
                    // xsi:type="FLD_DetB_Command_Sensitivity" and reads back as the subtype.
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)) {
                        Write59_FLD_DetB_Command_Sensitivity(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Sensitivity)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)) {
                        Write13_FLD_DetA_Command_Sensitivity(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Sensitivity)o, isNullable, true);
                        return;
                    }
                    // Unrecognised runtime types throw rather than being written as plain base
                    // elements, which would lose their class on reading.
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_Sensitivity", @"");
            // The base instance writes the same single Sensitivity child as the subtypes, so all
            // three share one element layout and differ only in xsi:type.
            WriteElementStringRaw(@"Sensitivity", @"", System.Xml.XmlConvert.ToString(o.Sensitivity));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a DetA zero command; the command has no serialized fields, so the result is an
        /// empty element whose only information is its name and, when requested, its xsi:type.
        /// </summary>
        void Write15_FLD_DetA_Command_Zero(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            // No child elements follow the start element; with needType false the output is just
            // an empty element n, with no attribute naming its class.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_Zero", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB zero-command writer, matching Write15_FLD_DetA_Command_Zero apart from the accepted
        /// class and type name.
        /// </summary>
        void Write63_FLD_DetB_Command_Zero(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_Zero", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Base zero-command writer; since none of these classes writes any fields, xsi:type is the
        /// only thing that separates a DetA or DetB zero from a base one in the XML.
        /// </summary>
        void Write14_FLD_Command_Zero(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Zero)) {
                    // A DetB instance is sent to Write63_FLD_DetB_Command_Zero with needType true,
                    // producing an empty element carrying xsi:type="FLD_DetB_Command_Zero".
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)) {
                        Write63_FLD_DetB_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Zero)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)) {
                        Write15_FLD_DetA_Command_Zero(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Zero)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_Zero", @"");
            // Without this WriteEndElement the start element would stay open and later sibling
            // content would nest inside it.
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a DetB mark command as an empty element; like the zero commands it carries no
        /// child values.
        /// </summary>
        void Write17_FLD_DetB_Command_Mark(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_Mark", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// DetA mark-command writer, the counterpart of Write17_FLD_DetB_Command_Mark with the same
        /// empty-element layout.
        /// </summary>
        void Write46_FLD_DetA_Command_Mark(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_Mark", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Base mark-command writer; unlike the other dispatchers it tests DetA before DetB, which
        /// changes nothing because each test is an exact type match.
        /// </summary>
        void Write16_FLD_Command_Mark(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_Mark)) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)) {
                        // With needType forced to true, a DetA mark comes out as an empty element
                        // named n carrying xsi:type="FLD_DetA_Command_Mark".
                        Write46_FLD_DetA_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_Mark)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)) {
                        Write17_FLD_DetB_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_Mark)o, isNullable, true);
                        return;
                    }
                    // Types other than the three mark classes are rejected here, including
                    // subclasses of DetA or DetB marks.
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_Mark", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a DetA first emission-wavelength command, using the same Wavelength child layout
        /// as the excitation commands.
        /// </summary>
        void Write19_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_EmissionWavelength1", @"");
            // Wavelength comes from FLD_Command_EmissionWavelength1, a different base class from
            // the excitation commands, so this cast is the one that must match the object's
            // hierarchy.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB first emission-wavelength writer, identical to Write19_Item apart from the accepted
        /// class and the xsi:type name.
        /// </summary>
        void Write48_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_EmissionWavelength1", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Base writer for first emission-wavelength commands; it routes DetB to Write48_Item and
        /// DetA to Write19_Item and otherwise writes the base element.
        /// </summary>
        void Write18_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength1)) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)) {
                        // Routed subtypes always get needType true, so their elements are
                        // self-describing even when the caller did not ask for type information.
                        Write48_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength1)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)) {
                        Write19_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength1)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_EmissionWavelength1", @"");
            // Formatting follows the other wavelength writers: the value is converted to double
            // and written invariantly, so 520 appears as "520".
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)o.Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a DetA second excitation-wavelength command; the structure repeats the
        /// first-wavelength writers with the ExcitationWavelength2 classes.
        /// </summary>
        void Write21_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength2", @"");
            // The cast targets FLD_Command_ExcitationWavelength2, the base class that declares
            // Wavelength for this second set of commands.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB second excitation-wavelength writer, reached directly or through Write20_Item.
        /// </summary>
        void Write49_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength2", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Base writer for second excitation-wavelength commands that dispatches DetB and DetA
        /// instances by exact runtime type.
        /// </summary>
        void Write20_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength2)) {
                    // Example: a DetA instance with needType false fails the base and DetB
                    // comparisons and is written by Write21_Item with
                    // xsi:type="FLD_DetA_Command_ExcitationWavelength2".
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)) {
                        Write49_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength2)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)) {
                        Write21_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength2)o, isNullable, true);
                        return;
                    }
                    // Anything that is not one of the three ExcitationWavelength2 classes ends in
                    // an unknown-type exception.
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_ExcitationWavelength2", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)o.Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a DetA second emission-wavelength command with a single Wavelength child.
        /// </summary>
        void Write23_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_EmissionWavelength2", @"");
            // Reads Wavelength through FLD_Command_EmissionWavelength2, so the same formatting
            // applies to both detectors and to the base class.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB second emission-wavelength writer, the counterpart of Write23_Item.
        /// </summary>
        void Write50_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_EmissionWavelength2", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Base writer for second emission-wavelength commands, routing the DetB and DetA subtypes
        /// to Write50_Item and Write23_Item.
        /// </summary>
        void Write22_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength2)) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)) {
                        // Dispatch passes the same element name and namespace along, so a
                        // subtype's element keeps the caller's name and only gains an xsi:type
                        // attribute.
                        Write50_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_EmissionWavelength2)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)) {
                        Write23_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength2)o, isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_EmissionWavelength2", @"");
            // The base element holds the same Wavelength child as the subtypes, so a reader relies
            // on xsi:type alone to choose the class.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)o.Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a DetA third excitation-wavelength command, following the same pattern as the
        /// first and second sets.
        /// </summary>
        void Write25_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_ExcitationWavelength3", @"");
            // The cast goes to FLD_Command_ExcitationWavelength3 to reach the Wavelength property
            // declared for the third set.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB third excitation-wavelength writer, identical to Write25_Item apart from the
        /// accepted class and type name.
        /// </summary>
        void Write51_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetB_Command_ExcitationWavelength3", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Base writer for third excitation-wavelength commands, dispatching DetB to Write51_Item
        /// and DetA to Write25_Item.
        /// </summary>
        void Write24_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_ExcitationWavelength3)) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)) {
                        Write51_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetB_Command_ExcitationWavelength3)o, isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)) {
                        Write25_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_ExcitationWavelength3)o, isNullable, true);
                        return;
                    }
                    // Unknown runtime types are rejected here, as in every other dispatcher,
                    // instead of being written under the base name.
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_Command_ExcitationWavelength3", @"");
            // Only an exact base instance, or any instance when needType is true, is written here
            // with the base xsi:type.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)o.Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a DetA third emission-wavelength command: it accepts only its exact class unless
        /// xsi:type is requested and emits one Wavelength child.
        /// </summary>
        void Write27_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_DetA_Command_EmissionWavelength3)) {
                    throw CreateUnknownTypeException(o);
                }
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"FLD_DetA_Command_EmissionWavelength3", @"");
            // Wavelength is read through FLD_Command_EmissionWavelength3 and formatted
            // invariantly, like every other wavelength value written in this class.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.FLD_Command_EmissionWavelength3)o).Wavelength));
            WriteEndElement(o);
        }
    }


}
