/*
 * Turns pump and oven time-program command objects into XML elements, as part of an
 * XmlSerializationWriter subclass. Each base-type writer (pump command, and the oven ValveL,
 * ValveR, temperature and off commands) checks the runtime type of its object. For a listed
 * subclass it hands off to that subclass's writer with needType set, so the element gets an
 * xsi:type attribute naming the subclass. Every writer keeps the same order: null handling, an
 * optional exact-type check, the start element, an optional xsi:type, at most one simple child
 * element, then the end element. Child values are read through the base command type and formatted
 * with XmlConvert, so the text does not depend on the current culture.
 */
namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData {
    using System.Xml.Serialization;
    
    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes a Pump_Command as element n in namespace ns. When needType is false, the exact
        /// runtime type picks the writer: a solenoid valve subclass goes to its own writer, while a
        /// plain Pump_Command is written here as an empty element.
        /// </summary>
        private void Write82_Pump_Command(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command o, bool isNullable, bool needType) {
            // A null command writes an xsi:nil element only when isNullable is true. Otherwise
            // nothing is written, and the element is simply absent from the output.
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            // needType true means a caller already chose this writer for the exact type. The
            // runtime check is then skipped and the xsi:type attribute is written instead.
            if (!needType) {
                System.Type t = o.GetType();
                // The comparison is by exact Type identity, not assignability, so each subclass
                // must be listed by name. The empty branch lets a plain Pump_Command fall through
                // to the writing code below.
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command)) {
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)) {
                    // Subclasses are forwarded with needType true, so their element carries an
                    // xsi:type naming the subclass rather than being written as a bare base
                    // element.
                    this.Write77_Pump_Command_SolenoidValve(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValve)o), isNullable, true);
                    return;
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)) {
                    this.Write81_Pump_Command_SolenoidValveA(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveA)o), isNullable, true);
                    return;
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)) {
                    this.Write80_Pump_Command_SolenoidValveC(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveC)o), isNullable, true);
                    return;
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)) {
                    this.Write79_Pump_Command_SolenoidValveB(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveB)o), isNullable, true);
                    return;
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)) {
                    this.Write78_Pump_Command_SolenoidValveD(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Pump_Command_SolenoidValveD)o), isNullable, true);
                    return;
                }
                else {
                    // Any other runtime type, including a further subclass not named above, stops
                    // serialization with an exception built by the base writer.
                    throw this.CreateUnknownTypeException(o);
                }
            }
            // The command object is passed to both WriteStartElement and WriteEndElement, so these
            // two calls must stay paired around all child output.
            this.WriteStartElement(n, ns, o, false, null);
            // The xsi:type value has an empty namespace, matching the empty namespace used for the
            // child elements in these writers.
            if (needType) this.WriteXsiType(@"Pump_Command", @"");
            // A Pump_Command has no child elements here, so the element is written empty: just the
            // start and end tags, with the type attribute when needType is true.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for OvenB_Command_ValveL_Position. With needType false it accepts only that
        /// exact type; Write83 calls it with needType true, so there the check is skipped.
        /// </summary>
        private void Write84_OvenB_Command_ValveL_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)) {
                }
                else {
                    // A subclass of OvenB_Command_ValveL_Position passed in directly with needType
                    // false is rejected here, because the test above is exact.
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenB_Command_ValveL_Position", @"");
            // Rvl is read through an Oven_Command_ValveL_Position cast, so the child uses the
            // property as seen on the base class. The child name Rvl and its empty namespace are
            // the same in every ValveL writer.
            this.WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)(o)).Rvl));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Same layout as the OvenB ValveL writer; only the checked type and the xsi:type name
        /// differ. A change to the Rvl element therefore has to be made in all five ValveL writers.
        /// </summary>
        private void Write96_OvenC_Command_ValveL_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenC_Command_ValveL_Position", @"");
            this.WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)(o)).Rvl));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Called from Write83 when the runtime type is OvenD_Command_ValveL_Position. The literal
        /// passed to WriteXsiType is the only place this subclass's XML type name appears in this
        /// writer.
        /// </summary>
        private void Write101_OvenD_Command_ValveL_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenD_Command_ValveL_Position", @"");
            this.WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)(o)).Rvl));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Reached from Write83 ahead of the D, C and B branches. That order does not change the
        /// result, because each test is an exact type match and at most one can succeed.
        /// </summary>
        private void Write104_OvenA_Command_ValveL_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenA_Command_ValveL_Position", @"");
            this.WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)(o)).Rvl));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Entry writer for the ValveL command family. For example, an
        /// OvenA_Command_ValveL_Position passed with needType false matches the second test and
        /// goes to Write104 with needType true. It comes out as element n with xsi:type
        /// OvenA_Command_ValveL_Position and one Rvl child.
        /// </summary>
        private void Write83_Oven_Command_ValveL_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // Only an exact Oven_Command_ValveL_Position reaches the base layout below without
                // being forwarded.
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)) {
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)) {
                    this.Write104_OvenA_Command_ValveL_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)o), isNullable, true);
                    return;
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)) {
                    this.Write101_OvenD_Command_ValveL_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)o), isNullable, true);
                    return;
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)) {
                    this.Write96_OvenC_Command_ValveL_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)o), isNullable, true);
                    return;
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)) {
                    this.Write84_OvenB_Command_ValveL_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)o), isNullable, true);
                    return;
                }
                else {
                    // A runtime type outside the base and its four listed subclasses throws here,
                    // rather than being written as the base type and losing its identity.
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Oven_Command_ValveL_Position", @"");
            // Rvl is read directly because o is already typed as the base class.
            // XmlConvert.ToString gives culture-independent text, so the same value serializes
            // identically on any machine.
            this.WriteElementStringRaw(@"Rvl", @"", System.Xml.XmlConvert.ToString(o.Rvl));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for OvenB_Command_Temperature. Its Temperature is read from the
        /// Oven_Command_Temperature base and converted to double before formatting.
        /// </summary>
        private void Write86_OvenB_Command_Temperature(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenB_Command_Temperature", @"");
            // The explicit double conversion selects XmlConvert's double overload, which writes a
            // round-trippable form: 40 becomes "40" and 37.5 becomes "37.5", while infinities are
            // written as INF and -INF.
            this.WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)(o)).Temperature))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Same shape as the OvenB temperature writer, for OvenA_Command_Temperature. Write85
        /// forwards to it with needType true, so its own type check runs only when it is called
        /// with needType false.
        /// </summary>
        private void Write89_OvenA_Command_Temperature(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenA_Command_Temperature", @"");
            // The cast to the base type means this child always holds the value of the Temperature
            // member declared on Oven_Command_Temperature.
            this.WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)(o)).Temperature))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for OvenD_Command_Temperature. The only per-type parts are the exact type
        /// test and the xsi:type literal; the Temperature child is built exactly as in the other
        /// temperature writers.
        /// </summary>
        private void Write98_OvenD_Command_Temperature(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenD_Command_Temperature", @"");
            this.WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)(o)).Temperature))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for OvenC_Command_Temperature; it is the first subclass tested in Write85,
        /// though the exact-match tests make the order irrelevant.
        /// </summary>
        private void Write106_OvenC_Command_Temperature(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenC_Command_Temperature", @"");
            this.WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)(o)).Temperature))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Entry writer for the temperature command family. Traced example: an
        /// OvenC_Command_Temperature with Temperature 40 and needType false matches the first
        /// subclass test and goes to Write106 with needType true. That yields element n with
        /// xsi:type OvenC_Command_Temperature and a Temperature child with text 40.
        /// </summary>
        private void Write85_Oven_Command_Temperature(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // An exact Oven_Command_Temperature stays here and is written without forwarding;
                // xsi:type is added only if the caller passed needType true.
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)) {
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)) {
                    this.Write106_OvenC_Command_Temperature(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)o), isNullable, true);
                    return;
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)) {
                    this.Write98_OvenD_Command_Temperature(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)o), isNullable, true);
                    return;
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)) {
                    this.Write89_OvenA_Command_Temperature(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)o), isNullable, true);
                    return;
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)) {
                    this.Write86_OvenB_Command_Temperature(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)o), isNullable, true);
                    return;
                }
                else {
                    // An unlisted runtime type throws rather than being written with only the base
                    // class's Temperature element.
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Oven_Command_Temperature", @"");
            // Reads Temperature without a cast because o is the base type, but still converts it
            // to double so every temperature writer formats the value the same way.
            this.WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString(((double)(o.Temperature))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for OvenB_Command_Off. The element is written with no children, since this
        /// off command contributes no values to the XML.
        /// </summary>
        private void Write88_OvenB_Command_Off(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)) {
                }
                else {
                    // With needType false, only an exact OvenB_Command_Off passes; a further
                    // subclass throws.
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            // With needType true, the empty element still carries xsi:type, so the subclass stays
            // identifiable even though the element has no content.
            if (needType) this.WriteXsiType(@"OvenB_Command_Off", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for OvenC_Command_Off, following the same empty-element layout as the other
        /// off writers.
        /// </summary>
        private void Write95_OvenC_Command_Off(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenC_Command_Off", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for OvenD_Command_Off; Write87 forwards to it when the runtime type matches
        /// exactly.
        /// </summary>
        private void Write100_OvenD_Command_Off(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenD_Command_Off", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for OvenA_Command_Off, the first subclass tested in Write87.
        /// </summary>
        private void Write107_OvenA_Command_Off(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenA_Command_Off", @"");
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Entry writer for the off command family. Because the subclass elements are empty too,
        /// the xsi:type attribute is the only thing in the output that tells, say, an OvenA off
        /// command from an OvenD one.
        /// </summary>
        private void Write87_Oven_Command_Off(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // The exact base type Oven_Command_Off falls through to the empty-element layout
                // below.
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)) {
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)) {
                    this.Write107_OvenA_Command_Off(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)o), isNullable, true);
                    return;
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)) {
                    this.Write100_OvenD_Command_Off(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)o), isNullable, true);
                    return;
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)) {
                    this.Write95_OvenC_Command_Off(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)o), isNullable, true);
                    return;
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)) {
                    this.Write88_OvenB_Command_Off(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)o), isNullable, true);
                    return;
                }
                else {
                    // An unlisted runtime type throws here rather than being written as a plain
                    // Oven_Command_Off.
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Oven_Command_Off", @"");
            // Ends the element started above; nothing is written between the two calls except the
            // optional xsi:type.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for OvenB_Command_ValveR_Position. It mirrors the ValveL leaves but writes
        /// an Rvr child, read through the Oven_Command_ValveR_Position base.
        /// </summary>
        private void Write91_OvenB_Command_ValveR_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenB_Command_ValveR_Position", @"");
            // The child element name is Rvr with an empty namespace, and its text comes from
            // XmlConvert.ToString on the base-class value.
            this.WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)(o)).Rvr));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for OvenA_Command_ValveR_Position; Write90 forwards to it with needType
        /// true.
        /// </summary>
        private void Write92_OvenA_Command_ValveR_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenA_Command_ValveR_Position", @"");
            this.WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)(o)).Rvr));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for OvenC_Command_ValveR_Position. A change to the Rvr element must be
        /// repeated in all five ValveR writers, which share this layout.
        /// </summary>
        private void Write97_OvenC_Command_ValveR_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenC_Command_ValveR_Position", @"");
            this.WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)(o)).Rvr));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Leaf writer for OvenD_Command_ValveR_Position, the first subclass tested in Write90.
        /// </summary>
        private void Write102_OvenD_Command_ValveR_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenD_Command_ValveR_Position", @"");
            this.WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)(o)).Rvr));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Entry writer for the ValveR command family. For example, an
        /// OvenB_Command_ValveR_Position passed with needType false fails the D, C and A tests,
        /// matches the B test, and is written by Write91 with xsi:type
        /// OvenB_Command_ValveR_Position and one Rvr child.
        /// </summary>
        private void Write90_Oven_Command_ValveR_Position(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // Only an exact Oven_Command_ValveR_Position is written by this method's own
                // layout without forwarding.
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)) {
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)) {
                    this.Write102_OvenD_Command_ValveR_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)o), isNullable, true);
                    return;
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)) {
                    this.Write97_OvenC_Command_ValveR_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)o), isNullable, true);
                    return;
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)) {
                    this.Write92_OvenA_Command_ValveR_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)o), isNullable, true);
                    return;
                }
                else if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)) {
                    this.Write91_OvenB_Command_ValveR_Position(n, ns, ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)o), isNullable, true);
                    return;
                }
                else {
                    // A runtime type other than the base and its four listed subclasses throws
                    // here.
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"Oven_Command_ValveR_Position", @"");
            // Rvr is read directly because o is typed as the base class; the subclass writers
            // reach the same value through a cast.
            this.WriteElementStringRaw(@"Rvr", @"", System.Xml.XmlConvert.ToString(o.Rvr));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes OvenC_Command_LinearTemp with one LinearTemperature child, read from the
        /// Oven_Command_LinearTemp base. As in the temperature writers, the value is converted to
        /// double before formatting.
        /// </summary>
        private void Write94_OvenC_Command_LinearTemp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)) {
                }
                else {
                    // With needType false, only the exact OvenC_Command_LinearTemp type is
                    // accepted; anything else, including a subclass of it, throws.
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenC_Command_LinearTemp", @"");
            // Formats the value with XmlConvert's double overload; for example, 2.5 is written as
            // "2.5" whatever the current culture's decimal separator.
            this.WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)(o)).LinearTemperature))));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes OvenD_Command_LinearTemp with the same single LinearTemperature child as the
        /// OvenC version, differing only in the checked type and the xsi:type name.
        /// </summary>
        private void Write99_OvenD_Command_LinearTemp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) this.WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((object)t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)) {
                }
                else {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) this.WriteXsiType(@"OvenD_Command_LinearTemp", @"");
            // The base-class cast and double conversion match the OvenC LinearTemp writer, so both
            // oven variants produce identical child text for the same value.
            this.WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString(((double)(((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)(o)).LinearTemperature))));
            this.WriteEndElement(o);
        }
    }
}
