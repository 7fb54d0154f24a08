/*
 * Turns time-program command objects into XML elements on the shared XmlSerializationWriter
 * output: system-controller commands, integrated system-controller commands, pump and integrated
 * pump commands, and oven temperature and linear-temperature commands. A writer for a base type
 * reads the object's exact runtime type and hands it to the writer for that subclass with needType
 * set to true. The subclass element then carries an xsi:type attribute naming the concrete class,
 * so a reader can rebuild the right type. Each writer for a concrete class follows the same order:
 * handle null, check the exact type, open the element, optionally write xsi:type, write at most
 * one child element holding the command's value, and close the element. The only state they share
 * is the base writer's output stream and its record of objects being written. That is why every
 * WriteStartElement call is paired with a WriteEndElement call for the same object.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData.TimeProgramData;

namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.MethodData {
public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {

    #region Write6_Syscon_Command_Power
    /// <summary>
    /// Writes a Syscon_Command_Power as an element named n in namespace ns, with a single Power
    /// child. The parameters work the same way in every writer below. isNullable decides whether a
    /// null object still leaves a nil element, and needType decides whether xsi:type is written.
    /// </summary>
    void Write6_Syscon_Command_Power(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power o, bool isNullable, bool needType) {
        // A null command with isNullable true becomes an element marked xsi:nil="true". With
        // isNullable false, nothing at all is written for it.
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // The check uses exact type equality, so an instance of any subclass passed with needType
        // false throws rather than being written as this class without its extra data. Such
        // objects have to come through a base-type dispatcher, which always passes needType true.
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)) throw CreateUnknownTypeException(o);

        // The object is passed so the base writer can record it as being written.
        // WriteEndElement(o) releases it, so every return path after this call must reach the
        // matching end call.
        WriteStartElement(n, ns, o, false, null);
        // Attributes must come before child content, so xsi:type has to be written right after the
        // start tag. The empty second argument puts the type name in no namespace.
        if (needType) WriteXsiType("Syscon_Command_Power", "");
        // XmlConvert produces culture-invariant XML text, so the value reads back the same under
        // any locale. The raw write skips escaping because that text contains no markup
        // characters. The child element goes in the empty namespace, not in ns.
        WriteElementStringRaw("Power", "", System.Xml.XmlConvert.ToString(o.Power));
        WriteEndElement(o);
    }
    #endregion

    #region Write7_Syscon_Command_Event
    /// <summary>
    /// Same layout as the Power writer, with a single Event child and the xsi:type name
    /// Syscon_Command_Event.
    /// </summary>
    void Write7_Syscon_Command_Event(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("Syscon_Command_Event", "");
        WriteElementStringRaw("Event", "", System.Xml.XmlConvert.ToString(o.Event));
        WriteEndElement(o);
    }
    #endregion

    #region Write8_Syscon_Command_Start
    /// <summary>
    /// A start command has no value of its own, so the element is empty. With needType true it is
    /// just the start tag plus xsi:type, which the XmlWriter closes in short form, for example
    /// &lt;n xsi:type="Syscon_Command_Start" /&gt;.
    /// </summary>
    void Write8_Syscon_Command_Start(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("Syscon_Command_Start", "");
        WriteEndElement(o);
    }
    #endregion

    #region Write9_Syscon_Command_Purge
    /// <summary>
    /// Same layout as the Power writer, with a single Purge child written through XmlConvert.
    /// </summary>
    void Write9_Syscon_Command_Purge(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("Syscon_Command_Purge", "");
        WriteElementStringRaw("Purge", "", System.Xml.XmlConvert.ToString(o.Purge));
        WriteEndElement(o);
    }
    #endregion

    #region Write10_Syscon_Command
    /// <summary>
    /// Chooses the writer for a Syscon_Command by exact runtime type. Because the comparisons use
    /// ==, their order does not matter, and a class derived from one of the listed subclasses
    /// matches none of them and reaches the throw.
    /// </summary>
    void Write10_Syscon_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType) {
            // GetType returns the runtime class, not the declared parameter type, so a
            // Syscon_Command_Purge held in a Syscon_Command variable takes the Purge branch.
            System.Type t = o.GetType();
            if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command)) {
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)) {
                // Passing needType true makes the Purge writer emit
                // xsi:type="Syscon_Command_Purge" and skip its own exact-type check. isNullable is
                // passed through, but o is non-null here, so it has no effect.
                Write9_Syscon_Command_Purge(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Purge)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)) {
                // A start command is written as an empty typed element; see the Start writer.
                Write8_Syscon_Command_Start(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Start)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)) {
                // Forwarded with needType true, so the Event element is tagged
                // xsi:type="Syscon_Command_Event".
                Write7_Syscon_Command_Event(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Event)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)) {
                // Forwarded with needType true, so the Power element is tagged
                // xsi:type="Syscon_Command_Power".
                Write6_Syscon_Command_Power(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Syscon_Command_Power)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }
    #endregion

    #region Write11_Item
    /// <summary>
    /// Writes an Integrated_Syscon_Command_Event with the same Event child as the non-integrated
    /// Event writer. The two differ only in the xsi:type name, which is what lets a reader tell
    /// them apart.
    /// </summary>
    void Write11_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // An exact-type mismatch with needType false throws. This happens for any subclass of
        // Integrated_Syscon_Command_Event.
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("Integrated_Syscon_Command_Event", "");
        WriteElementStringRaw("Event", "", System.Xml.XmlConvert.ToString(o.Event));
        WriteEndElement(o);
    }
    #endregion

    #region Write12_Item
    /// <summary>
    /// The integrated start command also carries no value, so only the start tag and, when
    /// requested, xsi:type="Integrated_Syscon_Command_Start" are written.
    /// </summary>
    void Write12_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("Integrated_Syscon_Command_Start", "");
        WriteEndElement(o);
    }
    #endregion

    #region Write13_Item
    /// <summary>
    /// Writes an Integrated_Syscon_Command_Purge with one Purge child in the empty namespace,
    /// formatted through XmlConvert.
    /// </summary>
    void Write13_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("Integrated_Syscon_Command_Purge", "");
        WriteElementStringRaw("Purge", "", System.Xml.XmlConvert.ToString(o.Purge));
        WriteEndElement(o);
    }
    #endregion

    #region Write14_Integrated_Syscon_Command
    /// <summary>
    /// Chooses the writer for an Integrated_Syscon_Command among its three subclasses by exact
    /// runtime type. Each branch forwards with needType true so the element is tagged with the
    /// subclass name.
    /// </summary>
    void Write14_Integrated_Syscon_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command)) {
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)) {
                // After the subclass writer returns, this method returns at once so no second
                // element is written for the same object.
                Write13_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Purge)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)) {
                Write12_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Start)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)) {
                Write11_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Syscon_Command_Event)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }
    #endregion

    #region Write16_Pump_Command_SolenoidValveA
    /// <summary>
    /// Writes a Pump_Command_SolenoidValveA. The value is read through a cast to
    /// Pump_Command_SolenoidValve, the class whose SolenoidValve property the four lettered valve
    /// classes read here.
    /// </summary>
    void Write16_Pump_Command_SolenoidValveA(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA o, bool isNullable, bool needType) {
        if (o == null)
        {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("Pump_Command_SolenoidValveA", "");
        // SolenoidValve is written with the escaping overload, so characters such as < or & in the
        // string become entity references. A null string writes no SolenoidValve child at all.
        WriteElementString("SolenoidValve", "", ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
        WriteEndElement(o);
    }
    #endregion

    #region Write17_Pump_Command_SolenoidValveB
    /// <summary>
    /// Same as the A writer except for the exact type checked and the xsi:type name
    /// Pump_Command_SolenoidValveB.
    /// </summary>
    void Write17_Pump_Command_SolenoidValveB(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB o, bool isNullable, bool needType) {
        if (o == null)
        {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("Pump_Command_SolenoidValveB", "");
        WriteElementString("SolenoidValve", "", ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
        WriteEndElement(o);
    }
    #endregion

    #region Write18_Pump_Command_SolenoidValveC
    /// <summary>
    /// Same as the A writer except for the exact type checked and the xsi:type name
    /// Pump_Command_SolenoidValveC.
    /// </summary>
    void Write18_Pump_Command_SolenoidValveC(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC o, bool isNullable, bool needType) {
        if (o == null)
        {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("Pump_Command_SolenoidValveC", "");
        WriteElementString("SolenoidValve", "", ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
        WriteEndElement(o);
    }
    #endregion

    #region Write19_Pump_Command_SolenoidValveD
    /// <summary>
    /// Same as the A writer except for the exact type checked and the xsi:type name
    /// Pump_Command_SolenoidValveD.
    /// </summary>
    void Write19_Pump_Command_SolenoidValveD(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD o, bool isNullable, bool needType) {
        if (o == null)
        {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("Pump_Command_SolenoidValveD", "");
        WriteElementString("SolenoidValve", "", ((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve);
        WriteEndElement(o);
    }
    #endregion

    #region Write15_Pump_Command_SolenoidValve
    /// <summary>
    /// Acts both as a dispatcher for the lettered valve subclasses and as the writer for
    /// Pump_Command_SolenoidValve itself. After the type switch, control falls through to its own
    /// element output. For example, an exact base instance with needType false becomes
    /// &lt;n&gt;&lt;SolenoidValve&gt;…&lt;/SolenoidValve&gt;&lt;/n&gt; with no xsi:type.
    /// </summary>
    void Write15_Pump_Command_SolenoidValve(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve o, bool isNullable, bool needType) {
        if (o == null)
        {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        // The type switch runs only when needType is false. With needType true, the method goes
        // straight to writing its own element.
        if (!needType)
        {
            System.Type t = o.GetType();
            if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve))
            {
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD))
            {
                // Each lettered subclass is forwarded with needType true so its element is tagged
                // with its own class name. The method then returns without writing the base-class
                // element.
                Write19_Pump_Command_SolenoidValveD(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC))
            {
                Write18_Pump_Command_SolenoidValveC(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB))
            {
                Write17_Pump_Command_SolenoidValveB(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA))
            {
                Write16_Pump_Command_SolenoidValveA(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }

        // Reached when o is exactly Pump_Command_SolenoidValve or when needType was true on entry.
        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("Pump_Command_SolenoidValve", "");
        // The cast is needed only to reach the property through this class. A null SolenoidValve
        // string omits the child, leaving an element that holds only the optional xsi:type.
        WriteElementString("SolenoidValve", "", (((Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o).SolenoidValve));
        WriteEndElement(o);
    }
    #endregion

    #region Write20_Pump_Command
    /// <summary>
    /// Chooses the writer for a Pump_Command by exact runtime type. Because exact equality does not
    /// match derived classes, Pump_Command_SolenoidValve and each of its four lettered subclasses
    /// need their own branch.
    /// </summary>
    void Write20_Pump_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command)) {
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)) {
                // The base valve class goes through Write15 with needType true. There the switch
                // is skipped and the element is written with
                // xsi:type="Pump_Command_SolenoidValve".
                Write15_Pump_Command_SolenoidValve(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValve)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)) {
                // The lettered valve classes are sent straight to their own writers rather than
                // through Write15, which gives the same output with one call fewer.
                Write19_Pump_Command_SolenoidValveD(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveD)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)) {
                Write18_Pump_Command_SolenoidValveC(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveC)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)) {
                Write17_Pump_Command_SolenoidValveB(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveB)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)) {
                Write16_Pump_Command_SolenoidValveA(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Pump_Command_SolenoidValveA)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }
    #endregion

    #region Write21_Item
    /// <summary>
    /// Writes an Integrated_Pump_Command_SolenoidValve. Its SolenoidValve string is read directly,
    /// with no cast, and is escaped on output. A null string writes no child.
    /// </summary>
    void Write21_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("Integrated_Pump_Command_SolenoidValve", "");
        WriteElementString("SolenoidValve", "", o.SolenoidValve);
        WriteEndElement(o);
    }
    #endregion

    #region Write22_Integrated_Pump_Command_Port
    /// <summary>
    /// Writes an Integrated_Pump_Command_Port with one Port child. The string is escaped, and it is
    /// omitted when null.
    /// </summary>
    void Write22_Integrated_Pump_Command_Port(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("Integrated_Pump_Command_Port", "");
        WriteElementString("Port", "", o.Port);
        WriteEndElement(o);
    }
    #endregion

    #region Write23_Item
    /// <summary>
    /// Writes an Integrated_Pump_Command_DegassingUnit. Its DegassingUnit value goes through
    /// XmlConvert and is written raw, like the other non-string values in this class.
    /// </summary>
    void Write23_Item(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("Integrated_Pump_Command_DegassingUnit", "");
        WriteElementStringRaw("DegassingUnit", "", System.Xml.XmlConvert.ToString(o.DegassingUnit));
        WriteEndElement(o);
    }
    #endregion

    #region Write24_Integrated_Pump_Command
    /// <summary>
    /// Chooses the writer for an Integrated_Pump_Command among its three subclasses by exact
    /// runtime type, forwarding with needType true so each element is tagged with its concrete
    /// class.
    /// </summary>
    void Write24_Integrated_Pump_Command(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command)) {
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)) {
                Write23_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_DegassingUnit)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)) {
                Write22_Integrated_Pump_Command_Port(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_Port)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)) {
                Write21_Item(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.Integrated_Pump_Command_SolenoidValve)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }
    #endregion

    #region Write26_OvenA_Command_Temperature
    /// <summary>
    /// Writes an OvenA_Command_Temperature. The Temperature value is read through
    /// Oven_Command_Temperature, the class whose Temperature property the four lettered oven
    /// temperature writers all read.
    /// </summary>
    void Write26_OvenA_Command_Temperature(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("OvenA_Command_Temperature", "");
        // The value is converted to double before formatting, so the text is XmlConvert's
        // invariant double form. For example, 40.5 becomes <Temperature>40.5</Temperature>, and
        // infinities come out as INF or -INF rather than locale text.
        WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((System.Double)((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature)));
        WriteEndElement(o);
    }
    #endregion

    #region Write35_OvenB_Command_Temperature
    /// <summary>
    /// Same as the OvenA writer except for the exact type checked and the xsi:type name
    /// OvenB_Command_Temperature.
    /// </summary>
    void Write35_OvenB_Command_Temperature(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("OvenB_Command_Temperature", "");
        WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((System.Double)((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature)));
        WriteEndElement(o);
    }
    #endregion

    #region Write40_OvenC_Command_Temperature
    /// <summary>
    /// Same as the OvenA writer except for the exact type checked and the xsi:type name
    /// OvenC_Command_Temperature.
    /// </summary>
    void Write40_OvenC_Command_Temperature(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("OvenC_Command_Temperature", "");
        WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((System.Double)((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature)));
        WriteEndElement(o);
    }
    #endregion

    #region Write45_OvenD_Command_Temperature
    /// <summary>
    /// Same as the OvenA writer except for the exact type checked and the xsi:type name
    /// OvenD_Command_Temperature.
    /// </summary>
    void Write45_OvenD_Command_Temperature(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("OvenD_Command_Temperature", "");
        WriteElementStringRaw("Temperature", "", System.Xml.XmlConvert.ToString((System.Double)((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)o).Temperature)));
        WriteEndElement(o);
    }
    #endregion

    #region Write25_Oven_Command_Temperature
    /// <summary>
    /// Chooses the writer for an Oven_Command_Temperature among the four lettered oven subclasses
    /// by exact runtime type. Each branch forwards with needType true and then returns.
    /// </summary>
    void Write25_Oven_Command_Temperature(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType) {
            System.Type t = o.GetType();
            if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_Temperature)) {
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)) {
                Write45_OvenD_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenD_Command_Temperature)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)) {
                Write40_OvenC_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_Temperature)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)) {
                Write35_OvenB_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_Temperature)o, isNullable, true);
                return;
            }
            else if (t == typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)) {
                // An OvenA instance arrives here typed as the base class and leaves as an element
                // tagged xsi:type="OvenA_Command_Temperature".
                Write26_OvenA_Command_Temperature(n, ns, (Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_Temperature)o, isNullable, true);
                return;
            }
            else throw CreateUnknownTypeException(o);
        }
    }
    #endregion

    #region Write28_OvenA_Command_LinearTemp
    /// <summary>
    /// Writes an OvenA_Command_LinearTemp. The child element is named LinearTemperature, not after
    /// the class suffix, and its value is read through Oven_Command_LinearTemp.
    /// </summary>
    void Write28_OvenA_Command_LinearTemp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenA_Command_LinearTemp)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("OvenA_Command_LinearTemp", "");
        // As with the temperature writers, the value is converted to double and formatted
        // invariantly. For example, 2.5 becomes <LinearTemperature>2.5</LinearTemperature>.
        WriteElementStringRaw("LinearTemperature", "", System.Xml.XmlConvert.ToString((System.Double)((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature)));
        WriteEndElement(o);
    }
    #endregion

    #region Write36_OvenB_Command_LinearTemp
    /// <summary>
    /// Same as the OvenA linear-temperature writer except for the exact type checked and the
    /// xsi:type name OvenB_Command_LinearTemp.
    /// </summary>
    void Write36_OvenB_Command_LinearTemp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenB_Command_LinearTemp)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("OvenB_Command_LinearTemp", "");
        WriteElementStringRaw("LinearTemperature", "", System.Xml.XmlConvert.ToString((System.Double)((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature)));
        WriteEndElement(o);
    }
    #endregion

    #region Write41_OvenC_Command_LinearTemp
    /// <summary>
    /// Same as the OvenA linear-temperature writer except for the exact type checked and the
    /// xsi:type name OvenC_Command_LinearTemp.
    /// </summary>
    void Write41_OvenC_Command_LinearTemp(string n, string ns, Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp o, bool isNullable, bool needType) {
        if (o == null) {
            if (isNullable) WriteNullTagLiteral(n, ns);
            return;
        }
        if (!needType && o.GetType() != typeof(Calvetix.LCDriver.CommonData.TimeProgramData.OvenC_Command_LinearTemp)) throw CreateUnknownTypeException(o);

        WriteStartElement(n, ns, o, false, null);
        if (needType) WriteXsiType("OvenC_Command_LinearTemp", "");
        WriteElementStringRaw("LinearTemperature", "", System.Xml.XmlConvert.ToString((System.Double)((System.Double)((Calvetix.LCDriver.CommonData.TimeProgramData.Oven_Command_LinearTemp)o).LinearTemperature)));
        WriteEndElement(o);
    }
    #endregion
}
}
