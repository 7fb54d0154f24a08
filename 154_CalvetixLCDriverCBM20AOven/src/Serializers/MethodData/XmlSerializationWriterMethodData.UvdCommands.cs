/*
 * Serializes UV detector time-program commands to XML, covering seven command kinds, each with a
 * detector-A form, a detector-B form and a shared base form. For each kind, a base writer checks
 * the runtime type and passes a detector-A or detector-B instance to that channel's writer with
 * needType set to true. The channel writers write the element, an xsi:type attribute when asked,
 * and for the Lamp, Response, Polarity, CellTemperature, Waste and RecorderOutputRange kinds one
 * child element. That child's value is read through the base type. Every writer handles null the
 * same way: if isNullable is true it writes a nil element, otherwise it writes nothing. The only
 * shared state is the output held by the inherited XmlSerializationWriter.
 */
using System;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.Oven.Serializers.MethodData {

public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {

    /// <summary>
    /// Writes a detector-A lamp command as element n in namespace ns, with a single Lamp child.
    /// Write120_UVD_Command_Lamp calls it with needType true, so a routed call always carries an
    /// xsi:type attribute.
    /// </summary>
    void Write121_UVD_DetA_Command_Lamp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp o, bool isNullable, bool needType) {
        // For a null command, an xsi:nil element is written only when isNullable is true.
        // Otherwise the method returns without output, so the element is missing from the
        // document.
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // When no type attribute is requested, the runtime type must match exactly. An instance of
        // a further subclass would be written without the attribute that identifies it, so it
        // raises an exception instead.
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)) throw CreateUnknownTypeException(o);
        // The object is passed so the base writer can track it until the matching
        // WriteEndElement(o). Keep these two calls paired on every path that writes an element.
        WriteStartElement(n, ns, o, false, null);
        // The attribute uses the class name with an empty namespace, for example
        // xsi:type="UVD_DetA_Command_Lamp". This lets a reader build the detector-A class rather
        // than the base class.
        if (needType) WriteXsiType("UVD_DetA_Command_Lamp", "");
        // Lamp is read through a cast to the base lamp command. XmlConvert turns it into
        // culture-invariant text, and the Raw call writes that text without escaping. The child
        // element has an empty namespace even when ns is not empty.
        WriteElementStringRaw("Lamp", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)o).Lamp));
        WriteEndElement(o);
    }

    /// <summary>
    /// Matches the detector-A lamp writer line for line; only the accepted runtime type and the
    /// xsi:type name differ. Edit the two together so their XML differs only in that attribute.
    /// </summary>
    void Write140_UVD_DetB_Command_Lamp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("UVD_DetB_Command_Lamp", "");
        WriteElementStringRaw("Lamp", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)o).Lamp));
        WriteEndElement(o);
    }

    /// <summary>
    /// Routes a lamp command to the writer for its concrete channel class, based on the exact
    /// runtime type.
    /// </summary>
    void Write120_UVD_Command_Lamp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // Routing happens only when the caller has not asked for a type attribute. Each channel
        // writer is then called with needType true, so its element names the concrete class.
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)) {
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)) {
                // Detector B is tested before detector A. Because the tests use exact type
                // equality, this order does not change which branch runs.
                Write140_UVD_DetB_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)) {
                // Any runtime type other than the three tested here, such as a subclass of a
                // channel-specific command, reaches the exception below.
                Write121_UVD_DetA_Command_Lamp(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }

    /// <summary>
    /// Writes a detector-A response command. It uses the same null, exact-type and xsi:type steps
    /// as the lamp writers, and its payload is one Response child.
    /// </summary>
    void Write123_UVD_DetA_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("UVD_DetA_Command_Response", "");
        // Response is read through the base response type and converted with XmlConvert. The text
        // is written raw under an unqualified Response element.
        WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)o).Response));
        WriteEndElement(o);
    }

    /// <summary>
    /// Detector-B copy of the response writer. Only the type check and the xsi:type name
    /// "UVD_DetB_Command_Response" differ.
    /// </summary>
    void Write141_UVD_DetB_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("UVD_DetB_Command_Response", "");
        WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)o).Response));
        WriteEndElement(o);
    }

    /// <summary>
    /// Dispatches response commands the same way the lamp dispatcher does: exact runtime type
    /// decides the writer, and unknown types throw.
    /// </summary>
    void Write122_UVD_Command_Response(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)) {
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)) {
                // The channel writer receives isNullable unchanged. Its own null check cannot
                // trigger here, because o was already checked above.
                Write141_UVD_DetB_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)) {
                Write123_UVD_DetA_Command_Response(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }

    /// <summary>
    /// Writes a detector-A polarity command, with the value in a single Polarity child element.
    /// </summary>
    void Write125_UVD_DetA_Command_PolarityType(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("UVD_DetA_Command_PolarityType", "");
        // Polarity comes from the base polarity type. A value set on either channel class is
        // therefore written under the same child name.
        WriteElementStringRaw("Polarity", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)o).Polarity));
        WriteEndElement(o);
    }

    /// <summary>
    /// Detector-B version of the polarity writer. It rejects any runtime type that is not exactly
    /// UVD_DetB_Command_PolarityType.
    /// </summary>
    void Write142_UVD_DetB_Command_PolarityType(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("UVD_DetB_Command_PolarityType", "");
        WriteElementStringRaw("Polarity", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)o).Polarity));
        WriteEndElement(o);
    }

    /// <summary>
    /// Routes polarity commands by exact runtime type to the detector-B or detector-A writer.
    /// </summary>
    void Write124_UVD_Command_PolarityType(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)) {
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)) {
                // Passing needType as true tells the detector-B writer to skip its own exact-type
                // check and add the xsi:type attribute.
                Write142_UVD_DetB_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)) {
                Write125_UVD_DetA_Command_PolarityType(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }

    /// <summary>
    /// Writes a detector-A cell-temperature command, with one Temperature child element.
    /// </summary>
    void Write127_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("UVD_DetA_Command_CellTemperature", "");
        // Temperature is cast to double before conversion, so it is written as an invariant
        // double. For example, 40 becomes "40" and 37.5 becomes "37.5", and infinities appear as
        // "INF" or "-INF".
        WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)o).Temperature));
        WriteEndElement(o);
    }

    /// <summary>
    /// Detector-B cell-temperature writer. Its output matches the detector-A writer apart from the
    /// xsi:type name.
    /// </summary>
    void Write143_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("UVD_DetB_Command_CellTemperature", "");
        // Uses the same double cast as the detector-A writer, so both channels format the
        // temperature the same way.
        WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)o).Temperature));
        WriteEndElement(o);
    }

    /// <summary>
    /// Dispatches cell-temperature commands to Write143_Item for detector B or Write127_Item for
    /// detector A, based on exact runtime type.
    /// </summary>
    void Write126_UVD_Command_CellTemperature(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)) {
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
                // Write143_Item is the detector-B cell-temperature writer. With needType true it
                // skips its exact-type check and writes the attribute.
                Write143_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
                Write127_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }

    /// <summary>
    /// Writes a detector-A waste command, with the value in a single Waste child read through the
    /// base waste type.
    /// </summary>
    void Write129_UVD_DetA_Command_Waste(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("UVD_DetA_Command_Waste", "");
        // The value is converted with XmlConvert, so its text does not depend on the current
        // culture.
        WriteElementStringRaw("Waste", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)o).Waste));
        WriteEndElement(o);
    }

    /// <summary>
    /// Detector-B waste writer, identical to the detector-A one except for the type it accepts and
    /// the xsi:type name.
    /// </summary>
    void Write144_UVD_DetB_Command_Waste(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("UVD_DetB_Command_Waste", "");
        WriteElementStringRaw("Waste", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)o).Waste));
        WriteEndElement(o);
    }

    /// <summary>
    /// Routes waste commands to the matching channel writer by exact runtime type.
    /// </summary>
    void Write128_UVD_Command_Waste(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)) {
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)) {
                // The element name n and namespace ns are passed through unchanged. The concrete
                // class is recorded only in the xsi:type attribute, not in the element name.
                Write144_UVD_DetB_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)) {
                Write129_UVD_DetA_Command_Waste(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }

    /// <summary>
    /// Writes a detector-A recorder-output-range command, with one RecorderRange child.
    /// </summary>
    void Write131_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("UVD_DetA_Command_RecorderOutputRange", "");
        // RecorderRange is widened to double before conversion, as with cell temperature. A range
        // of 1 is written as "1" and 0.5 as "0.5".
        WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)o).RecorderRange));
        WriteEndElement(o);
    }

    /// <summary>
    /// Detector-B recorder-range writer. It differs from Write131_Item only in the accepted type
    /// and the xsi:type name.
    /// </summary>
    void Write145_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("UVD_DetB_Command_RecorderOutputRange", "");
        WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)o).RecorderRange));
        WriteEndElement(o);
    }

    /// <summary>
    /// Dispatches recorder-range commands to Write145_Item for detector B or Write131_Item for
    /// detector A.
    /// </summary>
    void Write130_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)) {
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
                // When routed, the channel writer emits
                // xsi:type="UVD_DetB_Command_RecorderOutputRange". A reader can then rebuild the
                // detector-B class from an element declared as the base type.
                Write145_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
                Write131_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }

    /// <summary>
    /// Writes a detector-A spectrum-plot command. It has no payload, so the element has no children
    /// and may carry only an xsi:type attribute.
    /// </summary>
    void Write133_UVD_DetA_Command_SPD_Plot(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("UVD_DetA_Command_SPD_Plot", "");
        WriteEndElement(o);
    }

    /// <summary>
    /// Detector-B spectrum-plot writer. Like the detector-A one, it writes an element with no
    /// children.
    /// </summary>
    void Write146_UVD_DetB_Command_SPD_Plot(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("UVD_DetB_Command_SPD_Plot", "");
        WriteEndElement(o);
    }

    /// <summary>
    /// Routes spectrum-plot commands by exact runtime type. Since there is no payload, the routed
    /// element differs between channels only in its xsi:type attribute.
    /// </summary>
    void Write132_UVD_Command_SPD_Plot(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)) {
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                // Detector B is tested first, as in every dispatcher in this class.
                Write146_UVD_DetB_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                Write133_UVD_DetA_Command_SPD_Plot(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }

    /// <summary>
    /// Writes a detector-A zero command as an element with no children. The xsi:type attribute is
    /// the only thing that separates it from the detector-B form.
    /// </summary>
    void Write135_UVD_DetA_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("UVD_DetA_Command_Zero", "");
        WriteEndElement(o);
    }

    /// <summary>
    /// Detector-B zero writer. It rejects subclasses when no type attribute is requested.
    /// </summary>
    void Write147_UVD_DetB_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("UVD_DetB_Command_Zero", "");
        WriteEndElement(o);
    }

    /// <summary>
    /// Dispatches zero commands to the channel writer that matches the exact runtime type, and
    /// throws for any other type.
    /// </summary>
    void Write134_UVD_Command_Zero(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)) {
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)) {
                // needType is forced to true, so the channel is recorded as
                // xsi:type="UVD_DetB_Command_Zero".
                Write147_UVD_DetB_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)) {
                Write135_UVD_DetA_Command_Zero(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }

    /// <summary>
    /// Writes a detector-A mark command. Like zero and spectrum-plot, it has no payload and writes
    /// an element with no children.
    /// </summary>
    void Write137_UVD_DetA_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("UVD_DetA_Command_Mark", "");
        WriteEndElement(o);
    }

    /// <summary>
    /// Detector-B mark writer, with the same null, type-check and xsi:type steps as every other
    /// channel writer here.
    /// </summary>
    void Write148_UVD_DetB_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)) throw CreateUnknownTypeException(o);
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("UVD_DetB_Command_Mark", "");
        WriteEndElement(o);
    }

    /// <summary>
    /// Routes mark commands to the detector-B or detector-A writer by exact runtime type. Any other
    /// type throws.
    /// </summary>
    void Write136_UVD_Command_Mark(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark o, bool isNullable, bool needType) {
        if ((object)o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)) {
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)) {
                // The concrete writer repeats the null check, but o is known to be non-null at
                // this point, so it always writes an element.
                Write148_UVD_DetB_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)) {
                // After a channel writer returns, this method returns at once, so exactly one
                // element is written for the command.
                Write137_UVD_DetA_Command_Mark(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }
}
}
