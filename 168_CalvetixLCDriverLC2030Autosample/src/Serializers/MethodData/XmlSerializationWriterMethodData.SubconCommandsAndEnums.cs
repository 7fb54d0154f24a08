/*
 * Serializes subcontroller time-program command objects to XML, and maps several enums to the text
 * used in the XML. Write207_Subcon_Command is the widest entry point: it reads the object's
 * runtime type and passes the object to the writer for that exact type, with needType set to true.
 * The leaf writers then emit one element carrying an xsi:type attribute and a single child value
 * (Valve, SolenoidValve or DegassingUnitState) read through the intermediate base class. The
 * intermediate writers (Write191, Write193, Write195, Write197, Write199, Write201) use the same
 * type test to reach the A and B leaves. Each enum writer turns a defined member into its own name
 * and throws on any other numeric value.
 */
#pragma warning disable 1591

namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml;
    using System.Globalization;
    
    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes a SubconA_Command_ValveA_Position as one element named n in namespace ns. It is
        /// reached from Write191 and Write207 with needType true, so those calls always add
        /// xsi:type.
        /// </summary>
        private void Write192_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position o, bool isNullable, bool needType) {
            // A null object produces either an xsi:nil element or no output at all, depending on
            // isNullable. The caller's flag decides whether an absent command stays visible in the
            // XML.
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // When no type tag is requested, the runtime type must be exactly this class. A
            // subclass would otherwise be written without an xsi:type tag and could not be told
            // apart when read back, so it is rejected with an exception.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) {
                throw this.CreateUnknownTypeException(o);
            }
            // The object passed here is passed again to WriteEndElement below, so the start and
            // end calls must stay paired on the same instance.
            this.WriteStartElement(n, ns, o, false, null);
            // The xsi:type value uses an empty namespace. It must match the name the reading side
            // expects for this class, or the element cannot be mapped back to the derived type.
            if (needType) this.WriteXsiType("SubconA_Command_ValveA_Position", "");
            // Valve is declared on the base Subcon_Command_ValveA_Position, hence the cast.
            // XmlConvert produces culture-independent text, and the raw write emits that text
            // without further escaping.
            this.WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o).Valve));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the B-side counterpart of Write192. The element name, namespace and Valve child
        /// follow the same rules; only the xsi:type name differs. The xsi:type name is what
        /// separates the A and B variants in the output, because their content is identical.
        /// </summary>
        private void Write203_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("SubconB_Command_ValveA_Position", "");
            // The Valve value is reached through the same shared base class as in the A variant,
            // so both variants serialize it identically.
            this.WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o).Valve));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatches a Subcon_Command_ValveA_Position by its runtime type. The B and A subclasses
        /// go to their leaf writers, and an unknown subclass throws. An instance of exactly this
        /// base type matches the empty first branch and writes nothing. When needType is true, the
        /// whole type check is skipped and the method also writes nothing.
        /// </summary>
        private void Write191_Subcon_Command_ValveA_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Type tests run only when the caller has not already asked for a type tag. This is
            // the path used when the declared member type is this base class.
            if (!needType) {
                System.Type t = o.GetType();
                // The comparisons test exact type equality rather than assignability, so each
                // runtime type matches at most one branch and the order of the branches does not
                // change the result.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) {
                    // needType is forced to true so that the leaf writer emits xsi:type and
                    // accepts the object without repeating the exact-type check.
                    this.Write203_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) {
                    this.Write192_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)o), isNullable, true);
                    return;
                }
                else {
                    // Any subclass not listed above ends here. A new Valve A subclass needs its
                    // own branch and leaf writer, or serializing it throws.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes the A variant of the Valve B command. The null handling, exact-type check,
        /// xsi:type and Valve child all follow the same steps as Write192.
        /// </summary>
        private void Write194_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("SubconA_Command_ValveB_Position", "");
            // Reads Valve through Subcon_Command_ValveB_Position, the base class shared with
            // Write204, so the A and B outputs differ only in their xsi:type.
            this.WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o).Valve));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the B variant of the Valve B command. Write193 and Write207 reach it with
        /// needType true.
        /// </summary>
        private void Write204_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("SubconB_Command_ValveB_Position", "");
            this.WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o).Valve));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Routes Subcon_Command_ValveB_Position objects to Write204 or Write194 by exact runtime
        /// type. An instance of exactly the base type, or a call with needType true, produces no
        /// output.
        /// </summary>
        private void Write193_Subcon_Command_ValveB_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) {
                    // The downcast cannot fail, because the branch is entered only after an exact
                    // type match.
                    this.Write204_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) {
                    this.Write194_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)o), isNullable, true);
                    return;
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes the A variant of the Valve C command, with Valve read through
        /// Subcon_Command_ValveC_Position.
        /// </summary>
        private void Write196_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("SubconA_Command_ValveC_Position", "");
            this.WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o).Valve));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the B variant of the Valve C command. Apart from the xsi:type name, its output is
        /// identical to Write196.
        /// </summary>
        private void Write205_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("SubconB_Command_ValveC_Position", "");
            this.WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o).Valve));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Routes Valve C commands the same way Write191 routes Valve A commands, and an unknown
        /// subclass ends in the exception at the final branch.
        /// </summary>
        private void Write195_Subcon_Command_ValveC_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) {
                    this.Write205_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) {
                    this.Write196_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)o), isNullable, true);
                    return;
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes the A variant of the Valve D command. A runtime subclass of this type is rejected
        /// unless needType is true.
        /// </summary>
        private void Write198_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("SubconA_Command_ValveD_Position", "");
            this.WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o).Valve));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the B variant of the Valve D command, with the same Valve child as Write198.
        /// </summary>
        private void Write206_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("SubconB_Command_ValveD_Position", "");
            this.WriteElementStringRaw("Valve", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o).Valve));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Routes Valve D commands by exact runtime type to Write206 or Write198. The exact base
        /// type falls through with no element written.
        /// </summary>
        private void Write197_Subcon_Command_ValveD_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) {
                    this.Write206_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) {
                    this.Write198_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)o), isNullable, true);
                    return;
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes the A variant of the solenoid valve command. Unlike the Valve writers, it has no
        /// B counterpart in this dispatch.
        /// </summary>
        private void Write200_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("SubconA_Command_SolenoidValve_Position", "");
            // SolenoidValve goes through WriteElementString, not the raw variant used for the
            // numeric-style values above. WriteElementString takes a string and escapes it, so
            // characters such as < or & in the value are written safely as XML text.
            this.WriteElementString("SolenoidValve", "", ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o).SolenoidValve);
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for Subcon_Command_SolenoidValve_Position. Only the SubconA subclass is
        /// recognized; every other subclass throws, and the exact base type writes nothing.
        /// </summary>
        private void Write199_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                    this.Write200_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)o), isNullable, true);
                    return;
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Writes the A variant of the degassing unit command. Its single child element,
        /// DegassingUnitState, is read through the base Subcon_Command_DegassingUnitMode.
        /// </summary>
        private void Write202_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                throw this.CreateUnknownTypeException(o);
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType("SubconA_Command_DegassingUnitMode", "");
            // As with Valve, the value is formatted by XmlConvert and written raw. The child
            // element name differs from the property owner's class name, so the reader must expect
            // DegassingUnitState.
            this.WriteElementStringRaw("DegassingUnitState", "", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)o).DegassingUnitState));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for degassing unit commands. Only SubconA_Command_DegassingUnitMode leads to
        /// output; other subclasses throw.
        /// </summary>
        private void Write201_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                    this.Write202_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)o), isNullable, true);
                    return;
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Top-level writer for any Subcon_Command. It checks every known subclass, including the A
        /// and B leaves directly, so a leaf never has to pass through its intermediate dispatcher.
        /// For example, a SubconB_Command_ValveC_Position object goes straight to Write205 and
        /// produces one element with xsi:type SubconB_Command_ValveC_Position and a Valve child.
        /// </summary>
        private void Write207_Subcon_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // An object whose runtime type is exactly Subcon_Command carries no command data,
                // and this branch emits nothing for it.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
                    // Intermediate classes are passed to their own dispatchers with needType true,
                    // which skips the dispatcher's type test. The call therefore returns without
                    // writing an element for an instance of exactly that intermediate class.
                    this.Write201_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                    this.Write202_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
                    this.Write199_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                    this.Write200_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)) {
                    // The Valve D family appears as three separate exact-type branches: the
                    // intermediate class and its B and A subclasses. Adding a subclass requires a
                    // branch here as well as in Write197.
                    this.Write197_Subcon_Command_ValveD_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) {
                    this.Write206_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) {
                    this.Write198_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)) {
                    this.Write195_Subcon_Command_ValveC_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) {
                    this.Write205_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) {
                    this.Write196_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)) {
                    this.Write193_Subcon_Command_ValveB_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) {
                    this.Write204_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) {
                    this.Write194_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)) {
                    this.Write191_Subcon_Command_ValveA_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) {
                    this.Write203_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) {
                    this.Write192_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)o), isNullable, true);
                    return;
                }
                else {
                    // Reached for any command subclass not listed above, so every new command type
                    // must be registered in this chain before it can be serialized.
                    throw this.CreateUnknownTypeException(o);
                }
            }
        }
        
        /// <summary>
        /// Converts an EnumPlateType to the text stored in the XML, which is the member name
        /// unchanged. For example, MTP_384 becomes "MTP_384" and Vial_1p5mL becomes "Vial_1p5mL".
        /// </summary>
        private string Write4_EnumPlateType(Calvetix.LCDriver.CommonData.EnumPlateType v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumPlateType.None: s = @"None"; break;
                case Calvetix.LCDriver.CommonData.EnumPlateType.MTP_96: s = @"MTP_96"; break;
                case Calvetix.LCDriver.CommonData.EnumPlateType.MTP_384: s = @"MTP_384"; break;
                case Calvetix.LCDriver.CommonData.EnumPlateType.DWP_384: s = @"DWP_384"; break;
                case Calvetix.LCDriver.CommonData.EnumPlateType.DWP_96: s = @"DWP_96"; break;
                case Calvetix.LCDriver.CommonData.EnumPlateType.Vial_2mL: s = @"Vial_2mL"; break;
                case Calvetix.LCDriver.CommonData.EnumPlateType.Vial_1mL: s = @"Vial_1mL"; break;
                case Calvetix.LCDriver.CommonData.EnumPlateType.Vial_1p5mL: s = @"Vial_1p5mL"; break;
                case Calvetix.LCDriver.CommonData.EnumPlateType.Vial_4mL: s = @"Vial_4mL"; break;
                // A value outside the listed members, such as (EnumPlateType)99, reaches this
                // branch. It is reported as the invariant-culture decimal text "99" together with
                // the full enum type name. Casting to long keeps the number readable whatever the
                // underlying enum type is.
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumPlateType");
            }
            return s;
        }
        
        /// <summary>
        /// Maps the three overlap modes to their names. Any other numeric value throws instead of
        /// writing an empty or numeric string.
        /// </summary>
        private string Write3_EnumPretreatmentOverlapMode(Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatmentOverlapMode v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatmentOverlapMode.Off: s = @"Off"; break;
                case Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatmentOverlapMode.Automatic: s = @"Automatic"; break;
                case Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatmentOverlapMode.Manual: s = @"Manual"; break;
                // The numeric value is formatted with the invariant culture, so the exception text
                // does not depend on the machine's regional settings.
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.LC2030.Autosampler.MethodData.EnumPretreatmentOverlapMode");
            }
            return s;
        }
        
        /// <summary>
        /// Maps each integrated LC model member to a string identical to its name. Adding an enum
        /// member without adding a case makes serialization of that member throw.
        /// </summary>
        private string Write2_EnumIntegratedLCModel(Calvetix.LCDriver.CommonData.EnumIntegratedLCModel v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.Unknown: s = @"Unknown"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030: s = @"LC2030"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C: s = @"LC2030C"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3D: s = @"LC2030C3D"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C: s = @"LC2040C"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3D: s = @"LC2040C3D"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CS: s = @"LC2030CS"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLT: s = @"LC2030CLT"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLT: s = @"LC2040CLT"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMT: s = @"LC2040CMT"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMT: s = @"LC2040C3DMT"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030Plus: s = @"LC2030Plus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CPlus: s = @"LC2030CPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3DPlus: s = @"LC2030C3DPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CPlus: s = @"LC2040CPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DPlus: s = @"LC2040C3DPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLTPlus: s = @"LC2030CLTPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLTPlus: s = @"LC2040CLTPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMTPlus: s = @"LC2040CMTPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMTPlus: s = @"LC2040C3DMTPlus"; break;
                // An undefined model value, such as one produced by a numeric cast, is rejected
                // here rather than written to the XML.
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumIntegratedLCModel");
            }
            return s;
        }
        
        /// <summary>
        /// Maps component identifiers to their names, which are case-sensitive in the output; for
        /// example, SUBCONB becomes "SUBCONB". These strings must match what the reading side
        /// parses for this enum.
        /// </summary>
        private string Write1_EnumComponentID(Calvetix.LCDriver.CommonData.EnumComponentID v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumComponentID.Unknown: s = @"Unknown"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON: s = @"SYSCON"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.ISO: s = @"ISO"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.BGE: s = @"BGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.TGE: s = @"TGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.LPGE: s = @"LPGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP: s = @"BINPUMP"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER: s = @"SAMPLER"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.OVEN: s = @"OVEN"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.UV: s = @"UV"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.RF: s = @"RF"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.RID: s = @"RID"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.AD: s = @"AD"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON: s = @"SUBCON"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB: s = @"SUBCONB"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.PDA: s = @"PDA"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC: s = @"IntegratedLC"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.PUMP: s = @"PUMP"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.FRC: s = @"FRC"; break;
                // Raised for any numeric value without a named case, including values that would
                // only be valid as flag combinations.
                default: throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumComponentID");
            }
            return s;
        }
        
        /// <summary>
        /// No callbacks are registered, so serialization relies only on the explicit writer methods
        /// above.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}

#pragma warning restore 1591
