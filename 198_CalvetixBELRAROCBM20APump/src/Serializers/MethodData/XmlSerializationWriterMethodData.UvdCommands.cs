/*
 * Writes UVD time-program command objects as XML elements through the XmlSerializationWriter base,
 * with one writer per command class. Each family has a base-class writer and writers for its DetA
 * and DetB subclasses. The base writer checks the object's exact runtime type and, for a subclass,
 * hands off to that subclass's writer with needType set, so the output carries an xsi:type
 * attribute naming the subclass. Every writer follows the same order: handle null, check the type,
 * open the element, add xsi:type if asked, write the single value child (none for the Mark
 * commands), then close the element. Values are formatted with XmlConvert, so the text does not
 * depend on the current culture.
 */
namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData {
    using System.Xml;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
    
    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes a UVD_DetA_Command_Wavelength1 as element n in namespace ns. It is reached
        /// directly, or from Write121_UVD_Command_Wavelength1, which passes needType true once it
        /// has matched this exact type. As in every writer here, isNullable decides whether a null
        /// object becomes a nil element or nothing, and needType asks for the xsi:type attribute.
        /// </summary>
        private void Write137_UVD_DetA_Command_Wavelength1(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1 o, bool isNullable, bool needType) {
            // A null object produces an element marked xsi:nil="true" only when isNullable is
            // true; otherwise nothing is emitted and the surrounding output simply lacks this
            // element.
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                // Returning here also skips the type check, so a null is never rejected.
                return;
            }
            // When no xsi:type is to be written, the object must be exactly this class; any
            // derived class would otherwise be written as if it were this class, so it is rejected
            // instead. With needType true the check is skipped, which is how the base writer calls
            // in.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            // The object is passed to WriteStartElement and again to WriteEndElement, so the two
            // calls must stay paired on every path that opens the element.
            this.WriteStartElement(n, ns, o, false, null);
            // xsi:type is an attribute, so it must be written right after the start tag and before
            // any child element.
            if ((needType == true)) {
                // The type name is given with an empty namespace, as are the child element names
                // in this writer.
                this.WriteXsiType("UVD_DetA_Command_Wavelength1", "");
            }
            // Wavelength is read through a cast to the base class UVD_Command_Wavelength1,
            // converted to double and formatted with XmlConvert; for example, 254 becomes
            // <Wavelength>254</Wavelength>. The Raw variant writes the formatted text as given,
            // without escaping.
            this.WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)(o)).Wavelength))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes any UVD_Command_Wavelength1, including its DetA and DetB subclasses, as element
        /// n. Trace: a DetA instance with Wavelength 254 and needType false fails the exact-type
        /// test, matches the DetA branch and goes to Write137 with needType true, producing &lt;n
        /// xsi:type="UVD_DetA_Command_Wavelength1"&gt;&lt;Wavelength&gt;254&lt;/Wavelength&gt;&lt;/n&gt;.
        /// A plain base instance falls through and is written here without xsi:type.
        /// </summary>
        private void Write121_UVD_Command_Wavelength1(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1 o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1))) {
                    // The tests compare exact types, so the order of the DetA and DetB checks does
                    // not matter, and a class derived from either one fails both tests and reaches
                    // the exception. The caller's isNullable is passed on, although o is already
                    // known to be non-null at this point.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1))) {
                        // The subclass writer is called with needType true, which skips its own
                        // exact-type test and makes it emit xsi:type.
                        this.Write137_UVD_DetA_Command_Wavelength1(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1))) {
                        this.Write122_UVD_DetB_Command_Wavelength1(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)(o)), isNullable, true);
                        return;
                    }
                    // Any other subclass of UVD_Command_Wavelength1 ends here before anything is
                    // written, so a failed call leaves no partial element behind.
                    throw this.CreateUnknownTypeException(o);
                }
            }
            // Reached only for an object of exactly this class, or for any object when the caller
            // asked for needType.
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_Command_Wavelength1", "");
            }
            // No cast is needed here because o already has the base type that Wavelength is read
            // from; the double conversion matches the subclass writers, so all three produce the
            // same text for the same value.
            this.WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(o.Wavelength))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a UVD_DetB_Command_PolarityType, either directly or via
        /// Write123_UVD_Command_PolarityType with needType true. It mirrors the DetA polarity
        /// writer apart from the type name in xsi:type.
        /// </summary>
        private void Write124_UVD_DetB_Command_PolarityType(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // The same exact-type check as in the other leaf writers: a class derived from DetB is
            // accepted only when needType is true.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_DetB_Command_PolarityType", "");
            }
            // Polarity is read through the base class and passed straight to XmlConvert.ToString
            // without a double cast, so the overload, and with it the text format, follows the
            // property's declared type.
            this.WriteElementStringRaw("Polarity", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)(o)).Polarity));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a UVD_DetA_Command_PolarityType. The body matches Write124 except for the checked
        /// type and the xsi:type name, so a change to the Polarity element has to be made in both
        /// writers and in Write123 as well.
        /// </summary>
        private void Write127_UVD_DetA_Command_PolarityType(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_DetA_Command_PolarityType", "");
            }
            this.WriteElementStringRaw("Polarity", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType)(o)).Polarity));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatches a UVD_Command_PolarityType to the DetA or DetB writer when the runtime type
        /// is one of those, and otherwise writes the base class itself. The subclass writers are
        /// called with needType true, so a subclass element always carries xsi:type, and that
        /// attribute is the only part of the output that differs between DetA and DetB, since both
        /// write the same Polarity child.
        /// </summary>
        private void Write123_UVD_Command_PolarityType(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_PolarityType))) {
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType))) {
                        this.Write127_UVD_DetA_Command_PolarityType(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_PolarityType)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType))) {
                        this.Write124_UVD_DetB_Command_PolarityType(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_PolarityType)(o)), isNullable, true);
                        return;
                    }
                    // Any other subclass of the base is rejected rather than written in the
                    // base-class shape.
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_Command_PolarityType", "");
            }
            // For the base class the property is read directly; the element name Polarity is the
            // same in all three polarity writers.
            this.WriteElementStringRaw("Polarity", "", System.Xml.XmlConvert.ToString(o.Polarity));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a UVD_DetA_Command_RecorderOutputRange. Like the other leaf writers it accepts
        /// only this exact type unless needType is true, and it writes a single RecorderRange
        /// child.
        /// </summary>
        private void Write126_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_DetA_Command_RecorderOutputRange", "");
            }
            // RecorderRange is taken through the base class, converted to double and formatted
            // with XmlConvert, so a range of 0.5 is written as 0.5 whatever the machine's decimal
            // separator is.
            this.WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)(o)).RecorderRange))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Same as Write126_Item but for the DetB recorder range type; only the checked type and
        /// the xsi:type name differ.
        /// </summary>
        private void Write151_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_DetB_Command_RecorderOutputRange", "");
            }
            this.WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange)(o)).RecorderRange))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for the recorder output range family. Unlike the wavelength writers it tests
        /// DetB before DetA; because each test is exact equality, each subclass still reaches its
        /// own writer, Write151_Item for DetB and Write126_Item for DetA.
        /// </summary>
        private void Write125_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_RecorderOutputRange))) {
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange))) {
                        this.Write151_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange))) {
                        this.Write126_Item(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)(o)), isNullable, true);
                        return;
                    }
                    // Reached for a runtime type that derives from the base but is neither DetA
                    // nor DetB.
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_Command_RecorderOutputRange", "");
            }
            // RecorderRange goes through the same double conversion as in the two subclass
            // writers, so a given value gives the same text whichever writer handles it.
            this.WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString(((double)(o.RecorderRange))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a UVD_DetA_Command_Response with a single Response child, read through the base
        /// class UVD_Command_Response.
        /// </summary>
        private void Write129_UVD_DetA_Command_Response(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_DetA_Command_Response", "");
            }
            // As with Polarity, Response goes to XmlConvert.ToString without a double cast, so its
            // text form follows the property's own type.
            this.WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)(o)).Response));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB counterpart of Write129; the two differ only in the checked type and the xsi:type
        /// name.
        /// </summary>
        private void Write147_UVD_DetB_Command_Response(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_DetB_Command_Response", "");
            }
            this.WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response)(o)).Response));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for the response family. It sends DetB instances to Write147 and DetA
        /// instances to Write129, each with needType true, and writes plain base instances itself,
        /// adding xsi:type only if the caller asked for it.
        /// </summary>
        private void Write128_UVD_Command_Response(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Response))) {
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response))) {
                        this.Write147_UVD_DetB_Command_Response(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Response)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response))) {
                        this.Write129_UVD_DetA_Command_Response(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Response)(o)), isNullable, true);
                        return;
                    }
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_Command_Response", "");
            }
            this.WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(o.Response));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a UVD_DetA_Command_Lamp with one Lamp child, read through the base class
        /// UVD_Command_Lamp and formatted by the XmlConvert overload for its type.
        /// </summary>
        private void Write131_UVD_DetA_Command_Lamp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_DetA_Command_Lamp", "");
            }
            this.WriteElementStringRaw("Lamp", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)(o)).Lamp));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB counterpart of Write131. The element layout is the same, so only the xsi:type value
        /// separates the two in the output.
        /// </summary>
        private void Write148_UVD_DetB_Command_Lamp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_DetB_Command_Lamp", "");
            }
            this.WriteElementStringRaw("Lamp", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp)(o)).Lamp));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for the lamp family. It checks DetB first and then DetA, and any other
        /// derived type throws before output starts.
        /// </summary>
        private void Write130_UVD_Command_Lamp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Lamp))) {
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp))) {
                        this.Write148_UVD_DetB_Command_Lamp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Lamp)(o)), isNullable, true);
                        // This return matters: without it the base writer would go on to write a
                        // second element for the same object.
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp))) {
                        this.Write131_UVD_DetA_Command_Lamp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Lamp)(o)), isNullable, true);
                        return;
                    }
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_Command_Lamp", "");
            }
            this.WriteElementStringRaw("Lamp", "", System.Xml.XmlConvert.ToString(o.Lamp));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a UVD_DetB_Command_Mark as an element with no children. The command carries no
        /// value, so the element name and, when needType is true, the xsi:type attribute make up
        /// its whole content.
        /// </summary>
        private void Write133_UVD_DetB_Command_Mark(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_DetB_Command_Mark", "");
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// DetA counterpart of Write133, equally empty apart from the element and the optional
        /// xsi:type.
        /// </summary>
        private void Write146_UVD_DetA_Command_Mark(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_DetA_Command_Mark", "");
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for the mark family. No writer in this family writes a child, so a DetA
        /// mark, a DetB mark and a base mark differ in the output only by xsi:type; a base instance
        /// written with needType false becomes a bare element with neither attribute nor content.
        /// </summary>
        private void Write132_UVD_Command_Mark(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Mark))) {
                    // DetA is tested before DetB here, the reverse of the lamp and waste writers.
                    // The result is the same because each test is an exact match.
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark))) {
                        this.Write146_UVD_DetA_Command_Mark(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Mark)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark))) {
                        this.Write133_UVD_DetB_Command_Mark(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Mark)(o)), isNullable, true);
                        return;
                    }
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_Command_Mark", "");
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a UVD_DetA_Command_Waste with a single Waste child, read through the base class
        /// UVD_Command_Waste.
        /// </summary>
        private void Write135_UVD_DetA_Command_Waste(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_DetA_Command_Waste", "");
            }
            // Waste, like Polarity, Response and Lamp, is handed to XmlConvert.ToString without
            // conversion, so the overload chosen at compile time fixes its text form.
            this.WriteElementStringRaw("Waste", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)(o)).Waste));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB counterpart of Write135, differing only in the checked type and the xsi:type name.
        /// </summary>
        private void Write150_UVD_DetB_Command_Waste(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_DetB_Command_Waste", "");
            }
            this.WriteElementStringRaw("Waste", "", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste)(o)).Waste));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for the waste family: DetB goes to Write150, DetA goes to Write135, the
        /// exact base type is written here, and any other runtime type throws.
        /// </summary>
        private void Write134_UVD_Command_Waste(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Waste))) {
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste))) {
                        this.Write150_UVD_DetB_Command_Waste(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Waste)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste))) {
                        this.Write135_UVD_DetA_Command_Waste(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Waste)(o)), isNullable, true);
                        return;
                    }
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_Command_Waste", "");
            }
            this.WriteElementStringRaw("Waste", "", System.Xml.XmlConvert.ToString(o.Waste));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a UVD_DetA_Command_Wavelength2. Its child element is the same as in the
        /// Wavelength1 writers, so the difference between a Wavelength1 and a Wavelength2 command
        /// with the same value rests on the element name n and the xsi:type value.
        /// </summary>
        private void Write139_UVD_DetA_Command_Wavelength2(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_DetA_Command_Wavelength2", "");
            }
            // Same conversion as for Wavelength1: cast to UVD_Command_Wavelength2, then to double,
            // then through XmlConvert, so 254.5 is written as 254.5.
            this.WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)(o)).Wavelength))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// DetB counterpart of Write139, differing only in the checked type and the xsi:type name.
        /// </summary>
        private void Write142_UVD_DetB_Command_Wavelength2(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_DetB_Command_Wavelength2", "");
            }
            this.WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2)(o)).Wavelength))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Base writer for the second wavelength family. It dispatches DetB to Write142 and DetA to
        /// Write139, both with needType true, before falling back to writing the base class itself.
        /// </summary>
        private void Write138_UVD_Command_Wavelength2(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2 o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength2))) {
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2))) {
                        this.Write142_UVD_DetB_Command_Wavelength2(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength2)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2))) {
                        this.Write139_UVD_DetA_Command_Wavelength2(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength2)(o)), isNullable, true);
                        return;
                    }
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_Command_Wavelength2", "");
            }
            this.WriteElementStringRaw("Wavelength", "", System.Xml.XmlConvert.ToString(((double)(o.Wavelength))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a UVD_DetA_Command_CellTemperature with a single Temperature child. Like the
        /// other leaf writers it rejects any other runtime type unless needType is true.
        /// </summary>
        private void Write141_Item(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_CellTemperature))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType("UVD_DetA_Command_CellTemperature", "");
            }
            // Temperature is read through the base class UVD_Command_CellTemperature, converted to
            // double and formatted by XmlConvert, so 40 is written as
            // <Temperature>40</Temperature>.
            this.WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_CellTemperature)(o)).Temperature))));
            this.WriteEndElement(o);
        }
    }
}
