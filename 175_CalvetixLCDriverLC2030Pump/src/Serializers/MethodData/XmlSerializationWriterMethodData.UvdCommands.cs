/*
 * Turns time-program command objects into XML elements. There are nine command kinds, and each has
 * a base type plus two derived types whose names contain DetA or DetB. A base-type writer checks
 * the object's exact runtime type and passes a DetA or DetB object to that type's writer with
 * needType set to true, so the derived type name lands in an xsi:type attribute. A derived writer
 * opens element n in namespace ns, adds at most one unqualified value child and closes the
 * element. SPD_Plot, Zero and Mark produce empty elements. All output goes through the inherited
 * XmlSerializationWriter state, in start, attribute, child, end order.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes a DetA lamp command as an element named n. When needType is true, the element
        /// also records its concrete type, and that is how Write125_UVD_Command_Lamp calls it. For
        /// example, an object whose type is exactly UVD_DetA_Command_Lamp, written with needType
        /// true, becomes element n with xsi:type="UVD_DetA_Command_Lamp" and one Lamp child.
        /// </summary>
        private void Write126_UVD_DetA_Command_Lamp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp o, bool isNullable, bool needType) {
            // For a null object, an xsi:nil element is written only when the caller marks the slot
            // as nullable. Otherwise nothing at all is written, so the enclosing element simply
            // has no child here.
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Without a requested type attribute, the element cannot say which class it came from,
            // so the object must be exactly this class. The test below compares types for
            // equality, so even a subclass of UVD_DetA_Command_Lamp throws.
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            // Opens the element first. The xsi:type attribute and the Lamp child must come after
            // this call and before WriteEndElement, or they would be attached to the wrong
            // element.
            this.WriteStartElement(n, ns, o, false, null);
            // The type name is passed with an empty namespace, so the attribute holds the bare
            // name without a namespace prefix.
            if (needType) this.WriteXsiType("UVD_DetA_Command_Lamp", "");
            
            // Lamp is declared on UVD_Command_Lamp, so the object is viewed as that base type to
            // read it. XmlConvert produces culture-independent text, and the empty namespace keeps
            // the Lamp child unqualified whatever ns the parent element uses.
            this.WriteElementStringRaw("Lamp", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)o).@Lamp));
            // Closes the element opened above. Passing the same object keeps the start and end
            // calls paired on one object in the base writer.
            WriteEndElement(o);
        }
                           
        /// <summary>
        /// Writes UVD_DetB_Command_Lamp with the same null handling, exact-type check and Lamp
        /// child as the DetA writer. In the output, the two variants differ only in the xsi:type
        /// value.
        /// </summary>
        private void Write145_UVD_DetB_Command_Lamp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetB_Command_Lamp", "");
            
            this.WriteElementStringRaw("Lamp", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)o).@Lamp));
            WriteEndElement(o);
        }
            
        /// <summary>
        /// Entry point for a lamp command typed as the base class. It opens no element itself and
        /// routes DetA and DetB objects to their own writers, which produce the whole element.
        /// </summary>
        private void Write125_UVD_Command_Lamp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // The runtime type decides which writer runs. Each test uses exact equality rather
            // than assignability, so checking DetB before DetA does not change which branch is
            // taken.
            if (!needType) {
                System.Type t = o.GetType();
                // Forwarding with needType true makes the DetB writer skip its own exact-type
                // check and emit xsi:type="UVD_DetB_Command_Lamp", so a reader can tell which
                // derived type was stored. isNullable is passed through, but it has no effect
                // there because o is already known to be non-null.
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)) {
                    this.Write145_UVD_DetB_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Lamp)o, isNullable, true);
                    return;
                }
                // Same forwarding for the DetA variant. For example, a UVD_DetA_Command_Lamp
                // passed here with needType false comes out as element n with
                // xsi:type="UVD_DetA_Command_Lamp" and its Lamp value.
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)) {
                    this.Write126_UVD_DetA_Command_Lamp(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Lamp)o, isNullable, true);
                    return;
                }
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Lamp)) {
                }
                else {
                    // Any other runtime type, including a further subclass of one of the three
                    // types named above, stops serialization with the base writer's unknown-type
                    // exception.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        
        /// <summary>
        /// Writes a DetA response command as element n with a single Response child. Apart from the
        /// type and child names, it follows the same steps as the DetA lamp writer: null check,
        /// exact-type check, start element, optional xsi:type, child, end element.
        /// </summary>
        private void Write128_UVD_DetA_Command_Response(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetA_Command_Response", "");
            
            // Response is declared on UVD_Command_Response, so the object is cast to that type to
            // read it. The value is written as unqualified text from XmlConvert rather than the
            // current culture's formatting.
            this.WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)o).@Response));
            WriteEndElement(o);
        }
                           
        /// <summary>
        /// DetB counterpart of the response writer. When Write127_UVD_Command_Response reaches it,
        /// needType is true, so its exact-type check is skipped and the xsi:type attribute is
        /// written.
        /// </summary>
        private void Write146_UVD_DetB_Command_Response(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetB_Command_Response", "");
            
            this.WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)o).@Response));
            WriteEndElement(o);
        }
            
        /// <summary>
        /// Routes base-typed response commands to the DetB or DetA writer by exact runtime type.
        /// The derived writer, not this method, opens and closes the element.
        /// </summary>
        private void Write127_UVD_Command_Response(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // Both branches forward with needType true, so whichever writer runs adds xsi:type
                // naming the derived class. That attribute is what lets the two otherwise
                // identical element layouts be told apart.
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)) {
                    this.Write146_UVD_DetB_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Response)o, isNullable, true);
                    return;
                }
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)) {
                    this.Write128_UVD_DetA_Command_Response(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Response)o, isNullable, true);
                    return;
                }
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Response)) {
                }
                else {
                    // An object of any other class, even one deriving from a response type, is
                    // rejected here instead of being written without its real type.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        
        /// <summary>
        /// Writes a DetA polarity command as element n, an optional xsi:type attribute and one
        /// Polarity child, in that order.
        /// </summary>
        private void Write130_UVD_DetA_Command_PolarityType(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetA_Command_PolarityType", "");
            
            // Polarity is read through UVD_Command_PolarityType, where it is declared. The text
            // comes from whichever XmlConvert.ToString overload matches the property's type.
            this.WriteElementStringRaw("Polarity", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)o).@Polarity));
            WriteEndElement(o);
        }
                           
        /// <summary>
        /// DetB counterpart of the polarity writer. Its output matches the DetA form except for the
        /// xsi:type value, UVD_DetB_Command_PolarityType.
        /// </summary>
        private void Write147_UVD_DetB_Command_PolarityType(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetB_Command_PolarityType", "");
            
            this.WriteElementStringRaw("Polarity", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)o).@Polarity));
            WriteEndElement(o);
        }
            
        /// <summary>
        /// Dispatches base-typed polarity commands. A DetB object goes to
        /// Write147_UVD_DetB_Command_PolarityType and a DetA object goes to
        /// Write130_UVD_DetA_Command_PolarityType, both with needType true.
        /// </summary>
        private void Write129_UVD_Command_PolarityType(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)) {
                    this.Write147_UVD_DetB_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_PolarityType)o, isNullable, true);
                    return;
                }
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)) {
                    this.Write130_UVD_DetA_Command_PolarityType(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_PolarityType)o, isNullable, true);
                    return;
                }
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_PolarityType)) {
                }
                else {
                    // Any class other than the three polarity types named above raises the
                    // unknown-type exception, and no element is started for it.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        
        /// <summary>
        /// Writes a DetA cell-temperature command, the exact type fixed by the parameter, as
        /// element n with one Temperature child.
        /// </summary>
        private void Write132_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetA_Command_CellTemperature", "");
            
            // Temperature is converted to double before formatting, so XmlConvert.ToString(double)
            // decides the text. It uses the invariant culture with round-trip precision: 37.5 is
            // written as "37.5" even where the current culture uses a decimal comma, and positive
            // infinity is written as "INF".
            this.WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)o).@Temperature));
            WriteEndElement(o);
        }
                           
        /// <summary>
        /// DetB counterpart of the cell-temperature writer. It does the same conversion to double
        /// before formatting.
        /// </summary>
        private void Write148_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetB_Command_CellTemperature", "");
            
            // The same double formatting as the DetA form applies, so a value of 40 is written as
            // "40" with no trailing decimals.
            this.WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)o).@Temperature));
            WriteEndElement(o);
        }
            
        /// <summary>
        /// Chooses between Write148_Item for DetB and Write132_Item for DetA by exact runtime type,
        /// forwarding needType true so the chosen writer records the derived type.
        /// </summary>
        private void Write131_UVD_Command_CellTemperature(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)) {
                    this.Write148_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)) {
                    this.Write132_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_CellTemperature)o, isNullable, true);
                    return;
                }
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_CellTemperature)) {
                }
                else {
                    // Other runtime types, including subclasses of the DetA or DetB
                    // cell-temperature types, end serialization with the unknown-type exception.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        
        /// <summary>
        /// Writes a DetA waste command as element n with one unqualified Waste child. A null object
        /// becomes an xsi:nil element only when isNullable is set.
        /// </summary>
        private void Write134_UVD_DetA_Command_Waste(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetA_Command_Waste", "");
            
            // Waste is declared on UVD_Command_Waste, hence the cast before reading it. The value
            // then goes through XmlConvert for culture-independent text.
            this.WriteElementStringRaw("Waste", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)o).@Waste));
            WriteEndElement(o);
        }
                           
        /// <summary>
        /// DetB counterpart of the waste writer. The exact-type check runs only when needType is
        /// false, which is never the case when Write133_UVD_Command_Waste forwards to it.
        /// </summary>
        private void Write149_UVD_DetB_Command_Waste(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetB_Command_Waste", "");
            
            this.WriteElementStringRaw("Waste", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)o).@Waste));
            WriteEndElement(o);
        }
            
        /// <summary>
        /// Dispatches base-typed waste commands to the DetB or DetA writer, checking exact type
        /// equality in that order.
        /// </summary>
        private void Write133_UVD_Command_Waste(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)) {
                    this.Write149_UVD_DetB_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Waste)o, isNullable, true);
                    return;
                }
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)) {
                    this.Write134_UVD_DetA_Command_Waste(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Waste)o, isNullable, true);
                    return;
                }
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Waste)) {
                }
                else {
                    // Any type outside the three waste types shown here raises the unknown-type
                    // exception.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        
        /// <summary>
        /// Writes a DetA recorder-output-range command as element n with one RecorderRange child,
        /// after the usual null and exact-type checks.
        /// </summary>
        private void Write136_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetA_Command_RecorderOutputRange", "");
            
            // RecorderRange is converted to double before formatting, so a range of 0.5 is written
            // as "0.5" in invariant form. A NaN value would be written as "NaN".
            this.WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)o).@RecorderRange));
            WriteEndElement(o);
        }
                           
        /// <summary>
        /// DetB counterpart of the recorder-range writer. It uses the same double conversion and
        /// the same unqualified RecorderRange child.
        /// </summary>
        private void Write150_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetB_Command_RecorderOutputRange", "");
            
            // Read through UVD_Command_RecorderOutputRange, where RecorderRange is declared, so
            // both derived types share this one property.
            this.WriteElementStringRaw("RecorderRange", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)o).@RecorderRange));
            WriteEndElement(o);
        }
            
        /// <summary>
        /// Routes base-typed recorder-range commands to Write150_Item for DetB or Write136_Item for
        /// DetA. Both calls pass needType true so the derived type is named in xsi:type.
        /// </summary>
        private void Write135_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)) {
                    this.Write150_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)) {
                    this.Write136_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_RecorderOutputRange)o, isNullable, true);
                    return;
                }
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_RecorderOutputRange)) {
                }
                else {
                    // Any other type, including deeper subclasses, raises the unknown-type
                    // exception.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        
        /// <summary>
        /// Writes a DetA SPD_Plot command. This kind carries no value, so the output is an empty
        /// element whose only possible content is the xsi:type attribute.
        /// </summary>
        private void Write138_UVD_DetA_Command_SPD_Plot(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            // With no child to write, the element goes straight from start to end. With needType
            // true the result looks like <n xsi:type="UVD_DetA_Command_SPD_Plot" />.
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetA_Command_SPD_Plot", "");
            
            WriteEndElement(o);
        }
                           
        /// <summary>
        /// DetB counterpart of the SPD_Plot writer, which also produces an empty element. The two
        /// variants differ only in the xsi:type value.
        /// </summary>
        private void Write151_UVD_DetB_Command_SPD_Plot(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetB_Command_SPD_Plot", "");
            
            WriteEndElement(o);
        }
            
        /// <summary>
        /// Dispatches base-typed SPD_Plot commands by exact runtime type. Because the derived
        /// elements are empty, the xsi:type attribute added through needType true is the only thing
        /// that tells DetA output from DetB output.
        /// </summary>
        private void Write137_UVD_Command_SPD_Plot(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                    this.Write151_UVD_DetB_Command_SPD_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                    this.Write138_UVD_DetA_Command_SPD_Plot(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                    return;
                }
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_SPD_Plot)) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        
        /// <summary>
        /// Writes a DetA Zero command as an empty element named n. It has the same null handling
        /// and exact-type check as the value-carrying writers.
        /// </summary>
        private void Write140_UVD_DetA_Command_Zero(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetA_Command_Zero", "");
            
            // No child element is written, so the element closes right after its optional xsi:type
            // attribute.
            WriteEndElement(o);
        }
                           
        /// <summary>
        /// DetB counterpart of the Zero writer. It writes an empty element that, with needType
        /// true, holds only xsi:type="UVD_DetB_Command_Zero".
        /// </summary>
        private void Write152_UVD_DetB_Command_Zero(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetB_Command_Zero", "");
            
            WriteEndElement(o);
        }
            
        /// <summary>
        /// Routes base-typed Zero commands to the DetB or DetA writer. The comparisons are exact,
        /// so a subclass of either derived type falls through to the exception below.
        /// </summary>
        private void Write139_UVD_Command_Zero(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)) {
                    this.Write152_UVD_DetB_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Zero)o, isNullable, true);
                    return;
                }
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)) {
                    this.Write140_UVD_DetA_Command_Zero(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Zero)o, isNullable, true);
                    return;
                }
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Zero)) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        
        /// <summary>
        /// Writes a DetA Mark command as an empty element named n, so the command's presence and
        /// its xsi:type attribute are all that is recorded.
        /// </summary>
        private void Write142_UVD_DetA_Command_Mark(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetA_Command_Mark", "");
            
            // Closing without content gives an empty element such as <n
            // xsi:type="UVD_DetA_Command_Mark" /> when needType is true.
            WriteEndElement(o);
        }
                           
        /// <summary>
        /// DetB counterpart of the Mark writer, with an identical empty layout apart from the
        /// xsi:type value.
        /// </summary>
        private void Write153_UVD_DetB_Command_Mark(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!((t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("UVD_DetB_Command_Mark", "");
            
            WriteEndElement(o);
        }
            
        /// <summary>
        /// Dispatches base-typed Mark commands. A DetB object goes to
        /// Write153_UVD_DetB_Command_Mark and a DetA object goes to Write142_UVD_DetA_Command_Mark,
        /// each with needType true so the element names its derived type.
        /// </summary>
        private void Write141_UVD_Command_Mark(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)) {
                    this.Write153_UVD_DetB_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetB_Command_Mark)o, isNullable, true);
                    return;
                }
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)) {
                    this.Write142_UVD_DetA_Command_Mark(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_DetA_Command_Mark)o, isNullable, true);
                    return;
                }
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.UVD_Command_Mark)) {
                }
                else {
                    // Any runtime type other than the three Mark types named above stops
                    // serialization with the unknown-type exception before any output is written
                    // for it.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
    }
}
