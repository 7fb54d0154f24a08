/*
 * Drives the UV detector module through its configuration, process, control and form classes, each
 * created by name with non-public constructors allowed. Configuration and method documents are
 * both built by serializing defaults, then replacing top-level elements by name/value pairs. A
 * ProcessIF gets its configuration before any method call, because its default method, resource
 * limits, traces and report depend on the model and port. Control tests link a ControlIF to a
 * DemoEngine, connect it and download a method, then raise the engine's monitor event. After that
 * they read status, send property and command requests, and poll the error log for the engine's
 * replies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Xunit;
using UVD = Calvetix.BELRARO.CBM20A.UVD;

/// <summary>The BELRARO CBM20A UV detector module (parts 206+207) as the host-side driver creates it.</summary>
public class BELRAROUVDTests
{
    // ---- helpers: module classes by name, settings XML, forms under Xvfb ----

    const string NS = "Calvetix.BELRARO.CBM20A.UVD.";

    static object Create(string cls)
    {
        // Passing true lets CreateInstance use a non-public parameterless constructor.
        return Activator.CreateInstance(typeof(UVD.ControlIF).Assembly.GetType(NS + cls, true), true);
    }

    /// <summary>The module's configuration document (the ConfigData defaults, configured, on port A) with elements replaced.</summary>
    static string Config(params string[] nameValues)
    {
        var data = Create("ConfigData");
        // Serializer is a non-public static property on the ConfigData class, read by reflection.
        var serializer = (System.Xml.Serialization.XmlSerializer)data.GetType().GetProperty("Serializer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null, null);
        var sw = new StringWriter();
        serializer.Serialize(sw, data);
        // HasDeviceConfig, ModelName and SerialNumber are always set first, so a test's own pair
        // for one of these names overrides it.
        return Replace(sw.ToString(), new[] { "HasDeviceConfig", "true", "ModelName", "UV-20AV", "SerialNumber", "L201" }.Concat(nameValues).ToArray());
    }

    /// <summary>
    /// Touches only direct children of the root: a missing name is appended, an existing one
    /// overwritten, and a later pair for the same name wins.
    /// </summary>
    static string Replace(string xml, params string[] nameValues)
    {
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
        ((IUCProcessIFBase)process).SetConfigSettings(config);
        return process;
    }

    static string Method(IUCProcessIFMethod process, params string[] nameValues)
    {
        string xml;
        process.GetDefaultMethodSettings(out xml);
        // Starts from the process's default method for its current configuration, so the replaced
        // values sit on defaults that match the model.
        return Replace(xml, nameValues);
    }

    const string XSI = "http://www.w3.org/2001/XMLSchema-instance";

    /// <summary>A method whose time program sets channel 1 of detector A to the given wavelength.</summary>
    static string WithWavelengthStep(string method, double time, int wavelength)
    {
        XElement root = XElement.Parse(method);
        XNamespace xsi = XSI;
        // The xsi:type selects the wavelength command for channel 1 of detector A; the xmlns:xsi
        // declaration on the command keeps the attribute resolvable after the step is serialized.
        root.Element("TimeProgram").Add(new XElement("TimeProgramData",
            new XElement("Time", time),
            new XElement("Command", new XAttribute(XNamespace.Xmlns + "xsi", XSI), new XAttribute(xsi + "type", "UVD_DetA_Command_Wavelength1"),
                new XElement("Wavelength", wavelength)),
            new XElement("Comment", "step")));
        return root.ToString();
    }

    static IUCResources Resources(object provider, string id)
    {
        IUCResources resources;
        ((IUCResourcesProvider)provider).GetResourceInterface(id, out resources);
        return resources;
    }

    static object Value(IUCResources resources, string id)
    {
        IUCKeyValue value;
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty(id, out value).ResourceResult);
        // Value is read by reflection because each key-value class declares its own typed Value.
        // The boxed result must have the same type as the expected value (int 1500, double 254.0)
        // for Assert.Equal to pass.
        return value.GetType().GetProperty("Value").GetValue(value, null);
    }

    /// <summary>The UV control interface, its controller link the code's demo engine.</summary>
    static UVD.ControlIF DemoControl(DemoEngine demo, params string[] config)
    {
        // Only configures and links the control; callers run InitializeDevice and
        // ConnectInstrument themselves.
        var control = (UVD.ControlIF)Create("ControlIF");
        control.SetConfigSettings(Config(new[] { "DemoMode", "true" }.Concat(config).ToArray()));
        control.SetCbm(demo);
        return control;
    }

    static string Request(IUCControlDeviceControl control, string command, string data)
    {
        string response;
        control.DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, data), out response);
        return response;
    }

    static string PropertyRequest(string id, object value)
    {
        var request = new ResourceRequestHelper { ResourceID = "method" };
        // An int goes in as an integer property and anything else is cast to double, so a
        // non-numeric value throws InvalidCastException.
        if (value is int) request.AddProperty(id, (int)value);
        else request.AddProperty(id, (double)value);
        return request.Serialize();
    }

    class Download : IUCDownloadInfo
    {
        public bool DownloadOnly { get; set; }
        public string InjectionLocation { get; set; }
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsReadAndWrittenThroughTheModule()
    {
        // Model, port and lamp interval differ from the defaults, so each one can be traced into
        // the method's embedded configuration.
        string config = Config("Model", "SPD20A", "ModulePort", "B", "SystemCheck_D2LampChangeInterval", "1500");
        var control = (UVD.ControlIF)Create("ControlIF");
        control.SetConfigSettings(config);

        IUCResources resources = Resources(control, "config");
        Assert.Equal("L201", Value(resources, "SerialNumber"));
        // The interval comes back as the int 1500.
        Assert.Equal(1500, Value(resources, "SystemCheck_D2LampChangeInterval"));
        // Only the SPD20AV has the W lamp: its system check settings are not described for the SPD20A.
        Assert.Null(((IUCResourceDescriptions)resources).GetResourceDescription("SystemCheck_WLampChangeInterval"));

        // The method carries the configuration written back by the module's serializer.
        string method;
        Process(config).GetDefaultMethodSettings(out method);
        // ConfigurationXml holds the configuration as text inside the method, so the element's
        // Value is parsed a second time.
        XElement written = XElement.Parse(XElement.Parse(method).Element("ConfigurationXml").Value);
        Assert.Equal("UVConfig", written.Name.LocalName);
        Assert.Equal("B", written.Element("ModulePort").Value);
        Assert.Equal("SPD20A", written.Element("Model").Value);
        Assert.Equal("1500", written.Element("SystemCheck_D2LampChangeInterval").Value);
        Assert.Equal("L201", written.Element("SerialNumber").Value);
    }

    [Fact]
    public void MethodIsSetValidatedReportedAndShownInItsForm()
    {
        string config = Config();
        IUCProcessIFMethod process = Process(config);
        // Lamp 1, wavelength 300 and response 6; the report below shows that response as 0.50 sec.
        process.SetMethodSettings(Method(process, "Lamp", "1", "Wavelength1", "300", "Response", "6"));
        Assert.True(process.ValidateEntireMethod());
        string stored;
        process.GetMethodSettings(out stored);
        Assert.Equal("300", XElement.Parse(stored).Element("Wavelength1").Value);

        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        Assert.Contains("<General>", report);
        // The pattern allows any whitespace between label and value; channel 1's wavelength
        // appears under the XChg label.
        Assert.Matches(@"XChg:\s+300 nm", report);
        Assert.Matches(@"Response:\s+0.50 sec", report);
        Assert.Contains("<Recorder>", report);

        var form = new Form { Width = 900, Height = 700 };
        var ui = (UVD.SimpleMethodUI)Create("SimpleMethodUI");
        form.Controls.Add(ui);
        // The form is shown before its settings are set, and events are pumped before HeaderText,
        // which shows the configured ModelName, is read.
        form.Show();
        ui.SetConfigSettings(config);
        ui.SetMethodSettings(stored);
        Application.DoEvents();
        Assert.Equal("UV-20AV", ui.HeaderText);
        Assert.True(ui.ValidateMethodSettings());
        string back;
        ui.GetMethodSettings(out back);
        Assert.Equal("300", XElement.Parse(back).Element("Wavelength1").Value);
        // Closing a shown form also disposes it.
        form.Close();
    }

    [Fact]
    public void DemoControllerConnectsTakesTheMethodReportsStatusAndRunsCommands()
    {
        var demo = new DemoEngine();
        var control = DemoControl(demo);
        var log = new List<string>();
        // LogError can arrive from another thread, so the handler locks the list; only the third
        // argument, en, is kept.
        control.LogError += (code, message, en) => { lock (log) log.Add(en); };
        control.InitializeDevice();
        demo.ConnectInstrument();

        IUCProcessIFMethod process = Process(Config("DemoMode", "true"));
        // The method is built by a separate process with the same demo configuration;
        // UploadSettings then returns what the control holds.
        control.DownloadSettings(Method(process, "Lamp", "1", "Wavelength1", "300", "Response", "6"), new Download());
        string method;
        control.UploadSettings(out method);
        Assert.Equal("300", XElement.Parse(method).Element("Wavelength1").Value);

        // The demo engine's monitor report brings the module online.
        demo.GetType().GetMethod("FireMonitorDataReceived", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(demo, null);
        string status;
        control.GetDeviceStatus(out status);
        XElement read = XElement.Parse(status);
        Assert.Equal("UvdStatus", read.Name.LocalName);
        // After the monitor event, the status reports eOnline with eNoError.
        Assert.Equal("eOnline", read.Element("ConnectionState").Value);
        Assert.Equal("eNoError", read.Element("ErrorState").Value);

        // Switching to the W lamp moves channel 1 out of the D2 band.
        string response = Request(control, "SetProperty", PropertyRequest("Lamp", 2));
        Assert.Contains(">OK<", XElement.Parse(response).Element("Data").Value);
        control.UploadSettings(out method);
        Assert.Equal("2", XElement.Parse(method).Element("Lamp").Value);
        Assert.NotEqual("300", XElement.Parse(method).Element("Wavelength1").Value);

        response = Request(control, "Zero", string.Empty);
        Assert.Contains(">OK<", XElement.Parse(response).Element("Data").Value);
        // The zero reply arrives asynchronously through LogError. The loop polls a copy of the log
        // up to 50 times at 100 ms, about 5 seconds, before the final assertion.
        for (int i = 0; i < 50 && !log.ToArray().Any(m => m.Contains("Zero adjustment executed.")); i++) System.Threading.Thread.Sleep(100);
        Assert.Contains(log.ToArray(), m => m.Contains("Zero adjustment executed."));

        // The demo engine gave port A's detector slot to this module: a second one is refused.
        var second = (UVD.ControlIF)Create("ControlIF");
        second.SetConfigSettings(Config("DemoMode", "true"));
        // The engine already holds port A's detector slot for the first control, so SetCbm throws
        // UCControlException.
        Assert.Throws<Calvetix.UniversalControl.Types.UCControlException>(() => second.SetCbm(demo));
    }

    // ---- rules ----

    [Fact]
    public void ControllerRequestsThatCannotBeServedAreRefused()
    {
        var control = (UVD.ControlIF)Create("ControlIF");
        control.SetConfigSettings(Config("DemoMode", "true"));
        // Not yet connected: zero adjustment is unavailable.
        Assert.Contains(">Unavailable<", XElement.Parse(Request(control, "Zero", string.Empty)).Element("Data").Value);

        var demo = new DemoEngine();
        control.SetCbm(demo);
        control.InitializeDevice();
        demo.ConnectInstrument();
        demo.KeyLock = true;
        // With the key lock set on the engine, Zero is refused as AccessDenied; Purge is not a
        // command this control knows, so it returns UnknownID.
        Assert.Contains(">AccessDenied<", XElement.Parse(Request(control, "Zero", string.Empty)).Element("Data").Value);
        Assert.Contains(">UnknownID<", XElement.Parse(Request(control, "Purge", string.Empty)).Element("Data").Value);
    }

    [Fact]
    public void TimeProgramCommandsSurviveTheMethodDocumentAndShapeTheExpectedTrace()
    {
        IUCProcessIFMethod process = Process(Config());
        // The method starts at 254, and a step at time 1.5 changes channel 1 to 280.
        process.SetMethodSettings(WithWavelengthStep(Method(process, "Wavelength1", "254"), 1.5, 280));
        string stored;
        process.GetMethodSettings(out stored);
        XElement command = XElement.Parse(stored).Element("TimeProgram").Element("TimeProgramData").Element("Command");
        Assert.Equal("UVD_DetA_Command_Wavelength1", command.Attribute(XName.Get("type", XSI)).Value);
        Assert.Equal("280", command.Element("Wavelength").Value);

        double[] time, data;
        // Trace 1's expected data starts at the method's 254 and ends at the step's 280, so the
        // time program is applied along the expected trace.
        Assert.True(((IUCProcessIFExpectedTrace)process).GetExpectedTraceData(1, out time, out data));
        Assert.Equal(254, data[0]);
        Assert.Equal(280, data[data.Length - 1]);

        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        // 280 must appear after the <Recorder> heading; if the heading were absent, IndexOf would
        // return -1 and Substring would throw.
        Assert.Contains("280", report.Substring(report.IndexOf("<Recorder>")));
    }

    [Fact]
    public void TracesAreNamedAfterTheDetectorPort()
    {
        var process = (IUCProcessIFChromTrace)Process(Config("ModulePort", "B"));
        IUCChromTraceRunInfo ch2;
        // On port B, chromatogram trace 2's name contains both the port letter and the channel
        // number; aux trace 1 is the cell temperature.
        process.GetChromTraceRunInfo(2, out ch2);
        Assert.Contains("B", ch2.TraceName);
        Assert.Contains("2", ch2.TraceName);
        IUCAuxTraceRunInfo cell;
        ((IUCProcessIFAuxTrace)process).GetAuxTraceRunInfo(1, out cell);
        Assert.Contains("Cell Temp.", cell.TraceName);
    }

    [Fact]
    public void WavelengthLimitsFollowTheLampOfTheModel()
    {
        IUCResources method = Resources(Process(Config("Model", "SPD20AV")), "method");
        // d2 is described under the default lamp; w is described after the method switches to lamp
        // 2 with 500, a value inside the W band.
        var d2 = (Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)((IUCResourceDescriptions)method).GetResourceDescription("Wavelength1");
        IUCProcessIFMethod process = Process(Config("Model", "SPD20AV"));
        process.SetMethodSettings(Method(process, "Lamp", "2", "Wavelength1", "500"));
        var w = (Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationLimitDouble)((IUCResourceDescriptions)Resources(process, "method")).GetResourceDescription("Wavelength1");
        // The D2 lamp covers the UV band, the W lamp the visible band above it.
        Assert.Equal(190, d2.MinValue);
        Assert.Equal(370, d2.MaxValue);
        Assert.Equal(371, w.MinValue);
        Assert.Equal(900, w.MaxValue);

        // A visible wavelength is refused while the D2 lamp is selected.
        process.SetMethodSettings(Method(process, "Lamp", "1", "Wavelength1", "254"));
        IUCResources resources = Resources(process, "method");
        IUCKeyValue value;
        resources.GetResourceProperty("Wavelength1", out value);
        // Value is set to 700 by reflection and the key value is submitted. The refusal leaves the
        // stored wavelength at 254.
        value.GetType().GetProperty("Value").SetValue(value, 700.0, null);
        Assert.NotEqual(EResourceResult.OK, resources.SetResourceProperty(value).ResourceResult);
        // Compared as the double 254.0 to match the boxed type of the wavelength value.
        Assert.Equal(254.0, Value(resources, "Wavelength1"));
    }
}
