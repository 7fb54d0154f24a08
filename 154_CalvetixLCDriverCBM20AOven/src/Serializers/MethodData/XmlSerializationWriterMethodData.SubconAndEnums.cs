/*
 * Writes the Subcon command objects of a time program to XML through the XmlSerializationWriter
 * base class, and turns two enumerations into their XML text. Write205_Subcon_Command is the
 * widest entry point: it checks the runtime type and hands the object to the writer for that exact
 * type, passing needType true on every route so the element gets an xsi:type attribute naming the
 * derived type. Each leaf writer opens one element, adds that attribute when asked, writes a
 * single child value read through the shared base class, and closes the element. The group
 * dispatchers for valves A to D, the solenoid valve and the degassing unit do the same routing for
 * a narrower family of types. The two enum writers return the text for one value and throw on any
 * value they do not list.
 */
namespace Calvetix.LCDriver.CBM20A.Oven.Serializers.MethodData {
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Globalization;
    using System.Xml.Schema;
    using Calvetix.LCDriver.CommonData;
    using static Calvetix.LCDriver.CommonData.TimeProgramData;
    
    
    /// <remarks/>
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes a SubconA valve A command as one element holding a single Valve child. For a null
        /// object, an xsi:nil element is written only when isNullable is true; otherwise nothing is
        /// written.
        /// </summary>
        private void Write190_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position o, bool isNullable, bool needType) {
            // The cast to object makes this a plain reference test, so any == operator defined on
            // the command type is bypassed.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType false the caller expects exactly this type, so a subclass is rejected
            // with an unknown-type exception. With needType true the check is skipped, and the
            // xsi:type written below names this type.
            if (!needType && (object)(o.GetType()) != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) throw CreateUnknownTypeException(o);
            // Passing o lets the base class track the object until the matching WriteEndElement(o)
            // at the end of the method, so the two calls must stay paired.
            WriteStartElement(n, ns, o, false, null);
            // The xsi:type attribute must come right after the start tag and before any child
            // element, because a writer cannot add attributes once element content has begun. Its
            // namespace is empty, like the namespace of the child below.
            if (needType) WriteXsiType(@"SubconA_Command_ValveA_Position", @"");
            // Valve is declared on the shared base class, which is why the cast is needed.
            // XmlConvert formats it in culture-independent XML form, and WriteElementStringRaw
            // writes that text without further escaping.
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o).@Valve));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// SubconB twin of the writer above. The steps and the Valve child are the same; only the
        /// xsi:type name differs, and that name is what lets a reader tell the two variants apart.
        /// </summary>
        private void Write201_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)(o.GetType()) != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SubconB_Command_ValveA_Position", @"");
            // Reads Valve through the base type, so both variants serialize the same property in
            // the same way.
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o).@Valve));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Routes a valve A command by runtime type to the SubconB or SubconA leaf writer. When
        /// needType is true on entry, or when the object's type is exactly the base class, this
        /// method returns without writing an element.
        /// </summary>
        private void Write189_Subcon_Command_ValveA_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // The exact base type matches this empty branch. It leaves the if chain without
                // throwing and without writing anything.
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) {
                    // needType true makes the leaf writer skip its exact-type check and label the
                    // element with the derived type name.
                    Write201_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) {
                    // Each route returns at once, so the final throw is reached only for a runtime
                    // type that none of the three branches lists.
                    Write190_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Valve B version of the SubconA writer: the same null, type and xsi:type steps around one
        /// Valve child, read through Subcon_Command_ValveB_Position.
        /// </summary>
        private void Write192_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // The type test compares Type objects by reference, so only the exact class passes
            // when the caller has not asked for xsi:type.
            if (!needType && (object)(o.GetType()) != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SubconA_Command_ValveB_Position", @"");
            // The XML element name stays Valve for every valve letter; only the enclosing element
            // and its xsi:type show which valve the command addresses.
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o).@Valve));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// SubconB version of the valve B writer. It produces the same child as the SubconA version
        /// and differs only in the xsi:type name.
        /// </summary>
        private void Write202_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // A null object has already returned above, so GetType here cannot fail on null.
            if (!needType && (object)(o.GetType()) != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SubconB_Command_ValveB_Position", @"");
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o).@Valve));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Group dispatcher for valve B commands. It has the same structure as the valve A
        /// dispatcher and routes to Write202_Item or Write192_Item.
        /// </summary>
        private void Write191_Subcon_Command_ValveB_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // An object of exactly Subcon_Command_ValveB_Position falls into this empty branch
                // and gets no element of its own.
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) {
                    // The SubconB branch is tested before SubconA. Because every test compares
                    // exact types, changing the order would not change which writer runs.
                    Write202_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) {
                    Write192_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Valve C writer for the SubconA variant: a null check, a check for the exact type unless
        /// needType is true, then one Valve child.
        /// </summary>
        private void Write194_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)(o.GetType()) != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            // An empty namespace argument writes the xsi:type value as an unqualified type name.
            if (needType) WriteXsiType(@"SubconA_Command_ValveC_Position", @"");
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o).@Valve));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Valve C writer for the SubconB variant. Only the xsi:type name separates its output from
        /// the SubconA writer's.
        /// </summary>
        private void Write203_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)(o.GetType()) != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SubconB_Command_ValveC_Position", @"");
            // The cast to the valve C base class gives access to Valve. The runtime object is the
            // SubconB class, which the checks above have already confirmed unless needType is
            // true.
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o).@Valve));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for valve C commands, routing to Write203_Item for SubconB and to
        /// Write194_Item for SubconA. It writes nothing itself.
        /// </summary>
        private void Write193_Subcon_Command_ValveC_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // The exact base type is tolerated here, with no throw and no output, while any
                // type not listed ends in the unknown-type exception below.
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) {
                    // needType true forces the leaf writer to emit xsi:type, so the derived type
                    // can be read back from the XML.
                    Write203_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) {
                    Write194_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Valve D writer for the SubconA variant. It keeps the same order as the other leaf
        /// writers: start element, optional xsi:type, Valve child, end element.
        /// </summary>
        private void Write196_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)(o.GetType()) != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SubconA_Command_ValveD_Position", @"");
            // Raw writing is used because the value comes from XmlConvert rather than from free
            // text supplied by the caller.
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o).@Valve));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Valve D writer for the SubconB variant, matching the SubconA writer apart from the type
        /// name.
        /// </summary>
        private void Write204_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)(o.GetType()) != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            // With needType false no type attribute is written, and the element name given by the
            // caller alone identifies the content.
            if (needType) WriteXsiType(@"SubconB_Command_ValveD_Position", @"");
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o).@Valve));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for valve D commands. Like the other valve dispatchers, it picks a leaf
        /// writer by exact runtime type and otherwise throws.
        /// </summary>
        private void Write195_Subcon_Command_ValveD_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) {
                    // After the leaf writer returns, this method returns too, so the element is
                    // never written twice.
                    Write204_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) {
                    Write196_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes a SubconA solenoid valve command with one SolenoidValve child. Nothing but the
        /// xsi:type name comes from the derived class.
        /// </summary>
        private void Write198_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)(o.GetType()) != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SubconA_Command_SolenoidValve_Position", @"");
            // SolenoidValve is passed straight to WriteElementString, so it is a string. That call
            // escapes characters such as < and &, unlike the raw path used for the XmlConvert
            // values.
            WriteElementString(@"SolenoidValve", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o).@SolenoidValve);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Solenoid valve dispatcher. Only the base type and the SubconA variant are accepted;
        /// every other runtime type throws.
        /// </summary>
        private void Write197_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                    // The SubconA object goes to Write198_Item with needType true, which writes
                    // the element together with its xsi:type.
                    Write198_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes a SubconA degassing unit command with a single child carrying the unit state.
        /// </summary>
        private void Write200_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)(o.GetType()) != (object)typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SubconA_Command_DegassingUnitMode", @"");
            // The child is named DegassingUnitState, not after the command class. A reader must
            // look for this name, and it is formatted through XmlConvert and written raw like the
            // valve values.
            WriteElementStringRaw(@"DegassingUnitState", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)o).@DegassingUnitState));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Degassing unit dispatcher. Like the solenoid dispatcher, it knows only the base type and
        /// the SubconA variant.
        /// </summary>
        private void Write199_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // An object of exactly the base class takes this empty branch and no element is
                // produced.
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                    Write200_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Root dispatch for any Subcon command. Every known runtime type is routed to its own
        /// writer with needType true. Group types go to their group dispatchers, which return after
        /// the null check when needType is true, while the SubconA and SubconB types go straight to
        /// their leaf writers.
        /// </summary>
        private void Write205_Subcon_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // An object of exactly Subcon_Command matches this empty branch and is not
                // written.
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
                    // Write199_Item receives needType true, so its type switch is skipped and it
                    // writes no element for this object.
                    Write199_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                    // Leaf types are sent directly to their own writers, which write the element
                    // and its xsi:type without passing through the group dispatcher.
                    Write200_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
                    // Solenoid valve types follow the same pattern as the degassing types: the
                    // group type goes to its dispatcher, and the SubconA type goes to its leaf
                    // writer.
                    Write197_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                    Write198_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)) {
                    // Write195 receives needType true, so it returns after its null check without
                    // writing an element.
                    Write195_Subcon_Command_ValveD_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) {
                    // The SubconB type is routed to Write204_Item, which gives it the
                    // SubconB_Command_ValveD_Position type name in xsi:type.
                    Write204_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) {
                    Write196_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)) {
                    // Valve C branches mirror the valve D branches: the group dispatcher first,
                    // then the SubconB and SubconA leaf writers.
                    Write193_Subcon_Command_ValveC_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) {
                    Write203_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) {
                    Write194_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)) {
                    // Valve B branches follow the same three-way pattern of base, SubconB and
                    // SubconA.
                    Write191_Subcon_Command_ValveB_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) {
                    Write202_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) {
                    Write192_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)) {
                    // Valve A branches close the chain. A runtime type not matched by any test up
                    // to here falls through to the unknown-type exception.
                    Write189_Subcon_Command_ValveA_Position(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) {
                    Write201_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) {
                    Write190_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Maps each named oven type to XML text that matches the member name exactly. Any other
        /// numeric value, for example the enum cast from 99, reaches the default case and throws an
        /// invalid-enum exception carrying "99" and the full enum type name.
        /// </summary>
        private string Write2_EnumOvenType(global::Calvetix.LCDriver.CommonData.EnumOvenType v) {
            // s starts as null, but every case either assigns it or throws, so the method never
            // returns null.
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumOvenType.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumOvenType.CTO30A: s = @"CTO30A"; break;
                case global::Calvetix.LCDriver.CommonData.EnumOvenType.CTO30AS: s = @"CTO30AS"; break;
                case global::Calvetix.LCDriver.CommonData.EnumOvenType.CTO20A: s = @"CTO20A"; break;
                case global::Calvetix.LCDriver.CommonData.EnumOvenType.CTO20AC: s = @"CTO20AC"; break;
                // The value is widened to long and formatted with the invariant culture, so the
                // exception text does not depend on the current culture's number format.
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumOvenType");
            }
            return s;
        }
        
        /// <summary>
        /// Same scheme for component IDs. The nineteen members listed below each map to their own
        /// identifier text, and any value outside them, including a combination of them, throws.
        /// </summary>
        private string Write1_EnumComponentID(global::Calvetix.LCDriver.CommonData.EnumComponentID v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON: s = @"SYSCON"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.ISO: s = @"ISO"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.BGE: s = @"BGE"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.TGE: s = @"TGE"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.LPGE: s = @"LPGE"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP: s = @"BINPUMP"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER: s = @"SAMPLER"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.OVEN: s = @"OVEN"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.UV: s = @"UV"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.RF: s = @"RF"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.RID: s = @"RID"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.AD: s = @"AD"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON: s = @"SUBCON"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB: s = @"SUBCONB"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.PDA: s = @"PDA"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC: s = @"IntegratedLC"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.PUMP: s = @"PUMP"; break;
                case global::Calvetix.LCDriver.CommonData.EnumComponentID.FRC: s = @"FRC"; break;
                // The fully qualified enum name in the exception identifies which enum received
                // the unlisted value.
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumComponentID");
            }
            return s;
        }
        
        /// <summary>
        /// No write callbacks are registered. The override exists because the
        /// XmlSerializationWriter base class declares InitCallbacks as abstract.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
