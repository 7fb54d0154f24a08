/*
 * Turns instances of the UVD command classes from the time program data into XML elements, one
 * element per object, using the XmlSerializationWriter base class for all output. Each base
 * command writer checks the object's exact runtime type and, for a DetA or DetB subtype, hands the
 * object to that subtype's writer with needType set to true, so the element carries an xsi:type
 * attribute naming the subtype. Every writer follows the same order: handle null, check the type,
 * open the element, optionally add xsi:type, write at most one child value, then close the
 * element. Mark and Zero commands produce elements with no child content.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData {
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Writes a UVD_DetB_Command_PolarityType as element n in namespace ns. It is reached
        /// directly or from Write128 with needType true, and in the direct case it accepts only
        /// that exact type.
        /// </summary>
        private void Write129_UVD_DetB_Command_PolarityType(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType o, bool isNullable, bool needType) {
            // A null object writes nothing unless the caller marked the member nullable; then an
            // element with xsi:nil set to true stands in for it, so the output can tell an
            // explicit null from an absent member.
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // When needType is false the caller expects exactly this type, so an object of any
            // further derived class is refused rather than written with only the fields this
            // method knows about.
            if (!needType) {
                System.Type t = o.GetType();
                // The comparison is exact type equality, not an is-check, so even a subclass of
                // UVD_DetB_Command_PolarityType fails here and the exception built by
                // CreateUnknownTypeException is thrown.
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            // Passing o hands the object to the base class for the span of this element;
            // WriteEndElement(o) below must receive the same object to close it.
            WriteStartElement(n, ns, o, false, null);
            // The xsi:type attribute has to be written right after the start tag and before any
            // child element, because attributes cannot follow content; its empty namespace matches
            // the empty namespace used for the child elements.
            if (needType) WriteXsiType(@"UVD_DetB_Command_PolarityType", @"");
            // Polarity is read through a cast to UVD_Command_PolarityType, the same type Write128
            // reads it from, so both paths emit the same Polarity child.
            WriteElementStringRaw(@"Polarity", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)o).Polarity));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a UVD_DetA_Command_PolarityType; it matches Write129 apart from the type it
        /// checks and the xsi:type name, so a change to the Polarity output has to be made here, in
        /// Write129 and in Write128.
        /// </summary>
        private void Write132_UVD_DetA_Command_PolarityType(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_PolarityType", @"");
            // The child text comes from XmlConvert, whose formatting does not depend on the
            // current culture, so the output does not change with the machine's regional settings.
            WriteElementStringRaw(@"Polarity", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)o).Polarity));
            WriteEndElement(o);
        }

        /// <summary>
        /// Entry writer for members typed as UVD_Command_PolarityType, which may hold the base
        /// class or either subtype. Example: a UVD_DetA_Command_PolarityType object with needType
        /// false fails the base-type test, matches the DetA test and goes to Write132 with needType
        /// true, which writes element n with xsi:type="UVD_DetA_Command_PolarityType" and its
        /// Polarity child.
        /// </summary>
        private void Write128_UVD_Command_PolarityType(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // When needType is already true the type check and dispatch are skipped, and the
            // attribute written below names UVD_Command_PolarityType whatever the runtime type is.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType))) {
                    // The two subtype tests are independent exact matches, so their order does not
                    // change which writer runs.
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)) {
                        // The return matters: without it the base element would be written as
                        // well, producing two elements for one object.
                        Write132_UVD_DetA_Command_PolarityType(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)) {
                        Write129_UVD_DetB_Command_PolarityType(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                        return;
                    }
                    else {
                        // Any other runtime type, such as a class derived from one of the two
                        // subtypes, stops serialization with the exception from
                        // CreateUnknownTypeException.
                        throw CreateUnknownTypeException(o);
                    }
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_Command_PolarityType", @"");
            // o is already typed as the base class here, so Polarity is read without a cast.
            WriteElementStringRaw(@"Polarity", @"", System.Xml.XmlConvert.ToString(o.Polarity));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a UVD_DetA_Command_RecorderOutputRange under the name Write131_Item; it is
        /// reached from Write130 when the runtime type matches exactly.
        /// </summary>
        private void Write131_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_RecorderOutputRange", @"");
            // RecorderRange is cast to double so the double overload of XmlConvert.ToString
            // formats it: 0.5 becomes "0.5", 2 becomes "2" and positive infinity becomes "INF".
            // WriteElementStringRaw writes that text without escaping, and this format holds only
            // digits, signs, a point, an exponent letter or the INF and NaN words.
            WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)o).RecorderRange));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a UVD_DetB_Command_RecorderOutputRange as Write156_Item; it differs from
        /// Write131_Item only in the accepted type and the xsi:type name.
        /// </summary>
        private void Write156_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_RecorderOutputRange", @"");
            // The value is read through the base class UVD_Command_RecorderOutputRange, so a
            // subtype's element carries the same RecorderRange child as a base-class element.
            WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)o).RecorderRange));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for UVD_Command_RecorderOutputRange; it tests the DetB subtype before DetA,
        /// which has no effect since each test is an exact match. Example: a
        /// UVD_DetB_Command_RecorderOutputRange with needType false goes to Write156_Item, whose
        /// element gets xsi:type="UVD_DetB_Command_RecorderOutputRange".
        /// </summary>
        private void Write130_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange))) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
                        // isNullable is passed on unchanged, but o is known not to be null at this
                        // point, so the subtype writer's null branch is never taken from here.
                        Write156_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
                        Write131_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                        return;
                    }
                    else {
                        throw CreateUnknownTypeException(o);
                    }
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_Command_RecorderOutputRange", @"");
            // A plain base-class instance written with needType false gets no xsi:type attribute,
            // only the RecorderRange child.
            WriteElementStringRaw(@"RecorderRange", @"", System.Xml.XmlConvert.ToString((System.Double)o.RecorderRange));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a UVD_DetA_Command_Response, normally via Write133 with needType true; called
        /// with needType false, it still rejects every type but its own.
        /// </summary>
        private void Write134_UVD_DetA_Command_Response(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_Response", @"");
            // Response is formatted by the XmlConvert overload that matches its declared type,
            // read through UVD_Command_Response.
            WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)o).Response));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write134; the two produce identical child content and differ only in
        /// the xsi:type value.
        /// </summary>
        private void Write152_UVD_DetB_Command_Response(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_Response", @"");
            WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)o).Response));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for UVD_Command_Response objects. With needType false it checks DetB, then
        /// DetA, and otherwise throws, so only a plain UVD_Command_Response reaches the element
        /// writing below.
        /// </summary>
        private void Write133_UVD_Command_Response(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response))) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)) {
                        // The subtype writer gets needType true so that it both skips its own type
                        // check and emits xsi:type, marking the element as the subtype.
                        Write152_UVD_DetB_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)) {
                        Write134_UVD_DetA_Command_Response(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                        return;
                    }
                    else {
                        throw CreateUnknownTypeException(o);
                    }
                }
            }
            // Element n opens with the caller's name, not the class name; the class name appears
            // in the output only through xsi:type.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_Command_Response", @"");
            WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString(o.Response));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a UVD_DetA_Command_Lamp. The element name n comes from the caller, while the
        /// xsi:type string is a literal here, so renaming the class alone would not change that
        /// attribute in the XML.
        /// </summary>
        private void Write136_UVD_DetA_Command_Lamp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_Lamp", @"");
            // Lamp is read through UVD_Command_Lamp and written as one Lamp child in the empty
            // namespace.
            WriteElementStringRaw(@"Lamp", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)o).Lamp));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write136, called from Write135 when the runtime type is exactly
        /// UVD_DetB_Command_Lamp.
        /// </summary>
        private void Write153_UVD_DetB_Command_Lamp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_Lamp", @"");
            WriteElementStringRaw(@"Lamp", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)o).Lamp));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for UVD_Command_Lamp. Example: an object of exactly UVD_Command_Lamp with
        /// needType false passes the first test, skips dispatch and is written as element n with a
        /// Lamp child and no xsi:type.
        /// </summary>
        private void Write135_UVD_Command_Lamp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp))) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)) {
                        Write153_UVD_DetB_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)) {
                        Write136_UVD_DetA_Command_Lamp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                        return;
                    }
                    else {
                        throw CreateUnknownTypeException(o);
                    }
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_Command_Lamp", @"");
            WriteElementStringRaw(@"Lamp", @"", System.Xml.XmlConvert.ToString(o.Lamp));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a UVD_DetB_Command_Mark. The element has no child elements, so the output is only
        /// element n itself, with xsi:type when needType is true.
        /// </summary>
        private void Write138_UVD_DetB_Command_Mark(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_Mark", @"");
            // Nothing is written between start and end; WriteEndElement(o) still has to run so the
            // element is closed and the object handed back.
            WriteEndElement(o);
        }

        /// <summary>
        /// DetA counterpart of Write138, producing an element with no child content.
        /// </summary>
        private void Write151_UVD_DetA_Command_Mark(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_Mark", @"");
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for UVD_Command_Mark; like Write128 it tests DetA before DetB, which gives
        /// the same result as the other order.
        /// </summary>
        private void Write137_UVD_Command_Mark(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark))) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)) {
                        Write151_UVD_DetA_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)) {
                        Write138_UVD_DetB_Command_Mark(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                        return;
                    }
                    else {
                        throw CreateUnknownTypeException(o);
                    }
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_Command_Mark", @"");
            // The base Mark element also has no child content, so one Mark element differs from
            // another only in its name and, when present, its xsi:type.
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a UVD_DetA_Command_Waste with a single Waste child read through
        /// UVD_Command_Waste.
        /// </summary>
        private void Write140_UVD_DetA_Command_Waste(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_Waste", @"");
            WriteElementStringRaw(@"Waste", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)o).Waste));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write140, reached from Write139 with needType true.
        /// </summary>
        private void Write155_UVD_DetB_Command_Waste(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_Waste", @"");
            WriteElementStringRaw(@"Waste", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)o).Waste));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for UVD_Command_Waste. Example: a UVD_DetB_Command_Waste with needType false
        /// goes to Write155 and becomes element n with xsi:type="UVD_DetB_Command_Waste" and a
        /// Waste child.
        /// </summary>
        private void Write139_UVD_Command_Waste(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste))) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)) {
                        Write155_UVD_DetB_Command_Waste(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)) {
                        Write140_UVD_DetA_Command_Waste(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                        return;
                    }
                    else {
                        throw CreateUnknownTypeException(o);
                    }
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_Command_Waste", @"");
            WriteElementStringRaw(@"Waste", @"", System.Xml.XmlConvert.ToString(o.Waste));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a UVD_DetA_Command_Wavelength2; the class names carry the suffix 2, while the
        /// child element is named Wavelength.
        /// </summary>
        private void Write144_UVD_DetA_Command_Wavelength2(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_Wavelength2", @"");
            // The value is cast to double before formatting, so a wavelength of 254 is written as
            // "254" with no decimal point, and 254.5 as "254.5".
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write144, with the same Wavelength child.
        /// </summary>
        private void Write147_UVD_DetB_Command_Wavelength2(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_Wavelength2", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)o).Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for UVD_Command_Wavelength2, testing DetB then DetA and throwing for any
        /// other type that is not exactly the base class.
        /// </summary>
        private void Write143_UVD_Command_Wavelength2(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2))) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)) {
                        Write147_UVD_DetB_Command_Wavelength2(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)) {
                        Write144_UVD_DetA_Command_Wavelength2(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)o, isNullable, true);
                        return;
                    }
                    else {
                        throw CreateUnknownTypeException(o);
                    }
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_Command_Wavelength2", @"");
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)o.Wavelength));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a UVD_DetA_Command_CellTemperature under the name Write146_Item, emitting a
        /// Temperature child.
        /// </summary>
        private void Write146_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_CellTemperature", @"");
            // Temperature goes through the double overload of XmlConvert.ToString; a negative
            // value keeps its sign, so -5 becomes "-5", and NaN becomes "NaN".
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)o).Temperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// DetB counterpart of Write146_Item, named Write154_Item, reached from Write145 with
        /// needType true.
        /// </summary>
        private void Write154_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_CellTemperature", @"");
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)o).Temperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatcher for UVD_Command_CellTemperature. Example: a UVD_DetA_Command_CellTemperature
        /// with needType false fails the base and DetB tests, matches DetA and is written by
        /// Write146_Item with xsi:type="UVD_DetA_Command_CellTemperature".
        /// </summary>
        private void Write145_UVD_Command_CellTemperature(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature))) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
                        Write154_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                        return;
                    }
                    else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
                        Write146_Item(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                        return;
                    }
                    else {
                        throw CreateUnknownTypeException(o);
                    }
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_Command_CellTemperature", @"");
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((System.Double)o.Temperature));
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a UVD_DetB_Command_Zero as element n with no child content, accepting only that
        /// exact type when needType is false and adding xsi:type when it is true.
        /// </summary>
        private void Write149_UVD_DetB_Command_Zero(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Zero))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_Zero", @"");
            WriteEndElement(o);
        }
    }
}
