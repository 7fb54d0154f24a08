/*
 * Tests the fluorescence detector module's configuration, method, control and status classes,
 * created by name through reflection from the driver assembly. The helpers chain together: Config
 * turns the module's own default configuration into test XML, Process loads that XML into a
 * process interface, Method patches that process's default method, and WithExcitationStep appends
 * one time-program step. Form tests host a control in a shown Form and pump messages before
 * reading private fields or swapping tiles. Control tests connect a fresh DemoEngine as the
 * controller link. The acquisition-check test changes a process-wide settings object and restores
 * it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Xunit;

/// <summary>The CBM20A fluorescence detector module (part 152) as the host-side driver creates it.</summary>
public class LCDriverCBM20AFLDTests
{
    // ---- helpers: module classes by name, settings XML, forms under Xvfb ----

    const string NS = "Calvetix.LCDriver.CBM20A.FLD.";

    /// <summary>
    /// Looks the type up in the assembly that holds ConfigIF, using the NS prefix plus the class
    /// name, and builds it with its parameterless constructor; throwOnError is true, so a
    /// misspelled class name fails with an exception instead of a null type.
    /// </summary>
    static object Create(string cls)
    {
        Type type = typeof(Calvetix.LCDriver.CBM20A.FLD.ConfigIF).Assembly.GetType(NS + cls, true);
        return Activator.CreateInstance(type);
    }

    /// <summary>The module's default configuration with the given elements replaced.</summary>
    static string Config(params string[] nameValues)
    {
        string xml;
        ((IUCConfigIFBase)Create("ConfigIF")).GetDefaultConfigSettings(out xml);
        // Each configuration gets HasDeviceConfig true, port A and model RF-20AXS, followed by the
        // caller's pairs. Replace applies pairs in order, so a caller pair naming one of these
        // elements wins; for example, Config("ModulePort", "B") yields port B.
        return Replace(xml, new[] { "HasDeviceConfig", "true", "ModulePort", "A", "ModelName", "RF-20AXS" }.Concat(nameValues).ToArray());
    }

    /// <summary>
    /// Takes name/value pairs, so an odd-length array throws on nameValues[i + 1]. Only direct
    /// children of the root are matched, and only the first element with a given name is set.
    /// </summary>
    static string Replace(string xml, params string[] nameValues)
    {
        XElement root = XElement.Parse(xml);
        for (int i = 0; i < nameValues.Length; i += 2)
        {
            // A missing element is appended empty at the end of the root so the next line always
            // has an element to set.
            if (root.Element(nameValues[i]) == null) root.Add(new XElement(nameValues[i]));
            root.Element(nameValues[i]).Value = nameValues[i + 1];
        }
        return root.ToString();
    }

    /// <summary>
    /// The configuration is set before any default method is requested, so every later Method call
    /// reads from a configured process.
    /// </summary>
    static IUCProcessIFMethod Process(string config)
    {
        var process = (IUCProcessIFMethod)Create("ProcessIF");
        process.SetConfigSettings(config);
        return process;
    }

    /// <summary>The default method of the process with the given elements replaced.</summary>
    static string Method(IUCProcessIFMethod process, params string[] nameValues)
    {
        string xml;
        process.GetDefaultMethodSettings(out xml);
        return Replace(xml, nameValues);
    }

    /// <summary>
    /// Used to name the concrete command type on a time-program Command element through an xsi:type
    /// attribute.
    /// </summary>
    const string XSI = "http://www.w3.org/2001/XMLSchema-instance";

    /// <summary>A method whose time program sets channel 1 excitation on detector A at the given time.</summary>
    static string WithExcitationStep(string method, double time, int wavelength)
    {
        // Requires an existing TimeProgram element; a method without one makes Element return
        // null, and Add then throws. XElement writes the double time with invariant XML
        // formatting, so 1.5 becomes "1.5" and 2.0 becomes "2".
        XElement root = XElement.Parse(method);
        XNamespace xsi = XSI;
        root.Element("TimeProgram").Add(new XElement("TimeProgramData",
            new XElement("Time", time),
            new XElement("Command", new XAttribute(XNamespace.Xmlns + "xsi", XSI), new XAttribute(xsi + "type", "FLD_DetA_Command_ExcitationWavelength1"),
                new XElement("Wavelength", wavelength)),
            new XElement("Comment", "step")));
        return root.ToString();
    }

    /// <summary>
    /// Walks from the runtime type up through its base types because GetField with NonPublic does
    /// not return private fields declared on a base class. It throws MissingFieldException when no
    /// level has the field, and the cast fails if the field is not a T.
    /// </summary>
    static T Field<T>(object owner, string name)
    {
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>
    /// The form is shown and DoEvents is run so that handles exist and pending messages are handled
    /// before a test reads Text or changes tile state. Callers dispose the returned form with
    /// using.
    /// </summary>
    static Form Show(Control control)
    {
        var form = new Form { Width = 900, Height = 700 };
        form.Controls.Add(control);
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Lazy depth-first walk in which each control is yielded before its own descendants.
    /// </summary>
    static IEnumerable<Control> All(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    /// <summary>The FLD control interface on detector port A, its controller link the code's demo engine.</summary>
    static Calvetix.LCDriver.CBM20A.FLD.ControlIF DemoControl(DemoEngine demo)
    {
        // DemoMode is configured before SetCbm is called. SetCbm claims port A's detector slot on
        // the engine, which later tests confirm: another RF claim and a second ControlIF on the
        // same engine are both refused.
        var control = (Calvetix.LCDriver.CBM20A.FLD.ControlIF)Create("ControlIF");
        control.SetConfigSettings(Config("DemoMode", "true"));
        ((ICbmModule)control).SetCbm(demo);
        return control;
    }

    /// <summary>
    /// The response's Data element holds XML as text, so callers parse it a second time to reach
    /// ResourceResult.
    /// </summary>
    static string Request(IUCControlDeviceControl control, string command, string data)
    {
        string response;
        control.DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, data), out response);
        return response;
    }

    /// <summary>
    /// Builds a serialized "method" resource request carrying one integer property.
    /// </summary>
    static string PropertyRequest(string id, int value)
    {
        var request = new ResourceRequestHelper { ResourceID = "method" };
        request.AddProperty(id, value);
        return request.Serialize();
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsReadBackAndItsFormShowsAndEditsTheValues()
    {
        // Sets three distinctive values so the read-back, the resource lookup and the form fields
        // can each be matched to their source.
        string xml = Config("SerialNumber", "L2045", "UnitID", "FLD-1", "SystemCheck_XeLampChangeInterval", "1500");
        var config = (IUCConfigIFBase)Create("ConfigIF");
        config.SetConfigSettings(xml);

        string back;
        ((IUCConfigIFAutoCFGBase)config).GetConfigSettings(out back);
        // The value comes back both as XML text and, through the "config" resource, as an integer
        // key value; both must agree on 1500.
        XElement read = XElement.Parse(back);
        Assert.Equal("L2045", read.Element("SerialNumber").Value);
        Assert.Equal("1500", read.Element("SystemCheck_XeLampChangeInterval").Value);
        IUCResources resources;
        ((IUCResourcesProvider)config).GetResourceInterface("config", out resources);
        IUCKeyValue interval;
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty("SystemCheck_XeLampChangeInterval", out interval).ResourceResult);
        Assert.Equal(1500, ((IUCKeyValueInt)interval).Value);

        // The form is loaded with the same XML, and its private text boxes are checked only after
        // Show, once the controls exist.
        var ui = (Control)Create("ConfigUI");
        ((IUCUIConfigBase)ui).SetConfigSettings(xml);
        using (Form form = Show(ui))
        {
            Assert.Equal("RF-20AXS", Field<Control>(ui, "_ultraTextModel").Text);
            Assert.Equal("A", Field<Control>(ui, "_ultraTextPort").Text);
            Assert.Equal("L2045", Field<Control>(ui, "_ultraTextSerialNumber").Text);
            // Editing the unit ID text alone must mark the form dirty and appear in the XML the
            // form returns.
            Field<Control>(ui, "_ultraTextUnitID").Text = "FLD-2";
            Assert.True(((IUCUIConfigModifyState)ui).IsDirty());
            string edited;
            ((IUCUIConfigBase)ui).GetConfigSettings(out edited);
            Assert.Equal("FLD-2", XElement.Parse(edited).Element("UnitID").Value);
        }
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        // The configuration sets Attribute_Rf4chModeSupported before the method asks for
        // WavelengthMode 2 with channel-2 wavelengths.
        IUCProcessIFMethod process = Process(Config("Attribute_Rf4chModeSupported", "true"));
        string method = WithExcitationStep(Method(process, "WavelengthMode", "2", "ExcitationWavelength2", "400",
            "EmissionWavelength2", "520", "Gain", "3"), 1.5, 420);
        process.SetMethodSettings(method);

        Assert.True(process.ValidateEntireMethod());
        string back;
        process.GetMethodSettings(out back);
        XElement read = XElement.Parse(back);
        Assert.Equal("400", read.Element("ExcitationWavelength2").Value);
        XElement step = read.Element("TimeProgram").Element("TimeProgramData");
        // The step time is stored as given (1.5) and the command keeps its xsi:type, so the time
        // program round-trips unchanged.
        Assert.Equal("1.5", step.Element("Time").Value);
        Assert.Equal("FLD_DetA_Command_ExcitationWavelength1", step.Element("Command").Attribute(XName.Get("type", XSI)).Value);
        Assert.Equal("420", step.Element("Command").Element("Wavelength").Value);

        XElement report = XElement.Parse(((IUCProcessIFFormatMethodSettingsXML)process).FormatMethodSettingsXML());
        var parameters = report.Descendants("Parameter").ToList();
        // The report shows Gain code 3 as "2x", a display label rather than the raw value, while
        // wavelengths appear as plain numbers. The step's 420 is found among all Value elements.
        Assert.Equal("2x", parameters.Single(p => (string)p.Element("ID") == "Gain").Element("Value").Value);
        Assert.Equal("400", parameters.Single(p => (string)p.Element("ID") == "ExcitationWavelength2").Element("Value").Value);
        Assert.Contains(report.Descendants("Value"), v => v.Value == "420");

        // Values set through the method resources are checked against the description limits.
        IUCResources resources;
        ((IUCResourcesProvider)process).GetResourceInterface("method", out resources);
        // 950 falls outside the limits and is rejected; 380 is accepted and written into the
        // method XML read back below.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new KeyValueDouble { ID = "ExcitationWavelength1", Value = 950 }).ResourceResult);
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new KeyValueDouble { ID = "ExcitationWavelength1", Value = 380 }).ResourceResult);
        process.GetMethodSettings(out back);
        Assert.Equal("380", XElement.Parse(back).Element("ExcitationWavelength1").Value);
    }

    [Fact]
    public void DemoControllerConnectsReportsStatusAndRunsZero()
    {
        var demo = new DemoEngine();
        var control = DemoControl(demo);
        var log = new List<string>();
        // The handler takes a lock because entries arrive on the log thread while the test thread
        // reads the list.
        control.LogError += (code, message, en) => { lock (log) log.Add(en); };

        string status;
        control.GetDeviceStatus(out status);
        Assert.Equal("FldStatus", XElement.Parse(status).Name.LocalName);

        string response = Request(control, "Zero", string.Empty);
        // The outer response is parsed first, and then its Data text is parsed as XML holding
        // ResourceResult.
        Assert.Equal("OK", XElement.Parse(XElement.Parse(response).Element("Data").Value).Element("ResourceResult").Value);
        // The activity entry reaches the host through the log thread.
        for (int i = 0; i < 50 && !log.ToArray().Any(m => m.Contains("Zero adjustment executed.")); i++) System.Threading.Thread.Sleep(100);
        Assert.Contains(log.ToArray(), m => m.Contains("Zero adjustment executed."));

        // The demo engine gave port A's detector slot to this module.
        Assert.Equal(-1, demo.ConnectModule(Calvetix.LCDriver.CommonData.EnumComponentID.RF, 0, new[] { "other" }));
    }

    [Fact]
    public void StatusTilesShowTheModuleState()
    {
        string config = Config("ModelShortName", "RF-20AXS");
        // Hand-built status: online, lamp 1, one-channel mode, excitation 365, emission 455 and a
        // signal value.
        string status = "<FldStatus><ConnectionState>eOnline</ConnectionState><Lamp>1</Lamp><WavelengthMode>1</WavelengthMode>"
            + "<ExcitationWavelength1>365</ExcitationWavelength1><EmissionWavelength1>455</EmissionWavelength1><Signal1>12.5</Signal1></FldStatus>";
        var ui = (Control)Create("StatusUI");
        ((IUCUIStatusBase)ui).SetConfigSettings(config);
        ((IUCUIStatusBase)ui).SetDeviceStatus(status);
        using (Form form = Show(ui))
        {
            // The tile is the status form's first child; its exact type name shows which tile
            // layout was chosen.
            Control tile = ui.Controls[0];
            Assert.Equal("FldNormalTile", tile.GetType().Name);
            var wavelength = All(tile).Single(c => c.GetType().Name == "WavelengthControl");
            Assert.Equal("365", wavelength.GetType().GetProperty("ExText").GetValue(wavelength, null));
            Assert.Equal("455", wavelength.GetType().GetProperty("EmText").GetValue(wavelength, null));
            // The lamp control is found twice, once for the property and once as the target
            // object; Single also asserts there is exactly one such control.
            Assert.Equal(1, (int)All(tile).Single(c => c.GetType().Name == "LampControl").GetType().GetProperty("Mode").GetValue(All(tile).Single(c => c.GetType().Name == "LampControl"), null));

            // Changing size and state replaces the tile, and DoEvents lets that replacement finish
            // before Controls[0] is read.
            ui.GetType().GetProperty("TileSize").SetValue(ui, Calvetix.LCDriver.CommonData.EnumTileSize.Large, null);
            ui.GetType().GetProperty("TileState").SetValue(ui, Calvetix.LCDriver.CommonData.EnumTileState.Detail, null);
            Application.DoEvents();
            Assert.Equal("L_FldDetailTile", ui.Controls[0].GetType().Name);
        }
    }

    [Fact]
    public void WithoutTheMethodStopTimeTheMethodFormSavesTheShownAcquisitionCheck()
    {
        // These settings are process-wide, so the old value is saved here and restored in finally
        // whatever the test outcome.
        var settings = (Calvetix.LCDriver.CommonData.OptionalSettingsType)Calvetix.LCDriver.CommonData.OptionalSettings.Settings;
        bool before = settings.MethodStopTimeEnabled;
        settings.MethodStopTimeEnabled = false;
        try
        {
            var ui = (Control)Create("MethodUI");
            var form = (Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodBase)ui;
            form.SetConfigSettings(Config());
            // The method starts with acquisition on, so the false read back can only come from the
            // unchecked box.
            form.SetMethodSettings(Method(Process(Config()), "DataAcquisition", "true"));
            using (Form shown = Show(ui))
            {
                // The group box is hidden; the user switches acquisition off with the single check box.
                Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(ui, "_ultraCheckNoEndTimeAcqOn").Checked = false;
                string back;
                form.GetMethodSettings(out back);
                Assert.Equal("false", XElement.Parse(back).Element("DataAcquisition").Value);
            }
        }
        finally { settings.MethodStopTimeEnabled = before; }
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void FastSamplingIsAllowedOnlyWithOneWavelengthChannel()
    {
        // The method starts at SamplingRate code 0, and properties are then changed one at a time,
        // each checked against the others.
        IUCProcessIFMethod process = Process(Config("Attribute_Rf4chModeSupported", "true"));
        process.SetMethodSettings(Method(process, "SamplingRate", "0"));
        IUCResources resources;
        ((IUCResourcesProvider)process).GetResourceInterface("method", out resources);

        // 100 Hz (code 0) in one-channel mode; a second channel would leave it out of range.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new KeyValueInt("WavelengthMode", 2)).ResourceResult);
        // The rate must be lowered first; only then is two-channel mode accepted, and code 0 is
        // refused from that point on.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new KeyValueInt("SamplingRate", 2)).ResourceResult);
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new KeyValueInt("WavelengthMode", 2)).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new KeyValueInt("SamplingRate", 0)).ResourceResult);
    }

    [Fact]
    public void ZeroOrderAndCellTemperatureAreOfferedOnlyWhereTheyApply()
    {
        // Both properties are asked for through the GetProperty command. The ">OK<" and
        // ">Unavailable<" matches look for the result element's text inside the serialized Data.
        var control = DemoControl(new DemoEngine());
        // The default method is in one-channel mode with temperature control off.
        var zeroOrder = new ResourceRequestHelper { ResourceID = "method" };
        zeroOrder.AddProperty("EmissionWavelength1_ZeroOrder", false);
        Assert.Contains(">OK<", XElement.Parse(Request(control, "GetProperty", zeroOrder.Serialize())).Element("Data").Value);
        var cellTemperature = new ResourceRequestHelper { ResourceID = "method" };
        cellTemperature.AddProperty("CellTemperature", 30.0);
        Assert.Contains(">Unavailable<", XElement.Parse(Request(control, "GetProperty", cellTemperature.Serialize())).Element("Data").Value);
    }

    [Fact]
    public void ExpectedTraceFollowsTheTimeProgram()
    {
        IUCProcessIFMethod process = Process(Config());
        // The step is at 2.0 min with 400 nm, while the method's start value is 350 nm;
        // GetExpectedTraceData(1, ...) is then read for channel 1.
        process.SetMethodSettings(WithExcitationStep(Method(process, "ExcitationWavelength1", "350"), 2.0, 400));
        double[] time, data;
        Assert.True(((IUCProcessIFExpectedTrace)process).GetExpectedTraceData(1, out time, out data));
        // Times are in seconds: the step comes at 120 s and the trace runs to the 5 min minimum.
        Assert.Equal(350, data.First());
        // FindLastIndex picks the last sample before 120 s, which must still be 350, and the final
        // sample at 300 s must be 400; time is compared to 3 decimals.
        Assert.Equal(350, data[Array.FindLastIndex(time, t => t < 120)]);
        Assert.Equal(400, data.Last());
        Assert.Equal(300, time.Last(), 3);
    }

    [Fact]
    public void ZeroOrderEmissionPredictsZeroAndLeavesTheMethodAsItWas()
    {
        IUCProcessIFMethod process = Process(Config());
        // Emission 450 is kept in the method while the zero-order flag is set, so the prediction
        // and the stored value can be told apart.
        string method = Method(process, "EmissionWavelength1", "450", "EmissionWavelength1_ZeroOrder", "true");
        process.SetMethodSettings(method);
        double[] time, data;
        // Trace 2 starts at 0 under zero order, yet the method read back below still holds 450.
        Assert.True(((IUCProcessIFExpectedTrace)process).GetExpectedTraceData(2, out time, out data));
        Assert.Equal(0, data.First());
        string xml;
        process.GetMethodSettings(out xml);
        Assert.Equal("450", XElement.Parse(xml).Element("EmissionWavelength1").Value);

        // The method form predicts the same trace from what it shows.
        var ui = (Calvetix.LCDriver.CBM20A.FLD.MethodUI)Create("MethodUI");
        var traces = new Dictionary<int, double[]>();
        // The handler keeps the latest trace for each channel number, and setting the method on
        // the form is what raises the event.
        ui.UpdateExpectedTrace += (n, t, d) => traces[n] = d;
        ((Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodBase)ui).SetConfigSettings(Config());
        ((Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodBase)ui).SetMethodSettings(method);
        Assert.Equal(0, traces[2].First());
    }

    [Fact]
    public void AuditTrailsNameTheWavelengthChannelAndTheSystemCheckCategory()
    {
        IUCProcessIFMethod process = Process(Config());
        // Both settings are read against the configuration of the method in use.
        process.SetMethodSettings(Method(process));
        // The old and new methods differ only in ExcitationWavelength1, so the text must name that
        // channel and the new value 360.
        string text = ((IUCProcessIFMethodSettingsAuditTrail)process).GetMethodSettingsAuditTrail(
            Method(process, "ExcitationWavelength1", "350"), Method(process, "ExcitationWavelength1", "360"));
        Assert.Contains("Ch1 Wavelength", text);
        Assert.Contains("360", text);

        var config = (IUCConfigIFConfigAuditTrail)Create("ConfigIF");
        // Only the lamp-change interval differs between the two configurations, so its category
        // heading and the new 1000 must appear.
        string configText = config.GetConfigAuditTrail(Config(), Config("SystemCheck_XeLampChangeInterval", "1000"));
        Assert.Contains("System Check Settings", configText);
        Assert.Contains("1000", configText);
    }

    [Fact]
    public void WavelengthPanelAcceptsZeroEmissionOnlyForChannelOneInOneChannelMode()
    {
        var panel = new Calvetix.LCDriver.CBM20A.FLD.ParamUI.WavelengthSettingControl();
        using (Form form = Show(panel))
        {
            // Emission 0 passes only while zero emission is enabled in mode 1; disabling it makes
            // 0 invalid, and 900 is valid again.
            panel.WavelengthMode = 1;
            panel.ZeroEmissionEnabled = true;
            panel.Excitation = 350;
            panel.Emission = 0;
            Assert.True(panel.IsValueValid);
            panel.ZeroEmissionEnabled = false;
            Assert.False(panel.IsValueValid);
            panel.Emission = 900;
            Assert.True(panel.IsValueValid);
        }
    }

    [Fact]
    public void ControllerRequestsThatCannotBeServedAreRefused()
    {
        var demo = new DemoEngine();
        var control = DemoControl(demo);
        // The demo link never reports a connection, so a direct-control set is unavailable.
        string response = Request(control, "SetProperty", PropertyRequest("Lamp", 0));
        Assert.Contains("Unavailable", XElement.Parse(response).Element("Data").Value);
        Assert.Throws<ArgumentException>(() => Request(control, "SetWavelength", string.Empty));
        // A second detector on the same port is refused by the controller.
        var second = (Calvetix.LCDriver.CBM20A.FLD.ControlIF)Create("ControlIF");
        second.SetConfigSettings(Config("DemoMode", "true"));
        // The second module is configured the same way, but claiming the already-taken port A slot
        // on the shared engine throws UCControlException.
        Assert.Throws<UCControlException>(() => ((ICbmModule)second).SetCbm(demo));
    }

    [Fact]
    public void MethodXmlWithAnotherRootLeavesTheMethodAsItWas()
    {
        IUCProcessIFMethod process = Process(Config());
        process.SetMethodSettings(Method(process, "Gain", "2"));
        // String Replace renames both the opening and the closing root tag. The process accepts
        // the call without throwing but keeps the earlier Gain 2.
        process.SetMethodSettings(Method(process, "Gain", "3").Replace("RFMethod", "UVMethod"));
        string back;
        process.GetMethodSettings(out back);
        Assert.Equal("2", XElement.Parse(back).Element("Gain").Value);
    }
}
