/*
 * Converts time-program command objects into XML through the XmlSerializationWriter base, with one
 * private writer per command class. The writers for base command types (Syscon_Command,
 * Integrated_Syscon_Command, Pump_Command, Pump_Command_SolenoidValve, Integrated_Pump_Command,
 * Oven_Command_Temperature) look at the object's exact runtime type. They hand the object to the
 * writer for that subclass with needType set, so the element carries an xsi:type attribute naming
 * the subclass. Each concrete writer works in the same order: null handling, an exact-type guard,
 * the start element, the optional xsi:type, at most one unqualified child element holding the
 * command's value, and the end element. The only shared state is the base writer's output and its
 * in-use object tracking, which each start element opens and the matching end element closes. Of
 * the four warnings disabled at the top, only 1591 is restored at the end, so the other three stay
 * disabled to the end of the file.
 */
#pragma warning disable 1591
#pragma warning disable 472
#pragma warning disable 219
#pragma warning disable 183

namespace Calvetix.LCDriver.CBM20A.Oven.Serializers.MethodData
{
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
    {
        /// <summary>
        /// Writes a power command as an element named n in namespace ns with a single Power child;
        /// Write8 reaches it for objects whose runtime type is exactly Syscon_Command_Power.
        /// </summary>
        void Write4_Syscon_Command_Power(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power o, bool isNullable, bool needType)
        {
            // A null object produces an xsi:nil element only when isNullable is true; otherwise
            // nothing at all is written and the caller's output simply lacks this element.
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            // With needType false, the runtime type must equal this class exactly, so an object of
            // a further subclass throws here. With needType true, as in every call from Write8,
            // the check is skipped entirely.
            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)))
                throw CreateUnknownTypeException(o);

            // Passing o lets the base writer mark it as in use for circular-reference detection;
            // WriteEndElement(o) below releases that mark, so the two calls must stay paired with
            // the same object.
            WriteStartElement(n, ns, (object)o, false, null);

            // The xsi:type attribute has to be written right after the start tag and before any
            // child element, since attributes cannot follow content. The braced block after this
            // line is not governed by the if, so the child is written either way.
            if (needType) WriteXsiType(@"Syscon_Command_Power", "");
            {
                // WriteElementStringRaw writes the text without escaping, which suits
                // XmlConvert.ToString output because it is culture-invariant text with no markup
                // characters. The child goes into the empty namespace whatever ns the outer
                // element uses.
                WriteElementStringRaw(@"Power", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)o).Power));
            }
            // Closing with the same o releases the in-use mark set by WriteStartElement above.
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an event command with one Event child, in the same layout as Write4. For an
        /// element name such as Command reached from Write8, the output is &lt;Command
        /// xsi:type="Syscon_Command_Event"&gt;&lt;Event&gt;…&lt;/Event&gt;&lt;/Command&gt;.
        /// </summary>
        void Write5_Syscon_Command_Event(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"Syscon_Command_Event", "");
            {
                WriteElementStringRaw(@"Event", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)o).Event));
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a start command, which has no value member to serialize. With needType true the
        /// element carries only the attribute, as in &lt;n xsi:type="Syscon_Command_Start" /&gt;.
        /// With needType false it is an empty element with no attributes.
        /// </summary>
        void Write6_Syscon_Command_Start(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"Syscon_Command_Start", "");
            // The end element follows the optional attribute directly, so nothing is nested inside
            // this element.
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes a purge command with one Purge child. Write8 tests for this class first, but
        /// since every test there compares exact types, the order of the tests does not change
        /// which writer is chosen.
        /// </summary>
        void Write7_Syscon_Command_Purge(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"Syscon_Command_Purge", "");
            {
                WriteElementStringRaw(@"Purge", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)o).Purge));
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Serves as the entry point for any Syscon_Command. It picks the concrete writer from the
        /// exact runtime type and calls it with needType true, so the output names the subclass in
        /// xsi:type. Worked case: a Syscon_Command_Purge passed with needType false is not exactly
        /// a Syscon_Command, so it enters the block and matches the Purge test. Write7 then skips
        /// its own guard and emits &lt;n
        /// xsi:type="Syscon_Command_Purge"&gt;&lt;Purge&gt;…&lt;/Purge&gt;&lt;/n&gt;.
        /// </summary>
        void Write8_Syscon_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            // The block is entered only when needType is false and o is not exactly a
            // Syscon_Command. isNullable is forwarded, but it has no effect in the callee because
            // o is already known to be non-null.
            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)))
            {
                // Each test uses type equality, not is, so a class derived from one of these four
                // (rather than equal to it) matches none of them and reaches
                // CreateUnknownTypeException. That throw happens before any start element, so no
                // unclosed tag is left behind.
                if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)) Write7_Syscon_Command_Purge(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
                else if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)) Write6_Syscon_Command_Start(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
                else if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)) Write5_Syscon_Command_Event(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
                else if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)) Write4_Syscon_Command_Power(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
                else throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes an Integrated_Syscon_Command_Event with an Event child. It mirrors Write5 but
        /// belongs to the integrated hierarchy, so the xsi:type value it writes differs from
        /// Write5's.
        /// </summary>
        void Write9_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            // The type name is written with an empty namespace, matching the unqualified type
            // names used by every writer here.
            if (needType) WriteXsiType(@"Integrated_Syscon_Command_Event", "");
            {
                WriteElementStringRaw(@"Event", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)o).Event));
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Integrated counterpart of Write6: no value member is written, so the element's only
        /// possible content is the xsi:type attribute.
        /// </summary>
        void Write10_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"Integrated_Syscon_Command_Start", "");
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an Integrated_Syscon_Command_Purge with a Purge child formatted by XmlConvert;
        /// Write12 tests for this class first.
        /// </summary>
        void Write11_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"Integrated_Syscon_Command_Purge", "");
            {
                WriteElementStringRaw(@"Purge", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)o).Purge));
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatches an Integrated_Syscon_Command by exact runtime type to Write11 (purge),
        /// Write10 (start) or Write9 (event). Each call passes needType true, so the called writer
        /// emits its xsi:type and skips its own exact-type guard.
        /// </summary>
        void Write12_Integrated_Syscon_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            // Any other runtime type throws through CreateUnknownTypeException before anything is
            // written for this element.
            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)))
            {
                if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)) Write11_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)o, isNullable, true);
                else if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)) Write10_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)o, isNullable, true);
                else if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)) Write9_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)o, isNullable, true);
                else throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes a solenoid valve A command. The SolenoidValve value is read through a cast to
        /// Pump_Command_SolenoidValve, the class Write13 dispatches from, so the A, B, C and D
        /// writers all produce the same child element from that shared member.
        /// </summary>
        void Write14_Pump_Command_SolenoidValveA(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"Pump_Command_SolenoidValveA", "");
            {
                // WriteElementString, unlike the Raw variant used for XmlConvert output, escapes
                // its string, so characters such as < or & in SolenoidValve come out as entities.
                WriteElementString(@"SolenoidValve", "", ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Same layout as Write14 for valve B. When needType is true, the xsi:type value is the
        /// only part of the output that differs from the A, C and D writers.
        /// </summary>
        void Write15_Pump_Command_SolenoidValveB(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"Pump_Command_SolenoidValveB", "");
            {
                WriteElementString(@"SolenoidValve", "", ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Valve C variant; Write13 and Write18 both call it with needType true.
        /// </summary>
        void Write16_Pump_Command_SolenoidValveC(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"Pump_Command_SolenoidValveC", "");
            {
                WriteElementString(@"SolenoidValve", "", ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Valve D variant; Write13 tests for it first and Write18 second.
        /// </summary>
        void Write17_Pump_Command_SolenoidValveD(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"Pump_Command_SolenoidValveD", "");
            {
                WriteElementString(@"SolenoidValve", "", ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Unlike the other dispatchers, this one can also write its own class. When needType is
        /// true, or when o is exactly a Pump_Command_SolenoidValve, the else branch writes the
        /// element directly. Otherwise the exact runtime type selects the writer for valve D, C, B
        /// or A.
        /// </summary>
        void Write13_Pump_Command_SolenoidValve(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            // Example: a Pump_Command_SolenoidValveB passed with needType false enters this block,
            // fails the D and C tests, matches B and goes to Write15 with needType true.
            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)))
            {
                if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) Write17_Pump_Command_SolenoidValveD(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                else if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) Write16_Pump_Command_SolenoidValveC(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                else if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) Write15_Pump_Command_SolenoidValveB(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                else if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) Write14_Pump_Command_SolenoidValveA(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                else throw CreateUnknownTypeException(o);
            }
            else
            {
                // Writes the base class as an element with a SolenoidValve child; when an xsi:type
                // is requested, it names Pump_Command_SolenoidValve itself.
                WriteStartElement(n, ns, (object)o, false, null);

                if (needType) WriteXsiType(@"Pump_Command_SolenoidValve", "");
                {
                    WriteElementString(@"SolenoidValve", "", ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
                }
                WriteEndElement(o);
            }
        }

        /// <summary>
        /// Dispatches any Pump_Command by exact runtime type. A plain Pump_Command_SolenoidValve
        /// goes to Write13, which takes its else branch because needType is true. The four
        /// valve-letter classes go straight to their own writers without passing through Write13.
        /// </summary>
        void Write18_Pump_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            // Exact type equality means a valve-letter object never matches the
            // Pump_Command_SolenoidValve test even though it derives from that class, so it
            // reaches its own branch further down.
            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)))
            {
                if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)) Write13_Pump_Command_SolenoidValve(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true);
                else if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) Write17_Pump_Command_SolenoidValveD(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                else if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) Write16_Pump_Command_SolenoidValveC(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                else if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) Write15_Pump_Command_SolenoidValveB(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                else if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) Write14_Pump_Command_SolenoidValveA(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                else throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes an Integrated_Pump_Command_SolenoidValve. Unlike the pump valve writers, it reads
        /// SolenoidValve from its own class rather than through a base-class cast, and it writes
        /// the value as escaped text.
        /// </summary>
        void Write19_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"Integrated_Pump_Command_SolenoidValve", "");
            {
                WriteElementString(@"SolenoidValve", "", ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)o).SolenoidValve);
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an Integrated_Pump_Command_Port with a Port child. Port goes through
        /// WriteElementString, so it is written as escaped text rather than XmlConvert output.
        /// </summary>
        void Write20_Integrated_Pump_Command_Port(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"Integrated_Pump_Command_Port", "");
            {
                WriteElementString(@"Port", "", ((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)o).Port);
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes an Integrated_Pump_Command_DegassingUnit. Its value goes through
        /// XmlConvert.ToString and WriteElementStringRaw, so it is formatted culture-invariantly
        /// and written without escaping.
        /// </summary>
        void Write21_Item(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"Integrated_Pump_Command_DegassingUnit", "");
            {
                WriteElementStringRaw(@"DegassingUnit", "", System.Xml.XmlConvert.ToString(((global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)o).DegassingUnit));
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatches an Integrated_Pump_Command by exact runtime type to the degassing-unit
        /// (Write21), port (Write20) or solenoid-valve (Write19) writer, always with needType true.
        /// Other runtime types throw before any output.
        /// </summary>
        void Write22_Integrated_Pump_Command(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)))
            {
                if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)) Write21_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)o, isNullable, true);
                else if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)) Write20_Integrated_Pump_Command_Port(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)o, isNullable, true);
                else if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)) Write19_Item(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)o, isNullable, true);
                else throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes an oven A temperature command with one Temperature child. The value is read
        /// through a cast to Oven_Command_Temperature, the class Write23 dispatches from, and
        /// converted to double before formatting.
        /// </summary>
        void Write24_OvenA_Command_Temperature(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"OvenA_Command_Temperature", "");
            {
                // Because the value is a double by this point, XmlConvert writes 40 as 40 and 37.5
                // as 37.5, always with a period as separator, and infinities and NaN as INF, -INF
                // and NaN.
                WriteElementStringRaw(@"Temperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature));
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenB counterpart of Write24; only the xsi:type name differs from the A, C and D
        /// temperature writers.
        /// </summary>
        void Write33_OvenB_Command_Temperature(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"OvenB_Command_Temperature", "");
            {
                WriteElementStringRaw(@"Temperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature));
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenC counterpart of Write24; Write23 reaches it as the second type tested, with
        /// needType true.
        /// </summary>
        void Write38_OvenC_Command_Temperature(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"OvenC_Command_Temperature", "");
            {
                WriteElementStringRaw(@"Temperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature));
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenD counterpart of Write24; Write23 tests for this class first.
        /// </summary>
        void Write43_OvenD_Command_Temperature(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"OvenD_Command_Temperature", "");
            {
                WriteElementStringRaw(@"Temperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature));
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Dispatches an Oven_Command_Temperature to the writer for oven D, C, B or A according to
        /// the exact runtime type. Example: an OvenA_Command_Temperature holding 37.5 fails the D,
        /// C and B tests and produces &lt;n
        /// xsi:type="OvenA_Command_Temperature"&gt;&lt;Temperature&gt;37.5&lt;/Temperature&gt;&lt;/n&gt;.
        /// </summary>
        void Write23_Oven_Command_Temperature(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            // Every branch passes needType true, so the called writer does not repeat the
            // exact-type check it would apply to a direct call with needType false.
            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)))
            {
                if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) Write43_OvenD_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                else if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) Write38_OvenC_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                else if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) Write33_OvenB_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                else if ((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) Write24_OvenA_Command_Temperature(n, ns, (global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                else throw CreateUnknownTypeException(o);
            }
        }

        /// <summary>
        /// Writes an oven A linear temperature command. Its LinearTemperature child is read through
        /// a cast to Oven_Command_LinearTemp and converted to double, like the temperature writers.
        /// </summary>
        void Write26_OvenA_Command_LinearTemp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"OvenA_Command_LinearTemp", "");
            {
                // The child element is named LinearTemperature, not LinearTemp as in the type
                // names, so any reader of this XML has to match the longer name.
                WriteElementStringRaw(@"LinearTemperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature));
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenB variant of Write26; when needType is true, the xsi:type name is the only
        /// difference in the output.
        /// </summary>
        void Write34_OvenB_Command_LinearTemp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"OvenB_Command_LinearTemp", "");
            {
                WriteElementStringRaw(@"LinearTemperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature));
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// OvenC variant of Write26, with the same guard, element layout and double formatting;
        /// only its xsi:type name differs.
        /// </summary>
        void Write39_OvenC_Command_LinearTemp(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType && !((object)o.GetType() == typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)))
                throw CreateUnknownTypeException(o);

            WriteStartElement(n, ns, (object)o, false, null);

            if (needType) WriteXsiType(@"OvenC_Command_LinearTemp", "");
            {
                WriteElementStringRaw(@"LinearTemperature", "", System.Xml.XmlConvert.ToString((double)((global::Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature));
            }
            WriteEndElement(o);
        }
    }
}

#pragma warning restore 1591
