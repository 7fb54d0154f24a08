/*
 * Turns a pump method's time-program commands, flow-program rows and enum settings into XML
 * through the XmlSerializationWriter base class. Writers for the general command types look at the
 * object's runtime type and hand it to the writer for that exact subtype, passing needType as true
 * so the element carries an xsi:type attribute naming the subtype. Write210_Subcon_Command is the
 * broadest of these dispatchers: it routes every command subtype it knows either to a narrower
 * dispatcher or straight to a leaf writer. Each leaf writer opens one element, adds one child
 * holding the command's value, and closes it. The enum writers return the XML text for each member
 * and throw on any value outside their switch.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Globalization;

namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// Writes a SubconA valve-A command as element n in namespace ns with one Valve child.
        /// Called with needType true from the dispatchers, it also emits xsi:type. For example, n
        /// "Command" with Valve 3 gives roughly &lt;Command
        /// xsi:type="SubconA_Command_ValveA_Position"&gt;&lt;Valve&gt;3&lt;/Valve&gt;&lt;/Command&gt;.
        /// </summary>
        private void Write195_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position o, bool isNullable, bool needType) {
            // A null command produces an xsi:nil element only when isNullable is true. Otherwise
            // nothing at all is written for it.
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Without xsi:type the reader could not tell a subclass apart, so when needType is
            // false only this exact type is accepted. A subclass makes CreateUnknownTypeException
            // throw. When needType is true the check is skipped.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) throw this.CreateUnknownTypeException(o);
            // The same o is passed here and to WriteEndElement, so the base writer's start and end
            // calls refer to one object.
            this.WriteStartElement(n, ns, o, false, null);
            // The type name is written with an empty namespace, matching the empty namespace used
            // for the child elements.
            if (needType) this.WriteXsiType(@"SubconA_Command_ValveA_Position", @"");
            // Valve is read through a cast to the shared valve-A base type. XmlConvert gives
            // culture-invariant text, and that text holds no characters needing escape, so the raw
            // writer is used.
            this.WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o).Valve));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Same layout as the SubconA valve-A writer. The element and its Valve child look
        /// identical, so only the xsi:type text tells the two subtypes apart when they are read
        /// back.
        /// </summary>
        private void Write206_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact-type check for the untyped case. Any derived type throws unless needType is
            // true.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            // This name must match the one a reader expects for this subtype, or the element
            // cannot be mapped back.
            if (needType) this.WriteXsiType(@"SubconB_Command_ValveA_Position", @"");
            this.WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o).Valve));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Entry point for anything typed as a valve-A command. It chooses the leaf writer from the
        /// runtime type.
        /// </summary>
        private void Write194_Subcon_Command_ValveA_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // The type dispatch below runs only when needType is false.
            if (!needType) {
                System.Type t = o.GetType();
                // An object of exactly the base type takes this empty branch, and nothing more is
                // written for it here.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) {
                    // The forward passes needType as true. This makes the leaf writer emit
                    // xsi:type and skip its own exact-type check, which would otherwise reject
                    // nothing here but is redundant.
                    this.Write206_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) {
                    this.Write195_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)o), isNullable, true);
                    return;
                }
                else
                    throw this.CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// SubconA valve-B writer, with the same shape as the valve-A leaves. One Valve child is
        /// read through the valve-B base type.
        /// </summary>
        private void Write197_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Rejects any other runtime type when no xsi:type will be written.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"SubconA_Command_ValveB_Position", @"");
            // Invariant formatting keeps the text the same whatever culture the host process runs
            // under.
            this.WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o).Valve));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// SubconB valve-B writer. Its output differs from the SubconA variant only in the xsi:type
        /// value.
        /// </summary>
        private void Write207_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact-type check for the untyped case.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"SubconB_Command_ValveB_Position", @"");
            this.WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o).Valve));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for valve-B commands. It mirrors the valve-A dispatcher, with the SubconB
        /// branch tested before SubconA.
        /// </summary>
        private void Write196_Subcon_Command_ValveB_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Dispatch happens only when the caller has not already asked for a typed element.
            if (!needType) {
                System.Type t = o.GetType();
                // The exact base type falls through with no output from this method.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) {
                    // needType true makes the leaf write its xsi:type so the subtype survives a
                    // round trip.
                    this.Write207_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) {
                    this.Write197_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)o), isNullable, true);
                    return;
                }
                else
                    throw this.CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// SubconA valve-C writer. One Valve child is read through the valve-C base type.
        /// </summary>
        private void Write199_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact-type guard used when no xsi:type accompanies the element.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"SubconA_Command_ValveC_Position", @"");
            // The value passes through XmlConvert, so the writer never sees culture-dependent
            // digits or separators.
            this.WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o).Valve));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// SubconB valve-C writer. Its output matches the SubconA version except for the xsi:type
        /// name.
        /// </summary>
        private void Write208_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact-type guard for the untyped case.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"SubconB_Command_ValveC_Position", @"");
            this.WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o).Valve));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for valve-C commands, chosen by exact runtime type.
        /// </summary>
        private void Write198_Subcon_Command_ValveC_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // An exact base instance takes this empty branch.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) {
                    // Forwarding with needType true emits xsi:type for the subtype.
                    this.Write208_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) {
                    this.Write199_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)o), isNullable, true);
                    return;
                }
                else
                    throw this.CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// SubconA valve-D writer, with one Valve child read through the valve-D base type.
        /// </summary>
        private void Write201_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact-type guard for the untyped case.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"SubconA_Command_ValveD_Position", @"");
            this.WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o).Valve));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// SubconB valve-D writer. It differs from the SubconA version only in its xsi:type name.
        /// </summary>
        private void Write209_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact-type guard for the untyped case.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"SubconB_Command_ValveD_Position", @"");
            this.WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o).Valve));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for valve-D commands, with the same structure as the other valve dispatchers.
        /// </summary>
        private void Write200_Subcon_Command_ValveD_Position(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // An exact base instance takes this empty branch.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) {
                    // needType true ensures the subtype name is written as xsi:type.
                    this.Write209_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) {
                    this.Write201_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)o), isNullable, true);
                    return;
                }
                else
                    throw this.CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes a SubconA solenoid-valve command as an element with one SolenoidValve child.
        /// </summary>
        private void Write203_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact-type guard for the untyped case.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"SubconA_Command_SolenoidValve_Position", @"");
            // Unlike the Valve fields, this value goes through WriteElementString rather than the
            // raw writer, so characters such as < or & are escaped in the output.
            this.WriteElementString(@"SolenoidValve", @"", ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o).SolenoidValve);
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for solenoid-valve commands. Only the SubconA subtype has a leaf writer, so
        /// any other subclass throws.
        /// </summary>
        private void Write202_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // An exact base instance takes this empty branch.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                    // Forwarded with needType true so xsi:type names the SubconA subtype.
                    this.Write203_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)o), isNullable, true);
                    return;
                }
                else
                    throw this.CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes a SubconA degassing-unit command with one DegassingUnitState child.
        /// </summary>
        private void Write205_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact-type guard for the untyped case.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"SubconA_Command_DegassingUnitMode", @"");
            // The state is read through the degassing base type and written invariantly through
            // XmlConvert.
            this.WriteElementStringRaw(@"DegassingUnitState", @"", System.Xml.XmlConvert.ToString(((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)o).DegassingUnitState));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for degassing commands. SubconA is the only subtype it forwards.
        /// </summary>
        private void Write204_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // An exact base instance takes this empty branch.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                    // needType true makes the leaf emit xsi:type.
                    this.Write205_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)o), isNullable, true);
                    return;
                }
                else
                    throw this.CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Top dispatcher for every command kind. It tests each known subtype with exact Type
        /// equality, so the branch order does not change which one matches. Intermediate types such
        /// as the valve or degassing base types go to their own dispatcher, while concrete subtypes
        /// go straight to their leaf writer. This skips one extra hop through the narrower
        /// dispatcher.
        /// </summary>
        private void Write210_Subcon_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // The whole dispatch depends on needType being false.
            if (!needType) {
                System.Type t = o.GetType();
                // An exact Subcon_Command instance takes this empty branch.
                if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)) {
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
                    // Intermediate degassing type, handed to its dispatcher with needType true.
                    this.Write204_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                    // Concrete SubconA degassing command, written directly by its leaf.
                    this.Write205_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
                    // Intermediate solenoid-valve type, handed to its dispatcher with needType
                    // true.
                    this.Write202_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                    this.Write203_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)) {
                    // Valve-D base type goes to its dispatcher. The SubconB and SubconA valve-D
                    // subtypes below go straight to their leaves.
                    this.Write200_Subcon_Command_ValveD_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) {
                    this.Write209_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) {
                    this.Write201_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)) {
                    // Valve-C base type. Its two subtypes follow in the same pattern.
                    this.Write198_Subcon_Command_ValveC_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) {
                    this.Write208_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) {
                    this.Write199_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)) {
                    // Valve-B base type. Its two subtypes follow in the same pattern.
                    this.Write196_Subcon_Command_ValveB_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) {
                    this.Write207_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) {
                    this.Write197_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)) {
                    // Valve-A base type. Its two subtypes follow in the same pattern.
                    this.Write194_Subcon_Command_ValveA_Position(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) {
                    this.Write206_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)o), isNullable, true);
                    return;
                }
                else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) {
                    this.Write195_Item(n, ns, ((Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)o), isNullable, true);
                    return;
                }
                else
                    throw this.CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Maps a gradient-adjustment unit to its XML text. Both members are written under their
        /// own names.
        /// </summary>
        private string Write8_EnumGradientAdjustmentUnit(Calvetix.LCDriver.LC2030.Pump.MethodData.EnumGradientAdjustmentUnit v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumGradientAdjustmentUnit.Volume: s = @"Volume"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumGradientAdjustmentUnit.Time: s = @"Time"; break;
                // An undefined value throws. For example, (EnumGradientAdjustmentUnit)7 is widened
                // to Int64 and appears in the exception as "7", formatted with the invariant
                // culture.
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.LC2030.Pump.MethodData.EnumGradientAdjustmentUnit");
            }
            return s;
        }
        
        /// <summary>
        /// Maps a gradient-adjustment mode to its XML text, covering four members.
        /// </summary>
        private string Write7_EnumGradientAdjustmentMode(Calvetix.LCDriver.LC2030.Pump.MethodData.EnumGradientAdjustmentMode v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumGradientAdjustmentMode.None: s = @"None"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumGradientAdjustmentMode.Auto: s = @"Auto"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumGradientAdjustmentMode.BeforeInjection: s = @"BeforeInjection"; break;
                case Calvetix.LCDriver.LC2030.Pump.MethodData.EnumGradientAdjustmentMode.AfterInjection: s = @"AfterInjection"; break;
                // Values outside the four cases throw, and the exception carries their invariant
                // numeric text.
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.LC2030.Pump.MethodData.EnumGradientAdjustmentMode");
            }
            return s;
        }
        
        /// <summary>
        /// Writes one flow-program row as eight child elements in fixed order: Time, Flow, the
        /// three percentages, then the three curves.
        /// </summary>
        private void Write6_FlowProgramData(string n, string ns, Calvetix.LCDriver.CommonData.FlowProgramData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact-type guard for the untyped case.
            if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.FlowProgramData)) throw this.CreateUnknownTypeException(o);
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"FlowProgramData", @"");
            // Time, Flow and the percentages are cast to double before formatting, so they are
            // written in double's invariant text form. For example, 2.5 is written as "2.5".
            this.WriteElementStringRaw(@"Time", @"", System.Xml.XmlConvert.ToString((double)o.Time));
            this.WriteElementStringRaw(@"Flow", @"", System.Xml.XmlConvert.ToString((double)o.Flow));
            this.WriteElementStringRaw(@"PercentB", @"", System.Xml.XmlConvert.ToString((double)o.PercentB));
            this.WriteElementStringRaw(@"PercentC", @"", System.Xml.XmlConvert.ToString((double)o.PercentC));
            this.WriteElementStringRaw(@"PercentD", @"", System.Xml.XmlConvert.ToString((double)o.PercentD));
            // The curve values are passed without a cast, so the XmlConvert overload for their own
            // type formats them.
            this.WriteElementStringRaw(@"CurveB", @"", System.Xml.XmlConvert.ToString(o.CurveB));
            this.WriteElementStringRaw(@"CurveC", @"", System.Xml.XmlConvert.ToString(o.CurveC));
            this.WriteElementStringRaw(@"CurveD", @"", System.Xml.XmlConvert.ToString(o.CurveD));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps a pump mode to its XML text. Each of the four members is written as its own name.
        /// </summary>
        private string Write4_EnumPumpMode(Calvetix.LCDriver.CommonData.EnumPumpMode v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumPumpMode.ISO: s = @"ISO"; break;
                case Calvetix.LCDriver.CommonData.EnumPumpMode.BGE: s = @"BGE"; break;
                case Calvetix.LCDriver.CommonData.EnumPumpMode.TGE: s = @"TGE"; break;
                case Calvetix.LCDriver.CommonData.EnumPumpMode.LPGE: s = @"LPGE"; break;
                // Any other numeric value throws with its invariant text.
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumPumpMode");
            }
            return s;
        }
        
        /// <summary>
        /// Maps a pressure unit to its XML text. The four members keep their Unit_ prefix in the
        /// output.
        /// </summary>
        private string Write3_EnumPressureUnit(Calvetix.LCDriver.CommonData.EnumPressureUnit v) {
            string s = null;
            switch (v) {
                case Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_kgf: s = @"Unit_kgf"; break;
                case Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_psi: s = @"Unit_psi"; break;
                case Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_MPa: s = @"Unit_MPa"; break;
                case Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_bar: s = @"Unit_bar"; break;
                // Any other numeric value throws with its invariant text.
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumPressureUnit");
            }
            return s;
        }
        
        /// <summary>
        /// Maps an integrated model to its XML text. Up to LC2040C3DMT the text equals the member
        /// name.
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
                // From here on, the text drops the LC before Plus. For example, LC2030CLCPlus is
                // written as "LC2030CPlus", so a reader must map this text back, not the member
                // name.
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030LCPlus: s = @"LC2030Plus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLCPlus: s = @"LC2030CPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3DLCPlus: s = @"LC2030C3DPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLCPlus: s = @"LC2040CPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DLCPlus: s = @"LC2040C3DPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLTLCPlus: s = @"LC2030CLTPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLTLCPlus: s = @"LC2040CLTPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMTLCPlus: s = @"LC2040CMTPlus"; break;
                case Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMTLCPlus: s = @"LC2040C3DMTPlus"; break;
                // Any value not listed, such as a cast integer, throws with its invariant numeric
                // text.
                default: throw this.CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumIntegratedLCModel");
            }
            return s;
        }
    }
}
