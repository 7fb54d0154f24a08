/*
 * Writes oven time-program command objects as XML elements through the XmlSerializationWriter base
 * class. The commands fall into five families: valve L position, temperature, off, valve R
 * position and linear temperature. Each family has one base-type writer and four subtype writers
 * for OvenA to OvenD. When a base-type writer is called with needType false, it checks the exact
 * runtime type and passes any known subtype to that subtype's writer with needType true, so the
 * element carries an xsi:type attribute naming the subtype; any other type throws. Every writer
 * handles null the same way, and all output goes through the base writer's shared XML stream, with
 * each start element closed before the method returns.
 */
namespace Calvetix.BELRARO.CBM20A.Oven.Serializers.MethodData {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml;
    using System;
    
    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes an OvenC_Command_ValveL_Position as element n in namespace ns, with one Rvl
        /// child. Write82_Oven_Command_ValveL_Position calls it with needType true, which skips the
        /// exact-type check and writes xsi:type. If it is called directly with needType false, only
        /// an object whose runtime type is exactly OvenC_Command_ValveL_Position gets through, and
        /// any type derived from it throws.
        /// </summary>
        private void Write95_OvenC_Command_ValveL_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position o, bool isNullable, bool needType) {
            // Null input: with isNullable true, an empty element named n is written and marked
            // nil, so a reader sees an explicit null. With isNullable false, nothing is written
            // and the element is simply absent.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // The test is exact type equality, not assignability, so a subclass of this type is
            // rejected even though it would cast without error.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)) throw CreateUnknownTypeException(o);
            }
            
            // The same object goes to both WriteStartElement and WriteEndElement so the base
            // writer can track it while its element is open, and the two calls must stay paired.
            // writePrefixed false and a null namespace list mean no extra xmlns declarations are
            // added here.
            WriteStartElement(n, ns, o, false, null);
            // The xsi:type value is the subtype's own name with an empty namespace, so a reader
            // expecting the base type can rebuild the correct subtype.
            if (needType) WriteXsiType(@"OvenC_Command_ValveL_Position", "");
            // Rvl is declared on the base Oven_Command_ValveL_Position, so it is read through an
            // upcast that cannot fail. XmlConvert.ToString renders it in culture-invariant form,
            // and the Raw variant writes that text as it is, without escaping.
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o).Rvl));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writer for OvenD_Command_ValveL_Position. Its null handling, exact-type check and Rvl
        /// output match the OvenC writer; only the accepted type and the xsi:type name differ.
        /// </summary>
        private void Write100_OvenD_Command_ValveL_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Only reached without xsi:type when a caller asks for this exact type; the
            // base-family dispatcher always passes needType true instead.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenD_Command_ValveL_Position", "");
            // Rvl is read through the base-class cast because that is where the property lives;
            // the output holds one Rvl element and nothing else.
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o).Rvl));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writer for OvenA_Command_ValveL_Position, the first subtype the valve L dispatcher tests
        /// for. Its output has the same shape as the other valve L subtypes, with a different
        /// xsi:type name.
        /// </summary>
        private void Write103_OvenA_Command_ValveL_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            // Because the dispatcher sets needType true, this line always runs on that path, so a
            // serialized OvenA command always carries xsi:type="OvenA_Command_ValveL_Position".
            if (needType) WriteXsiType(@"OvenA_Command_ValveL_Position", "");
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o).Rvl));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Entry point for the valve L family. With needType false, it works out which writer to
        /// use from the runtime type: an exact base object is written here, the four known subtypes
        /// are passed on, and any other type throws. With needType true, it writes a base-shaped
        /// element with the base xsi:type name.
        /// </summary>
        private void Write82_Oven_Command_ValveL_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is true, the caller has already chosen to emit a type name, so no
            // runtime check is made.
            if (!needType) {
                System.Type t = o.GetType();
                // Example: an OvenD_Command_ValveL_Position passed here with needType false fails
                // the base-type test, skips the OvenA test, matches the OvenD test and goes to
                // Write100 with needType true. The result is element n with
                // xsi:type="OvenD_Command_ValveL_Position" and its Rvl child.
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)) {
                        // Each subtype writer returns after writing, and the return that follows
                        // stops this method from writing a second element for the same object.
                        Write103_OvenA_Command_ValveL_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)) {
                        Write100_OvenD_Command_ValveL_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)) {
                        Write95_OvenC_Command_ValveL_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)) {
                        Write83_OvenB_Command_ValveL_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)o), isNullable, true);
                        return;
                    }
                    // A type outside the four listed subtypes, such as a subclass of one of them,
                    // ends here, and the exception from CreateUnknownTypeException stops
                    // serialization.
                    throw CreateUnknownTypeException(o);
                }
            }
            
            // Reached only when the runtime type is exactly the base type, or when needType is
            // true and the check was skipped.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Oven_Command_ValveL_Position", "");
            // The cast here is to the parameter's own declared type, so it always succeeds and
            // does not change the value read.
            WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o).Rvl));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an OvenB_Command_Temperature as element n with one Temperature child. Write84
        /// calls it with needType true; a direct call with needType false accepts only the exact
        /// OvenB type.
        /// </summary>
        private void Write85_OvenB_Command_Temperature(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Exact type comparison: a subclass of OvenB_Command_Temperature would throw here
            // rather than be written with this layout.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenB_Command_Temperature", "");
            // Temperature is declared on Oven_Command_Temperature and is read through that upcast.
            // XmlConvert gives the same text on any thread culture, for example a decimal point
            // rather than a comma.
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)o).Temperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writer for OvenA_Command_Temperature. Its null rule, type check and single Temperature
        /// child are the same as the OvenB temperature writer.
        /// </summary>
        private void Write88_OvenA_Command_Temperature(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            // xsi:type names the concrete subtype, so a reader can tell OvenA commands apart from
            // the other three ovens' commands, even though their element content has the same
            // shape.
            if (needType) WriteXsiType(@"OvenA_Command_Temperature", "");
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)o).Temperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writer for OvenD_Command_Temperature, reached through the temperature dispatcher or
        /// called directly for an exact OvenD object.
        /// </summary>
        private void Write97_OvenD_Command_Temperature(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)) throw CreateUnknownTypeException(o);
            }
            
            // Opens element n and registers o with the base writer until WriteEndElement(o) below
            // closes it.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenD_Command_Temperature", "");
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)o).Temperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writer for OvenC_Command_Temperature, the first subtype the temperature dispatcher tests
        /// for.
        /// </summary>
        private void Write105_OvenC_Command_Temperature(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenC_Command_Temperature", "");
            // The payload is only the Temperature value; if more fields are added to the base
            // class, they must also be added to this writer and its three siblings.
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)o).Temperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Entry point for the temperature family. It follows the same dispatch scheme as the valve
        /// L family: an exact base object is written here, known subtypes are passed on with
        /// needType true, and anything else throws.
        /// </summary>
        private void Write84_Oven_Command_Temperature(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // The subtype tests run in the order C, D, A, B. Because each test is exact
                // equality, at most one can match, so the order does not change the result.
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)) {
                        Write105_OvenC_Command_Temperature(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)) {
                        Write97_OvenD_Command_Temperature(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)) {
                        Write88_OvenA_Command_Temperature(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)) {
                        // Example: an OvenB_Command_Temperature with needType false fails the
                        // first three tests, matches here and is written by Write85 as element n
                        // with xsi:type="OvenB_Command_Temperature" and a Temperature child.
                        Write85_OvenB_Command_Temperature(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)o), isNullable, true);
                        return;
                    }
                    // An unlisted type cannot be written by this family and is reported through
                    // CreateUnknownTypeException, not silently written as the base type.
                    throw CreateUnknownTypeException(o);
                }
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Oven_Command_Temperature", "");
            // No cast is needed because the parameter's static type already declares Temperature.
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(o.Temperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an OvenB_Command_Off as element n. Off commands carry no data, so the element has
        /// no children and holds at most an xsi:type attribute.
        /// </summary>
        private void Write87_OvenB_Command_Off(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without needType, only an exact OvenB_Command_Off is accepted and any other runtime
            // type throws.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)) throw CreateUnknownTypeException(o);
            }
            
            // Start and end follow each other directly, so an OvenB off command becomes an empty
            // element, with xsi:type only when needType is true.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenB_Command_Off", "");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writer for OvenC_Command_Off. It writes an empty element and adds xsi:type when called
        /// through the off-command dispatcher.
        /// </summary>
        private void Write94_OvenC_Command_Off(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)) throw CreateUnknownTypeException(o);
            }
            
            // Nothing is written between start and end, so the command's type, given by xsi:type,
            // is the only information the element carries.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenC_Command_Off", "");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writer for OvenD_Command_Off, which follows the same empty-element pattern as the other
        /// off-command subtypes.
        /// </summary>
        private void Write99_OvenD_Command_Off(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)) throw CreateUnknownTypeException(o);
            }
            
            // The object is still passed to the start and end calls, even with no payload, so the
            // base writer's tracking stays balanced.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenD_Command_Off", "");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writer for OvenA_Command_Off, the first type the off-command dispatcher tests for.
        /// </summary>
        private void Write106_OvenA_Command_Off(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            // When the dispatcher sets needType true, the empty element gets
            // xsi:type="OvenA_Command_Off", which is all that separates it from other ovens' off
            // commands.
            if (needType) WriteXsiType(@"OvenA_Command_Off", "");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Entry point for the off-command family. Because no field is written, the runtime type
        /// check and the xsi:type it leads to are what keep the four ovens' off commands apart in
        /// the XML.
        /// </summary>
        private void Write86_Oven_Command_Off(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // Example: an OvenC_Command_Off with needType false fails the base, OvenA and
                // OvenD tests, matches here and is written by Write94 as an empty element n with
                // xsi:type="OvenC_Command_Off".
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)) {
                        Write106_OvenA_Command_Off(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)) {
                        Write99_OvenD_Command_Off(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)) {
                        Write94_OvenC_Command_Off(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)) {
                        Write87_OvenB_Command_Off(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)o), isNullable, true);
                        return;
                    }
                    // Any type other than the base and the four listed subtypes throws instead of
                    // being written as a plain off command.
                    throw CreateUnknownTypeException(o);
                }
            }
            
            // A plain base off command becomes an empty element n with no type attribute, unless
            // the caller passed needType true.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Oven_Command_Off", "");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an OvenB_Command_ValveR_Position as element n with one Rvr child. This family has
        /// the same layout as the valve L family but uses a different field name.
        /// </summary>
        private void Write90_OvenB_Command_ValveR_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Only a direct call with needType false reaches this check, which accepts exactly
            // OvenB_Command_ValveR_Position.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenB_Command_ValveR_Position", "");
            // Rvr is declared on Oven_Command_ValveR_Position and is read through that upcast,
            // then rendered in culture-invariant form and written without escaping.
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o).Rvr));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writer for OvenA_Command_ValveR_Position. It is called by the valve R dispatcher with
        /// needType true, or directly for an exact OvenA object.
        /// </summary>
        private void Write91_OvenA_Command_ValveR_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            // The type name has an empty namespace, like every xsi:type value written in this
            // file.
            if (needType) WriteXsiType(@"OvenA_Command_ValveR_Position", "");
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o).Rvr));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writer for OvenC_Command_ValveR_Position, which produces one Rvr element inside element
        /// n.
        /// </summary>
        private void Write96_OvenC_Command_ValveR_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)) throw CreateUnknownTypeException(o);
            }
            
            // Element n opens under namespace ns, as chosen by the caller; the Rvr child below is
            // always written with an empty namespace.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenC_Command_ValveR_Position", "");
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o).Rvr));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writer for OvenD_Command_ValveR_Position, the first subtype the valve R dispatcher tests
        /// for.
        /// </summary>
        private void Write101_OvenD_Command_ValveR_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenD_Command_ValveR_Position", "");
            // Same Rvr output as the other three valve R subtypes, so only xsi:type separates
            // them.
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o).Rvr));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Entry point for the valve R family. With needType false, an exact base object is written
        /// here, OvenD, OvenC, OvenA and OvenB objects go to their own writers, and other types
        /// throw.
        /// </summary>
        private void Write89_Oven_Command_ValveR_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // Example: an OvenA_Command_ValveR_Position fails the OvenD and OvenC tests,
                // matches the OvenA test and is written by Write91 with
                // xsi:type="OvenA_Command_ValveR_Position" and its Rvr value.
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)) {
                        Write101_OvenD_Command_ValveR_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)) {
                        Write96_OvenC_Command_ValveR_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)) {
                        Write91_OvenA_Command_ValveR_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)) {
                        Write90_OvenB_Command_ValveR_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)o), isNullable, true);
                        return;
                    }
                    // A type outside the listed set, including a deeper subclass, is rejected
                    // here.
                    throw CreateUnknownTypeException(o);
                }
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Oven_Command_ValveR_Position", "");
            // The cast is to o's own declared type and has no effect on the value; it reads the
            // same Rvr property the subtype writers read.
            WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o).Rvr));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an OvenC_Command_LinearTemp as element n with one LinearTemperature child.
        /// Write92 calls it with needType true, and a direct call with needType false accepts only
        /// the exact type.
        /// </summary>
        private void Write93_OvenC_Command_LinearTemp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenC_Command_LinearTemp", "");
            // LinearTemperature is declared on Oven_Command_LinearTemp and is read through that
            // upcast; the value is written as culture-invariant text.
            WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writer for OvenD_Command_LinearTemp, with the same null handling and payload as the
        /// other linear-temperature subtypes.
        /// </summary>
        private void Write98_OvenD_Command_LinearTemp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)) throw CreateUnknownTypeException(o);
            }
            
            // Opens element n and registers o; the matching WriteEndElement(o) below must be
            // reached to close the element.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenD_Command_LinearTemp", "");
            WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writer for OvenB_Command_LinearTemp, the second subtype the linear-temperature
        /// dispatcher tests for.
        /// </summary>
        private void Write102_OvenB_Command_LinearTemp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            // xsi:type records that this linear-temperature command belongs to OvenB, since the
            // content alone does not show which oven it is for.
            if (needType) WriteXsiType(@"OvenB_Command_LinearTemp", "");
            WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writer for OvenA_Command_LinearTemp, the first subtype the linear-temperature dispatcher
        /// tests for.
        /// </summary>
        private void Write104_OvenA_Command_LinearTemp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)) throw CreateUnknownTypeException(o);
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"OvenA_Command_LinearTemp", "");
            // One LinearTemperature element is the whole payload; the element name is fixed, and
            // it has no namespace.
            WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Entry point for the linear-temperature family, and the last of the five dispatchers. It
        /// follows the same scheme: an exact base object is written here, the four subtypes are
        /// passed on with needType true, and unknown types throw.
        /// </summary>
        private void Write92_Oven_Command_LinearTemp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // Example: an OvenC_Command_LinearTemp with needType false misses the OvenA, OvenB
                // and OvenD tests, matches the last one and is written by Write93 with
                // xsi:type="OvenC_Command_LinearTemp".
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)) {
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)) {
                        Write104_OvenA_Command_LinearTemp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)) {
                        Write102_OvenB_Command_LinearTemp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)) {
                        Write98_OvenD_Command_LinearTemp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)o), isNullable, true);
                        return;
                    }
                    if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)) {
                        Write93_OvenC_Command_LinearTemp(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)o), isNullable, true);
                        return;
                    }
                    // Every unlisted runtime type ends here, so adding a new oven subtype requires
                    // a new writer and a new test above this line.
                    throw CreateUnknownTypeException(o);
                }
            }
            
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Oven_Command_LinearTemp", "");
            // As in the temperature base writer, LinearTemperature is read directly because o is
            // already typed as the declaring class.
            WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString(o.LinearTemperature));
            WriteEndElement(o);
        }
    }
}
