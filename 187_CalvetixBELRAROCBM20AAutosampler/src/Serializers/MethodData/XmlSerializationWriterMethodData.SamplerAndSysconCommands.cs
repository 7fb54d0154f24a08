/*
 * Writes oven, autosampler, system-controller and UV-detector time-program command objects as XML
 * elements, using the XmlSerializationWriter helpers of the base class. Every writer takes an
 * element name n, a namespace ns, the object, isNullable and needType, and runs the same steps:
 * handle null, optionally check the runtime type, write the start element, write xsi:type when
 * needType is true, write any value children, and close the element. A writer for a base command
 * type compares the object's exact runtime type against a fixed list of derived types. On a match
 * it forwards to that type's writer with needType set to true, so the concrete type is recorded as
 * xsi:type under the caller's element name. A leaf writer accepts only its own exact type, and any
 * runtime type not listed throws the exception built by CreateUnknownTypeException.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.MethodData {
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {        
        /// <summary>
        /// Writes a linear-temperature oven command, forwarding to the OvenA, OvenB, OvenD or OvenC
        /// variants when the runtime object is one of them. For example, given an
        /// OvenD_Command_LinearTemp with needType false, control goes to Write104 with needType
        /// true and nothing below this dispatch runs here.
        /// </summary>
        void Write98_Oven_Command_LinearTemp(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp o, bool isNullable, bool needType) {
            // The cast to object makes this a plain reference comparison, so any == operator the
            // command class defines is not used. For a null object a nil-marked element is written
            // only when isNullable is true; otherwise nothing at all is emitted for this member.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // needType false means the caller expects the declared type, so the exact runtime type
            // is checked. needType true means a dispatcher has already chosen this writer, so the
            // check is skipped and the object is written as this type directly.
            if (!needType) {
                System.Type t = o.GetType();
                // The empty branch is the exact-type case: control falls through and this method
                // writes the element itself. The comparison uses type equality rather than an
                // is-test, so a class derived from one of the listed types that has no branch of
                // its own ends in the exception.
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)) {
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)) {
                    // Passing true for needType makes the target writer skip its own type check
                    // and emit xsi:type, so a reader can rebuild the concrete OvenA object from an
                    // element whose name belongs to the base type.
                    Write110_OvenA_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)) {
                    Write108_OvenB_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)) {
                    Write104_OvenD_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)) {
                    Write99_OvenC_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                    return ;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            // The same object o is handed to WriteEndElement below, so the start and end calls
            // must stay paired around every child write in this method.
            WriteStartElement(n, ns, o, false, null);
            // xsi:type is written with an empty namespace, and only when needType is true. A plain
            // Oven_Command_LinearTemp written under its own declared type therefore carries no
            // type attribute.
            if (needType) WriteXsiType(@"Oven_Command_LinearTemp", @"");
            // XmlConvert formats the double culture-invariantly in XML Schema form, so 42.5
            // becomes "42.5" even on a machine whose locale uses a decimal comma. Infinity becomes
            // "INF" and NaN becomes "NaN". The numeric text needs no escaping, which is why it is
            // written with the raw element helper.
            WriteElementStringRaw(@"LinearTemperature", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@LinearTemperature)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the Oven_Command base type by dispatching on the exact runtime type to one of 25
        /// derived writers. These are five command kinds (linear temperature, right valve position,
        /// off, temperature, left valve position), each as a generic Oven_ class and as OvenA,
        /// OvenB, OvenC and OvenD classes. A bare Oven_Command is written as an empty element.
        /// </summary>
        void Write113_Oven_Command(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // The order of the branches below does not affect the result, because each branch
            // tests one exact type and exactly one can match a given runtime type.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command)) {
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)) {
                    // Trace: an Oven_Command_LinearTemp passed here with needType false goes to
                    // Write98 with needType true. Write98 skips its own dispatch, opens element n,
                    // adds xsi:type="Oven_Command_LinearTemp", writes the LinearTemperature child,
                    // and closes the element.
                    Write98_Oven_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_LinearTemp)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)) {
                    // OvenA_Command_LinearTemp goes straight to its own writer rather than through
                    // Write98. Because the test is exact-type equality, every concrete class must
                    // have its own branch here, not only the intermediate base classes.
                    Write110_OvenA_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_LinearTemp)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)) {
                    Write108_OvenB_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_LinearTemp)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)) {
                    Write104_OvenD_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_LinearTemp)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)) {
                    Write99_OvenC_Command_LinearTemp(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_LinearTemp)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)) {
                    // Valve position commands for the generic oven and for each of ovens A to D
                    // follow, each forwarded with needType true.
                    Write95_Oven_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveR_Position)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)) {
                    Write107_OvenD_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveR_Position)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)) {
                    Write102_OvenC_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveR_Position)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)) {
                    Write97_OvenA_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveR_Position)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)) {
                    Write96_OvenB_Command_ValveR_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveR_Position)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)) {
                    Write92_Oven_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Off)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)) {
                    Write112_OvenA_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)) {
                    Write105_OvenD_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Off)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)) {
                    Write100_OvenC_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Off)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)) {
                    Write93_OvenB_Command_Off(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Off)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)) {
                    Write90_Oven_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_Temperature)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)) {
                    Write111_OvenC_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)) {
                    Write103_OvenD_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)) {
                    Write94_OvenA_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)) {
                    Write91_OvenB_Command_Temperature(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)) {
                    Write88_Oven_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Oven_Command_ValveL_Position)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)) {
                    Write109_OvenA_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_ValveL_Position)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)) {
                    Write106_OvenD_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenD_Command_ValveL_Position)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)) {
                    Write101_OvenC_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenC_Command_ValveL_Position)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)) {
                    Write89_OvenB_Command_ValveL_Position(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenB_Command_ValveL_Position)o, isNullable, true);
                    return ;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            // Reached only for an exact Oven_Command or when needType is true. The base type has
            // no serialized members, so the element closes with no children.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Oven_Command", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a rinse command as an empty element. The type has no listed subclasses, so any
        /// derived runtime type throws when needType is false.
        /// </summary>
        void Write114_Autosampler_Command_Rinse(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // The only accepted runtime type is the declared one. When needType is true, the check
            // is skipped because the dispatcher has already matched the exact type.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            // No child elements are written for this command, so its presence and xsi:type are all
            // that reach the output.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Autosampler_Command_Rinse", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Same empty-element shape as the rinse writer, applied to the Spurge command type.
        /// </summary>
        void Write115_Autosampler_Command_Spurge(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Autosampler_Command_Spurge", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// The inject command is also written with no child elements, only the element and its
        /// optional xsi:type.
        /// </summary>
        void Write116_Autosampler_Command_Inject(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Autosampler_Command_Inject", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the Autosampler_Command base type, forwarding Inject, Spurge and Rinse objects to
        /// their writers. Trace: a Rinse object with needType false reaches Write114 with needType
        /// true and comes out as element n with xsi:type="Autosampler_Command_Rinse" and no
        /// content.
        /// </summary>
        void Write117_Autosampler_Command(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // An exact Autosampler_Command falls through to the empty base element written
                // below.
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command)) {
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)) {
                    Write116_Autosampler_Command_Inject(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Inject)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)) {
                    Write115_Autosampler_Command_Spurge(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Spurge)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)) {
                    Write114_Autosampler_Command_Rinse(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Autosampler_Command_Rinse)o, isNullable, true);
                    return ;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Autosampler_Command", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an event command for the system controller. It is a leaf type, and its single
        /// Event member becomes a child element.
        /// </summary>
        void Write118_Syscon_Command_Event(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Syscon_Command_Event", @"");
            // The Event value is converted with the XmlConvert overload that matches its declared
            // type. The child element is written in the empty namespace, whatever ns the parent
            // uses.
            WriteElementStringRaw(@"Event", @"", System.Xml.XmlConvert.ToString(o.@Event));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a power command as a leaf element with one Power child, formatted through
        /// XmlConvert so the text does not depend on the current culture.
        /// </summary>
        void Write119_Syscon_Command_Power(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Syscon_Command_Power", @"");
            WriteElementStringRaw(@"Power", @"", System.Xml.XmlConvert.ToString(o.@Power));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// The start command carries no members, so only the element and its optional xsi:type are
        /// written.
        /// </summary>
        void Write120_Syscon_Command_Start(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Syscon_Command_Start", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a purge command with one Purge child element, converted through XmlConvert in the
        /// same way as Event and Power.
        /// </summary>
        void Write121_Syscon_Command_Purge(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Syscon_Command_Purge", @"");
            WriteElementStringRaw(@"Purge", @"", System.Xml.XmlConvert.ToString(o.@Purge));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// The stop command, like start, is written as an empty element.
        /// </summary>
        void Write122_Syscon_Command_Stop(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Syscon_Command_Stop", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the Syscon_Command base type by forwarding Stop, Purge, Start, Power and Event
        /// objects to their writers with needType true. An exact Syscon_Command becomes an empty
        /// element, and any other runtime type throws.
        /// </summary>
        void Write123_Syscon_Command(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command)) {
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)) {
                    Write122_Syscon_Command_Stop(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Stop)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)) {
                    Write121_Syscon_Command_Purge(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)) {
                    Write120_Syscon_Command_Start(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)) {
                    Write119_Syscon_Command_Power(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)) {
                    Write118_Syscon_Command_Event(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
                    return ;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            // Reached only for an exact Syscon_Command or when a caller forces needType. The base
            // type contributes no children of its own.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"Syscon_Command", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the SPD plot command for DetA as an empty element. It is reached directly or from
        /// Write124.
        /// </summary>
        void Write125_UVD_DetA_Command_SPD_Plot(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_SPD_Plot", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the SPD plot command for DetB, the counterpart of the DetA writer above, also as
        /// an empty element.
        /// </summary>
        void Write141_UVD_DetB_Command_SPD_Plot(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_SPD_Plot", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the UVD_Command_SPD_Plot base type, forwarding DetB and DetA objects with
        /// needType true. An exact base object is written as an empty element.
        /// </summary>
        void Write124_UVD_Command_SPD_Plot(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_SPD_Plot)) {
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)) {
                    Write141_UVD_DetB_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_SPD_Plot)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)) {
                    Write125_UVD_DetA_Command_SPD_Plot(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_SPD_Plot)o, isNullable, true);
                    return ;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_Command_SPD_Plot", @"");
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a DetB Wavelength1 command as element n with a single Wavelength child. It is
        /// reached directly or from Write126.
        /// </summary>
        void Write127_UVD_DetB_Command_Wavelength1(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetB_Command_Wavelength1", @"");
            // The object is viewed as UVD_Command_Wavelength1 to read Wavelength. This conversion
            // always succeeds, because Write126 routes this type as one of its derived types. For
            // a Wavelength of 254, XmlConvert produces the text "254".
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)o).@Wavelength)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a DetA Wavelength1 command in the same shape as the DetB writer: a leaf check,
        /// then one Wavelength child.
        /// </summary>
        void Write142_UVD_DetA_Command_Wavelength1(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_DetA_Command_Wavelength1", @"");
            // Wavelength is read through the UVD_Command_Wavelength1 view, as for DetB, and
            // formatted culture-invariantly.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)o).@Wavelength)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the UVD_Command_Wavelength1 base type. DetA and DetB objects are forwarded to
        /// their own writers, and an exact base object gets its own Wavelength child below.
        /// </summary>
        void Write126_UVD_Command_Wavelength1(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1 o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Because every forwarding call passes needType true, the DetA and DetB writers never
            // repeat this dispatch. Control moves down the type tree at most one level from here.
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_Command_Wavelength1)) {
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)) {
                    Write142_UVD_DetA_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetA_Command_Wavelength1)o, isNullable, true);
                    return ;
                }
                else if (t == typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)) {
                    Write127_UVD_DetB_Command_Wavelength1(n, ns, (Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.UVD_DetB_Command_Wavelength1)o, isNullable, true);
                    return ;
                }
                else
                    throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"UVD_Command_Wavelength1", @"");
            // The same Wavelength element is written here as in the two detector writers, so all
            // three types produce identical child content and differ only in xsi:type.
            WriteElementStringRaw(@"Wavelength", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@Wavelength)));
            WriteEndElement(o);
        }
    }        
}
