/*
 * Tests for the CBM20A system controller module, built through reflection from the module's
 * assembly and driven only through its host interfaces. Configuration and method XML start from
 * the module's own defaults, with named elements overwritten. Control tests link the control
 * interface to a DemoEngine and check both the engine's state and the XML results. UI tests show
 * forms and look inside through private fields or by control name, and a recording TilePanel
 * captures what the status tile gives to the host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Xunit;
using SC = Calvetix.LCDriver.CBM20A.SystemController;

/// <summary>The CBM20A system controller module (part 159) as the host-side driver creates it.</summary>
public class LCDriverCBM20ASystemControllerTests
{
    // ---- helpers: module classes by name, settings XML, forms under Xvfb ----

    const string NS = "Calvetix.LCDriver.CBM20A.SystemController.";

    /// <summary>
    /// Builds any module class from its short name under NS, including classes that are not public.
    /// </summary>
    static object Create(string cls)
    {
        // Passing true makes a wrong class name throw here, so a misspelled class fails the test
        // at once.
        Type type = typeof(SC.ConfigIF).Assembly.GetType(NS + cls, true);
        // The true argument also allows a non-public parameterless constructor, so module classes
        // that the host normally creates can be built without a public constructor.
        return Activator.CreateInstance(type, true);
    }

    /// <summary>The module's default configuration (the full controller model with pump A and a sampler) with the given elements replaced.</summary>
    static string Config(params string[] nameValues)
    {
        // Fills in the base elements first and then the caller's pairs, and Replace applies them
        // in order. A caller's value for the same element therefore wins, as in Config("Model",
        // "CBM20Alite"), which overrides Model CBM20A.
        string xml;
        ((IUCConfigIFBase)Create("ConfigIF")).GetDefaultConfigSettings(out xml);
        XElement root = XElement.Parse(Replace(xml, new[] { "HasDeviceConfig", "true", "Model", "CBM20A", "ModelName", "Controller X",
            "ModelShortName", "Controller X", "UnitID", "SC-1", "PumpOperationMode", "ISO", "Attribute_ContainPump", "true",
            "Attribute_ContainOven", "true", "Attribute_ContainAutosampler", "true" }.Concat(nameValues).ToArray()));
        // The installed units sit one level down under InstalledDevice, which Replace cannot reach
        // because it only edits direct children of the root, so they are set here.
        XElement device = root.Element("InstalledDevice");
        device.Element("PumpA_Installed").Value = "true";
        device.Element("Sampler_Installed").Value = "true";
        return root.ToString();
    }

    /// <summary>
    /// Takes name/value pairs and sets direct children of the root only. A missing element is added
    /// first, so any name can be forced in. An odd number of arguments throws an index error on the
    /// last name.
    /// </summary>
    static string Replace(string xml, params string[] nameValues)
    {
        XElement root = XElement.Parse(xml);
        for (int i = 0; i < nameValues.Length; i += 2)
        {
            // Without this line, a name that is absent from the defaults would leave Element()
            // returning null, and the next line would throw.
            if (root.Element(nameValues[i]) == null) root.Add(new XElement(nameValues[i]));
            root.Element(nameValues[i]).Value = nameValues[i + 1];
        }
        return root.ToString();
    }

    /// <summary>
    /// Gives the process interface the configuration first; the method defaults and limits used by
    /// the tests depend on it, such as the lite model's event channels.
    /// </summary>
    static IUCProcessIFMethod Process(string config)
    {
        var process = (IUCProcessIFMethod)Create("ProcessIF");
        process.SetConfigSettings(config);
        return process;
    }

    /// <summary>
    /// Starts from the defaults of this configured process, so only the listed elements differ from
    /// what the module produces itself.
    /// </summary>
    static string Method(IUCProcessIFMethod process, params string[] nameValues)
    {
        string xml;
        process.GetDefaultMethodSettings(out xml);
        return Replace(xml, nameValues);
    }

    /// <summary>
    /// Returns the resource set for one id; the tests use "config" and "method".
    /// </summary>
    static IUCResources Resources(object provider, string id)
    {
        IUCResources resources;
        ((IUCResourcesProvider)provider).GetResourceInterface(id, out resources);
        return resources;
    }

    /// <summary>
    /// Walks up the base types because GetField on a derived type does not return private fields
    /// that a base class declares.
    /// </summary>
    static T Field<T>(object owner, string name)
    {
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(owner);
        }
        // Reaching here means no type in the chain has the field, so the test fails with the
        // owner's type and the field name.
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    static Form Show(Control control)
    {
        // The size only has to be large enough for the module's controls to lay out.
        var form = new Form { Width = 900, Height = 700 };
        form.Controls.Add(control);
        form.Show();
        // Pumps pending window messages so that handle creation and load handlers run before the
        // test reads any control text.
        Application.DoEvents();
        return form;
    }

    /// <summary>The controller's control interface, its link the code's demo engine.</summary>
    static SC.ControlIF DemoControl(DemoEngine demo, params string[] config)
    {
        // The steps run in a fixed order: the configuration with DemoMode on, then the link to the
        // engine, then device initialisation, then the instrument connection. The login test shows
        // that the environment settings reach the engine by the time this returns.
        var control = (SC.ControlIF)Create("ControlIF");
        control.SetConfigSettings(Config(new[] { "DemoMode", "true" }.Concat(config).ToArray()));
        ((ICbmModule)control).SetCbm(demo);
        control.InitializeDevice();
        demo.ConnectInstrument();
        return control;
    }

    static string Request(IUCControlDeviceControl control, string command, string data)
    {
        string response;
        // The command and its data go inside one XML request built by ControlRequestHelper; the
        // data is empty for most commands in these tests.
        control.DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, data), out response);
        return response;
    }

    static string Result(string response)
    {
        // The response's Data element holds XML as escaped text, so it is parsed a second time to
        // reach ResourceResult, for example "OK", "AccessDenied" or "UnknownID".
        return XElement.Parse(XElement.Parse(response).Element("Data").Value).Element("ResourceResult").Value;
    }

    static XElement Status(IUCControlDeviceStatus control)
    {
        string status;
        control.GetDeviceStatus(out status);
        return XElement.Parse(status);
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsReadBackAndItsFormShowsTheValues()
    {
        // Relay2 and SystemPMaxValue are also read back below as typed resource values, an int and
        // a double.
        string xml = Config("SerialNumber", "C2051", "Relay2", "3", "SystemPMaxMode", "3", "SystemPMaxValue", "35.5");
        var config = (IUCConfigIFBase)Create("ConfigIF");
        config.SetConfigSettings(xml);

        string back;
        ((IUCConfigIFAutoCFGBase)config).GetConfigSettings(out back);
        XElement read = XElement.Parse(back);
        Assert.Equal("SysconConfig", read.Name.LocalName);
        Assert.Equal("C2051", read.Element("SerialNumber").Value);
        Assert.Equal("3", read.Element("Relay2").Value);
        IUCKeyValue value;
        IUCResources resources = Resources(config, "config");
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty("Relay2", out value).ResourceResult);
        // The resource gives Relay2 as an int key value, not as text.
        Assert.Equal(3, ((IUCKeyValueInt)value).Value);
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty("SystemPMaxValue", out value).ResourceResult);
        Assert.Equal(35.5, ((IUCKeyValueDouble)value).Value);

        // The configuration UI is a separate class from ConfigIF and gets the same XML on its own.
        var ui = (Control)Create("ConfigUI");
        ((IUCUIConfigBase)ui).SetConfigSettings(xml);
        using (Form form = Show(ui))
        {
            // The model box shows ModelName, "Controller X", not the Model code CBM20A.
            Assert.Equal("Controller X", Field<Control>(ui, "_ultraTextModel").Text);
            Assert.Equal("C2051", Field<Control>(ui, "_ultraTextSerialNumber").Text);
            Assert.Equal("SC-1", Field<Control>(ui, "_ultraTextUnitID").Text);
            string edited;
            ((IUCUIConfigBase)ui).GetConfigSettings(out edited);
            Assert.Equal("3", XElement.Parse(edited).Element("Relay2").Value);
        }
    }

    /// <summary>
    /// The standard XML Schema instance namespace; its type attribute picks the derived command
    /// class when the time program is serialized.
    /// </summary>
    const string XSI = "http://www.w3.org/2001/XMLSchema-instance";

    /// <summary>A method whose time program switches the given event channels at the given time.</summary>
    static string WithEventStep(string method, double time, int events)
    {
        XElement root = XElement.Parse(method);
        XNamespace xsi = XSI;
        // The xmlns:xsi declaration is placed on Command so that the xsi:type prefix resolves even
        // when the method root does not declare it.
        root.Element("TimeProgram").Add(new XElement("TimeProgramData",
            new XElement("Time", time),
            new XElement("Command", new XAttribute(XNamespace.Xmlns + "xsi", XSI), new XAttribute(xsi + "type", "Syscon_Command_Event"),
                new XElement("Event", events)),
            new XElement("Comment", "step")));
        return root.ToString();
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        IUCProcessIFMethod process = Process(Config());
        // The method-level Event 13 and the step's Event 24 are different values. The report below
        // reads only the method-level value.
        process.SetMethodSettings(WithEventStep(Method(process, "StopTime", "12.5", "Event", "13", "Power", "true"), 2.5, 24));

        string back;
        process.GetMethodSettings(out back);
        XElement read = XElement.Parse(back);
        Assert.Equal("SysconMethod", read.Name.LocalName);
        Assert.Equal("12.5", read.Element("StopTime").Value);
        XElement step = read.Element("TimeProgram").Element("TimeProgramData");
        // Read-back must keep the derived command type, otherwise the step would lose its Event
        // payload.
        Assert.Equal("Syscon_Command_Event", step.Element("Command").Attribute(XName.Get("type", XSI)).Value);
        Assert.Equal("24", step.Element("Command").Element("Event").Value);

        // The report lists each event channel of the full model (four) as its own flag.
        XElement report = XElement.Parse(((IUCProcessIFFormatMethodSettingsXML)process).FormatMethodSettingsXML());
        // Event 13 is a list of channel digits: 1 and 3 are On, 2 and 4 are Off, as the four
        // assertions below show.
        var parameters = report.Descendants("Parameter").ToList();
        Assert.Equal("On", parameters.Single(p => (string)p.Element("ID") == "Event").Element("Value").Value);
        Assert.Equal("Off", parameters.Single(p => (string)p.Element("ID") == "Event2").Element("Value").Value);
        Assert.Equal("On", parameters.Single(p => (string)p.Element("ID") == "Event3").Element("Value").Value);
        Assert.Equal("Off", parameters.Single(p => (string)p.Element("ID") == "Event4").Element("Value").Value);

        // Values set through the method resources are checked against the controller's limits.
        IUCResources resources = Resources(process, "method");
        // A stop time of 10000 is outside the controller's range and is refused; the method is
        // left unchanged.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new KeyValueDouble { ID = "StopTime", Value = 10000 }).ResourceResult);
        // Event 5 names a channel the full model does not have (it has four), so it is invalid.
        // Event 1234 switches all four channels on.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new KeyValueInt("Event", 5)).ResourceResult);
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new KeyValueInt("Event", 1234)).ResourceResult);
        process.GetMethodSettings(out back);
        // A value accepted by the resources shows up in the method XML at once.
        Assert.Equal("1234", XElement.Parse(back).Element("Event").Value);
    }

    [Fact]
    public void AStopStepOfTheTimeProgramIsKeptInTheMethod()
    {
        IUCProcessIFMethod process = Process(Config());
        XElement method = XElement.Parse(Method(process));
        XNamespace xsi = XSI;
        // A stop command carries no payload, only its xsi:type, unlike the event step above.
        method.Element("TimeProgram").Add(new XElement("TimeProgramData", new XElement("Time", 12.5),
            new XElement("Command", new XAttribute(XNamespace.Xmlns + "xsi", XSI), new XAttribute(xsi + "type", "Syscon_Command_Stop"))));
        process.SetMethodSettings(method.ToString());

        string back;
        process.GetMethodSettings(out back);
        XElement step = XElement.Parse(back).Element("TimeProgram").Element("TimeProgramData");
        // The stop step must come back with its type, not be dropped or turned into the base
        // command type.
        Assert.Equal("Syscon_Command_Stop", step.Element("Command").Attribute(XName.Get("type", XSI)).Value);
    }

    [Fact]
    public void DemoControllerConnectsReportsStatusAndRunsCommands()
    {
        var demo = new DemoEngine();
        // The engine starts with the pump off, as the first status below shows.
        SC.ControlIF control = DemoControl(demo);

        XElement status = Status(control);
        Assert.Equal("SysconStatus", status.Name.LocalName);
        // The connection state is the enum name, such as eOnline.
        Assert.Equal("eOnline", status.Element("ConnectionState").Value);
        Assert.Equal("false", status.Element("PumpOn").Value);

        Assert.Equal("OK", Result(Request(control, "PumpOn", string.Empty)));
        Assert.True(demo.PumpOn);
        // The status reads the engine state afresh, so it changes right after the command.
        Assert.Equal("true", Status(control).Element("PumpOn").Value);
        Assert.Equal("OK", Result(Request(control, "ActOn", string.Empty)));
        Assert.True(demo.ActOn);
        Assert.Equal("true", Status(control).Element("Activate").Value);
        // LC stop stops the solvent delivery.
        Assert.Equal("OK", Result(Request(control, "LCStop", string.Empty)));
        // LC stop turns the pump off but is not shown to touch ActOn.
        Assert.False(demo.PumpOn);

        // The method download sends the stop time to the controller (in 0.01 min).
        IUCProcessIFMethod process = Process(Config("DemoMode", "true"));
        // The stop time of 7.5 minutes is sent in 0.01-minute steps: 7.5 × 100 = 750.
        control.DownloadSettings(Method(process, "StopTime", "7.5"), new Download());
        Assert.Equal(750, demo.StopTime);

        // The controller slot now belongs to this module.
        Assert.Equal(-1, demo.ConnectModule(Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON, 0, new[] { "other" }));
    }

    /// <summary>
    /// Stands in for the host's answer to a boolean driver query; RequestValue is set by whoever
    /// answers.
    /// </summary>
    class Answer : Calvetix.UniversalControl.DataInterfaces.IUCDriverRequestBoolean
    {
        public string Identifier { get; set; }
        public Calvetix.UniversalControl.DataInterfaces.EDriverRequestReturnValue ReturnValue { get; set; }
        public bool RequestValue { get; set; }
    }

    /// <summary>
    /// A download-info object with its default values (DownloadOnly false, InjectionLocation null)
    /// is enough for DownloadSettings in these tests.
    /// </summary>
    class Download : Calvetix.UniversalControl.DataInterfaces.IUCDownloadInfo
    {
        public bool DownloadOnly { get; set; }
        public string InjectionLocation { get; set; }
    }

    [Fact]
    public void StatusUIShowsTheControllerAndOffersItsActions()
    {
        var ui = (Control)Create("StatusUI");
        var added = new List<string>();
        // The panel records the name of each action type the tile adds, into the list checked
        // below.
        var tilePanel = new TilePanel(added);
        ((Calvetix.LCDriver.CommonData.ITilePanelTile)ui).SetTilePanel(tilePanel);
        ((IUCUIStatusControl)ui).SetConfigSettings(Config());
        using (Form form = Show(ui))
        {
            Label model = FindLabel(ui, "ModelName");
            Assert.Equal("Controller X", model.Text);
            Assert.Contains("ClearError", added);
            Assert.Contains("Autopurge", added);
            Assert.Contains("PumpOn", added);
            ((Calvetix.LCDriver.CommonData.ITilePanelTile)ui).TileSize = Calvetix.LCDriver.CommonData.EnumTileSize.Large;
            Assert.Equal("Controller X", FindLabel(ui, "ModelName").Text);

            // The controller's state reaches the host's tile panel: connected with its run time, or void.
            ((IUCUIStatusControl)ui).SetDeviceStatus("<SysconStatus><ConnectionState>eOnline</ConnectionState><RunTime>3.5</RunTime><StopTime>10</StopTime></SysconStatus>");
            Assert.True(tilePanel.Shown.IsConnected);
            Assert.Equal(3.5, tilePanel.Shown.RunTime);
            Assert.Equal(10, tilePanel.Shown.StopTime);
            ((IUCUIStatusControl)ui).SetDeviceStatus("<SysconStatus><ConnectionState>eOffline</ConnectionState><RunTime>3.5</RunTime></SysconStatus>");
            // An offline status clears the run time to 0 even though the XML still says 3.5.
            Assert.False(tilePanel.Shown.IsConnected);
            Assert.Equal(0, tilePanel.Shown.RunTime);
        }
    }

    /// <summary>
    /// Searches the control tree depth first and returns the first Label with that name, or null if
    /// there is none.
    /// </summary>
    static Label FindLabel(Control root, string name)
    {
        foreach (Control c in root.Controls)
        {
            // Checking the control before its children means an outer match wins over a nested one
            // with the same name.
            if (c is Label && c.Name == name) return (Label)c;
            Label found = FindLabel(c, name);
            if (found != null) return found;
        }
        return null;
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void RequestsNeedTheLinkAndAreRefusedUnderTheKeyLock()
    {
        // A control that has only a configuration and was never linked to an engine answers
        // Unavailable instead of throwing.
        var unlinked = (SC.ControlIF)Create("ControlIF");
        unlinked.SetConfigSettings(Config("DemoMode", "true"));
        Assert.Equal("Unavailable", Result(Request(unlinked, "ActOn", string.Empty)));

        var demo = new DemoEngine();
        SC.ControlIF control = DemoControl(demo);
        // An unknown command name gets UnknownID, not an exception.
        Assert.Equal("UnknownID", Result(Request(control, "Dance", string.Empty)));
        // With the key lock on, commands that change the instrument are refused and the engine
        // state stays as it was.
        demo.KeyLock = true;
        Assert.Equal("AccessDenied", Result(Request(control, "PumpOn", string.Empty)));
        Assert.Equal("AccessDenied", Result(Request(control, "OvenOn", string.Empty)));
        Assert.False(demo.PumpOn);
        Assert.False(demo.OvenOn);
        // Clearing an error and stopping the LC are allowed under the lock.
        Assert.Equal("OK", Result(Request(control, "ClearError", string.Empty)));
        Assert.Equal("OK", Result(Request(control, "LCStop", string.Empty)));
        // Auto purge is refused under the lock just like pump and oven, while ClearError and
        // LCStop are not.
        Assert.Equal("AccessDenied", Result(Request(control, "DoAutoPurge", string.Empty)));

        // Cancelling a purge names the line; a request without it is refused.
        Assert.Throws<ArgumentException>(() => Request(control, "CancelAutoPurge", string.Empty));
        var cancel = new StringWriter();
        new XmlSerializer(typeof(SC.CancelAutoPurgeRequest)).Serialize(cancel, new SC.CancelAutoPurgeRequest { CancelLine = 2 });
        Assert.Equal("OK", Result(Request(control, "CancelAutoPurge", cancel.ToString())));
        // A system check without its settings runs only when the non-interactive option is on.
        Assert.Throws<ArgumentException>(() => Request(control, "DoSystemCheck", string.Empty));
    }

    [Fact]
    public void LoginSendsTheEnvironmentSettingsAndClaimsTheControllerSlot()
    {
        var demo = new DemoEngine();
        // Each setting shows up in the engine's environment after login. Relay1 2 → Relay1 2,
        // SystemProtectionEnabled true → Sprot 1, TurnOffRelaysOnError false → PdErr 0,
        // FireStartRelayOn 2 → ExtS 2.
        DemoControl(demo, "PressureUnit", "1", "SystemPMaxValue", "5801", "Relay1", "2", "FastLC", "true", "SystemProtectionEnabled", "true",
            "TurnOffRelaysOnError", "false", "FireStartRelayOn", "2");
        Assert.Equal(2, demo.Env.Relay1);
        Assert.Equal(1, demo.Env.Sprot);
        Assert.Equal(0, demo.Env.PdErr);
        Assert.Equal(2, demo.Env.ExtS);
        // Fast LC is sent as 2 (on) or 1 (off); the pressure limit always in MPa.
        Assert.Equal(2, demo.Env.FastLC);
        // With PressureUnit 1, the limit 5801 reaches the engine as about 40 MPa; the check is
        // exact to one decimal place.
        Assert.Equal(40.0, demo.Env.SpMxml, 1);

        var second = (SC.ControlIF)Create("ControlIF");
        second.SetConfigSettings(Config("DemoMode", "true"));
        // A second control cannot link to an engine whose SYSCON slot is already taken, so SetCbm
        // throws.
        Assert.ThrowsAny<Exception>(() => ((ICbmModule)second).SetCbm(demo));
    }

    [Fact]
    public void MethodDownloadSetsTheAutoPurgeOfTheController()
    {
        var demo = new DemoEngine();
        SC.ControlIF control = DemoControl(demo, "Attribute_AutosamplerIsDirectInjection", "true");
        IUCProcessIFMethod process = Process(Config("DemoMode", "true", "Attribute_AutosamplerIsDirectInjection", "true"));
        // ReccoveryPumpState is the module's own element name and maps to PumpOnAfterPurge in the
        // engine.
        control.DownloadSettings(Method(process, "ExecuteAutoPurge", "true", "WarmUpFlow", "1.5", "WarmUpWaitTime", "30",
            "ReccoveryPumpState", "true", "OvenTurnOnAfterPurge", "false"), new Download());

        // ExecuteAutoPurge true becomes ExecuteBeforeRun, and the warm-up flow and wait time are
        // sent as given.
        Assert.True(demo.AutoPurge.ExecuteBeforeRun);
        Assert.Equal(1.5, demo.AutoPurge.Method.Flow);
        Assert.Equal(30, demo.AutoPurge.Method.WaitTime);
        Assert.True(demo.AutoPurge.Method.PumpOnAfterPurge);
        Assert.False(demo.AutoPurge.Method.OvenOnAfterPurge);
        // The status carries the auto purge method the controller holds.
        Assert.Equal("1.5", Status(control).Element("AutoPurgeMethod").Element("Flow").Value);
    }

    [Fact]
    public void PressureLimitFollowsThePressureUnit()
    {
        // The unit must be set before LoadPropertyDescription so that the first limits match it.
        var manager = new SC.ConfigPropertyManager { PressureUnitType = Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_MPa };
        manager.LoadPropertyDescription();
        var limit = (Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)manager.GetDescription("SystemPMaxValue");
        Assert.Equal(130, limit.MaxValue);
        // GetDescriptions with an empty key returns the full list, which includes the auto value
        // of the pressure limit.
        Assert.Contains(manager.GetDescriptions(string.Empty), d => d.ID == "SystemPMaxAutoValue");

        // A later change of unit swaps the limits without a reload.
        manager.PressureUnitType = Calvetix.LCDriver.CommonData.EnumPressureUnit.Unit_psi;
        // No reload happens in between, so GetDescription must read the current unit each time.
        limit = (Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)manager.GetDescription("SystemPMaxValue");
        Assert.Equal(18855, limit.MaxValue);
        Assert.Equal(15, limit.MinValue);
    }

    [Fact]
    public void MethodSettingsFollowTheModelAndTheInstalledUnits()
    {
        IUCResources lite = Resources(ProcessWithMethod(Config("Model", "CBM20Alite")), "method");
        // The lite model has only channels 1 and 2: Event 3 is invalid and Event 12 is accepted.
        // It also has no Power setting.
        Assert.Equal(EResourceResult.InvalidValue, lite.SetResourceProperty(new KeyValueInt("Event", 3)).ResourceResult);
        Assert.Equal(EResourceResult.OK, lite.SetResourceProperty(new KeyValueInt("Event", 12)).ResourceResult);
        Assert.NotEqual(EResourceResult.OK, lite.SetResourceProperty(new KeyValueBool { ID = "Power", Value = true }).ResourceResult);

        // The warm-up flow belongs to a direct-injection sampler (0 to 10 mL/min).
        IUCResources direct = Resources(ProcessWithMethod(Config("Attribute_AutosamplerIsDirectInjection", "true")), "method");
        // 11 is above the 10 mL/min ceiling; 2 is inside it.
        Assert.Equal(EResourceResult.InvalidValue, direct.SetResourceProperty(new KeyValueDouble { ID = "WarmUpFlow", Value = 11 }).ResourceResult);
        Assert.Equal(EResourceResult.OK, direct.SetResourceProperty(new KeyValueDouble { ID = "WarmUpFlow", Value = 2 }).ResourceResult);
        IUCResources loop = Resources(ProcessWithMethod(Config()), "method");
        // Without direct injection the warm-up flow is not settable, but the auto purge switch
        // itself still is.
        Assert.NotEqual(EResourceResult.OK, loop.SetResourceProperty(new KeyValueDouble { ID = "WarmUpFlow", Value = 2 }).ResourceResult);
        Assert.Equal(EResourceResult.OK, loop.SetResourceProperty(new KeyValueBool { ID = "ExecuteAutoPurge", Value = true }).ResourceResult);
    }

    /// <summary>
    /// Loads the default method before its resources are used, so SetResourceProperty works on a
    /// complete method.
    /// </summary>
    static IUCProcessIFMethod ProcessWithMethod(string config)
    {
        IUCProcessIFMethod process = Process(config);
        process.SetMethodSettings(Method(process));
        return process;
    }

    [Fact]
    public void ActionsFollowTheConfigurationAndTheControllerState()
    {
        var generic = (IUCGenericIF)Create("GenericIF");
        // With the oven attribute off, the oven action is left out of the item list, while the
        // pump and dialog actions stay.
        generic.SetConfigSettings(Config("Attribute_ContainOven", "false"));
        IUCGenericItemBase[] items;
        generic.GetAllItems(out items);
        var ids = items.Select(i => ((IUCGenericItem)i).ID).ToList();
        Assert.Contains("PumpOn", ids);
        Assert.DoesNotContain("OvenOn", ids);
        Assert.Contains("AutoPurgeUI", ids);
        Assert.Contains("SystemCheckUI", ids);

        IUCGenericItemBase actOn;
        generic.GetItem("ActOn", out actOn);
        var item = (IUCGenericItemStatus)actOn;
        // The host listens to the action and answers its queries: online, not running, manual control allowed.
        ((DeviceActionItemBase)item).RequestResponse += xml => { };
        ((DeviceActionItemBase)item).DriverRequest += (string[] ids, ref Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[] list) =>
            list = ids.Select(id => (Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest)new Answer { Identifier = id, RequestValue = id != "2" }).ToArray();
        // Before any status the item treats the controller as not online and stays disabled.
        Assert.False(item.Enabled);
        item.SetDeviceStatus("<SysconStatus><ConnectionState>eOnline</ConnectionState></SysconStatus>");
        Assert.True(item.Enabled);
        // The key lock alone disables the action even while the controller is online.
        item.SetDeviceStatus("<SysconStatus><ConnectionState>eOnline</ConnectionState><KeyLock>true</KeyLock></SysconStatus>");
        Assert.False(item.Enabled);
        // A status with a root other than SysconStatus is rejected with ArgumentException.
        Assert.Throws<ArgumentException>(() => item.SetDeviceStatus("<UvdStatus />"));

        // No sampler and no RI detector: no auto purge.
        var noSampler = (IUCGenericIF)Create("GenericIF");
        // The default configuration has no RI detector, so turning the sampler off leaves nothing
        // to purge.
        noSampler.SetConfigSettings(Config("Attribute_ContainAutosampler", "false"));
        noSampler.GetAllItems(out items);
        Assert.DoesNotContain("AutoPurgeUI", items.Select(i => ((IUCGenericItem)i).ID));
    }

    [Fact]
    public void ExternalOutputPanelEncodesTheEventChannels()
    {
        var panel = new SC.ExternalOutputUI();
        // Event 24 is the channel list 2 and 4; the panel's checkboxes must rebuild the same
        // number.
        panel.UpdateUI(new SC.ExternalOutputUI.AdvancedData { Power = true, Event = 24 });
        SC.ExternalOutputUI.AdvancedData data;
        panel.GetData(out data);
        Assert.Equal(24, data.Event);
        Assert.True(data.Power);

        // The lite controller has neither the power output nor events 3 and 4.
        panel.Model = Calvetix.LCDriver.CommonData.EnumSysconType.CBM20Alite;
        panel.UpdateUI(new SC.ExternalOutputUI.AdvancedData { Power = true, Event = 1234 });
        panel.GetData(out data);
        // Of 1234 only channels 1 and 2 survive, giving 12, and Power is forced off.
        Assert.Equal(12, data.Event);
        Assert.False(data.Power);
    }

    [Fact]
    public void AutoPurgeWindowSendsItsRequestsToTheController()
    {
        var demo = new DemoEngine();
        SC.ControlIF control = DemoControl(demo, "Attribute_AutosamplerIsDirectInjection", "true");
        var generic = (IUCGenericIF)Create("GenericIF");
        generic.SetConfigSettings(Config("DemoMode", "true", "Attribute_AutosamplerIsDirectInjection", "true"));
        IUCGenericItemBase found;
        generic.GetItem("AutoPurgeUI", out found);
        var item = (IUCGenericItemUI)found;
        var sent = new List<string>();
        var answers = new List<string>();
        ((IUCGenericIFCommonControlEvents)item).RequestResponse += xml =>
        {
            sent.Add(xml);
            string response;
            control.DoRequestResponse(xml, out response);
            ((IUCGenericIFCommonControl)item).ReturnedRequestResponse(response);
        };
        var provider = (SC.Action.IAutoPurgeServiceProvider)item;
        // The spelling CancelAutoPurgResponse is the provider's own event name.
        provider.CancelAutoPurgResponse += xml => answers.Add(xml);

        // Nothing to purge in the controller's method yet: the window is not ready.
        ((IUCGenericItemStatus)item).SetDeviceStatus(Status(control).ToString());
        // The engine holds no purge method yet, so the status carries nothing to purge.
        Assert.False(provider.IsReadyForAutoPurge());
        IUCProcessIFMethod process = Process(Config("DemoMode", "true", "Attribute_AutosamplerIsDirectInjection", "true"));
        // Downloading a method with a warm-up wait time gives the engine a purge method, and the
        // next status makes the window ready.
        control.DownloadSettings(Method(process, "WarmUpWaitTime", "30"), new Download());
        ((IUCGenericItemStatus)item).SetDeviceStatus(Status(control).ToString());
        Assert.True(provider.IsReadyForAutoPurge());

        using (Form form = Show((Control)item.CreateControl()))
        {
            provider.CancelAutoPurge(6);
            Assert.Equal("CancelAutoPurge", XElement.Parse(sent.Last()).Element("Command").Value);
            Assert.Contains("<CancelLine>6</CancelLine>", XElement.Parse(sent.Last()).Element("Data").Value);
            Assert.Equal("OK", Result(answers.Single()));
        }
    }

    /// <summary>The tile panel of the host: it keeps the actions the tiles offer and the status shown.</summary>
    sealed class TilePanel : Calvetix.LCDriver.CommonData.ITilePanel
    {
        /// <summary>
        /// Shared with the test, which reads the recorded action names from its own reference to
        /// this list.
        /// </summary>
        readonly List<string> _added;
        /// <summary>
        /// Holds only the latest status pushed by the tile, so the tests see the state after each
        /// SetDeviceStatus.
        /// </summary>
        public Calvetix.LCDriver.CommonData.UpdateSystemStatusData Shown;
        public TilePanel(List<string> added) { _added = added; }
        public int StatusSIL { set { } }
        public int StatusPDA { set { } }
        public void UpdateSystemStatus(Calvetix.LCDriver.CommonData.UpdateSystemStatusData updateData) { Shown = updateData; }
        /// <summary>
        /// A null action is not recorded, so the list holds only actions the tile really offers.
        /// </summary>
        public void AddAction(Calvetix.LCDriver.CommonData.EnumActionType actionType, IUCGenericItemBase action) { if (action != null) _added.Add(actionType.ToString()); }
        /// <summary>
        /// Never hands out an action, so a tile that looks one up always gets null.
        /// </summary>
        public void GetAction(Calvetix.LCDriver.CommonData.EnumActionType actionType, out IUCGenericItemBase action) { action = null; }
        public void UpdateErrorCode(Calvetix.LCDriver.CommonData.ErrorDetailData errorData) { }
        public void UpdatePdaErrorCode(Calvetix.LCDriver.CommonData.ErrorDetailData errorData) { }
        public void ShowActionUI(Calvetix.LCDriver.CommonData.ITilePanelActionBase actionUI, bool isModal) { }
    }

}
