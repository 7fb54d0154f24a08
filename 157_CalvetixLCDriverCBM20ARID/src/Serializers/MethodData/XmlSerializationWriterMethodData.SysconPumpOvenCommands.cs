/*
 * Turns time-program command objects for system-controller, pump and oven commands into XML
 * elements, with one private writer per concrete command class. Dispatcher methods for the base
 * types compare the runtime type exactly against the known subclasses. On a match they forward to
 * that subclass's writer with needType set to true, so the output carries an xsi:type attribute
 * naming the subclass. Each concrete writer follows the same order: handle null, reject an
 * unexpected subtype, open the element, optionally tag its type, write its value children, and
 * close the element with the object it was opened with. All output goes through the writer state
 * inherited from XmlSerializationWriter, which every call here shares.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    
    using System.Xml.Serialization;
    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes a Syscon_Command_Power as element n in namespace ns with a single Power child.
        /// Within this file it is reached from Write11 with needType true. For example, a
        /// Syscon_Command slot holding a Power command comes out as element n with
        /// xsi:type="Syscon_Command_Power" and a Power child.
        /// </summary>
        private void Write7_Syscon_Command_Power(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power o, bool isNullable, bool needType) {
            // The cast to object forces a reference comparison, so any equality operator defined
            // on the command type is bypassed. A null command becomes an xsi:nil element only when
            // the caller allows nulls; otherwise nothing at all is written for it.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Type objects are compared by reference, so only the exact class passes; an object of
            // a class derived from Syscon_Command_Power is rejected with an exception. When
            // needType is true this check is skipped, because the caller has already picked this
            // writer from the runtime type.
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)) throw CreateUnknownTypeException(o);
            // Opens the element; it is balanced by the WriteEndElement(o) call at the end, which
            // receives the same object.
            WriteStartElement(n, ns, o, false, null);
            // The xsi:type attribute has to come immediately after the start tag and before any
            // child element, because attributes cannot follow element content.
            if (needType) WriteXsiType("Syscon_Command_Power", "");
            // XmlConvert formats Power without regard to the current culture, so the same value
            // always produces the same text.
            WriteElementStringRaw("Power", "", System.Xml.XmlConvert.ToString(o.Power));
            // Closes the element opened above; every path that reaches the start tag also reaches
            // this call.
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a Syscon_Command_Event in the same way as the Power writer, with one Event child
        /// formatted by XmlConvert. Write11 calls it with needType true when the runtime type is
        /// exactly Syscon_Command_Event.
        /// </summary>
        private void Write8_Syscon_Command_Event(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Syscon_Command_Event", "");
            WriteElementStringRaw("Event", "", System.Xml.XmlConvert.ToString(o.Event));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a Syscon_Command_Start as an element with no children. With needType true the
        /// output is just element n carrying xsi:type="Syscon_Command_Start"; with needType false
        /// it is an empty element with no attributes added here.
        /// </summary>
        private void Write9_Syscon_Command_Start(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Syscon_Command_Start", "");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a Syscon_Command_Purge with one Purge child, converted by XmlConvert. Write11
        /// calls it with needType true.
        /// </summary>
        private void Write10_Syscon_Command_Purge(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Syscon_Command_Purge", "");
            WriteElementStringRaw("Purge", "", System.Xml.XmlConvert.ToString(o.Purge));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Routes a Syscon_Command to the writer for its concrete class. The runtime type is
        /// compared in turn against Purge, Start, Event and Power; on a match the object is cast
        /// and passed on with needType forced to true, so the subclass is recorded in the XML.
        /// Because every comparison is exact, their order does not change which writer is chosen.
        /// </summary>
        private void Write11_Syscon_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command o, bool isNullable, bool needType) {
            // The null check has to come before GetType, which cannot be called on a null
            // reference.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)) {
                    // The same element name n and namespace ns are passed on, so the element keeps
                    // the name of the base-typed slot while xsi:type identifies the Purge
                    // subclass.
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)) {
                        Write10_Syscon_Command_Purge(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
                    }
                    else {
                        if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)) {
                            Write9_Syscon_Command_Start(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
                        }
                        else {
                            if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)) {
                                Write8_Syscon_Command_Event(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
                            }
                            else {
                                if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)) {
                                    Write7_Syscon_Command_Power(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
                                }
                                else {
                                    // Any other subclass ends here with an exception instead of
                                    // being written partially, including a class derived from one
                                    // of the four listed above.
                                    throw CreateUnknownTypeException(o);
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes an Integrated_Syscon_Command_Event with one Event child converted by XmlConvert.
        /// Within this file, Write15 calls it with needType true.
        /// </summary>
        private void Write12_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Only the exact Integrated_Syscon_Command_Event class passes when needType is false.
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Integrated_Syscon_Command_Event", "");
            WriteElementStringRaw("Event", "", System.Xml.XmlConvert.ToString(o.Event));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an Integrated_Syscon_Command_Start as an element with no children, so its only
        /// content is the optional xsi:type attribute.
        /// </summary>
        private void Write13_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Integrated_Syscon_Command_Start", "");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an Integrated_Syscon_Command_Purge with one Purge child converted by XmlConvert.
        /// Write15 calls it with needType true.
        /// </summary>
        private void Write14_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Integrated_Syscon_Command_Purge", "");
            WriteElementStringRaw("Purge", "", System.Xml.XmlConvert.ToString(o.Purge));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatches an Integrated_Syscon_Command the same way Write11 dispatches a
        /// Syscon_Command, but over three subclasses: Purge, Start and Event. The integrated family
        /// has no Power branch, so an integrated power-like subclass would reach the exception.
        /// </summary>
        private void Write15_Integrated_Syscon_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)) {
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)) {
                        Write14_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)o, isNullable, true);
                    }
                    else {
                        if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)) {
                            Write13_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)o, isNullable, true);
                        }
                        else {
                            if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)) {
                                Write12_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)o, isNullable, true);
                            }
                            else {
                                // An unlisted runtime type is reported through the exception that
                                // CreateUnknownTypeException builds for o.
                                throw CreateUnknownTypeException(o);
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes a Pump_Command_SolenoidValveA with one SolenoidValve child. The A, B, C and D
        /// writers differ only in the type they check and the xsi:type name they emit.
        /// </summary>
        private void Write17_Pump_Command_SolenoidValveA(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Pump_Command_SolenoidValveA", "");
            // The value is read through a cast to Pump_Command_SolenoidValve, the class that
            // declares SolenoidValve. Because the property is already a string, it is written with
            // WriteElementString and not converted through XmlConvert.
            WriteElementString("SolenoidValve", "", ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a Pump_Command_SolenoidValveB with the SolenoidValve child read from the shared
        /// base class.
        /// </summary>
        private void Write18_Pump_Command_SolenoidValveB(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Pump_Command_SolenoidValveB", "");
            WriteElementString("SolenoidValve", "", ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a Pump_Command_SolenoidValveC with the SolenoidValve child read from the shared
        /// base class.
        /// </summary>
        private void Write19_Pump_Command_SolenoidValveC(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Pump_Command_SolenoidValveC", "");
            WriteElementString("SolenoidValve", "", ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a Pump_Command_SolenoidValveD with the SolenoidValve child read from the shared
        /// base class.
        /// </summary>
        private void Write20_Pump_Command_SolenoidValveD(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Pump_Command_SolenoidValveD", "");
            WriteElementString("SolenoidValve", "", ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a Pump_Command_SolenoidValve whose runtime type may be one of the lettered
        /// subclasses. When needType is false, the exact subclasses D, C, B and A are forwarded to
        /// their own writers with needType true. When the runtime type is exactly
        /// Pump_Command_SolenoidValve, or needType is already true, control reaches the
        /// element-writing code at the end of the method.
        /// </summary>
        private void Write16_Pump_Command_SolenoidValve(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)) {
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) {
                        Write20_Pump_Command_SolenoidValveD(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                        // This return is required: without it control would fall through to the
                        // code below and write a second, base-typed element for the same object.
                        return;
                    }
                    else {
                        if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) {
                            Write19_Pump_Command_SolenoidValveC(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                            return;
                        }
                        else {
                            if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) {
                                Write18_Pump_Command_SolenoidValveB(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                                return;
                            }
                            else {
                                if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) {
                                    Write17_Pump_Command_SolenoidValveA(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                                    return;
                                }
                                else {
                                    // A runtime type that is neither the base class nor one of the
                                    // four lettered subclasses is rejected.
                                    throw CreateUnknownTypeException(o);
                                }
                            }
                        }
                    }
                }
            }
            // Reached only for an exact Pump_Command_SolenoidValve or when the caller passed
            // needType true.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Pump_Command_SolenoidValve", "");
            WriteElementString("SolenoidValve", "", o.SolenoidValve);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatches a Pump_Command to the writer for its concrete class. An exact
        /// Pump_Command_SolenoidValve goes to Write16, and the lettered subclasses are matched here
        /// directly, so they reach their own writers without passing through Write16. For example,
        /// a Pump_Command_SolenoidValveC becomes element n with
        /// xsi:type="Pump_Command_SolenoidValveC" and a SolenoidValve child.
        /// </summary>
        private void Write21_Pump_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)) {
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)) {
                        // Write16 receives needType true, so it skips its own dispatch and writes
                        // the element with xsi:type="Pump_Command_SolenoidValve".
                        Write16_Pump_Command_SolenoidValve(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true);
                    }
                    else {
                        if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) {
                            Write20_Pump_Command_SolenoidValveD(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                        }
                        else {
                            if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) {
                                Write19_Pump_Command_SolenoidValveC(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                            }
                            else {
                                if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) {
                                    Write18_Pump_Command_SolenoidValveB(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                                }
                                else {
                                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) {
                                        Write17_Pump_Command_SolenoidValveA(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                                    }
                                    else {
                                        // Other Pump_Command subclasses, including any derived
                                        // from a lettered class, are not written.
                                        throw CreateUnknownTypeException(o);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes an Integrated_Pump_Command_SolenoidValve with a string SolenoidValve child taken
        /// straight from the object. Unlike the lettered pump writers, it reads the property
        /// without a base-class cast.
        /// </summary>
        private void Write22_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Integrated_Pump_Command_SolenoidValve", "");
            WriteElementString("SolenoidValve", "", o.SolenoidValve);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an Integrated_Pump_Command_Port with one Port child. The string property is
        /// written as it is, without XmlConvert.
        /// </summary>
        private void Write23_Integrated_Pump_Command_Port(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Integrated_Pump_Command_Port", "");
            WriteElementString("Port", "", o.Port);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an Integrated_Pump_Command_DegassingUnit with one DegassingUnit child, converted
        /// by XmlConvert so the text does not depend on the current culture.
        /// </summary>
        private void Write24_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("Integrated_Pump_Command_DegassingUnit", "");
            WriteElementStringRaw("DegassingUnit", "", System.Xml.XmlConvert.ToString(o.DegassingUnit));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatches an Integrated_Pump_Command to the DegassingUnit, Port or SolenoidValve writer
        /// by exact runtime type. Each is called with needType true, so the chosen subclass is
        /// named in xsi:type.
        /// </summary>
        private void Write25_Integrated_Pump_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)) {
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)) {
                        Write24_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)o, isNullable, true);
                    }
                    else {
                        if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)) {
                            Write23_Integrated_Pump_Command_Port(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)o, isNullable, true);
                        }
                        else {
                            if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)) {
                                Write22_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)o, isNullable, true);
                            }
                            else {
                                // Any other Integrated_Pump_Command subclass is rejected here.
                                throw CreateUnknownTypeException(o);
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes an OvenA_Command_Temperature with one Temperature child. The value is read
        /// through a cast to Oven_Command_Temperature, which the four lettered oven classes share.
        /// </summary>
        private void Write27_OvenA_Command_Temperature(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("OvenA_Command_Temperature", "");
            // The value is converted to double before formatting, so the text follows XmlConvert's
            // double format whatever the property's declared numeric type. A Temperature of 40.5
            // is written as "40.5" even under a culture that uses a decimal comma.
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an OvenB_Command_Temperature with the Temperature child read from the shared
        /// Oven_Command_Temperature base and formatted as a double.
        /// </summary>
        private void Write36_OvenB_Command_Temperature(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("OvenB_Command_Temperature", "");
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an OvenC_Command_Temperature with the Temperature child read from the shared base
        /// and formatted as a double.
        /// </summary>
        private void Write41_OvenC_Command_Temperature(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("OvenC_Command_Temperature", "");
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an OvenD_Command_Temperature with the Temperature child read from the shared base
        /// and formatted as a double.
        /// </summary>
        private void Write46_OvenD_Command_Temperature(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("OvenD_Command_Temperature", "");
            WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatches an Oven_Command_Temperature to the D, C, B or A writer by exact runtime type,
        /// passing needType true so the oven letter appears in xsi:type. For example, an
        /// OvenB_Command_Temperature with Temperature 35 becomes element n with
        /// xsi:type="OvenB_Command_Temperature" and a Temperature child holding "35".
        /// </summary>
        private void Write26_Oven_Command_Temperature(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)) {
                    if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) {
                        Write46_OvenD_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                    }
                    else {
                        if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) {
                            Write41_OvenC_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                        }
                        else {
                            if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) {
                                Write36_OvenB_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                            }
                            else {
                                if ((object)t == (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) {
                                    Write27_OvenA_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                                }
                                else {
                                    // A temperature command of any other class, including one
                                    // derived from a lettered oven class, ends in an exception.
                                    throw CreateUnknownTypeException(o);
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes an OvenA_Command_LinearTemp with one LinearTemperature child. The value is read
        /// through a cast to Oven_Command_LinearTemp, the base class these lettered classes share.
        /// </summary>
        private void Write29_OvenA_Command_LinearTemp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("OvenA_Command_LinearTemp", "");
            // As in the temperature writers, the cast to double makes XmlConvert emit
            // culture-invariant double text, so 12.5 is written as "12.5".
            WriteElementStringRaw("LinearTemperature", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an OvenB_Command_LinearTemp with the LinearTemperature child read from the shared
        /// Oven_Command_LinearTemp base and formatted as a double.
        /// </summary>
        private void Write37_OvenB_Command_LinearTemp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("OvenB_Command_LinearTemp", "");
            WriteElementStringRaw("LinearTemperature", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an OvenC_Command_LinearTemp with the LinearTemperature child read from the shared
        /// base and formatted as a double. It follows the same null, exact-type and xsi:type rules
        /// as the other lettered oven writers.
        /// </summary>
        private void Write42_OvenC_Command_LinearTemp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && (object)o.GetType() != (object)typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("OvenC_Command_LinearTemp", "");
            WriteElementStringRaw("LinearTemperature", "", System.Xml.XmlConvert.ToString((double)((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature));
            WriteEndElement(o);
        }
    }
}
