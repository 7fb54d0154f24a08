/*
 * Turns the time-program command objects for the subcontrollers into XML elements, using the
 * helpers of the XmlSerializationWriter base class, and turns three enum types into their XML text
 * form. A writer for a general command type reads the object's runtime type and passes the object
 * to the writer for that exact derived type with needType set to true. That writer then adds an
 * xsi:type attribute naming the derived type, followed by one child element holding the command's
 * single value. All the object writers share one entry contract: a null object gives a nil element
 * only when isNullable is true, and with needType false a runtime type that matches none of the
 * listed types throws through CreateUnknownTypeException. The enum writers return the member name
 * as text, or throw for a value that matches none of their cases.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.Oven.Serializers.MethodData {
    using System.Globalization;
    
    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes a SubconA_Command_ValveA_Position as element n in namespace ns. It is called
        /// directly, or from Write190 and Write206 with needType true once they have found this
        /// exact runtime type.
        /// </summary>
        private void Write191_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position o, bool isNullable, bool needType) {
            // A null command writes an xsi:nil element only when the caller allows nulls.
            // Otherwise it writes nothing at all, so the element is simply absent from the output.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When no xsi:type is requested, the runtime type must equal this type exactly. The
            // test is equality and not assignability, so even a subclass of this type throws here
            // instead of being written without its type name.
            if (!needType) {
                if (o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) throw CreateUnknownTypeException(o);
            }
            
            // Opens element n, passing o so the base writer can track the object while it is being
            // written. No prefix is forced and no extra namespace declarations are added.
            WriteStartElement(n, ns, o, false, null);
            // The type name is written only on the dispatch path, so that a reader can tell this
            // derived type apart from the SubconB variant that shares the same element name.
            if (needType) WriteXsiType(@"SubconA_Command_ValveA_Position", "");
            // The Valve value is read through the shared base type, converted with XmlConvert so
            // the text does not depend on the current culture, and written raw without escaping.
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o).Valve));
            // Closes element n. It must pair with the WriteStartElement above, or every later
            // element would be nested inside this one.
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a SubconB_Command_ValveA_Position the same way as Write191, but with its own
        /// xsi:type name. The two subcontroller variants therefore differ in the XML only by that
        /// attribute.
        /// </summary>
        private void Write202_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // Equality check again: only this exact class passes when no type name is
                // requested.
                if (o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SubconB_Command_ValveA_Position", "");
            // The Valve property comes from the base Subcon_Command_ValveA_Position, so both the A
            // and B variants emit an identical child element.
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o).Valve));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatches a value declared as Subcon_Command_ValveA_Position to the writer for its
        /// concrete subcontroller type.
        /// </summary>
        private void Write190_Subcon_Command_ValveA_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Dispatch happens only when needType is false, that is, when the caller has not
            // already settled on the type to write.
            if (!needType) {
                // GetType gives the runtime class, and each branch below compares it with ==, so
                // every known derived type needs its own branch.
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position))) {
                    // Example: a SubconB_Command_ValveA_Position arriving here goes to Write202
                    // with needType true, so the output carries
                    // xsi:type="SubconB_Command_ValveA_Position".
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) {
                        Write202_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) {
                        Write191_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)o), isNullable, true);
                        return;
                    }
                    // Any runtime type other than the base and its two listed subclasses is
                    // rejected with an exception.
                    throw CreateUnknownTypeException(o);
                }
            }
            
        }
        
        /// <summary>
        /// Writes a SubconA_Command_ValveB_Position: a nil check, an exact-type check when needType
        /// is false, then the element with an optional xsi:type and one Valve child.
        /// </summary>
        private void Write193_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // Rejects any class other than exactly SubconA_Command_ValveB_Position when no
                // xsi:type will be written.
                if (o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SubconA_Command_ValveB_Position", "");
            // The value comes from Subcon_Command_ValveB_Position, which is the base shared with
            // the SubconB variant, and is converted with XmlConvert, which ignores the current
            // culture.
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o).Valve));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a SubconB_Command_ValveB_Position. It has the same shape as Write193, apart from
        /// the type name given in xsi:type.
        /// </summary>
        private void Write203_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                if (o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            // With needType true, the xsi:type attribute tells this variant apart from the SubconA
            // one, because both use the same element name n.
            if (needType) WriteXsiType(@"SubconB_Command_ValveB_Position", "");
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o).Valve));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Routes a Subcon_Command_ValveB_Position to Write203 or Write193 according to its exact
        /// runtime class.
        /// </summary>
        private void Write192_Subcon_Command_ValveB_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // The declared base type itself skips the branches below. Only derived types are
                // forwarded.
                if (!(t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position))) {
                    // Forwarding with needType true makes the target writer skip its own
                    // exact-type check and emit xsi:type instead.
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) {
                        Write203_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) {
                        Write193_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)o), isNullable, true);
                        return;
                    }
                    // An unlisted subclass of the ValveB base ends up here and throws.
                    throw CreateUnknownTypeException(o);
                }
            }
            
        }
        
        /// <summary>
        /// Writes a SubconA_Command_ValveC_Position as element n, with a single Valve child taken
        /// from the ValveC base type.
        /// </summary>
        private void Write195_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // Exact-type guard: it applies only when the caller did not ask for xsi:type.
                if (o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SubconA_Command_ValveC_Position", "");
            // The child element is written raw, so the XmlConvert output goes into the document
            // unescaped.
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o).Valve));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a SubconB_Command_ValveC_Position. Like the other leaf writers, it opens the
        /// element, may add xsi:type, writes Valve and then closes the element.
        /// </summary>
        private void Write204_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                if (o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            // The type name written here must match the name that the matching reader expects for
            // this derived type.
            if (needType) WriteXsiType(@"SubconB_Command_ValveC_Position", "");
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o).Valve));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Chooses between the SubconB and SubconA writers for a value declared as
        /// Subcon_Command_ValveC_Position.
        /// </summary>
        private void Write194_Subcon_Command_ValveC_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position))) {
                    // The SubconB class is tested first. Because the comparisons are exact, the
                    // order of the two branches does not change which writer runs.
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) {
                        Write204_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) {
                        Write195_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)o), isNullable, true);
                        return;
                    }
                    // Throws for any runtime type other than the base and its two listed
                    // subclasses.
                    throw CreateUnknownTypeException(o);
                }
            }
            
        }
        
        /// <summary>
        /// Writes a SubconA_Command_ValveD_Position, whose single Valve value comes from the ValveD
        /// base type.
        /// </summary>
        private void Write197_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // Without xsi:type, only this exact class may be written, so an unknown subclass
                // fails here instead of producing ambiguous XML.
                if (o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SubconA_Command_ValveD_Position", "");
            // Converts Valve with XmlConvert and writes it unescaped as the child element "Valve"
            // in the empty namespace.
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o).Valve));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a SubconB_Command_ValveD_Position. The output differs from Write197 only in the
        /// xsi:type value.
        /// </summary>
        private void Write205_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                if (o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SubconB_Command_ValveD_Position", "");
            // Valve is read through the shared ValveD base class, so the child element looks the
            // same for both subcontroller variants.
            WriteElementStringRaw(@"Valve", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o).Valve));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatches a Subcon_Command_ValveD_Position to Write205 or Write197 by exact runtime
        /// type.
        /// </summary>
        private void Write196_Subcon_Command_ValveD_Position(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // The declared type itself passes this test and reaches neither branch.
                if (!(t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position))) {
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) {
                        Write205_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) {
                        Write197_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)o), isNullable, true);
                        return;
                    }
                    // No other subclass of the ValveD base is supported, and one reaching this
                    // line throws.
                    throw CreateUnknownTypeException(o);
                }
            }
            
        }
        
        /// <summary>
        /// Writes a SubconA_Command_SolenoidValve_Position. It has a single SolenoidValve child,
        /// unlike the numbered valve commands, which carry a Valve child.
        /// </summary>
        private void Write199_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // Exact-type guard used when no xsi:type attribute is requested.
                if (o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SubconA_Command_SolenoidValve_Position", "");
            // SolenoidValve is passed as a string without XmlConvert and goes through
            // WriteElementString, not the raw variant, so its text is escaped.
            WriteElementString(@"SolenoidValve", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o).SolenoidValve);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for Subcon_Command_SolenoidValve_Position. Only a SubconA variant is listed
        /// for it, unlike the ValveA to ValveD commands, which have both A and B variants.
        /// </summary>
        private void Write198_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position))) {
                    // The one listed subclass is forwarded with needType true, so the output
                    // carries xsi:type="SubconA_Command_SolenoidValve_Position".
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                        Write199_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)o), isNullable, true);
                        return;
                    }
                    // Any other subclass throws, including a SubconB variant if one were derived.
                    throw CreateUnknownTypeException(o);
                }
            }
            
        }
        
        /// <summary>
        /// Writes a SubconA_Command_DegassingUnitMode with a single DegassingUnitState child taken
        /// from the DegassingUnitMode base type.
        /// </summary>
        private void Write201_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                // When no type name is written, the object's class must be exactly
                // SubconA_Command_DegassingUnitMode.
                if (o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"SubconA_Command_DegassingUnitMode", "");
            // The state is converted with XmlConvert and written raw under the element name
            // "DegassingUnitState".
            WriteElementStringRaw(@"DegassingUnitState", @"", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)o).DegassingUnitState));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Dispatcher for Subcon_Command_DegassingUnitMode. As with the solenoid command, only the
        /// SubconA subclass is routed.
        /// </summary>
        private void Write200_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode))) {
                    // The SubconA subclass goes to Write201 with needType true, so the output
                    // carries xsi:type="SubconA_Command_DegassingUnitMode".
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                        Write201_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)o), isNullable, true);
                        return;
                    }
                    // Rejects any other runtime subclass of the degassing command.
                    throw CreateUnknownTypeException(o);
                }
            }
            
        }
        
        /// <summary>
        /// Top-level writer for any Subcon_Command. It compares the runtime class against every
        /// known command type and forwards to the matching writer with needType true. Example: a
        /// SubconB_Command_ValveC_Position fails each test until the one for its class, then goes
        /// to Write204, which writes element n with xsi:type="SubconB_Command_ValveC_Position" and
        /// a Valve child.
        /// </summary>
        private void Write206_Subcon_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Dispatch runs only when the caller has not requested a type name itself.
            if (!needType) {
                System.Type t = o.GetType();
                if (!(t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command))) {
                    // Each comparison is an exact ==, so a subclass never matches its base's
                    // branch. That is why every derived class, intermediate or leaf, is listed
                    // separately.
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)) {
                        Write200_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_DegassingUnitMode)o), isNullable, true);
                        return;
                    }
                    // Leaf classes are sent straight to their leaf writers instead of through the
                    // intermediate dispatcher for their family.
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)) {
                        Write201_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode)o), isNullable, true);
                        return;
                    }
                    // The intermediate SolenoidValve type gets its own branch because the equality
                    // tests in the other branches would never match it.
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)) {
                        Write198_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_SolenoidValve_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)) {
                        Write199_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position)o), isNullable, true);
                        return;
                    }
                    // Intermediate valve types go to their family dispatchers, which receive
                    // needType true.
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)) {
                        Write196_Subcon_Command_ValveD_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveD_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)) {
                        Write205_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)) {
                        Write197_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position)o), isNullable, true);
                        return;
                    }
                    // The ValveC family: its base class, then the SubconB and SubconA leaves.
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)) {
                        Write194_Subcon_Command_ValveC_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveC_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)) {
                        Write204_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)) {
                        Write195_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position)o), isNullable, true);
                        return;
                    }
                    // The ValveB family, listed in the same base, B, A order as the other valve
                    // families.
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)) {
                        Write192_Subcon_Command_ValveB_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveB_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)) {
                        Write203_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)) {
                        Write193_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position)o), isNullable, true);
                        return;
                    }
                    // The ValveA family closes the list. Any class missing from this chain falls
                    // through to the throw below.
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)) {
                        Write190_Subcon_Command_ValveA_Position(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Subcon_Command_ValveA_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)) {
                        Write202_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)) {
                        Write191_Item(n, ns, ((global::Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position)o), isNullable, true);
                        return;
                    }
                    // Throws for a Subcon_Command subclass that is not listed above. A new command
                    // class must get a branch here, and in its family dispatcher if it has one,
                    // before it can be written.
                    throw CreateUnknownTypeException(o);
                }
            }
            
        }
        
        /// <summary>
        /// Maps an EnumValvePosition value to the member name used as its XML text. Example:
        /// Position_3 gives "Position_3".
        /// </summary>
        private string Write3_EnumValvePosition(global::Calvetix.LCDriver.LC2030.Oven.MethodData.EnumValvePosition v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.LC2030.Oven.MethodData.EnumValvePosition.Position_0: s = @"Position_0"; break;
                case global::Calvetix.LCDriver.LC2030.Oven.MethodData.EnumValvePosition.Position_1: s = @"Position_1"; break;
                case global::Calvetix.LCDriver.LC2030.Oven.MethodData.EnumValvePosition.Position_2: s = @"Position_2"; break;
                case global::Calvetix.LCDriver.LC2030.Oven.MethodData.EnumValvePosition.Position_3: s = @"Position_3"; break;
                case global::Calvetix.LCDriver.LC2030.Oven.MethodData.EnumValvePosition.Position_4: s = @"Position_4"; break;
                case global::Calvetix.LCDriver.LC2030.Oven.MethodData.EnumValvePosition.Position_5: s = @"Position_5"; break;
                case global::Calvetix.LCDriver.LC2030.Oven.MethodData.EnumValvePosition.Position_6: s = @"Position_6"; break;
                // A value that matches none of the cases, such as an integer cast to the enum,
                // throws with its numeric value written in invariant culture.
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.LC2030.Oven.MethodData.EnumValvePosition");
            }
            return s;
        }
        
        /// <summary>
        /// Returns the XML text for an EnumIntegratedLCModel value, which is its member name.
        /// Example: LC2040C3DMTPlus gives "LC2040C3DMTPlus".
        /// </summary>
        private string Write2_EnumIntegratedLCModel(global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel v) {
            string s = null;
            switch (v) {
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.Unknown: s = @"Unknown"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030: s = @"LC2030"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C: s = @"LC2030C"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3D: s = @"LC2030C3D"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C: s = @"LC2040C"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3D: s = @"LC2040C3D"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CS: s = @"LC2030CS"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLT: s = @"LC2030CLT"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLT: s = @"LC2040CLT"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMT: s = @"LC2040CMT"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMT: s = @"LC2040C3DMT"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030Plus: s = @"LC2030Plus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CPlus: s = @"LC2030CPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030C3DPlus: s = @"LC2030C3DPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CPlus: s = @"LC2040CPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DPlus: s = @"LC2040C3DPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030CLTPlus: s = @"LC2030CLTPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CLTPlus: s = @"LC2040CLTPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040CMTPlus: s = @"LC2040CMTPlus"; break;
                case global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2040C3DMTPlus: s = @"LC2040C3DMTPlus"; break;
                // Any value without a case throws instead of writing an empty or guessed name, so
                // adding a member to the enum also requires a case here.
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumIntegratedLCModel");
            }
            return s;
        }
        
        /// <summary>
        /// Returns the member name of an EnumComponentID value as its XML text. Example: SUBCONB
        /// gives "SUBCONB".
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
                // Values outside the listed members throw, with the number formatted
                // culture-independently in the message.
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), "Calvetix.LCDriver.CommonData.EnumComponentID");
            }
            return s;
        }
        
        /// <summary>
        /// Required by XmlSerializationWriter. It is left empty, so this writer registers no
        /// callbacks.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
