/*
 * Exercises the UV detector module of the controller driver through its interfaces, reaching the
 * module's classes by full name through reflection. Helpers build configuration XML from the
 * module's own defaults with chosen elements replaced, give a process object that configuration,
 * and fetch its default method XML for editing. A process must hold a configuration before a
 * method is set, and a method before its "method" resources are used. Control tests configure a
 * control interface, attach a demo engine, initialize, then connect the instrument before
 * downloading, so the engine's parameter table can be checked afterwards.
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
using UVD = Calvetix.LCDriver.CBM20A.UVD;

/// <summary>The CBM20A UV detector module (part 162) as the host-side driver creates it.</summary>
public class LCDriverCBM20AUVDTests
{
    // ---- helpers: module classes by name, settings XML, forms under Xvfb ----

    const string NS = "Calvetix.LCDriver.CBM20A.UVD.";

    /// <summary>
    /// Resolves the class by full name in the assembly that holds ConfigIF. The throwOnError flag
    /// makes a misspelt class name throw TypeLoadException instead of returning null.
    /// CreateInstance with nonPublic true also reaches non-public parameterless constructors.
    /// </summary>
    static object Create(string cls)
    {
        Type type = typeof(UVD.ConfigIF).Assembly.GetType(NS + cls, true);
        return Activator.CreateInstance(type, true);
    }

    /// <summary>The module's default configuration (an SPD-20AV on port A) with the given elements replaced.</summary>
    static string Config(params string[] nameValues)
    {
        // Starts from the module's own default configuration and forces a device configuration on
        // port A with the default model, then applies the caller's pairs. Replace applies pairs in
        // order, so a caller pair that names a forced element wins: Config("ModulePort", "B") ends
        // with port B.
        string xml;
        ((IUCConfigIFBase)Create("ConfigIF")).GetDefaultConfigSettings(out xml);
        return Replace(xml, new[] { "HasDeviceConfig", "true", "ModulePort", "A", "ModelName", "SPD-20AV", "ModelShortName", "SPD-20AV" }.Concat(nameValues).ToArray());
    }

    /// <summary>
    /// Takes alternating element names and values, so the array must have an even length. Only
    /// direct children of the root are matched; a missing one is appended empty and then filled.
    /// Setting Value replaces the whole content of an element that already exists.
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

    /// <summary>
    /// The configuration is set first because the default method and the allowed resource ranges
    /// depend on the model, as the wavelength tests show.
    /// </summary>
    static IUCProcessIFMethod Process(string config)
    {
        var process = (IUCProcessIFMethod)Create("ProcessIF");
        process.SetConfigSettings(config);
        return process;
    }

    /// <summary>
    /// The defaults come from the process, so they already reflect the configuration the process
    /// holds.
    /// </summary>
    static string Method(IUCProcessIFMethod process, params string[] nameValues)
    {
        string xml;
        process.GetDefaultMethodSettings(out xml);
        return Replace(xml, nameValues);
    }

    const string XSI = "http://www.w3.org/2001/XMLSchema-instance";

    /// <summary>A method whose time program sets channel 1 of detector A to the given wavelength.</summary>
    static string WithWavelengthStep(string method, double time, int wavelength)
    {
        // Appends one step to the existing TimeProgram element, which the default method must
        // already contain. The Command element gets an xsi:type attribute naming the derived
        // command class, so the serializer reading the method can choose the polymorphic type. The
        // xmlns declaration is added on that element so the prefix is declared where it is used.
        // The time is in minutes: the trace test maps 2.0 to 120 s.
        XElement root = XElement.Parse(method);
        XNamespace xsi = XSI;
        root.Element("TimeProgram").Add(new XElement("TimeProgramData",
            new XElement("Time", time),
            new XElement("Command", new XAttribute(XNamespace.Xmlns + "xsi", XSI), new XAttribute(xsi + "type", "UVD_DetA_Command_Wavelength1"),
                new XElement("Wavelength", wavelength)),
            new XElement("Comment", "step")));
        return root.ToString();
    }

    /// <summary>
    /// The tests use two resource ids, "config" on the configuration object and "method" on the
    /// process.
    /// </summary>
    static IUCResources Resources(object provider, string id)
    {
        IUCResources resources;
        ((IUCResourcesProvider)provider).GetResourceInterface(id, out resources);
        return resources;
    }

    /// <summary>The method resources of a process holding the default method.</summary>
    static IUCResources MethodResources(string config)
    {
        // The default method is set first; until then the process has no method values for the
        // resources to check against.
        IUCProcessIFMethod process = Process(config);
        process.SetMethodSettings(Method(process));
        return Resources(process, "method");
    }

    /// <summary>
    /// Walks up the base types because GetField with NonPublic does not return private fields that
    /// a base class declares. When no class in the chain has the field, it throws
    /// MissingFieldException with the runtime type's name.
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
    /// Reads a public instance property only. The result is boxed, so the tests compare it with the
    /// object overload of Assert.Equal.
    /// </summary>
    static object Get(object owner, string property)
    {
        return owner.GetType().GetProperty(property).GetValue(owner, null);
    }

    /// <summary>
    /// The form is shown and its message queue pumped once so that the control's handle and child
    /// controls exist before fields are read or edited. The caller owns the form and disposes it
    /// through its using block.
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
    /// Reads the XML into the module's own data classes the same way the module would, so the tile
    /// receives typed objects.
    /// </summary>
    static T Parse<T>(string xml)
    {
        return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
    }

    /// <summary>The UV control interface on detector port A, its controller link the code's demo engine.</summary>
    static UVD.ControlIF DemoControl(DemoEngine demo, params string[] config)
    {
        // DemoMode is prepended, so later pairs from the caller can still override it. SetCbm
        // comes after SetConfigSettings because the configured port decides which detector slot
        // the engine assigns; a second module on the same port is refused.
        var control = (UVD.ControlIF)Create("ControlIF");
        control.SetConfigSettings(Config(new[] { "DemoMode", "true" }.Concat(config).ToArray()));
        ((ICbmModule)control).SetCbm(demo);
        return control;
    }

    /// <summary>
    /// The response is XML whose Data element carries the result as text. For Zero that text is
    /// itself XML, which is why that test parses it twice.
    /// </summary>
    static string Request(IUCControlDeviceControl control, string command, string data)
    {
        string response;
        control.DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, data), out response);
        return response;
    }

    /// <summary>
    /// Dispatches on the boxed type to pick the AddProperty overload. Anything that is neither int
    /// nor double is cast to bool, so passing a string throws InvalidCastException. Callers pass
    /// 600.0 rather than 600 to get the double overload for wavelengths.
    /// </summary>
    static string PropertyRequest(string id, object value)
    {
        var request = new ResourceRequestHelper { ResourceID = "method" };
        if (value is int) request.AddProperty(id, (int)value);
        else if (value is double) request.AddProperty(id, (double)value);
        else request.AddProperty(id, (bool)value);
        return request.Serialize();
    }

    /// <summary>
    /// The least that a download needs: both properties keep their defaults, false and null.
    /// </summary>
    class Download : Calvetix.UniversalControl.DataInterfaces.IUCDownloadInfo
    {
        public bool DownloadOnly { get; set; }
        public string InjectionLocation { get; set; }
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsReadBackAndItsFormShowsAndEditsTheValues()
    {
        // The lamp change interval travels as text in the XML, and the config resources later
        // expose it as an int key value.
        string xml = Config("SerialNumber", "L2049", "UnitID", "UV-1", "SystemCheck_D2LampChangeInterval", "1500");
        var config = (IUCConfigIFBase)Create("ConfigIF");
        config.SetConfigSettings(xml);

        string back;
        ((IUCConfigIFAutoCFGBase)config).GetConfigSettings(out back);
        XElement read = XElement.Parse(back);
        Assert.Equal("L2049", read.Element("SerialNumber").Value);
        Assert.Equal("1500", read.Element("SystemCheck_D2LampChangeInterval").Value);
        IUCKeyValue interval;
        Assert.Equal(EResourceResult.OK, Resources(config, "config").GetResourceProperty("SystemCheck_D2LampChangeInterval", out interval).ResourceResult);
        Assert.Equal(1500, ((IUCKeyValueInt)interval).Value);

        // The form reads the same XML and shows the values; its private text boxes are found by
        // field name.
        var ui = (Control)Create("ConfigUI");
        ((IUCUIConfigBase)ui).SetConfigSettings(xml);
        using (Form form = Show(ui))
        {
            Assert.Equal("SPD-20AV", Field<Control>(ui, "_ultraTextModel").Text);
            Assert.Equal("A", Field<Control>(ui, "_ultraTextPort").Text);
            Assert.Equal("L2049", Field<Control>(ui, "_ultraTextSerialNumber").Text);
            // Editing one text box and ticking the recycle valve must mark the form dirty, and the
            // returned XML must carry both edits, the boolean written as "true".
            Field<Control>(ui, "_ultraTextUnitID").Text = "UV-2";
            Field<CheckBox>(ui, "_ultraCheckUseRecycleValve").Checked = true;
            Assert.True(((IUCUIConfigModifyState)ui).IsDirty());
            string edited;
            ((IUCUIConfigBase)ui).GetConfigSettings(out edited);
            Assert.Equal("UV-2", XElement.Parse(edited).Element("UnitID").Value);
            Assert.Equal("true", XElement.Parse(edited).Element("UseRecycleValve").Value);
        }
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        IUCProcessIFMethod process = Process(Config());
        // Lamp 3 with two wavelengths 254 and 280, response code 6 and sampling code 3, plus a
        // step at 1.5 min that moves channel 1 to 300 nm.
        string method = WithWavelengthStep(Method(process, "Lamp", "3", "WavelengthMode", "2", "Wavelength1", "254",
            "Wavelength2", "280", "Response", "6", "SamplingRate", "3"), 1.5, 300);
        process.SetMethodSettings(method);

        Assert.True(process.ValidateEntireMethod());
        string back;
        process.GetMethodSettings(out back);
        XElement read = XElement.Parse(back);
        Assert.Equal("280", read.Element("Wavelength2").Value);
        XElement step = read.Element("TimeProgram").Element("TimeProgramData");
        Assert.Equal("1.5", step.Element("Time").Value);
        // The xsi:type attribute must survive the round trip, so the step comes back as the same
        // derived command class.
        Assert.Equal("UVD_DetA_Command_Wavelength1", step.Element("Command").Attribute(XName.Get("type", XSI)).Value);
        Assert.Equal("300", step.Element("Command").Element("Wavelength").Value);

        // The report turns codes into display text: lamp code 3 becomes "D2 + W" and response code
        // 6 becomes "3.0 s", while wavelengths stay as numbers.
        XElement report = XElement.Parse(((IUCProcessIFFormatMethodSettingsXML)process).FormatMethodSettingsXML());
        var parameters = report.Descendants("Parameter").ToList();
        Assert.Equal("D2 + W", parameters.Single(p => (string)p.Element("ID") == "Lamp").Element("Value").Value);
        Assert.Equal("3.0 s", parameters.Single(p => (string)p.Element("ID") == "Response").Element("Value").Value);
        Assert.Equal("280", parameters.Single(p => (string)p.Element("ID") == "Wavelength2").Element("Value").Value);
        Assert.Contains(report.Descendants("Value"), v => v.Value == "300");

        // Values set through the method resources are checked against the lamp's range.
        IUCResources resources = Resources(process, "method");
        // With lamp 3 the range is the union of both lamps, 190 to 900 nm, so 950 is refused and
        // 230 accepted.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new KeyValueDouble { ID = "Wavelength1", Value = 950 }).ResourceResult);
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new KeyValueDouble { ID = "Wavelength1", Value = 230 }).ResourceResult);
        // An accepted resource value is written straight into the method XML that the process
        // returns.
        process.GetMethodSettings(out back);
        Assert.Equal("230", XElement.Parse(back).Element("Wavelength1").Value);
    }

    [Fact]
    public void DemoControllerTakesTheMethodReportsStatusAndRunsCommands()
    {
        // The demo engine stands in for the controller and holds the parameter table that
        // downloads write into.
        var demo = new DemoEngine();
        var control = DemoControl(demo);
        var log = new List<string>();
        // Collects the English text of each logged message. The lock guards the list because the
        // zero adjustment reports its completion asynchronously, while the test thread polls the
        // list.
        control.LogError += (code, message, en) => { lock (log) log.Add(en); };
        // Initialize before connecting; the download below needs an online controller.
        control.InitializeDevice();
        demo.ConnectInstrument();

        IUCProcessIFMethod process = Process(Config("DemoMode", "true"));
        // After download, engine parameters 17 and 25 hold the method's wavelength 300 and
        // response code 6.
        control.DownloadSettings(Method(process, "Lamp", "1", "Wavelength1", "300", "Response", "6"), new Download());
        Assert.Equal(300, demo.Par.GetValue(17));
        Assert.Equal(6, demo.Par.GetValue(25));
        // The next monitor report brings the controller's values into the status.
        demo.ConnectInstrument();
        string status;
        control.GetDeviceStatus(out status);
        XElement read = XElement.Parse(status);
        Assert.Equal("UvdStatus", read.Name.LocalName);
        Assert.Equal("eOnline", read.Element("ConnectionState").Value);
        Assert.Equal("300", read.Element("Wavelength1").Value);

        // Switching to the W lamp moves channel 1 into the lamp's band (default 500 nm).
        string response = Request(control, "SetProperty", PropertyRequest("Lamp", 2));
        Assert.Contains(">OK<", XElement.Parse(response).Element("Data").Value);
        Assert.Equal(2, demo.Par.GetValue(31));
        Assert.Equal(500, demo.Par.GetValue(17));
        string method;
        // Uploading reads the method from the controller, so the moved wavelength also appears in
        // the method XML.
        control.UploadSettings(out method);
        Assert.Equal("500", XElement.Parse(method).Element("Wavelength1").Value);

        // Zero returns OK at once, but its completion arrives later through the log. The loop
        // waits up to 50 × 100 ms = 5 s.
        response = Request(control, "Zero", string.Empty);
        Assert.Equal("OK", XElement.Parse(XElement.Parse(response).Element("Data").Value).Element("ResourceResult").Value);
        for (int i = 0; i < 50 && !log.ToArray().Any(m => m.Contains("Zero adjustment executed.")); i++) System.Threading.Thread.Sleep(100);
        Assert.Contains(log.ToArray(), m => m.Contains("Zero adjustment executed."));

        // The demo engine gave port A's detector slot to this module.
        Assert.Equal(-1, demo.ConnectModule(Calvetix.LCDriver.CommonData.EnumComponentID.UV, 0, new[] { "other" }));
    }

    [Fact]
    public void StatusTileShowsTheModuleState()
    {
        // The tile is driven by reflection with typed data, first the configuration and then
        // status reports.
        string config = Config();
        var tile = Create("TileData");
        // The default model has a W lamp, which the tile reports as HasWLamp.
        tile.GetType().GetMethod("SetConfigData").Invoke(tile, new object[] { Parse<UVD.ConfigData>(config) });
        Assert.Equal("SPD-20AV", Get(tile, "ModelName"));
        Assert.True((bool)Get(tile, "HasWLamp"));

        // The values check the formatting rules: 254.4 nm is shown as "254", signal 12.34 as
        // "12.3", 4200 as "OVER", and an actual cell temperature of -1 as "N/A". Wavelength mode 2
        // makes channel 2 visible.
        string status = "<UvdStatus><ConnectionState>eOnline</ConnectionState><Lamp>3</Lamp><WavelengthMode>2</WavelengthMode>"
            + "<Wavelength1>254.4</Wavelength1><Wavelength2>520</Wavelength2><Signal1>12.34</Signal1><Signal2>4200</Signal2>"
            + "<UseTemperatureControl>true</UseTemperatureControl><CellTemperature>40</CellTemperature><CellTemperature_Actual>-1</CellTemperature_Actual></UvdStatus>";
        var changed = new List<string>();
        ((System.ComponentModel.INotifyPropertyChanged)tile).PropertyChanged += (s, e) => changed.Add(e.PropertyName);
        tile.GetType().GetMethod("SetStatusData").Invoke(tile, new object[] { Parse<UVD.StatusData>(status) });
        Assert.Equal("254", Get(tile, "Wavelength1"));
        Assert.Equal("12.3", Get(tile, "Signal1"));
        Assert.Equal("OVER", Get(tile, "Signal2"));
        Assert.Equal("N/A", Get(tile, "CellTemp"));
        Assert.Equal("40", Get(tile, "CellTempCtrl"));
        Assert.True((bool)Get(tile, "Ch2_Visible"));
        Assert.Equal(3, Get(tile, "LampMode"));

        // A later report raises only what changed; going offline clears the tile.
        changed.Clear();
        // Only Signal1 differs from the earlier report; -150.2 is shown as "-150", so larger
        // magnitudes lose the decimal that 12.34 kept.
        tile.GetType().GetMethod("SetStatusData").Invoke(tile, new object[] { Parse<UVD.StatusData>(status.Replace("<Signal1>12.34", "<Signal1>-150.2")) });
        Assert.Contains("Signal1", changed);
        Assert.DoesNotContain("Wavelength1", changed);
        Assert.Equal("-150", Get(tile, "Signal1"));
        // An offline report with no other elements empties the texts and hides channel 2.
        tile.GetType().GetMethod("SetStatusData").Invoke(tile, new object[] { Parse<UVD.StatusData>("<UvdStatus><ConnectionState>eOffline</ConnectionState></UvdStatus>") });
        Assert.Equal(string.Empty, Get(tile, "Wavelength1"));
        Assert.False((bool)Get(tile, "Ch2_Visible"));
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void AutoConfigurationTakesTheDetectedModelAndPort()
    {
        // A detected module at port 1 with an empty short name, serialized with XmlSerializer into
        // the XML that auto configuration reads.
        var detected = new Calvetix.LCDriver.CommonData.AutoConfigData
        {
            ConnectionInfo = new Calvetix.LCDriver.CommonData.CbmConnectionInfo { Address = "192.168.200.99", Type = "LAN", SubAddress = "0" },
            Configurations = new[] { new Calvetix.LCDriver.CommonData.CbmConfigData { ID = 51, Port = 1, Name = "SPD-20A", ShortName = "", SerialNo = "L2050", RomVersion = "1.10" } },
        };
        var writer = new StringWriter();
        new XmlSerializer(typeof(Calvetix.LCDriver.CommonData.AutoConfigData)).Serialize(writer, detected);
        var config = (IUCConfigIFAutoCFGBase)Create("ConfigIF");
        config.SetAutoConfigSettings(writer.ToString());

        string xml;
        config.GetConfigSettings(out xml);
        XElement read = XElement.Parse(xml);
        // The detected name is mapped to the model code, and port 1 becomes "B", so ports count
        // from 0 for A.
        Assert.Equal("SPD20A", read.Element("Model").Value);
        Assert.Equal("B", read.Element("ModulePort").Value);
        Assert.Equal("true", read.Element("HasDeviceConfig").Value);
        // An empty short name falls back to the model name.
        Assert.Equal("SPD-20A", read.Element("ModelShortName").Value);
        Assert.Equal("192.168.200.99", read.Element("ConnectionInfo").Element("Address").Value);
    }

    [Fact]
    public void WavelengthsFollowTheLampAndTheModel()
    {
        // The default model has both lamps; the default method uses the D2 lamp with channel 1 at
        // 254 nm.
        IUCResources av = MethodResources(Config());
        // The default method has the D2 lamp (190-370 nm on the SPD-20AV) at 254 nm.
        Assert.Equal(EResourceResult.InvalidValue, av.SetResourceProperty(new KeyValueDouble { ID = "Wavelength1", Value = 400 }).ResourceResult);
        // The W lamp (371-900 nm) cannot be chosen while channel 1 is at 254 nm.
        Assert.Equal(EResourceResult.InvalidValue, av.SetResourceProperty(new KeyValueInt("Lamp", 2)).ResourceResult);
        // Lamp 3 is accepted because 254 nm lies within the D2 part; after that, 800 nm is
        // accepted from the W part.
        Assert.Equal(EResourceResult.OK, av.SetResourceProperty(new KeyValueInt("Lamp", 3)).ResourceResult);
        Assert.Equal(EResourceResult.OK, av.SetResourceProperty(new KeyValueDouble { ID = "Wavelength1", Value = 800 }).ResourceResult);

        // The SPD-20A has only the D2 lamp, which covers 190-700 nm.
        IUCResources a = MethodResources(Config("Model", "SPD20A"));
        // With the D2-only model the W lamp is refused, and the D2 range reaches 650 nm but not
        // 750.
        Assert.Equal(EResourceResult.InvalidValue, a.SetResourceProperty(new KeyValueInt("Lamp", 2)).ResourceResult);
        Assert.Equal(EResourceResult.OK, a.SetResourceProperty(new KeyValueDouble { ID = "Wavelength1", Value = 650 }).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, a.SetResourceProperty(new KeyValueDouble { ID = "Wavelength1", Value = 750 }).ResourceResult);
    }

    [Fact]
    public void TwoWavelengthsShareOneBandAndSampleAtMostTenHertz()
    {
        IUCProcessIFMethod process = Process(Config());
        // Starts with sampling code 0 and one wavelength, so the order of the changes below
        // matters.
        process.SetMethodSettings(Method(process, "Lamp", "3", "SamplingRate", "0"));
        IUCResources resources = Resources(process, "method");

        // 100 Hz (code 0) is offered with one wavelength only.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new KeyValueInt("WavelengthMode", 2)).ResourceResult);
        // The sampling rate must drop to code 2 before two-wavelength mode is allowed; once the
        // mode is 2, code 0 is refused.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new KeyValueInt("SamplingRate", 2)).ResourceResult);
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new KeyValueInt("WavelengthMode", 2)).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new KeyValueInt("SamplingRate", 0)).ResourceResult);

        // SPD-20AV bands: up to 370, 371-700, above 700 nm; channel 1 is at 254 nm.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new KeyValueDouble { ID = "Wavelength2", Value = 500 }).ResourceResult);
        // 300 nm lies in the same band as channel 1 at 254 nm. Then 750 nm for channel 1 is
        // refused because channel 2 is now at 300, in another band.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new KeyValueDouble { ID = "Wavelength2", Value = 300 }).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new KeyValueDouble { ID = "Wavelength1", Value = 750 }).ResourceResult);
    }

    [Fact]
    public void DirectControlMovesTheOtherChannelIntoTheNewBand()
    {
        var demo = new DemoEngine();
        var control = DemoControl(demo);
        control.InitializeDevice();
        demo.ConnectInstrument();
        IUCProcessIFMethod process = Process(Config("DemoMode", "true"));
        // Starts in two-wavelength mode with both channels at 254 and 280 nm, in the lowest band.
        control.DownloadSettings(Method(process, "Lamp", "3", "WavelengthMode", "2", "SamplingRate", "2", "Wavelength1", "254", "Wavelength2", "280"), new Download());

        // Moving channel 2 to 600 nm by direct control puts it in the middle band. Channel 1 is
        // then moved to that band's default of 500 nm, as parameters 18 and 17 show.
        Assert.Contains(">OK<", XElement.Parse(Request(control, "SetProperty", PropertyRequest("Wavelength2", 600.0))).Element("Data").Value);
        Assert.Equal(600, demo.Par.GetValue(18));
        Assert.Equal(500, demo.Par.GetValue(17));
        // Two-wavelength mode is sent as the dual code (mode - 1).
        Assert.Equal(1, demo.Par.GetValue(71));
    }

    [Fact]
    public void RecycleModeAndCellTemperatureShareTheirControllerCodes()
    {
        var demo = new DemoEngine();
        var control = DemoControl(demo, "UseRecycleValve", "true");
        control.InitializeDevice();
        demo.ConnectInstrument();
        IUCProcessIFMethod process = Process(Config("DemoMode", "true", "UseRecycleValve", "true"));

        // Recycle drain with threshold 0.5 and a cell temperature of 35 with control on put 0.5 in
        // parameter 154 and 35 in parameter 28.
        control.DownloadSettings(Method(process, "RecycleMode", "RecycleDrain", "RecycleThresholdLevel", "0.5", "UseTemperatureControl", "true", "CellTemperature", "35"), new Download());
        Assert.Equal(0.5f, demo.Par.GetValue(154));
        Assert.Equal(35, demo.Par.GetValue(28));
        // Plain drain mode writes mode code 1 to parameter 154, where the threshold was. With
        // temperature control off, 0 goes to parameter 28 even though the method still says 35.
        control.DownloadSettings(Method(process, "RecycleMode", "Drain", "UseTemperatureControl", "false", "CellTemperature", "35"), new Download());
        Assert.Equal(1, demo.Par.GetValue(154));
        Assert.Equal(0, demo.Par.GetValue(28));

        // Reading the method back from the controller: a cell temperature of 0 means control off.
        control.InitializeDevice();
        // The preceding initialize reloads the values from the controller, so this upload reflects
        // the stored 0.
        string method;
        control.UploadSettings(out method);
        Assert.Equal("false", XElement.Parse(method).Element("UseTemperatureControl").Value);
    }

    [Fact]
    public void ControllerRequestsThatCannotBeServedAreRefused()
    {
        var demo = new DemoEngine();
        var control = DemoControl(demo);
        // Not yet connected: a direct-control set is unavailable.
        Assert.Contains(">Unavailable<", XElement.Parse(Request(control, "SetProperty", PropertyRequest("Lamp", 0))).Element("Data").Value);
        control.InitializeDevice();
        demo.ConnectInstrument();
        // With the key lock on, both a property set and a command are denied.
        demo.KeyLock = true;
        Assert.Contains(">AccessDenied<", XElement.Parse(Request(control, "SetProperty", PropertyRequest("Lamp", 0))).Element("Data").Value);
        Assert.Contains(">AccessDenied<", XElement.Parse(Request(control, "Zero", string.Empty)).Element("Data").Value);
        // An unknown command gives UnknownID, also while the key is locked.
        Assert.Contains(">UnknownID<", XElement.Parse(Request(control, "Purge", string.Empty)).Element("Data").Value);
        // A second detector on the same port is refused by the controller.
        var second = (UVD.ControlIF)Create("ControlIF");
        second.SetConfigSettings(Config("DemoMode", "true"));
        // The second module also asks for port A, which the first one already holds, so attaching
        // throws.
        Assert.Throws<Calvetix.UniversalControl.Types.UCControlException>(() => ((ICbmModule)second).SetCbm(demo));
    }

    [Fact]
    public void TracesFollowTheWavelengthModeAndTheTimeProgram()
    {
        IUCProcessIFMethod process = Process(Config());
        // One wavelength at 230 nm, with a step at 2.0 min to 260 nm.
        process.SetMethodSettings(WithWavelengthStep(Method(process, "Wavelength1", "230"), 2.0, 260));
        var traces = (IUCProcessIFChromTrace)process;
        Calvetix.UniversalControl.DataInterfaces.IUCChromTraceRunInfo first, second;
        // Trace numbers are channel numbers from 1. Only channel 1 is acquired in one-wavelength
        // mode, and its name ends with the wavelength.
        traces.GetChromTraceRunInfo(1, out first);
        traces.GetChromTraceRunInfo(2, out second);
        Assert.True(first.Acquire);
        Assert.False(second.Acquire);
        Assert.EndsWith(", 230 nm", first.TraceName);

        double[] time, data;
        Assert.True(((IUCProcessIFExpectedTrace)process).GetExpectedTraceData(1, out time, out data));
        // Times are in seconds: the step comes at 120 s and the trace runs to the 5 min minimum.
        Assert.Equal(230, data.First());
        // The value just before 120 s is still 230, so the step does not start earlier. The last
        // time is compared to 3 decimal places.
        Assert.Equal(230, data[Array.FindLastIndex(time, t => t < 120)]);
        Assert.Equal(260, data.Last());
        Assert.Equal(300, time.Last(), 3);
        // The second channel has no trace in one-wavelength mode.
        Assert.True(((IUCProcessIFExpectedTrace)process).GetExpectedTraceData(2, out time, out data));
        // The call still succeeds for channel 2; it just returns no points.
        Assert.Empty(data);
    }

    [Fact]
    public void AuditTrailsNameTheChangedSettingAndTheSystemCheckCategory()
    {
        IUCProcessIFMethod process = Process(Config());
        process.SetMethodSettings(Method(process));
        // Compares an old and a new method. The text names the setting by its display name and
        // contains the new value.
        string text = ((IUCProcessIFMethodSettingsAuditTrail)process).GetMethodSettingsAuditTrail(
            Method(process, "Wavelength1", "250"), Method(process, "Wavelength1", "260"));
        Assert.Contains("Ch1 Wavelength", text);
        Assert.Contains("260", text);

        var config = (IUCConfigIFConfigAuditTrail)Create("ConfigIF");
        // Only a system check limit differs, so the text must carry that category and the new
        // value.
        string configText = config.GetConfigAuditTrail(Config(), Config("SystemCheck_MinimumD2LampEnergy", "300"));
        Assert.Contains("System Check Settings", configText);
        Assert.Contains("300", configText);
    }

    [Fact]
    public void SystemCheckLimitsAreCheckedForTheLampsOfTheModel()
    {
        // The form is built directly. Its model is set before the data so that the limits follow
        // the model's lamps.
        var ui = new UVD.SystemCheckUI();
        ui.Model = Calvetix.LCDriver.CommonData.EnumUvdType.SPD20AV;
        var data = new UVD.SystemCheckData();
        ui.SetData(data);
        using (Form form = Show(ui))
        {
            Assert.True(ui.ValidateData());
            // 5000 is outside the W lamp energy range, so validation fails.
            Field<Control>(ui, "_ultraNumericWLampEnergy").Text = "5000";
            Assert.False(ui.ValidateData());
            // The SPD-20A has no W lamp: its limits are not checked.
            ui.Model = Calvetix.LCDriver.CommonData.EnumUvdType.SPD20A;
            // The model changes after the data is loaded, and validation uses the new model's
            // lamps without reloading.
            Assert.True(ui.ValidateData());
        }
    }

    [Fact]
    public void MethodFormKeepsItsConfigurationWhenAnUnreadableOneFollows()
    {
        string config = Config("UnitID", "UV-7");
        IUCProcessIFMethod process = Process(config);
        var ui = (Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodBase)Create("MethodUI");
        // The form holds this configuration before it is shown.
        ui.SetConfigSettings(config);
        using (Form form = Show((Control)ui))
        {
            ui.SetMethodSettings(Method(process, "Response", "6"));
            // An empty configuration is only logged; the form goes on with the one it had.
            ui.SetConfigSettings(string.Empty);
            // The form still validates after it receives an empty configuration.
            Assert.True(ui.ValidateMethodSettings());
            string back;
            ui.GetMethodSettings(out back);
            Assert.Equal("6", XElement.Parse(back).Element("Response").Value);
            // The method embeds its configuration as XML text in ConfigurationXml, so it is parsed
            // twice; UV-7 shows that the first configuration was kept.
            Assert.Equal("UV-7", XElement.Parse(XElement.Parse(back).Element("ConfigurationXml").Value).Element("UnitID").Value);
        }
    }

    [Fact]
    public void MethodXmlWithAnotherRootLeavesTheMethodAsItWas()
    {
        IUCProcessIFMethod process = Process(Config());
        process.SetMethodSettings(Method(process, "Response", "2"));
        // The string replace renames both the opening and closing root tags, so the XML stays well
        // formed but has another root. The call must not throw.
        process.SetMethodSettings(Method(process, "Response", "3").Replace("UVMethod", "RFMethod"));
        string back;
        process.GetMethodSettings(out back);
        // The earlier response code 2 is still in place, so the method with the other root was not
        // taken.
        Assert.Equal("2", XElement.Parse(back).Element("Response").Value);
    }
}
