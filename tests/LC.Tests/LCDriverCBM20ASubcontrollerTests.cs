/*
 * Drives the sub-controller module the way a host driver does. Each module class is loaded by name
 * from the module assembly and used only through its interfaces. Configuration XML starts as a
 * serialized auto-configuration record, passes through ConfigIF, and is then edited element by
 * element before it feeds the process, UI, status and control classes. Control tests run against a
 * DemoEngine: they write its monitor buffer and read back its parameters and programs. Forms are
 * hosted in a real Form and pumped once so their load and layout handlers run before controls are
 * inspected. The helpers keep no shared state, so each test builds its own modules.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Xunit;

public class LCDriverCBM20ASubcontrollerTests
{
    /// <summary>
    /// Serves as both the assembly name and the namespace prefix, so Create only works while the
    /// two stay the same string.
    /// </summary>
    const string Module = "Calvetix.LCDriver.CBM20A.Subcontroller";
    /// <summary>
    /// Time-program Command elements carry their command kind in a type attribute in this
    /// namespace, both when WithProgram writes them and when the download test reads them back.
    /// </summary>
    const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";

    // ---- helpers: module classes created as the host-side driver does (by name, parameterless
    //      constructor, through the module interfaces), configuration as auto configuration
    //      reports it, forms shown under Xvfb ----

    static T Create<T>(string className)
    {
        // Passing true to GetType makes a misspelled class name throw at once instead of handing
        // null to CreateInstance. The class needs a public parameterless constructor, and the cast
        // throws InvalidCastException if the class does not implement T.
        return (T)Activator.CreateInstance(Assembly.Load(Module).GetType(Module + "." + className, true));
    }

    static T Field<T>(object owner, string name)
    {
        // Walks up the base types because GetField does not return private fields declared on a
        // base class. The most derived match wins, so a field that hides a base field of the same
        // name is the one read.
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>What auto configuration reports for a sub-controller: its name and the solenoid valve ID (LCNF option byte 0x16).</summary>
    static string AutoConfig(int solenoidValve = 0, string name = "SUBCON-VP", bool demo = false)
    {
        // All bytes except the solenoid valve byte stay zero. The byte cast keeps only the low
        // eight bits, so values above 255 wrap.
        byte[] option = new byte[0x22];
        option[0x16] = (byte)solenoidValve;
        var data = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "127.0.0.1", Type = "TCP/IP", SubAddress = "" },
            ComponentID = EnumComponentID.SUBCON,
            Configurations = new[] { new CbmConfigData { ID = 193, Port = 0, Name = name, ShortName = "SUBCON", SerialNo = "L20905912345", RomVersion = "1.10" } },
            Option = option,
            DemoMode = demo,
        };
        // Serializes with the type's own serializer so that SetAutoConfigSettings receives the
        // record in that serializer's XML form.
        var sw = new StringWriter();
        AutoConfigData.Serializer.Serialize(sw, data);
        return sw.ToString();
    }

    /// <summary>The configuration XML of a detected sub-controller with the units the user fitted in the config form.</summary>
    static string Configured(int solenoidValve = 208, params string[] elementValues)
    {
        // Runs auto configuration first, reads back the resulting configuration XML, and only then
        // applies the user edits. With 208 FlowChannelValveType comes back "0"; with 209 it comes
        // back "1", as the download test checks.
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(solenoidValve));
        string xml;
        config.GetConfigSettings(out xml);
        return Edit(xml, elementValues);
    }

    /// <summary>All four valves, the degassing unit and an FCV-10AL solenoid valve fitted.</summary>
    static string Fitted()
    {
        return Configured(208, "ValveA_Installed", "true", "ValveA_Model", "FCV12AH", "ValveB_Installed", "true", "ValveB_Model", "FCV32AH",
            "ValveC_Installed", "true", "ValveC_Model", "FCV14AH", "ValveD_Installed", "true", "ValveD_Model", "FCV13AL",
            "SolenoidValve_Installed", "true", "SolenoidValve_Model", "FCV10AL", "DegassingUnit_Installed", "true", "DegassingUnit_Model", "DGU10A");
    }

    static string Edit(string xml, params string[] elementValues)
    {
        XDocument doc = XDocument.Parse(xml);
        // Takes alternating name/value pairs of direct children of the root. An odd count throws
        // IndexOutOfRangeException on the last name, and a missing element throws
        // NullReferenceException because Element returns null.
        for (int i = 0; i < elementValues.Length; i += 2) doc.Root.Element(elementValues[i]).Value = elementValues[i + 1];
        // XDocument.ToString leaves out the declaration, so it is written back in front by hand.
        return doc.Declaration + Environment.NewLine + doc.ToString();   // the module UIs read the root as the declaration's sibling
    }

    static string Value(string xml, string element)
    {
        // Reads only direct children of the root. A missing element throws NullReferenceException
        // rather than returning an empty string.
        return XDocument.Parse(xml).Root.Element(element).Value;
    }

    static IUCResources Resources(object provider, string id)
    {
        IUCResources resources;
        ((IUCResourcesProvider)provider).GetResourceInterface(id, out resources);
        return resources;
    }

    static IUCKeyValue Get(IUCResources resources, string id)
    {
        IUCKeyValue value;
        // Asserts inside the helper, so a failed lookup fails the test here instead of returning a
        // null value to the caller.
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty(id, out value).ResourceResult);
        return value;
    }

    static EResourceResult Set(IUCResources resources, string id, object value)
    {
        // Chooses the key-value type from the runtime type: int gives KeyValueInt, bool gives
        // KeyValueBool, and anything else is cast to string. Null therefore becomes a null string,
        // and any other type throws InvalidCastException.
        IUCKeyValue kv = value is int ? (IUCKeyValue)new KeyValueInt(id, (int)value)
            : value is bool ? (IUCKeyValue)new KeyValueBool { ID = id, Value = (bool)value }
            : new KeyValueString { ID = id, Value = (string)value };
        return resources.SetResourceProperty(kv).ResourceResult;
    }

    static IUCProcessIFMethod Process(string config)
    {
        // Order matters here: configuration first, then the default method built for it, which is
        // set back so the returned process holds a complete method.
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(config);
        string method;
        process.GetDefaultMethodSettings(out method);
        process.SetMethodSettings(method);
        return process;
    }

    static Form Show(Control control)
    {
        // DoEvents processes the pending messages so load and layout handlers have run before the
        // test reads controls. Callers dispose the form with using.
        Form form = new Form { Width = 900, Height = 700 };
        form.Controls.Add(control);
        form.Show();
        Application.DoEvents();
        return form;
    }

    static IEnumerable<Control> All(Control root)
    {
        // Pre-order, depth-first and lazy: a control is yielded before its children, and the tree
        // is walked again on every enumeration.
        foreach (Control c in root.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    static string Text(Control root, string name)
    {
        // First throws InvalidOperationException when no control has the name, which fails the
        // test at once.
        return All(root).First(c => c.Name == name).Text;
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsDetectedWrittenBackAndShownInTheConfigForm()
    {
        // Loads the fully fitted XML directly through the base interface, bypassing auto
        // configuration, so the installed valves and models are already set.
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        ((IUCConfigIFBase)config).SetConfigSettings(Fitted());
        IUCResources resources = Resources(config, "config");
        Assert.Equal(EResourceResult.OK, Set(resources, "UnitID", "SUB-1"));
        Assert.Equal(EResourceResult.OK, Set(resources, "ValveC_SerialNumber", "V-42"));
        string xml;
        config.GetConfigSettings(out xml);

        // Model, ModelName and SerialNumber come from the auto-configuration record, and UnitID
        // and ValveC_SerialNumber from the two resource writes. FlowChannelValveType is "0"
        // because Fitted uses 208.
        Assert.Equal(new[] { "OptionBoxVp", "SUBCON-VP", "L20905912345", "SUB-1", "V-42", "FCV14AH", "FCV10AL", "0" },
            new[] { "Model", "ModelName", "SerialNumber", "UnitID", "ValveC_SerialNumber", "ValveC_Model", "SolenoidValve_Model", "FlowChannelValveType" }.Select(e => Value(xml, e)));
        // The XML stores the enum name "FCV14AH", but the resource returns the hyphenated display
        // form.
        Assert.Equal("FCV-14AH", ((IUCKeyValueString)Get(resources, "ValveC_Model")).Value);

        var form = Create<IUCUIConfigBase>("ConfigUI");
        form.SetConfigSettings(xml);
        using (Show((Control)form))
        {
            Assert.Equal(new[] { "SUBCON-VP", "L20905912345", "SUB-1", "V-42" },
                new[] { "_ultraTextModel", "_ultraTextSerialNumber", "_ultraTextUnitID", "_ultraTextValveCSerialNumber" }.Select(n => Text((Control)form, n)));
            // Reads the private combo field by reflection and compares its Value with the enum
            // member, not with a display string.
            Assert.Equal(Enum6posValveModel.FCV14AH, Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "_ultraComboValveC").Value);
            Assert.True(form.ValidateConfigSettings());
            string fromForm;
            form.GetConfigSettings(out fromForm);
            // Checks that a round trip through the form keeps values that are not shown in the
            // text boxes checked above.
            Assert.Equal(new[] { "FCV13AL", "DGU10A", "SUB-1" }, new[] { "ValveD_Model", "DegassingUnit_Model", "UnitID" }.Select(e => Value(fromForm, e)));
        }
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        var process = Process(Fitted());
        string before;
        process.GetMethodSettings(out before);
        IUCResources method = Resources(process, "method");

        // The rejected value leaves ValveA_Position untouched, so the next set starts from the
        // default.
        Assert.Equal(EResourceResult.InvalidValue, Set(method, "ValveA_Position", 2));      // 2-position valve: 0 or 1
        Assert.Equal(EResourceResult.OK, Set(method, "ValveA_Position", 1));
        Assert.Equal(EResourceResult.OK, Set(method, "ValveC_Position", 5));
        Assert.Equal(EResourceResult.OK, Set(method, "DegassingUnitMode", 1));
        Assert.Equal(EResourceResult.OK, Set(method, "SolenoidValve_Position", "C"));
        string after;
        process.GetMethodSettings(out after);
        // Valves B and D were never set, so they keep the defaults from GetDefaultMethodSettings,
        // which read 0 and 1.
        Assert.Equal(new[] { "1", "0", "5", "1", "1", "C" },
            new[] { "ValveA_Position", "ValveB_Position", "ValveC_Position", "ValveD_Position", "DegassingUnitMode", "SolenoidValve_Position" }.Select(e => Value(after, e)));

        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        // The audit trail is computed from the two XML strings alone, so before must be captured
        // before the first Set.
        string audit = ((IUCProcessIFMethodSettingsAuditTrail)process).GetMethodSettingsAuditTrail(before, after);

        // DegassingUnitMode 1 must be reported as the Purge state, with the model shown as
        // DGU-10A.
        Assert.Matches(@"Degassing Unit:\s+DGU-10A, State Purge", report);
        Assert.Matches(@"Valve C:\s+FCV-14AH, Position 5", report);
        Assert.Contains("2-way Valve A has been changed. From Valve Type: FCV-12AH, Position: 0 to Valve Type: FCV-12AH, Position: 1", audit);

        // The method form gets the configuration before the method so that it knows which units
        // are fitted when it binds the values.
        var ui = Create<IUCUIMethodBase>("MethodUI");
        ui.SetConfigSettings(Fitted());
        ui.SetMethodSettings(after);
        using (Show((Control)ui))
        {
            Assert.True(ui.ValidateMethodSettings());
            Assert.Equal(new[] { "5", "C" }, new[] { "_ultraTextValvePositonC", "_ultraTextValveMode" }.Select(n => Text((Control)ui, n)));
            string fromUI;
            ui.GetMethodSettings(out fromUI);
            Assert.Equal(new[] { "1", "5", "C", "1" }, new[] { "ValveA_Position", "ValveC_Position", "SolenoidValve_Position", "DegassingUnitMode" }.Select(e => Value(fromUI, e)));
        }
    }

    /// <summary>The sub-controller's control module on the code's demo controller link, initialized as the driver does.</summary>
    static IUCControlIFBase DemoControl(DemoEngine demo, string config)
    {
        // The order mirrors the driver: instrument connected, configuration with DemoMode forced
        // to true, engine attached, then InitializeDevice.
        demo.ConnectInstrument();
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(Edit(config, "DemoMode", "true"));
        ((ICbmModule)control).SetCbm(demo);
        control.InitializeDevice();
        return control;
    }

    /// <summary>A monitor value (LMON byte offset) as the controller reports it, and one monitor cycle.</summary>
    static void Monitor(DemoEngine demo, params float[] offsetValues)
    {
        // Takes (offset, value) pairs as floats and casts each offset to int. For example, 113, 1
        // copies the four machine-order bytes of 1f into Mon.Buffer[113..116]. ActOn is toggled
        // rather than set so that every call changes it.
        for (int i = 0; i < offsetValues.Length; i += 2) Array.Copy(BitConverter.GetBytes(offsetValues[i + 1]), 0, demo.Mon.Buffer, (int)offsetValues[i], 4);
        demo.ActOn = !demo.ActOn;
    }

    static string Status(IUCControlIFBase control)
    {
        string status;
        ((IUCControlDeviceStatus)control).GetDeviceStatus(out status);
        return status;
    }

    /// <summary>A SetProperty/GetProperty request on the method resource, as the status tiles send it; the results.</summary>
    static string[] Request(IUCControlIFBase control, string command, string id, object value)
    {
        var request = new ResourceRequestHelper { ResourceID = "method" };
        if (value is string) request.AddProperty(id, (string)value);
        else request.AddProperty(id, (int)value);
        string response;
        ((IUCControlDeviceControl)control).DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, request.Serialize()), out response);
        // The response's Data element holds XML as text, so it is parsed a second time.
        XElement data = XElement.Parse(XElement.Parse(response).Element("Data").Value);
        // Returns ResourceResult and Value texts in document order: a set yields just the result,
        // and a get yields the result followed by the value.
        return data.Descendants().Where(e => e.Name.LocalName == "ResourceResult" || e.Name.LocalName == "Value").Select(e => e.Value).ToArray();
    }

    [Fact]
    public void ControlReadsTheValvesAndSwitchesOneThroughTheDemoController()
    {
        using (var demo = new DemoEngine())
        {
            IUCControlIFBase control = DemoControl(demo, Fitted());
            Monitor(demo, 113, 1, 121, 4, 129, 3, 133, 2);      // valve A at 1, valve C at 4, solenoid valve C, degassing unit off
            string status = Status(control);
            // The status reports the written monitor values as plain numbers: the solenoid valve
            // as 3, the degassing unit as 2, and the unwritten valve B as 0.
            Assert.Equal(new[] { "eOnline", "1", "0", "4", "3", "2" },
                new[] { "ConnectionState", "ValveA_Position", "ValveB_Position", "ValveC_Position", "SV_Position", "DegassingUnitMode" }.Select(e => Value(status, e)));

            Assert.Equal(new[] { "OK" }, Request(control, "SetProperty", "ValveB_Position", 1));
            Assert.Equal(1f, demo.Par.GetValue(52));
            Assert.Equal(new[] { "OK" }, Request(control, "SetProperty", "SolenoidValve_Position", "D"));
            // For this configuration the solenoid position letter D reaches the controller as 4f.
            Assert.Equal(4f, demo.Par.GetValue(55));
            // Request always needs a value, so the get passes a placeholder 0. The reply then
            // returns the 1 set above.
            Assert.Equal(new[] { "OK", "1" }, Request(control, "GetProperty", "ValveB_Position", 0));
        }
    }

    /// <summary>
    /// A fixed device status for the UI test, using the same element names that the control
    /// module's status carries.
    /// </summary>
    const string OnlineStatus = "<SubconStatus><ConnectionState>eOnline</ConnectionState><SV_Position>2</SV_Position>"
        + "<ValveA_Position>1</ValveA_Position><ValveB_Position>0</ValveB_Position><ValveC_Position>4</ValveC_Position><ValveD_Position>6</ValveD_Position>"
        + "<DegassingUnitMode>0</DegassingUnitMode></SubconStatus>";

    [Fact]
    public void StatusTilesShowTheValvePositions()
    {
        var status = Create<IUCUIStatusControl>("StatusUI");
        var tile = (ITilePanelTile)status;
        status.SetConfigSettings(Fitted());
        status.SetDeviceStatus(OnlineStatus);
        using (Show((Control)status))
        {
            Control ui = (Control)status;
            // The tile classes are identified by type name only. A fresh status control starts
            // with the normal tile.
            Assert.Equal("SubcNormalTile", ui.Controls[0].GetType().Name);
            // Uses dynamic to read ValvePosition from the icon controls without referencing their
            // type.
            Assert.Equal(new[] { 1, 0, 4, 6 }, new[] { "rvIconA", "rvIconB", "rvIconC", "rvIconD" }.Select(n => (int)((dynamic)All(ui).First(c => c.Name == n)).ValvePosition));
            Assert.Equal("SUBCON", Text(ui, "ultraLabelModelName"));

            // Changing state and size replaces the hosted tile, and DoEvents lets the replacement
            // be built before Controls[0] is read again.
            tile.TileState = EnumTileState.Detail;
            tile.TileSize = EnumTileSize.Large;
            Application.DoEvents();
            Assert.Equal("L_SubcDetailTile", ui.Controls[0].GetType().Name);
            Assert.Equal(EnumSolenoidValveModel.FCV10AL, (EnumSolenoidValveModel)((dynamic)All(ui).OfType<Control>().First(c => c.GetType().Name == "L_SVControl")).ValveType);
            Assert.Equal("Subcontroller", tile.GetTabLabel(false));
        }
    }

    // ---- rules and error paths ----

    class Download : Calvetix.UniversalControl.DataInterfaces.IUCDownloadInfo
    {
        /// <summary>
        /// Only needs to satisfy the interface, so both properties keep their defaults of false and
        /// null.
        /// </summary>
        public bool DownloadOnly { get; set; }
        public string InjectionLocation { get; set; }
    }

    /// <summary>Adds time program lines (time, command type, value element, value) to a method XML.</summary>
    static string WithProgram(string method, params object[] lines)
    {
        // The method must already contain a TimeProgram element, otherwise Add throws
        // NullReferenceException.
        XDocument doc = XDocument.Parse(method);
        XElement program = doc.Root.Element("TimeProgram");
        // Reads the lines in groups of four. A trailing partial group throws
        // IndexOutOfRangeException.
        for (int i = 0; i < lines.Length; i += 4)
        {
            program.Add(new XElement("TimeProgramData", new XElement("Time", lines[i]),
                new XElement("Command", new XAttribute(XName.Get("type", Xsi), lines[i + 1]), new XElement((string)lines[i + 2], lines[i + 3]))));
        }
        return doc.Declaration + Environment.NewLine + doc.ToString();
    }

    [Fact]
    public void DownloadEncodesTheSolenoidValveForItsModelAndSendsTheTimeProgram()
    {
        // A wide flow path (FCV-11AL detected) with the three-valve solenoid unit.
        string config = Configured(209, "SolenoidValve_Installed", "true", "SolenoidValve_Model", "FCV11AL", "ValveC_Installed", "true", "ValveC_Model", "FCV14AH");
        // Solenoid valve ID 209 yields "1" here, where 208 gave "0".
        Assert.Equal("1", Value(config, "FlowChannelValveType"));
        var process = Process(config);
        string method;
        process.GetMethodSettings(out method);
        Assert.Equal("A-A-A", Value(method, "SolenoidValve_Position"));          // the model's default
        // Builds two program lines: at 1.5 valve C goes to 6, and at 2 the solenoid valve goes to
        // A-B-A.
        method = WithProgram(Edit(method, "SolenoidValve_Position", "B-A-B", "ValveC_Position", "3"),
            1.5, "SubconA_Command_ValveC_Position", "Valve", 6,
            2, "SubconA_Command_SolenoidValve_Position", "SolenoidValve", "A-B-A");
        process.SetMethodSettings(method);
        string back;
        process.GetMethodSettings(out back);
        // The time program must survive the set/get round trip in order, with each command type
        // kept.
        Assert.Equal(new[] { "SubconA_Command_ValveC_Position", "SubconA_Command_SolenoidValve_Position" },
            XDocument.Parse(back).Root.Element("TimeProgram").Elements().Select(l => l.Element("Command").Attribute(XName.Get("type", Xsi)).Value));
        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        // Program times are printed with two decimals, so 1.5 appears as 1.50.
        Assert.Matches(@"1\.50\s+Valve C Position\s+6", report);
        // Valve A was never installed in this configuration, so the report shows None and a dash.
        Assert.Matches(@"Valve A:\s+None, Position -", report);                // not fitted

        using (var demo = new DemoEngine())
        {
            IUCControlIFBase control = DemoControl(demo, config);
            ((IUCControlRun)control).DownloadSettings(back, new Download());
            // After download, B-A-B must arrive as 13f for this model, and valve C position 3 as
            // 3f.
            Assert.Equal(new[] { 13f, 3f }, new[] { demo.Par.GetValue(55), demo.Par.GetValue(53) });
            // The downloaded program sits in the engine's private dictionary under key 12 and must
            // hold exactly the two lines.
            LPRG program = Field<Dictionary<int, LPRG>>(demo, "_programs")[12];
            Assert.Equal(2, program.Count);
        }
    }

    [Fact]
    public void TypeBSubcontrollerHasOnlyTheFourValvesInItsConfigMethodAndForms()
    {
        // The B variant uses its own config and process classes, selected only by class name.
        var config = Create<IUCConfigIFAutoCFGBase>("SubconbConfigIF");
        config.SetAutoConfigSettings(AutoConfig(name: "SUBCON-VP-B"));
        string xml;
        config.GetConfigSettings(out xml);
        xml = Edit(xml, "ValveA_Installed", "true", "ValveA_Model", "FCV12AH", "ValveD_Installed", "true", "ValveD_Model", "FCV14AH");
        Assert.Equal(new[] { "SubconBConfig", "OptionBoxVpB" }, new[] { XDocument.Parse(xml).Root.Name.LocalName, Value(xml, "Model") });
        // The B configuration has no solenoid valve element at all, not just an uninstalled one.
        Assert.Null(XDocument.Parse(xml).Root.Element("SolenoidValve_Model"));

        var process = Create<IUCProcessIFMethod>("SubconbProcessIF");
        process.SetConfigSettings(xml);
        string method;
        process.GetDefaultMethodSettings(out method);
        process.SetMethodSettings(method);
        IUCResources resources = Resources(process, "method");
        IUCKeyValue value;
        // Without a solenoid valve in the B configuration, the property is unknown rather than
        // invalid.
        Assert.Equal(EResourceResult.UnknownID, resources.GetResourceProperty("SolenoidValve_Position", out value).ResourceResult);
        // Valve D is fitted with a 6-position model here, so 7 is out of range and 6 is accepted.
        Assert.Equal(EResourceResult.InvalidValue, Set(resources, "ValveD_Position", 7));
        Assert.Equal(EResourceResult.OK, Set(resources, "ValveD_Position", 6));
        process.GetMethodSettings(out method);
        Assert.Equal(new[] { "SubconBMethod", "6" }, new[] { XDocument.Parse(method).Root.Name.LocalName, Value(method, "ValveD_Position") });

        // The method form takes the B configuration: no degassing or solenoid valve panel, a B method back.
        var ui = Create<IUCUIMethodBase>("MethodUI");
        ui.SetConfigSettings(xml);
        ui.SetMethodSettings(method);
        using (Show((Control)ui))
        {
            Assert.False(Field<Control>(ui, "_ultraGroupBoxSolenoidValve").Visible);
            Assert.False(Field<Control>(ui, "_ultraGroupBoxDegassingUnit").Visible);
            string fromUI;
            ui.GetMethodSettings(out fromUI);
            // The method read back from the form stays a B method. Valve A keeps its default 0
            // because it was never set.
            Assert.Equal(new[] { "SubconBMethod", "6", "0" }, new[] { XDocument.Parse(fromUI).Root.Name.LocalName, Value(fromUI, "ValveD_Position"), Value(fromUI, "ValveA_Position") });
        }
    }

    [Fact]
    public void MethodOffersOnlyTheFittedUnitsWithinTheirPositions()
    {
        // Configured with no edits installs nothing, so neither the solenoid valve nor the
        // degassing unit resource exists.
        IUCResources bare = Resources(Process(Configured()), "method");                  // no solenoid valve, no degassing unit
        IUCKeyValue value;
        Assert.Equal(EResourceResult.UnknownID, bare.GetResourceProperty("SolenoidValve_Position", out value).ResourceResult);
        Assert.Equal(EResourceResult.UnknownID, bare.GetResourceProperty("DegassingUnitMode", out value).ResourceResult);

        IUCResources fitted = Resources(Process(Fitted()), "method");
        Assert.Equal(EResourceResult.InvalidValue, Set(fitted, "DegassingUnitMode", 3));  // operate, purge or off
        Assert.Equal(EResourceResult.InvalidValue, Set(fitted, "ValveC_Position", 0));    // 6-position valve: 1 to 6
        Assert.Equal(EResourceResult.OK, Set(fitted, "ValveC_Position", 6));

        // The solenoid valve's starting position follows its model.
        string method;
        // With FCV15AL the default starting position becomes A(On) instead of the A-A-A seen for
        // FCV11AL.
        Process(Configured(209, "SolenoidValve_Installed", "true", "SolenoidValve_Model", "FCV15AL")).GetMethodSettings(out method);
        Assert.Equal("A(On)", Value(method, "SolenoidValve_Position"));
    }

    [Fact]
    public void ControlRefusesATakenSlotAndUnknownRequests()
    {
        using (var demo = new DemoEngine())
        {
            IUCControlIFBase control = DemoControl(demo, Fitted());
            var second = Create<IUCControlIFBase>("ControlIF");
            second.SetConfigSettings(Edit(Fitted(), "DemoMode", "true"));
            // A second control module on the same engine must fail when it is attached.
            Assert.Throws<Calvetix.UniversalControl.Types.UCControlException>(() => ((ICbmModule)second).SetCbm(demo));   // the first sub-controller slot is taken

            // Start is not a command the method resource handles, so it reports UnknownID.
            Assert.Equal(new[] { "UnknownID" }, Request(control, "Start", "ValveA_Position", 0));
            // ValveA_Installed is known but has no controller parameter to write.
            Assert.Equal(new[] { "Unavailable" }, Request(control, "SetProperty", "ValveA_Installed", 1));   // no controller parameter
            // With the key lock set, writes are refused, and parameter 51 must stay at its initial
            // 0.
            demo.KeyLock = true;
            Assert.Equal(new[] { "AccessDenied" }, Request(control, "SetProperty", "ValveA_Position", 1));
            Assert.Equal(0f, demo.Par.GetValue(51));                                        // nothing sent
        }
    }
}
