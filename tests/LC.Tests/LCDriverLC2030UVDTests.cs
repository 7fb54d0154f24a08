/*
 * Tests the integrated UV detector modules of the LC-2030 through the same host interfaces.
 * Instances are created by name from the assembly that holds UVD.ConfigIF, and configuration XML
 * comes from auto configuration. Method XML comes from the process module's defaults, edited
 * element by element. Control tests attach the control module to a DemoEngine with SetCbm, connect
 * the engine and set PumpOn to run a cycle, then check status and the engine's numbered parameter
 * slots. Further tests cover refused direct controls, the band coupling of the two channels,
 * recycle and temperature codes, and the expected wavelength trace.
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
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Xunit;
using UVD = Calvetix.LCDriver.LC2030.UVD;

/// <summary>The LC2030 integrated UV detector module (part 178) as the host-side driver creates it.</summary>
public class LCDriverLC2030UVDTests
{
    /// <summary>
    /// Ends with a dot so class names can be appended directly.
    /// </summary>
    const string NS = "Calvetix.LCDriver.LC2030.UVD.";

    static object Create(string cls)
    {
        Type type = typeof(UVD.ConfigIF).Assembly.GetType(NS + cls, true);
        // Passing true allows a non-public parameterless constructor, unlike Create in the system
        // controller tests.
        return Activator.CreateInstance(type, true);
    }

    static string Config(params string[] nameValues)
    {
        string xml;
        ((IUCConfigIFBase)Create("ConfigIF")).GetDefaultConfigSettings(out xml);
        return Replace(xml, nameValues);
    }

    static string Replace(string xml, params string[] nameValues)
    {
        // Unlike Edit in the system controller tests, a missing element is added at the end of the
        // root before its value is set; an odd pair count throws.
        XElement root = XElement.Parse(xml);
        for (int i = 0; i < nameValues.Length; i += 2)
        {
            if (root.Element(nameValues[i]) == null) root.Add(new XElement(nameValues[i]));
            root.Element(nameValues[i]).Value = nameValues[i + 1];
        }
        return root.ToString();
    }

    static IUCProcessIFMethod Process(string config)
    {
        var process = (IUCProcessIFMethod)Create("ProcessIF");
        // Only the configuration is set here; tests build their method with Method and apply or
        // download it themselves.
        process.SetConfigSettings(config);
        return process;
    }

    static string Method(IUCProcessIFMethod process, params string[] nameValues)
    {
        string xml;
        // Reads the defaults again on every call, so each method starts from the same base rather
        // than from earlier edits.
        process.GetDefaultMethodSettings(out xml);
        return Replace(xml, nameValues);
    }

    static IUCResources Resources(object provider, string id)
    {
        IUCResources resources;
        ((IUCResourcesProvider)provider).GetResourceInterface(id, out resources);
        return resources;
    }

    static EResourceResult Set(IUCResources resources, string id, object value)
    {
        IUCKeyValue kv = value is double ? new KeyValueDouble { ID = id, Value = (double)value }
            : value is int ? (IUCKeyValue)new KeyValueInt(id, (int)value)
            : value is bool ? (IUCKeyValue)new KeyValueBool { ID = id, Value = (bool)value }
            : new KeyValueString { ID = id, Value = (string)value };
        return resources.SetResourceProperty(kv).ResourceResult;
    }

    static string Value(string xml, string element)
    {
        return XElement.Parse(xml).Element(element).Value;
    }

    static Form Show(Control control)
    {
        var form = new Form { Width = 900, Height = 700 };
        form.Controls.Add(control);
        form.Show();
        Application.DoEvents();
        return form;
    }

    static IEnumerable<Control> All(Control root)
    {
        foreach (Control c in root.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    /// <summary>What auto configuration reports for the integrated LC's detector (recycle valve: LCNF option flag).</summary>
    static string AutoConfig(int model, bool recycleValve = false)
    {
        // The option bytes stay all zero unless the recycle valve is requested, in which case only
        // DetA_sv is set in the parsed copy.
        byte[] option = new byte[0x22];
        var data = new Calvetix.LCDriver.CommonData.AutoConfigData
        {
            ConnectionInfo = new Calvetix.LCDriver.CommonData.CbmConnectionInfo { Address = "127.0.0.1", Type = "TCP/IP", SubAddress = "" },
            ComponentID = Calvetix.LCDriver.CommonData.EnumComponentID.UV,
            ID = model,
            Configurations = new[] { new Calvetix.LCDriver.CommonData.CbmConfigData { ID = (ushort)model, Port = 0, Name = "LC-2030C", ShortName = "", SerialNo = "L21505512345", RomVersion = "1.10" },
                new Calvetix.LCDriver.CommonData.CbmConfigData(), new Calvetix.LCDriver.CommonData.CbmConfigData(), new Calvetix.LCDriver.CommonData.CbmConfigData() },
            Option = option,
        };
        if (recycleValve)
        {
            var op = Calvetix.LCDriver.CbmNet.LcnfOp.FromByteArray(option);
            op.DetA_sv = 1;
            data.Option = op.ToByteArray();
        }
        var sw = new StringWriter();
        Calvetix.LCDriver.CommonData.AutoConfigData.Serializer.Serialize(sw, data);
        return sw.ToString();
    }

    static string Configured(int model, bool recycleValve = false)
    {
        var config = (IUCConfigIFAutoCFGBase)Create("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(model, recycleValve));
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    /// <summary>The detector's control module joined to the demo controller as the driver joins it in demo mode.</summary>
    static IUCControlIFBase Connect(DemoEngine demo, string config)
    {
        var control = (IUCControlIFBase)Create("ControlIF");
        control.SetConfigSettings(config);
        ((ICbmModule)control).SetCbm(demo);
        Assert.True(demo.ConnectInstrument());
        control.InitializeDevice();
        return control;
    }

    static string Status(IUCControlIFBase control)
    {
        string status;
        ((IUCControlDeviceStatus)control).GetDeviceStatus(out status);
        return status;
    }

    static string Request(IUCControlIFBase control, string command, string data)
    {
        string response;
        ((IUCControlDeviceControl)control).DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, data), out response);
        return XElement.Parse(response).Element("Data").Value;
    }

    static string PropertyRequest(string id, object value)
    {
        var request = new ResourceRequestHelper { ResourceID = "method" };
        // The value's type picks the overload; anything that is not int, double or string is cast
        // to bool, so for example a float throws InvalidCastException.
        if (value is int) request.AddProperty(id, (int)value);
        else if (value is double) request.AddProperty(id, (double)value);
        else if (value is string) request.AddProperty(id, (string)value);
        else request.AddProperty(id, (bool)value);
        return request.Serialize();
    }

    /// <summary>
    /// Keeps the defaults in the tests: DownloadOnly false and InjectionLocation null.
    /// </summary>
    class Download : Calvetix.UniversalControl.DataInterfaces.IUCDownloadInfo
    {
        public bool DownloadOnly { get; set; }
        public string InjectionLocation { get; set; }
    }

    const string XSI = "http://www.w3.org/2001/XMLSchema-instance";

    /// <summary>A method whose time program sets channel 1 to the given wavelength at the given time (min).</summary>
    static string WithWavelengthStep(string method, double time, int wavelength)
    {
        XElement root = XElement.Parse(method);
        XNamespace xsi = XSI;
        // Needs a TimeProgram element in the method. The xsi prefix is declared on Command itself,
        // so the step's type attribute stays resolvable wherever the element is moved.
        root.Element("TimeProgram").Add(new XElement("TimeProgramData",
            new XElement("Time", time),
            new XElement("Command", new XAttribute(XNamespace.Xmlns + "xsi", XSI), new XAttribute(xsi + "type", "Integrated_UVD_Command_Wavelength1"),
                new XElement("Wavelength", wavelength)),
            new XElement("Comment", "step")));
        return root.ToString();
    }

    /// <summary>Connected to the demo controller and brought online by one monitor cycle.</summary>
    static IUCControlIFBase Online(DemoEngine demo, string config)
    {
        IUCControlIFBase control = Connect(demo, config);
        demo.PumpOn = false;                 // a monitor cycle of the controller
        return control;
    }

    static string Result(string responseData)
    {
        // Takes only the first ResourceResult and throws InvalidOperationException if there is
        // none.
        return XElement.Parse(responseData).DescendantsAndSelf().First(e => e.Name.LocalName == "ResourceResult").Value;
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsDetectedWrittenBackAndShownInTheConfigForm()
    {
        var config = (IUCConfigIFAutoCFGBase)Create("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(LCID.LC2030C, recycleValve: true));
        // The lamp change interval of 1500 must come back in the configuration XML and in the
        // form.
        Assert.Equal(EResourceResult.OK, Set(Resources(config, "config"), "SystemCheck_D2LampChangeInterval", 1500));
        string xml;
        config.GetConfigSettings(out xml);
        // Besides the detected values, the module port is expected as "A" and HasDeviceConfig as
        // true.
        Assert.Equal(new[] { "LC2030C", "LC-2030C", "L21505512345", "A", "true", "true", "1500" },
            new[] { "Model", "ModelName", "SerialNumber", "ModulePort", "RecycleValveInstalled", "HasDeviceConfig", "SystemCheck_D2LampChangeInterval" }.Select(e => Value(xml, e)));
        // An empty short name falls back to the model name.
        Assert.Equal("LC-2030C", Value(xml, "ModelShortName"));

        var again = (IUCConfigIFAutoCFGBase)Create("ConfigIF");
        ((IUCConfigIFBase)again).SetConfigSettings(xml);
        string back;
        again.GetConfigSettings(out back);
        Assert.Equal(xml, back);

        var form = (IUCUIConfigBase)Create("ConfigUI");
        form.SetConfigSettings(xml);
        using (Show((Control)form))
        {
            Assert.Contains(All((Control)form), c => c.Visible && c.Name == "_ultraCheckUseRecycleValve");
            Assert.True(form.ValidateConfigSettings());
            string fromForm;
            form.GetConfigSettings(out fromForm);
            Assert.Equal(new[] { "true", "1500", "LC2030C" }, new[] { "RecycleValveInstalled", "SystemCheck_D2LampChangeInterval", "Model" }.Select(e => Value(fromForm, e)));
        }
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        var process = Process(Configured(LCID.LC2030C));
        string method = WithWavelengthStep(Method(process, "Wavelength1", "280", "Response", "6"), 1.5, 300);
        process.SetMethodSettings(method);
        string before;
        process.GetMethodSettings(out before);
        XElement step = XElement.Parse(before).Element("TimeProgram").Element("TimeProgramData");
        // The xsi:type of the step must survive being set and read back, since it decides which
        // command the step is.
        Assert.Equal("Integrated_UVD_Command_Wavelength1", step.Element("Command").Attribute(XName.Get("type", XSI)).Value);
        Assert.Equal("300", step.Element("Command").Element("Wavelength").Value);

        IUCResources resources = Resources(process, "method");
        Assert.Equal(EResourceResult.InvalidValue, Set(resources, "Wavelength1", 950.0));    // D2 lamp: 190-700 nm
        Assert.Equal(EResourceResult.OK, Set(resources, "Wavelength1", 230.0));
        string after;
        process.GetMethodSettings(out after);
        // Changing Wavelength1 leaves Response at 6, and 230.0 is written without decimals as
        // "230".
        Assert.Equal(new[] { "230", "6" }, new[] { "Wavelength1", "Response" }.Select(e => Value(after, e)));

        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        Assert.Contains("230", report);
        string audit = ((IUCProcessIFMethodSettingsAuditTrail)process).GetMethodSettingsAuditTrail(before, after);
        Assert.Contains("Wavelength 1", audit);
        Assert.Contains("230", audit);
    }

    [Fact]
    public void ControlSendsTheMethodReportsStatusAndRunsCommandsThroughTheDemoController()
    {
        using (var demo = new DemoEngine())
        {
            string config = Configured(LCID.LC2030C);
            IUCControlIFBase control = Online(demo, config);
            Assert.Equal("eOnline", Value(Status(control), "ConnectionState"));

            ((IUCControlRun)control).DownloadSettings(Method(Process(config), "Wavelength1", "280", "Response", "6"), new Download());
            // Per these asserts, the engine keeps Wavelength1 in slot 17 and Response in slot 25
            // as floats.
            Assert.Equal(280f, demo.Par.GetValue(17));
            Assert.Equal(6f, demo.Par.GetValue(25));
            // A further cycle lets the control module's status pick up the downloaded values.
            demo.PumpOn = false;
            string status = Status(control);
            Assert.Equal(new[] { "eOnline", "280", "6" }, new[] { "ConnectionState", "Wavelength1", "Response" }.Select(e => Value(status, e)));

            // SetProperty through the control module writes to the engine at once, and
            // UploadSettings reads the new value back.
            Assert.Equal("OK", Result(Request(control, "SetProperty", PropertyRequest("Wavelength1", 300.0))));
            Assert.Equal(300f, demo.Par.GetValue(17));
            string uploaded;
            ((IUCControlMethodUpload)control).UploadSettings(out uploaded);
            Assert.Equal("300", Value(uploaded, "Wavelength1"));

            Assert.Equal("OK", Result(Request(control, "Zero", string.Empty)));
            // A SetWavelength command for channel 1 ends in the same slot 17 as Wavelength1.
            Assert.Equal("OK", Result(Request(control, "SetWavelength", "<SetWavelengthRequest><Wavelength>320</Wavelength><ChannelNumber>1</ChannelNumber></SetWavelengthRequest>")));
            Assert.Equal(320f, demo.Par.GetValue(17));
        }
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void DirectControlMovesTheOtherChannelIntoTheNewWavelengthBand()
    {
        using (var demo = new DemoEngine())
        {
            string config = Configured(LCID.LC2030C);
            IUCControlIFBase control = Online(demo, config);
            ((IUCControlRun)control).DownloadSettings(Method(Process(config), "WavelengthMode", "2", "Wavelength1", "254", "Wavelength2", "280"), new Download());
            Assert.Equal(1f, demo.Par.GetValue(71));          // two wavelengths are sent as the dual code (mode - 1)

            // Both channels must lie in one band (D2 190-370 nm, VIS 371-700 nm): channel 1 moves to the VIS default.
            Assert.Equal("OK", Result(Request(control, "SetProperty", PropertyRequest("Wavelength2", 500.0))));
            // Slot 18 holds Wavelength2: after the move both channels read 500.
            Assert.Equal(500f, demo.Par.GetValue(18));
            Assert.Equal(500f, demo.Par.GetValue(17));
            // Within the band nothing else moves.
            Assert.Equal("OK", Result(Request(control, "SetProperty", PropertyRequest("Wavelength1", 450.0))));
            Assert.Equal(450f, demo.Par.GetValue(17));
            Assert.Equal(500f, demo.Par.GetValue(18));
            // Back to D2 on channel 1: channel 2 goes to the D2 default.
            Assert.Equal("OK", Result(Request(control, "SetProperty", PropertyRequest("Wavelength1", 230.0))));
            // Channel 1 at 230 nm is back in the D2 band, so channel 2 leaves 500 and is expected
            // at 254.
            Assert.Equal(254f, demo.Par.GetValue(18));
        }
    }

    [Fact]
    public void DirectControlIsRefusedWhenItCannotBeServed()
    {
        using (var demo = new DemoEngine())
        {
            var control = (IUCControlIFBase)Create("ControlIF");
            control.SetConfigSettings(Configured(LCID.LC2030C));
            ((ICbmModule)control).SetCbm(demo);
            // The controller is not connected yet.
            Assert.Equal("Unavailable", Result(Request(control, "SetProperty", PropertyRequest("Wavelength1", 300.0))));

            Assert.True(demo.ConnectInstrument());
            control.InitializeDevice();
            demo.PumpOn = false;
            // Only wavelength mode, wavelengths, lamp and cell temperature are direct controls.
            Assert.Equal("Unavailable", Result(Request(control, "SetProperty", PropertyRequest("Response", 6))));
            Assert.Equal("UnknownID", Result(Request(control, "Purge", string.Empty)));
            // With the key lock on, both property changes and commands answer AccessDenied.
            demo.KeyLock = true;
            Assert.Equal("AccessDenied", Result(Request(control, "SetProperty", PropertyRequest("Wavelength1", 300.0))));
            Assert.Equal("AccessDenied", Result(Request(control, "Zero", string.Empty)));

            // A second detector on the same controller slot is refused.
            var second = (IUCControlIFBase)Create("ControlIF");
            second.SetConfigSettings(Configured(LCID.LC2030C));
            // Attaching a second control module to the same engine must throw UCControlException.
            Assert.Throws<Calvetix.UniversalControl.Types.UCControlException>(() => ((ICbmModule)second).SetCbm(demo));
        }
    }

    [Fact]
    public void RecycleModeAndCellTemperatureShareTheirControllerCodes()
    {
        using (var demo = new DemoEngine())
        {
            string config = Configured(LCID.LC2030C, recycleValve: true);
            IUCControlIFBase control = Online(demo, config);
            IUCProcessIFMethod process = Process(config);

            ((IUCControlRun)control).DownloadSettings(Method(process, "RecycleMode", "RecycleDrain", "RecycleThresholdLevel", "0.5", "UseTemperatureControl", "true", "CellTemperature", "35"), new Download());
            // RecycleDrain with threshold 0.5 puts 0.5 in slot 154; plain Drain later puts 1
            // there.
            Assert.Equal(0.5f, demo.Par.GetValue(154));
            Assert.Equal(35f, demo.Par.GetValue(28));
            ((IUCControlRun)control).DownloadSettings(Method(process, "RecycleMode", "Drain", "UseTemperatureControl", "false", "CellTemperature", "35"), new Download());
            Assert.Equal(1f, demo.Par.GetValue(154));
            // With temperature control off, slot 28 gets 0 even though CellTemperature is still
            // 35.
            Assert.Equal(0f, demo.Par.GetValue(28));

            // Read back from the controller: a cell temperature of 0 means control off, level 1 is Drain.
            control.InitializeDevice();
            string method;
            ((IUCControlMethodUpload)control).UploadSettings(out method);
            Assert.Equal(new[] { "false", "Drain" }, new[] { "UseTemperatureControl", "RecycleMode" }.Select(e => Value(method, e)));
        }
    }

    [Fact]
    public void ExpectedTraceFollowsTheTimeProgramAndTheWavelengthMode()
    {
        IUCProcessIFMethod process = Process(Configured(LCID.LC2030C));
        process.SetMethodSettings(WithWavelengthStep(Method(process, "Wavelength1", "230"), 2.0, 260));

        double[] time, data;
        // Channel 1 starts at 230 and stays there for every time below 120, so the 2.0 min step to
        // 260 appears at 120 on the time axis.
        Assert.True(((IUCProcessIFExpectedTrace)process).GetExpectedTraceData(1, out time, out data));
        Assert.Equal(230, data.First());
        Assert.Equal(230, data[Array.FindLastIndex(time, t => t < 120)]);
        Assert.Equal(260, data.Last());
        // The second channel has no trace in one-wavelength mode.
        Assert.True(((IUCProcessIFExpectedTrace)process).GetExpectedTraceData(2, out time, out data));
        Assert.Empty(data);
    }
}
