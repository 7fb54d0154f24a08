/*
 * Exercises the system controller module through its module interfaces. Each class is created by
 * name from the assembly that holds ConfigIF. It is fed a configuration made by serializing
 * default ConfigData and overwriting elements by name. Process tests set the configuration first
 * and then the default method before editing, because the method resources depend on the
 * configured model. Control tests attach a DemoEngine as the controller link and call
 * ConnectInstrument, then read the engine's own flags back. Forms are shown and pumped with
 * Application.DoEvents before their controls, fields or validation are read.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Xunit;
using SC = Calvetix.BELRARO.CBM20A.SystemController;

/// <summary>
/// The BELRARO CBM20A system controller module (202+203) as the host-side driver uses it: each
/// module class created by name and driven through the module interfaces.
/// </summary>
public class BELRAROSystemControllerTests
{
    /// <summary>
    /// Prefix joined with a class name in Create; the trailing dot is what turns "ProcessIF" into a
    /// full type name.
    /// </summary>
    const string NS = "Calvetix.BELRARO.CBM20A.SystemController.";
    /// <summary>
    /// The XML Schema instance namespace, used to write and read the xsi:type attribute that picks
    /// the concrete class of a time-program command.
    /// </summary>
    const string XSI = "http://www.w3.org/2001/XMLSchema-instance";

    // ---- helpers ----

    static object Create(string cls)
    {
        // Passing true makes GetType throw instead of returning null, so a class name that does
        // not exist fails the test right here.
        Type type = typeof(SC.ConfigIF).Assembly.GetType(NS + cls, true);
        // Activator.CreateInstance(Type) needs a public parameterless constructor.
        return Activator.CreateInstance(type);
    }

    /// <summary>A full controller (CBM20A) with pump A, a sampler and an oven, with the given elements replaced.</summary>
    static string Config(params string[] nameValues)
    {
        // Starting from the serialized defaults keeps every element the serializer writes, so only
        // the fields a test names are overwritten below.
        var data = new SC.ConfigData();
        data.ConnectionInfo = new ConnectionInfo { Address = "127.0.0.1", Type = "LAN" };
        var w = new System.IO.StringWriter();
        SC.ConfigData.Serializer.Serialize(w, data);
        XElement root = XElement.Parse(w.ToString());
        // Defaults come first and the caller's pairs are appended, so a caller's pair for the same
        // name is applied later and wins; Config("Model", "CBM20Alite") sets Model twice and ends
        // with the lite value.
        string[] all = new[] { "HasDeviceConfig", "true", "Model", "CBM20A", "ModelName", "Controller X", "SerialNumber", "C2051",
            "ROMVersion", "1.00", "UnitID", "SC-1", "PressureUnit", "2", "SystemPMaxMode", "1", "Attribute_ContainPump", "true", "Attribute_ContainOven", "true",
            "Attribute_ContainAutosampler", "true" }.Concat(nameValues).ToArray();
        // Steps by two: even entries are element names and odd ones their values, so the list must
        // have an even length or all[i + 1] runs past the end.
        for (int i = 0; i < all.Length; i += 2)
        {
            // An element the serializer left out is appended to the root, so the assignment below
            // always has a target.
            if (root.Element(all[i]) == null) root.Add(new XElement(all[i]));
            root.Element(all[i]).Value = all[i + 1];
        }
        // The installed-unit flags sit inside InstalledDevice, which the flat loop over root
        // children cannot reach. The serialized defaults must contain these elements, or Element
        // returns null and this line throws.
        root.Element("InstalledDevice").Element("PumpA_Installed").Value = "true";
        root.Element("InstalledDevice").Element("Sampler_Installed").Value = "true";
        return root.ToString();
    }

    /// <summary>
    /// Looks up a named resource set, such as "method" on a process or "config" on a control.
    /// </summary>
    static IUCResources Resources(object provider, string id)
    {
        IUCResources resources;
        ((IUCResourcesProvider)provider).GetResourceInterface(id, out resources);
        return resources;
    }

    static IUCKeyValue Get(IUCResources resources, string id)
    {
        IUCKeyValue value;
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty(id, out value).ResourceResult);
        return value;
    }

    static T Field<T>(object owner, string name)
    {
        // Walks from the runtime type up through its base types, because GetField with NonPublic
        // does not return private fields declared on a base class; the match nearest the runtime
        // type wins.
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(owner);
        }
        // Reached once the chain ends at object's null base type without any class declaring the
        // field.
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    static IUCProcessIFMethod Process(string config)
    {
        var process = (IUCProcessIFMethod)Create("ProcessIF");
        // Order matters: configuration first, then the default method read and set back, so the
        // process holds a complete method for the configured model before a test edits it.
        process.SetConfigSettings(config);
        string method;
        process.GetDefaultMethodSettings(out method);
        process.SetMethodSettings(method);
        return process;
    }

    static SC.ControlIF DemoControl(DemoEngine demo, params string[] config)
    {
        var control = (SC.ControlIF)Create("ControlIF");
        // DemoMode is put first so a caller's own DemoMode pair can still override it;
        // ConnectInstrument is called only after SetCbm has linked the engine.
        control.SetConfigSettings(Config(new[] { "DemoMode", "true" }.Concat(config).ToArray()));
        ((ICbmModule)control).SetCbm(demo);
        demo.ConnectInstrument();
        return control;
    }

    static string Request(IUCControlDeviceControl control, string command, string data)
    {
        string response;
        // Wraps the command and its data in the request XML from ControlRequestHelper; the
        // response comes back as raw text for the caller to check.
        control.DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, data), out response);
        return response;
    }

    static XElement Status(IUCControlDeviceStatus control)
    {
        string status;
        control.GetDeviceStatus(out status);
        // Parsing here makes an ill-formed status fail the test with an XmlException.
        return XElement.Parse(status);
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsReadBackAndItsFormShowsTheValues()
    {
        // Relay2 is not among the defaults Config sets, so reading "3" back later shows the extra
        // element survives the module's round trip.
        string xml = Config("Relay2", "3");
        var config = (IUCConfigIFBase)Create("ConfigIF");
        config.SetConfigSettings(xml);

        string back;
        ((IUCConfigIFAutoCFGBase)config).GetConfigSettings(out back);
        XElement read = XElement.Parse(back);
        Assert.Equal("SysconConfig", read.Name.LocalName);
        Assert.Equal("C2051", read.Element("SerialNumber").Value);
        Assert.Equal("3", read.Element("Relay2").Value);
        // The report is plain text, and the configured ModelName must appear in it.
        string report = ((IUCConfigIFFormatConfigSettings)config).FormatConfigSettings();
        Assert.Contains("Controller X", report);

        // The configuration form is a Control. It is given the same XML and hosted on a shown
        // form, and events are pumped before its fields are read.
        var ui = (Control)Create("ConfigUI");
        ((IUCUIConfigBase)ui).SetConfigSettings(xml);
        using (var form = new Form { Width = 900, Height = 700 })
        {
            form.Controls.Add(ui);
            form.Show();
            Application.DoEvents();
            // Reads a private text box by reflection to check that the form displays the
            // configured serial number.
            Assert.Equal("C2051", Field<Control>(ui, "_ultraTextSerialNumber").Text);
            string edited;
            ((IUCUIConfigBase)ui).GetConfigSettings(out edited);
            // The settings the form writes back still carry Relay2 = 3.
            Assert.Equal("3", XElement.Parse(edited).Element("Relay2").Value);
        }
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        IUCProcessIFMethod process = Process(Config());
        string method;
        process.GetDefaultMethodSettings(out method);
        XElement root = XElement.Parse(method);
        Assert.Equal("SysconMethod", root.Name.LocalName);
        root.Element("StopTime").Value = "12.5";
        XNamespace xsi = XSI;
        // One step at time 2.5: a command whose xsi:type names Syscon_Command_Event, carrying
        // event value 24. The xmlns:xsi declaration on the command lets the type attribute resolve
        // when the module deserializes it.
        root.Element("TimeProgram").Add(new XElement("TimeProgramData",
            new XElement("Time", 2.5),
            new XElement("Command", new XAttribute(XNamespace.Xmlns + "xsi", XSI), new XAttribute(xsi + "type", "Syscon_Command_Event"),
                new XElement("Event", 24)),
            new XElement("Comment", "step")));
        process.SetMethodSettings(root.ToString());

        string back;
        process.GetMethodSettings(out back);
        XElement read = XElement.Parse(back);
        Assert.Equal("12.5", read.Element("StopTime").Value);
        XElement step = read.Element("TimeProgram").Element("TimeProgramData");
        // XName.Get with the schema-instance namespace reads xsi:type whatever prefix the module
        // writes.
        Assert.Equal("Syscon_Command_Event", step.Element("Command").Attribute(XName.Get("type", XSI)).Value);
        Assert.Equal("24", step.Element("Command").Element("Event").Value);

        IUCResources resources = Resources(process, "method");
        // 10000 is outside the stop-time limit and is refused with InvalidValue, while 20 is
        // accepted and written into the method document.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new KeyValueDouble { ID = "StopTime", Value = 10000 }).ResourceResult);
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new KeyValueDouble { ID = "StopTime", Value = 20 }).ResourceResult);
        process.GetMethodSettings(out back);
        Assert.Equal("20", XElement.Parse(back).Element("StopTime").Value);
        string methodReport = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        Assert.Contains("Controller X", methodReport);
        // The report lays out a step as the time with two decimals, then the command kind, then
        // its value, spaced into columns: 2.5 with event 24 gives "2.50    Event     24".
        Assert.Contains("2.50    Event     24", methodReport);
    }

    [Fact]
    public void DemoControllerConnectsReportsStatusAndRunsCommands()
    {
        var demo = new DemoEngine();
        SC.ControlIF control = DemoControl(demo);
        // DemoMode on the module reflects the DemoMode element of its configuration.
        Assert.True(((ICbmModule)control).DemoMode);

        XElement status = Status(control);
        Assert.Equal("SysconStatus", status.Name.LocalName);

        // Each command is checked against the demo engine's own state, so the request must reach
        // the linked engine, not just be acknowledged.
        Request(control, "PumpOn", string.Empty);
        Assert.True(demo.PumpOn);
        Request(control, "PumpOff", string.Empty);
        Assert.False(demo.PumpOn);
        Request(control, "ActOn", string.Empty);
        Assert.True(demo.ActOn);
    }

    // ---- rules ----

    [Fact]
    public void EventChannelsFollowTheModel()
    {
        // The full controller drives four event channels, the lite model two: the method
        // accepts and reports only the channels the model has.
        IUCProcessIFMethod full = Process(Config());
        IUCProcessIFMethod lite = Process(Config("Model", "CBM20Alite"));
        // The same event value is accepted for the full model and refused with InvalidValue for
        // the lite one, while 12 is accepted on the lite model.
        Assert.Equal(EResourceResult.OK, Resources(full, "method").SetResourceProperty(new KeyValueInt("Event", 34)).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, Resources(lite, "method").SetResourceProperty(new KeyValueInt("Event", 34)).ResourceResult);
        Assert.Equal(EResourceResult.OK, Resources(lite, "method").SetResourceProperty(new KeyValueInt("Event", 12)).ResourceResult);

        // The report lists channels up to the model's count: Event 4 for the full model, and for
        // the lite one Event 2 but no Event 3.
        Assert.Contains("Event 4", ((IUCProcessIFFormatMethodSettings)full).FormatMethodSettings());
        string liteReport = ((IUCProcessIFFormatMethodSettings)lite).FormatMethodSettings();
        Assert.Contains("Event 2", liteReport);
        Assert.DoesNotContain("Event 3", liteReport);
    }

    [Fact]
    public void PressureLimitFollowsThePressureUnit()
    {
        // A manual limit is checked in the unit the form shows: 150 is beyond the MPa range
        // (130) but well inside the psi range.
        Func<string, string, bool> valid = (unit, value) =>
        {
            // Each case builds a fresh form from a configuration with its own unit, mode 3 and
            // limit value, and validates only after the form is shown and pumped.
            var ui = (Control)Create("ConfigUI");
            ((IUCUIConfigBase)ui).SetConfigSettings(Config("PressureUnit", unit, "SystemPMaxMode", "3", "SystemPMaxValue", value));
            using (var form = new Form())
            {
                form.Controls.Add(ui);
                form.Show();
                Application.DoEvents();
                // The result is returned before the using block disposes the form.
                return ((IUCUIConfigBase)ui).ValidateConfigSettings();
            }
        };
        // With PressureUnit 2 the limit of 150 fails and 35 passes; under PressureUnit 1 the same
        // 150 passes.
        Assert.False(valid("2", "150"));
        Assert.True(valid("2", "35"));
        Assert.True(valid("1", "150"));
    }

    [Fact]
    public void ControlRefusesATakenSlotBadRequestsAndCommandsWithoutALink()
    {
        var demo = new DemoEngine();
        DemoControl(demo);
        // The controller slot belongs to the first module: a second one is refused.
        var second = (SC.ControlIF)Create("ControlIF");
        second.SetConfigSettings(Config("DemoMode", "true"));
        // SetCbm on an engine whose controller slot is already taken throws UCControlException, so
        // a fresh engine is used below.
        Assert.Throws<UCControlException>(() => ((ICbmModule)second).SetCbm(demo));

        SC.ControlIF control = DemoControl(new DemoEngine());
        string response;
        // A document that is not a request makes DoRequestResponse throw ArgumentException rather
        // than return an error response.
        Assert.Throws<ArgumentException>(() => control.DoRequestResponse("<NotARequest />", out response));

        // Without a controller link a command is not sent.
        var unlinked = (SC.ControlIF)Create("ControlIF");
        unlinked.SetConfigSettings(Config("DemoMode", "true"));
        // With no SetCbm call, a response still comes back, but it does not contain OK.
        string refused = Request(unlinked, "PumpOn", string.Empty);
        Assert.DoesNotContain(">OK<", refused);
    }

    [Fact]
    public void GenericActionsFollowTheInstalledUnits()
    {
        var generic = (Calvetix.UniversalControl.GenericInterfaces.IUCGenericIF)Create("GenericIF");
        generic.SetConfigSettings(Config());
        // GetItem signals an unknown id by leaving its out item null, which is what has tests for.
        Func<string, bool> has = id => { Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemBase item; generic.GetItem(id, out item); return item != null; };
        Assert.True(has("OvenOn") && has("AutoPurgeUI") && has("PumpOn") && has("SystemCheckUI"));
        // Setting a new configuration on the same instance changes the item list: the oven and
        // autosampler actions go, while the pump and stop actions stay.
        generic.SetConfigSettings(Config("Attribute_ContainOven", "false", "Attribute_ContainAutosampler", "false"));
        Assert.False(has("OvenOn") || has("AutoPurgeUI"));
        Assert.True(has("PumpOn") && has("LCStop"));
    }

    /// <summary>
    /// Records each cancel line the form asks for. Its events have empty accessors, so
    /// subscriptions are dropped, and IsReadyForAutoPurge always answers true.
    /// </summary>
    class PurgeProvider : SC.Action.IAutoPurgeServiceProvider
    {
        /// <summary>
        /// Cancel lines in call order, compared with the expected sequence at the end.
        /// </summary>
        public System.Collections.Generic.List<int> Cancelled = new System.Collections.Generic.List<int>();
        public event Calvetix.BELRARO.CBM20A.CommonData.ReturnedRequestResponseEventHandler DoAutoPurgeResponse { add { } remove { } }
        public event Calvetix.BELRARO.CBM20A.CommonData.ReturnedRequestResponseEventHandler CancelAutoPurgResponse { add { } remove { } }
        public void DoAutoPurge() { }
        public void CancelAutoPurge(int cancelLine) { Cancelled.Add(cancelLine); }
        public bool IsReadyForAutoPurge() { return true; }
    }

    [Fact]
    public void AutoPurgeCancelButtonsNameTheirLines()
    {
        var ui = new SC.Action.AutoPurgeUI();
        var provider = new PurgeProvider();
        ui.SetAutoPurgeServiceProvider(provider);
        // The click handlers are private, so they are invoked by reflection with a null sender;
        // this order fixes the order of the recorded lines.
        foreach (string handler in new[] { "_ultraButtonCancelAll_Click", "_ultraButtonCanselSecond_Click", "_ultraButtonAutosamlerPurgeOnSkip_Click", "_ultraButtonWarmUpCancel_Click" })
            ui.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ui, new object[] { null, EventArgs.Empty });
        // Each button names one line: cancel-all ALL_LINE, the second-line cancel LINE2, the
        // autosampler skip AS_SKIP and the warm-up cancel WARMUP.
        Assert.Equal(new[] { AutoPurgeLine.ALL_LINE, AutoPurgeLine.LINE2, AutoPurgeLine.AS_SKIP, AutoPurgeLine.WARMUP }, provider.Cancelled);
    }
}
