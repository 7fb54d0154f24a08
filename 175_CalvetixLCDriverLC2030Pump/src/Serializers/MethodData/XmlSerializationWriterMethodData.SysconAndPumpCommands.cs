/*
 * Turns time-program command objects (system-controller, integrated, pump, integrated-pump and
 * oven commands) into XML elements through the XmlSerializationWriter base class, whose underlying
 * writer every method here shares. Each command family has a dispatcher that takes the declared
 * base type, compares the runtime type against its known subclasses and forwards to a concrete
 * writer with needType set to true. A concrete writer opens one element under the caller's name
 * and namespace, adds an xsi:type attribute only when forwarded that way, writes at most one child
 * element in the empty namespace, then closes the element. With needType false, concrete writers
 * accept only their exact class, so subclasses must always go through the dispatcher for their
 * family.
 */
namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData {
    using System.Xml.Serialization;

    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes a Syscon_Command_Power as element n with a single Power child. Callers pass
        /// isNullable to say whether a null should still leave a marker in the output, and needType
        /// to say whether the element must name its concrete class.
        /// </summary>
        private void Write9_Syscon_Command_Power(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power o, bool isNullable, bool needType) {
            // On null nothing is opened: with isNullable an empty element marked as nil is
            // written, otherwise the member leaves no trace at all.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is false the caller expects exactly this class, so an instance of any
            // derived class is rejected with the base writer's unknown-type exception instead of
            // being written without its real type name; with needType true the check is skipped.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)) throw CreateUnknownTypeException(o);

             {
                // The object is passed to both WriteStartElement and WriteEndElement so the base
                // writer can pair the opening and closing of this element with the object being
                // written; writePrefixed is false and no extra namespace declarations are added.
                WriteStartElement(n, ns, o, false, null);
                // Only a dispatcher calls with needType true, so xsi:type appears exactly when the
                // declared type was the base class and a reader needs the concrete class name to
                // rebuild the right object; the type name is given with an empty namespace.
                if (needType) WriteXsiType(@"Syscon_Command_Power", "");
                // XmlConvert produces culture-invariant text, so the raw variant writes it as is;
                // the child uses the empty namespace, not ns.
                WriteElementStringRaw(@"Power", "", System.Xml.XmlConvert.ToString(o.Power));
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Writes a Syscon_Command_Event in the same shape as the Power writer, with its value in
        /// an Event child formatted by XmlConvert.
        /// </summary>
        private void Write10_Syscon_Command_Event(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"Syscon_Command_Event", "");
                WriteElementStringRaw(@"Event", "", System.Xml.XmlConvert.ToString(o.Event));
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Syscon_Command_Start carries no values, so its element is empty apart from the optional
        /// type attribute, for example an empty element n with xsi:type="Syscon_Command_Start" when
        /// reached through the dispatcher.
        /// </summary>
        private void Write11_Syscon_Command_Start(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)) throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Syscon_Command_Start", "");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a Syscon_Command_Purge with its value in a single Purge child, following the same
        /// null, exact-type and xsi:type rules as the other concrete writers.
        /// </summary>
        private void Write12_Syscon_Command_Purge(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"Syscon_Command_Purge", "");
                WriteElementStringRaw(@"Purge", "", System.Xml.XmlConvert.ToString(o.Purge));
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Routes a Syscon_Command to the writer for its runtime class. The tests use exact type
        /// equality, not is, so the branch order does not matter, but every subclass has to be
        /// listed: an object of a class derived from, say, Syscon_Command_Event matches nothing and
        /// throws. Example: an Event object with needType false goes to the Event writer with
        /// needType true and comes out with xsi:type="Syscon_Command_Event" and an Event child.
        /// </summary>
        private void Write13_Syscon_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command o, bool isNullable, bool needType) {
            // Null is settled here before any GetType call, so the forwarded writers never receive
            // null along this path.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)) {
                    // isNullable is passed on unchanged, while needType true both disables the
                    // receiving writer's exact-type check and makes it emit xsi:type.
                    Write12_Syscon_Command_Purge(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)) {
                    Write11_Syscon_Command_Start(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)) {
                    Write10_Syscon_Command_Event(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)) {
                    Write9_Syscon_Command_Power(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes an Integrated_Syscon_Command_Event. Its child is named Event just like the
        /// system-controller version, so in the output only the xsi:type value tells the two
        /// classes apart when they arrive through a dispatcher.
        /// </summary>
        private void Write14_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"Integrated_Syscon_Command_Event", "");
                WriteElementStringRaw(@"Event", "", System.Xml.XmlConvert.ToString(o.Event));
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Integrated_Syscon_Command_Start has no values to write; the element holds only the
        /// optional xsi:type attribute.
        /// </summary>
        private void Write15_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)) throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Integrated_Syscon_Command_Start", "");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an Integrated_Syscon_Command_Purge with its value in a Purge child, formatted by
        /// XmlConvert and written raw.
        /// </summary>
        private void Write16_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"Integrated_Syscon_Command_Purge", "");
                WriteElementStringRaw(@"Purge", "", System.Xml.XmlConvert.ToString(o.Purge));
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Dispatcher for Integrated_Syscon_Command, forwarding its Purge, Start and Event
        /// subclasses with needType true; any other runtime class, including a Power-style command,
        /// ends in the unknown-type exception.
        /// </summary>
        private void Write17_Integrated_Syscon_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)) {
                    Write16_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)) {
                    Write15_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)) {
                    Write14_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes a Pump_Command_SolenoidValveA with one SolenoidValve child. That value is a
        /// string, so the escaping WriteElementString is used instead of the raw variant that the
        /// XmlConvert-formatted members use.
        /// </summary>
        private void Write19_Pump_Command_SolenoidValveA(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"Pump_Command_SolenoidValveA", "");
                // The cast to Pump_Command_SolenoidValve makes the read go through the base
                // class's SolenoidValve member, which is the value the base writer also emits.
                WriteElementString(@"SolenoidValve", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Same as the A writer except for the accepted class and the xsi:type name
        /// Pump_Command_SolenoidValveB.
        /// </summary>
        private void Write20_Pump_Command_SolenoidValveB(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"Pump_Command_SolenoidValveB", "");
                WriteElementString(@"SolenoidValve", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Same as the A writer except for the accepted class and the xsi:type name
        /// Pump_Command_SolenoidValveC.
        /// </summary>
        private void Write21_Pump_Command_SolenoidValveC(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"Pump_Command_SolenoidValveC", "");
                WriteElementString(@"SolenoidValve", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Same as the A writer except for the accepted class and the xsi:type name
        /// Pump_Command_SolenoidValveD.
        /// </summary>
        private void Write22_Pump_Command_SolenoidValveD(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"Pump_Command_SolenoidValveD", "");
                WriteElementString(@"SolenoidValve", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Serves as both dispatcher and concrete writer. Unlike the other dispatchers, its base
        /// class has a member of its own, so an exact Pump_Command_SolenoidValve matches the first
        /// branch, leaves the if-chain and is written by the element code below, while the D, C, B
        /// and A subclasses are forwarded to their own writers.
        /// </summary>
        private void Write18_Pump_Command_SolenoidValve(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // With needType true, which is how the pump dispatcher calls in, the type test is
            // skipped entirely and the object is written below as the base class, with xsi:type
            // attached.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) {
                    Write22_Pump_Command_SolenoidValveD(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) {
                    Write21_Pump_Command_SolenoidValveC(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) {
                    Write20_Pump_Command_SolenoidValveB(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) {
                    Write19_Pump_Command_SolenoidValveA(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
            // Example: an exact Pump_Command_SolenoidValve with needType false gives element n
            // holding one SolenoidValve child and no type attribute; the same object forwarded
            // from the pump dispatcher also carries xsi:type="Pump_Command_SolenoidValve".
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Pump_Command_SolenoidValve", "");
            // No cast is needed here because o is already declared as the class that owns
            // SolenoidValve.
            WriteElementString(@"SolenoidValve", @"", o.SolenoidValve);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for Pump_Command. It lists the solenoid-valve base class and each lettered
        /// subclass directly, so a lettered valve reaches its writer in one step instead of passing
        /// through the solenoid-valve dispatcher. Example: a Pump_Command_SolenoidValveC goes
        /// straight to the C writer; an exact Pump_Command_SolenoidValve goes to the combined
        /// writer, which skips its own type tests because needType is true.
        /// </summary>
        private void Write23_Pump_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)) {
                    // Forwarding with needType true is what makes the combined writer write the
                    // element itself rather than dispatching a second time.
                    Write18_Pump_Command_SolenoidValve(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) {
                    Write22_Pump_Command_SolenoidValveD(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) {
                    Write21_Pump_Command_SolenoidValveC(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) {
                    Write20_Pump_Command_SolenoidValveB(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) {
                    Write19_Pump_Command_SolenoidValveA(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes an Integrated_Pump_Command_SolenoidValve. This class declares SolenoidValve
        /// itself, so the string is read without a cast and written with escaping.
        /// </summary>
        private void Write24_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"Integrated_Pump_Command_SolenoidValve", "");
                WriteElementString(@"SolenoidValve", @"", o.SolenoidValve);
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Writes an Integrated_Pump_Command_Port with its string Port value as a single escaped
        /// Port child.
        /// </summary>
        private void Write25_Integrated_Pump_Command_Port(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"Integrated_Pump_Command_Port", "");
                WriteElementString(@"Port", @"", o.Port);
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Writes an Integrated_Pump_Command_DegassingUnit, formatting the DegassingUnit value with
        /// XmlConvert and writing the text raw.
        /// </summary>
        private void Write26_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"Integrated_Pump_Command_DegassingUnit", "");
                WriteElementStringRaw(@"DegassingUnit", "", System.Xml.XmlConvert.ToString(o.DegassingUnit));
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Dispatcher for Integrated_Pump_Command, forwarding the DegassingUnit, Port and
        /// SolenoidValve subclasses with needType true; any other runtime class throws the
        /// unknown-type exception.
        /// </summary>
        private void Write27_Integrated_Pump_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)) {
                    Write26_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)) {
                    Write25_Integrated_Pump_Command_Port(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)) {
                    Write24_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes an OvenA_Command_Temperature as element n with one Temperature child. The value
        /// is read through the Oven_Command_Temperature base class and converted to double, so
        /// XmlConvert's double overload sets the text format.
        /// </summary>
        private void Write29_OvenA_Command_Temperature(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"OvenA_Command_Temperature", "");
                // XmlConvert writes doubles culture-invariantly with a dot as the decimal
                // separator, so 37.5 becomes "37.5" and 40 becomes "40" whatever the machine's
                // regional settings are.
                WriteElementStringRaw(@"Temperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature));
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Same as the oven A writer, but it accepts only OvenB_Command_Temperature and names that
        /// class in xsi:type.
        /// </summary>
        private void Write38_OvenB_Command_Temperature(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"OvenB_Command_Temperature", "");
                WriteElementStringRaw(@"Temperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature));
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Same as the oven A writer, but it accepts only OvenC_Command_Temperature and names that
        /// class in xsi:type.
        /// </summary>
        private void Write43_OvenC_Command_Temperature(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"OvenC_Command_Temperature", "");
                WriteElementStringRaw(@"Temperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature));
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Same as the oven A writer, but it accepts only OvenD_Command_Temperature and names that
        /// class in xsi:type.
        /// </summary>
        private void Write48_OvenD_Command_Temperature(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"OvenD_Command_Temperature", "");
                WriteElementStringRaw(@"Temperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature));
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Dispatcher for Oven_Command_Temperature, sending each of the four oven subclasses to its
        /// own writer with needType true. The tests are exact type comparisons, so a class derived
        /// from one of the oven classes falls through to the unknown-type exception.
        /// </summary>
        private void Write28_Oven_Command_Temperature(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)) {
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) {
                    Write48_OvenD_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) {
                    Write43_OvenC_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) {
                    Write38_OvenB_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                    return;
                }
                else if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) {
                    Write29_OvenA_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                    return;
                }
                else throw CreateUnknownTypeException(o);
            }
        }
        
        /// <summary>
        /// Writes an OvenA_Command_LinearTemp. The child element is named LinearTemperature, not
        /// LinearTemp, and its value is read through the Oven_Command_LinearTemp base class as a
        /// double.
        /// </summary>
        private void Write31_OvenA_Command_LinearTemp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"OvenA_Command_LinearTemp", "");
                // The conversion to double and the XmlConvert call give the same invariant
                // formatting as the temperature writers, so 2.5 is written as "2.5".
                WriteElementStringRaw(@"LinearTemperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature));
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Same as the oven A linear writer except for the accepted class and the xsi:type name
        /// OvenB_Command_LinearTemp.
        /// </summary>
        private void Write39_OvenB_Command_LinearTemp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"OvenB_Command_LinearTemp", "");
                WriteElementStringRaw(@"LinearTemperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature));
                WriteEndElement(o);
            }
        }
        
        /// <summary>
        /// Same as the oven A linear writer except for the accepted class and the xsi:type name
        /// OvenC_Command_LinearTemp.
        /// </summary>
        private void Write44_OvenC_Command_LinearTemp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) throw CreateUnknownTypeException(o);

             {
                WriteStartElement(n, ns, o, false, null);
                if (needType) WriteXsiType(@"OvenC_Command_LinearTemp", "");
                WriteElementStringRaw(@"LinearTemperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature));
                WriteEndElement(o);
            }
        }
    }
}
