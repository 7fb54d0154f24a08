/*
 * Exercises the pump module of the host-side driver by loading its classes through reflection and
 * feeding them XML built from their own defaults. Config, Replace, Module, Method and
 * WithFlowProgram each parse XML, change elements and serialize it again, so they chain: a
 * configuration starts from the default settings, a process takes that configuration, and a method
 * starts from that process's default. Resources and Field reach the resource interfaces and the
 * private fields that the assertions read. Forms are shown and pumped with Application.DoEvents
 * before their controls are inspected. DemoEngine serves as the controller link in the control
 * tests.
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
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Xunit;

/// <summary>The CBM20A pump module (part 156) as the host-side driver creates it.</summary>
public class LCDriverCBM20APumpTests
{
    // ---- helpers: module classes by name, settings XML, forms under Xvfb ----

    const string NS = "Calvetix.LCDriver.CBM20A.Pump.";

    /// <summary>
    /// Looks up NS + cls in the assembly that holds ConfigIF. Passing true to GetType makes a
    /// misspelt name throw instead of returning null. Activator then needs a public parameterless
    /// constructor.
    /// </summary>
    static object Create(string cls)
    {
        Type type = typeof(Calvetix.LCDriver.CBM20A.Pump.ConfigIF).Assembly.GetType(NS + cls, true);
        return Activator.CreateInstance(type);
    }

    /// <summary>
    /// A configuration of the given pump type (ISO, BGE, TGE, LPGE) whose pumps are the given
    /// models on ports A, B, ...; pressures in MPa; the given elements replaced afterwards.
    /// </summary>
    static string Config(string type, string[] models, params string[] nameValues)
    {
        // Starts from the module's own default configuration, so every element that the loaders
        // read already exists. Type, OperationMode and SystemPumpMode all get the same pump type
        // string. PressureUnit 2 is the MPa setting that the later psi test contrasts with 1.
        string xml;
        ((IUCConfigIFBase)Create("ConfigIF")).GetDefaultConfigSettings(out xml);
        XElement root = XElement.Parse(xml);
        root.Element("Type").Value = type;
        root.Element("OperationMode").Value = type;
        root.Element("SystemPumpMode").Value = type;
        root.Element("HasDeviceConfig").Value = "true";
        root.Element("PressureUnit").Value = "2";
        root.Element("ModelName").Value = "Pump " + type;
        // The default's single ModuleConfig acts as a template: one copy per model is inserted
        // after the previous copy, so the ports stay in order. With models {LC20AD, LC20AD} the
        // result holds two ModuleConfig elements on ports A and B, with serial numbers S1 and S2
        // and unit IDs U1 and U2.
        XElement template = root.Element("ModuleConfig");
        XElement last = template;
        for (int i = 0; i < models.Length; i++)
        {
            var module = new XElement(template);
            module.Element("Model").Value = models[i];
            module.Element("ModelName").Value = models[i];
            // 'A' + i gives A for the first model, B for the second, C for the third.
            module.Element("ModulePort").Value = ((char)('A' + i)).ToString();
            module.Element("SerialNumber").Value = "S" + (i + 1);
            module.Element("UnitID").Value = "U" + (i + 1);
            last.AddAfterSelf(module);
            last = module;
        }
        // The template is removed only after the loop, because it is the anchor of the first
        // insertion. With an empty models array the result has no ModuleConfig at all.
        template.Remove();
        return Replace(root.ToString(), nameValues);
    }

    /// <summary>
    /// Takes name/value pairs at even and odd positions, so it needs an even count. A top-level
    /// element that is missing is appended to the root, which lets settings such as DemoMode or
    /// Attribute_AutosamplerIsDirectInjection be added.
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

    /// <summary>A module element of a configuration changed in place.</summary>
    static string Module(string config, int index, params string[] nameValues)
    {
        XElement root = XElement.Parse(config);
        // Unlike Replace, this never adds elements, so every name must already exist in the chosen
        // module. The index counts ModuleConfig elements from zero, so 1 is pump B.
        XElement module = root.Elements("ModuleConfig").ElementAt(index);
        for (int i = 0; i < nameValues.Length; i += 2) module.Element(nameValues[i]).Value = nameValues[i + 1];
        return root.ToString();
    }

    /// <summary>
    /// Returns the process with its configuration already set; every helper below asks the process
    /// for methods only after this call.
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
        // The replacements go through Replace, so a name that is not in the default method is
        // appended as a new element.
        process.GetDefaultMethodSettings(out xml);
        return Replace(xml, nameValues);
    }

    /// <summary>A method with a flow program of rows "time flow %B curveB".</summary>
    static string WithFlowProgram(string method, params double[][] rows)
    {
        // Each row is {time, flow, %B, curve B}. The C and D percentages and curves are written as
        // 0, and the curve is cast to int, which truncates it. Rows are appended after any rows
        // the method already holds in FlowProgram.
        XElement root = XElement.Parse(method);
        XElement program = root.Element("FlowProgram");
        foreach (double[] row in rows)
        {
            program.Add(new XElement("FlowProgramData",
                new XElement("Time", row[0]), new XElement("Flow", row[1]),
                new XElement("PercentB", row[2]), new XElement("PercentC", 0), new XElement("PercentD", 0),
                new XElement("CurveB", (int)row[3]), new XElement("CurveC", 0), new XElement("CurveD", 0)));
        }
        return root.ToString();
    }

    /// <summary>
    /// Asks the provider for a resource interface by ID ("config" or "method" here) and returns
    /// what comes back without checking it.
    /// </summary>
    static IUCResources Resources(object provider, string id)
    {
        IUCResources resources;
        ((IUCResourcesProvider)provider).GetResourceInterface(id, out resources);
        return resources;
    }

    /// <summary>The method resources of a process holding its default method.</summary>
    static IUCResources MethodResources(string config)
    {
        // The default method is set before the resources are taken, so the resources describe a
        // held method rather than an empty process.
        IUCProcessIFMethod process = Process(config);
        process.SetMethodSettings(Method(process));
        return Resources(process, "method");
    }

    /// <summary>
    /// Walks from the runtime type up through the base types, because GetField with NonPublic does
    /// not return private fields declared on a base class. A name found nowhere throws
    /// MissingFieldException naming the runtime type.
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

    static Form Show(Control control)
    {
        // Places the control on a 1000 x 800 form and shows it. DoEvents runs the pending
        // messages, so handles, layout and load handlers exist before the assertions. The caller
        // disposes the form.
        var form = new Form { Width = 1000, Height = 800 };
        form.Controls.Add(control);
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Depth first, each parent before its children, recursing into every nested container. The
    /// root itself is not yielded.
    /// </summary>
    static IEnumerable<Control> All(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    /// <summary>The pump control interface, its controller link the code's demo engine.</summary>
    static Calvetix.LCDriver.CBM20A.Pump.ControlIF DemoControl(DemoEngine demo, string config)
    {
        // The configuration is set before SetCbm joins the module to the link; a later test
        // expects a second module with the same configuration to be refused right in SetCbm.
        var control = (Calvetix.LCDriver.CBM20A.Pump.ControlIF)Create("ControlIF");
        control.SetConfigSettings(config);
        ((ICbmModule)control).SetCbm(demo);
        return control;
    }

    static string Request(object control, string command, string data)
    {
        // Wraps the command and data into the XML request of the control interface and returns the
        // raw response; callers read its Data element.
        string response;
        ((IUCControlDeviceControl)control).DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, data), out response);
        return response;
    }

    static string PropertyRequest(string id, double value)
    {
        // Builds a serialized request on the "method" resource holding one double property, which
        // the SetProperty command carries as its data.
        var request = new ResourceRequestHelper { ResourceID = "method" };
        request.AddProperty(id, value);
        return request.Serialize();
    }

    /// <summary>
    /// Holds the download options; both properties keep their defaults (false and null) in these
    /// tests.
    /// </summary>
    class Download : Calvetix.UniversalControl.DataInterfaces.IUCDownloadInfo
    {
        public bool DownloadOnly { get; set; }
        public string InjectionLocation { get; set; }
    }

    /// <summary>
    /// Two identical models, one per port, give a BGE configuration its pumps A and B.
    /// </summary>
    static readonly string[] BinaryPumps = { "LC20AD", "LC20AD" };

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsReadBackAndItsFormShowsAndEditsTheValues()
    {
        // Pump B (index 1) gets a delivered volume of 250. The test expects it back both in the
        // XML and, as an int, through the config resources.
        string xml = Module(Config("BGE", BinaryPumps), 1, "SystemCheck_TotalDeliveredVolume", "250");
        var config = (IUCConfigIFBase)Create("ConfigIF");
        config.SetConfigSettings(xml);

        string back;
        ((IUCConfigIFAutoCFGBase)config).GetConfigSettings(out back);
        XElement read = XElement.Parse(back);
        // The module order and the ports written by Config must survive the round trip through the
        // configuration interface.
        Assert.Equal(new[] { "A", "B" }, read.Elements("ModuleConfig").Select(m => m.Element("ModulePort").Value));
        Assert.Equal("250", read.Elements("ModuleConfig").ElementAt(1).Element("SystemCheck_TotalDeliveredVolume").Value);
        // Each pump's settings are offered under its own prefix.
        IUCKeyValue value;
        // The serial number comes back as a string key-value and the delivered volume as an int.
        // The casts therefore also check the value types.
        Assert.Equal(EResourceResult.OK, Resources(config, "config").GetResourceProperty("PumpB_SerialNumber", out value).ResourceResult);
        Assert.Equal("S2", ((IUCKeyValueString)value).Value);
        Assert.Equal(EResourceResult.OK, Resources(config, "config").GetResourceProperty("PumpB_SystemCheck_TotalDeliveredVolume", out value).ResourceResult);
        Assert.Equal(250, ((IUCKeyValueInt)value).Value);

        var ui = (Control)Create("ConfigUI");
        ((IUCUIConfigBase)ui).SetConfigSettings(xml);
        using (Form form = Show(ui))
        {
            // Clean after loading, dirty after an edit of pump B only.
            Assert.False(((IUCUIConfigModifyState)ui).IsDirty());
            // The form keeps each pump's editor in a private field of a nested pump-type control,
            // so it takes two Field steps to reach it.
            Control pumpB = Field<Control>(Field<Control>(ui, "_pumpTypeUI"), "_configPumpB");
            Assert.Equal("LC20AD", Field<Control>(pumpB, "_ultraTextModel").Text);
            Assert.Equal("B", Field<Control>(pumpB, "_ultraTextPort").Text);
            Assert.Equal("S2", Field<Control>(pumpB, "_ultraTextSerialNumber").Text);
            // Editing the text of one box is enough to make the form dirty, and the new unit ID
            // appears only in the second ModuleConfig.
            Field<Control>(pumpB, "_ultraTextUnitID").Text = "U9";
            Assert.True(((IUCUIConfigModifyState)ui).IsDirty());
            string edited;
            ((IUCUIConfigBase)ui).GetConfigSettings(out edited);
            Assert.Equal("U9", XElement.Parse(edited).Elements("ModuleConfig").ElementAt(1).Element("UnitID").Value);
        }
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        IUCProcessIFMethod process = Process(Config("BGE", BinaryPumps));
        // The program ramps %B from 10 at 0 min to 60 at 5 min and drops back to 10 at 6 min, all
        // at 0.5 mL/min. UseAdvancedGradientSetting is turned on with it.
        string method = WithFlowProgram(Method(process, "Flow", "0.5", "PercentB", "10", "MaximumPressureLimit", "35", "UseAdvancedGradientSetting", "true"),
            new double[] { 0, 0.5, 10, 0 }, new double[] { 5, 0.5, 60, 0 }, new double[] { 6, 0.5, 10, 0 });
        process.SetMethodSettings(method);

        Assert.True(process.ValidateEntireMethod());
        string back;
        process.GetMethodSettings(out back);
        XElement read = XElement.Parse(back);
        Assert.Equal("35", read.Element("MaximumPressureLimit").Value);
        Assert.Equal(new[] { "0", "5", "6" }, read.Element("FlowProgram").Elements("FlowProgramData").Select(r => r.Element("Time").Value));
        Assert.Equal("60", read.Element("FlowProgram").Elements("FlowProgramData").ElementAt(1).Element("PercentB").Value);

        // The formatted report writes numbers with one decimal (35 becomes 35.0), while the method
        // XML keeps them as written. The second Row element is the 5 min line with 60 %B.
        XElement report = XElement.Parse(((IUCProcessIFFormatMethodSettingsXML)process).FormatMethodSettingsXML());
        var parameters = report.Descendants("Parameter").ToList();
        Assert.Equal("35.0", parameters.First(p => (string)p.Element("ID") == "MaximumPressureLimit").Element("Value").Value);
        Assert.Equal("10.0", parameters.First(p => (string)p.Element("ID") == "PercentB").Element("Value").Value);
        Assert.Equal("60.0", report.Descendants("Row").ElementAt(1).Elements("Parameter").Single(p => (string)p.Element("ID") == "PercentB").Element("Value").Value);

        // Values set through the method resources are checked against the model's limits.
        IUCResources resources = Resources(process, "method");
        // 45 MPa is refused for the LC20AD. %B 25 is taken and written into the held method, as
        // the following GetMethodSettings shows.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new KeyValueDouble { ID = "MaximumPressureLimit", Value = 45 }).ResourceResult);
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new KeyValueDouble { ID = "PercentB", Value = 25 }).ResourceResult);
        process.GetMethodSettings(out back);
        Assert.Equal("25", XElement.Parse(back).Element("PercentB").Value);
    }

    [Fact]
    public void DemoControllerTakesTheMethodReportsStatusAndSetsTheFlow()
    {
        var demo = new DemoEngine();
        // ISO with a single LC20AD on port A; DemoMode does not exist in the default, so Replace
        // appends it.
        string config = Config("ISO", new[] { "LC20AD" }, "DemoMode", "true");
        var control = DemoControl(demo, config);
        // The device is initialized and the demo engine connected before any download or status
        // request in this test.
        control.InitializeDevice();
        demo.ConnectInstrument();

        IUCProcessIFMethod process = Process(config);
        // Flow 0.8, maximum 30 and minimum 1 are downloaded. The demo engine's parameter table
        // must then hold them at indices 0, 61 and 62.
        control.DownloadSettings(Method(process, "Flow", "0.8", "MaximumPressureLimit", "30", "MinimumPressureLimit", "1"), new Download());
        // Pump A's flow and pressure limits went to the controller.
        Assert.Equal(0.8f, demo.Par.GetValue(0));
        Assert.Equal(30f, demo.Par.GetValue(61));
        Assert.Equal(1f, demo.Par.GetValue(62));

        // The next monitor report brings the controller's values into the status.
        demo.PumpOn = true;
        // PumpOn is set on the engine before the status is read, so the module status is expected
        // to report the pump as running.
        string status;
        ((IUCControlDeviceStatus)control).GetDeviceStatus(out status);
        XElement read = XElement.Parse(status);
        Assert.Equal("PumpStatus", read.Name.LocalName);
        Assert.Equal("eOnline", read.Element("ConnectionState").Value);
        // Only the first three characters of Flow are compared, since the value passes through a
        // float and may come back with more digits.
        Assert.Equal("0.8", read.Element("Flow").Value.Substring(0, 3));
        Assert.Equal("30", read.Element("MaximumPressureLimit").Value);
        Assert.Equal("true", read.Descendants("PumpOn").First().Value);

        // Direct control sets the flow on the controller and in the held method.
        string response = Request(control, "SetProperty", PropertyRequest("Flow", 1.25));
        // The Data element holds escaped response XML, so a substring test for ">OK<" is enough to
        // see the result.
        Assert.Contains(">OK<", XElement.Parse(response).Element("Data").Value);
        Assert.Equal(1.25f, demo.Par.GetValue(0));
        string method;
        // UploadSettings returns the held method, which must now carry 1.25 as well.
        control.UploadSettings(out method);
        Assert.Equal("1.25", XElement.Parse(method).Element("Flow").Value);
    }

    [Fact]
    public void StatusTilesShowTheModuleState()
    {
        string config = Config("BGE", BinaryPumps);
        // The status XML is written by hand with two ModuleStatus entries, one per pump. PercentB
        // 30 leaves 70 for A, so the tile is expected to show "A 70.0 / B 30.0 %".
        string status = "<PumpStatus><ConnectionState>eOnline</ConnectionState><Flow>0.75</Flow><PercentB>30</PercentB>"
            + "<MaximumPressureLimit>35</MaximumPressureLimit><PressureUnit>2</PressureUnit>"
            + "<ModuleStatus><Pressure>12.5</Pressure><PumpOn>true</PumpOn></ModuleStatus><ModuleStatus><Pressure>12.4</Pressure></ModuleStatus></PumpStatus>";
        var ui = (Control)Create("StatusUI");
        ((IUCUIStatusBase)ui).SetConfigSettings(config);
        ((IUCUIStatusBase)ui).SetDeviceStatus(status);
        using (Form form = Show(ui))
        {
            // The status UI holds one tile as its first child, and the type name of that tile
            // depends on pump type, tile size and tile state.
            Control tile = ui.Controls[0];
            Assert.Equal("BgeNormalTile", tile.GetType().Name);
            string[] texts = All(tile).Select(c => c.Text).ToArray();
            Assert.Contains("0.7500 mL/min", texts);
            Assert.Contains("A 70.0 / B 30.0 %", texts);
            Assert.Contains("On", texts);

            // TileSize and TileState are set through reflection. After DoEvents the first child is
            // expected to be the large detail tile, which shows the 35 MPa limit.
            ui.GetType().GetProperty("TileSize").SetValue(ui, Calvetix.LCDriver.CommonData.EnumTileSize.Large, null);
            ui.GetType().GetProperty("TileState").SetValue(ui, Calvetix.LCDriver.CommonData.EnumTileState.Detail, null);
            Application.DoEvents();
            Assert.Equal("L_BgeDetailTile", ui.Controls[0].GetType().Name);
            Assert.Contains(All(ui.Controls[0]), c => c.Text.StartsWith("35"));
        }
    }

    [Fact]
    public void MethodFormShowsTheMethodAndRefusesAPressureAboveTheModelLimit()
    {
        string config = Config("BGE", BinaryPumps);
        IUCProcessIFMethod process = Process(config);
        // The method UI gets its configuration before the form is shown and before the method is
        // set.
        string method = Method(process, "Flow", "0.6", "PercentB", "20", "MaximumPressureLimit", "30");

        var ui = (IUCUIMethodBase)Create("MethodUI");
        ui.SetConfigSettings(config);
        using (Form form = Show((Control)ui))
        {
            ui.SetMethodSettings(method);
            Assert.True(ui.ValidateMethodSettings());
            Assert.Equal(30.0, Convert.ToDouble(Field<dynamic>(ui, "_ultraNumericMaxPressure").Value));
            string back;
            ui.GetMethodSettings(out back);
            Assert.Equal("0.6", XElement.Parse(back).Element("Flow").Value);
            Assert.Equal("30", XElement.Parse(back).Element("MaximumPressureLimit").Value);

            // 45 MPa is above the LC20AD's limit, so validation of the same form now fails.
            ui.SetMethodSettings(Replace(method, "MaximumPressureLimit", "45"));
            Assert.False(ui.ValidateMethodSettings());
        }
    }

    [Fact]
    public void ExpectedTraceFollowsTheFlowProgram()
    {
        IUCProcessIFMethod process = Process(Config("BGE", BinaryPumps));
        // With StopTime 10 and %B ramping from 10 at 0 min to 60 at 5 min, trace 2 (%B) runs from
        // 10 to 60. Trace 1 (%A) mirrors it as 100 minus %B, giving 90 to 40.
        process.SetMethodSettings(WithFlowProgram(Method(process, "Flow", "1", "PercentB", "10", "StopTime", "10", "UseAdvancedGradientSetting", "true"),
            new double[] { 0, 1, 10, 0 }, new double[] { 5, 1, 60, 0 }));
        var trace = (IUCProcessIFExpectedTrace)process;
        // A binary pump draws %A, %B and the flow, in that order; %B ramps from 10 to 60 over the first 5 min.
        double[] time, data;
        // The third argument of Assert.Equal is the number of decimal places compared, so small
        // interpolation errors still pass.
        Assert.True(trace.GetExpectedTraceData(2, out time, out data));
        Assert.Equal(10, data.First(), 3);
        Assert.Equal(60, data.Last(), 3);
        Assert.True(trace.GetExpectedTraceData(1, out time, out data));
        Assert.Equal(90, data.First(), 3);
        Assert.Equal(40, data.Last(), 3);
    }

    [Fact]
    public void AuditTrailsNameTheChangedSettings()
    {
        IUCProcessIFMethod process = Process(Config("BGE", BinaryPumps));
        process.SetMethodSettings(Method(process));
        // The two methods differ only in MaximumPressureLimit. The audit text is expected to name
        // the setting in words and give the new value 32.
        string text = ((IUCProcessIFMethodSettingsAuditTrail)process).GetMethodSettingsAuditTrail(
            Method(process, "MaximumPressureLimit", "30"), Method(process, "MaximumPressureLimit", "32"));
        Assert.Contains("Maximum Pressure Limit", text);
        Assert.Contains("32", text);

        var config = (IUCConfigIFConfigAuditTrail)Create("ConfigIF");
        string before = Config("BGE", BinaryPumps);
        // The two configurations differ only in pump B's delivered volume.
        string configText = config.GetConfigAuditTrail(before, Module(before, 1, "SystemCheck_TotalDeliveredVolume", "300"));
        Assert.Contains("System Check", configText);
        Assert.Contains("300", configText);
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void ConcentrationsTogetherMayNotExceedAHundredPercent()
    {
        // TGE with three pumps gives the method both PercentB and PercentC.
        IUCProcessIFMethod process = Process(Config("TGE", new[] { "LC20AD", "LC20AD", "LC20AD" }));
        process.SetMethodSettings(Method(process, "PercentB", "60"));
        IUCResources resources = Resources(process, "method");
        // With B at 60, C at 40 makes exactly 100 and is taken. B at 60.5 would then make 100.5,
        // and 101 is above 100 on its own.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new KeyValueDouble { ID = "PercentC", Value = 40 }).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new KeyValueDouble { ID = "PercentB", Value = 60.5 }).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new KeyValueDouble { ID = "PercentB", Value = 101 }).ResourceResult);
    }

    /// <summary>The held flow program as the method resources hand it out, with row 1's field set to a value.</summary>
    static IUCKeyValue FlowProgramWith(IUCResources resources, string field, double value)
    {
        // Entries[1] is the second row, the 5 min line. The collection handed out by the resources
        // is edited and then set back, so the casts require a collection of row collections with a
        // double entry for the field.
        IUCKeyValue program;
        resources.GetResourceProperty("FlowProgram", out program);
        IUCKeyValue row = ((IUCKeyValueCollection)program).Entries[1];
        ((IUCKeyValueDouble)((IUCKeyValueCollection)row).Entries.Single(e => e.ID == field)).Value = value;
        return program;
    }

    [Fact]
    public void FlowProgramRowsAreCheckedAgainstThePumpLimits()
    {
        // The rows are checked where the program is set through the method resources (the
        // method's own validation does not look at them).
        IUCProcessIFMethod process = Process(Config("BGE", BinaryPumps));
        // Row 1 starts at flow 1 and %B 50. Setting flow 10 is accepted and becomes the held
        // value.
        process.SetMethodSettings(WithFlowProgram(Method(process, "UseAdvancedGradientSetting", "true"),
            new double[] { 0, 1, 10, 0 }, new double[] { 5, 1, 50, 0 }));
        IUCResources resources = Resources(process, "method");
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(FlowProgramWith(resources, "Flow", 10)).ResourceResult);
        // 12 mL/min is beyond the pump, and a %B above 100 beyond any program: the held program stays.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(FlowProgramWith(resources, "Flow", 12)).ResourceResult);
        // Each refused set leaves row 1 as the accepted set left it: flow 10 and %B 50.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(FlowProgramWith(resources, "PercentB", 120)).ResourceResult);
        string back;
        process.GetMethodSettings(out back);
        XElement row = XElement.Parse(back).Element("FlowProgram").Elements("FlowProgramData").ElementAt(1);
        Assert.Equal("10", row.Element("Flow").Value);
        Assert.Equal("50", row.Element("PercentB").Value);
    }

    [Fact]
    public void BlendingPercentsAreSummedPerPump()
    {
        // Both pumps get a valve with mobile-phase mixing enabled. Module only changes existing
        // elements, so these names must be present in each default ModuleConfig.
        string config = Module(Config("BGE", BinaryPumps), 0, "ValveInstalled", "true", "Valve_Model", "FCV10AL", "Valve_MobilePhaseMixingEnabled", "true");
        config = Module(config, 1, "ValveInstalled", "true", "Valve_Model", "FCV10AL", "Valve_MobilePhaseMixingEnabled", "true");
        IUCProcessIFMethod process = Process(config);
        process.SetMethodSettings(Method(process, "PumpA_MixingPercentB", "70"));
        IUCResources resources = Resources(process, "method");
        // 70 % B plus 40 % C would make 110 % on pump A, so it is refused.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new KeyValueDouble { ID = "PumpA_MixingPercentC", Value = 40 }).ResourceResult);
        // Pump B's blend is its own: 70 % B on pump A leaves pump B free.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new KeyValueDouble { ID = "PumpB_MixingPercentC", Value = 90 }).ResourceResult);
    }

    [Fact]
    public void FlowAndPressureLimitsFollowTheModelAndTheUnit()
    {
        // The two ISO configurations differ only in model. 120 MPa is taken for LC30AD and refused
        // for LC20AD, and the LC20AD takes 10 mL/min but not 10.5.
        IUCResources fast = MethodResources(Config("ISO", new[] { "LC30AD" }));
        IUCResources classic = MethodResources(Config("ISO", new[] { "LC20AD" }));
        Assert.Equal(EResourceResult.OK, fast.SetResourceProperty(new KeyValueDouble { ID = "MaximumPressureLimit", Value = 120 }).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, classic.SetResourceProperty(new KeyValueDouble { ID = "MaximumPressureLimit", Value = 120 }).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, classic.SetResourceProperty(new KeyValueDouble { ID = "Flow", Value = 10.5 }).ResourceResult);
        Assert.Equal(EResourceResult.OK, classic.SetResourceProperty(new KeyValueDouble { ID = "Flow", Value = 10 }).ResourceResult);

        // In psi the same pump allows 40 MPa expressed in psi.
        IUCResources psi = MethodResources(Config("ISO", new[] { "LC20AD" }, "PressureUnit", "1"));
        // PressureUnit 1 is psi. 40 MPa is about 5801 psi, so 5800 lies inside the limit and 5900
        // outside it.
        Assert.Equal(EResourceResult.OK, psi.SetResourceProperty(new KeyValueDouble { ID = "MaximumPressureLimit", Value = 5800 }).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, psi.SetResourceProperty(new KeyValueDouble { ID = "MaximumPressureLimit", Value = 5900 }).ResourceResult);
    }

    [Fact]
    public void AutoPurgeIsOfferedOnlyWithADirectInjectionAutosampler()
    {
        IUCKeyValue value;
        // The default configuration counts as direct injection, where PurgeTime2nd defaults to 5.
        // Replace appends the attribute set to false, and with that the property is no longer
        // offered.
        IUCResources direct = MethodResources(Config("BGE", BinaryPumps));
        Assert.Equal(EResourceResult.OK, direct.GetResourceProperty("PurgeTime2nd", out value).ResourceResult);
        Assert.Equal(5, ((IUCKeyValueInt)value).Value);
        IUCResources other = MethodResources(Config("BGE", BinaryPumps, "Attribute_AutosamplerIsDirectInjection", "false"));
        Assert.NotEqual(EResourceResult.OK, other.GetResourceProperty("PurgeTime2nd", out value).ResourceResult);
    }

    [Fact]
    public void ControllerRequestsThatCannotBeServedAreRefused()
    {
        var demo = new DemoEngine();
        string config = Config("ISO", new[] { "LC20AD" }, "DemoMode", "true");
        var control = DemoControl(demo, config);
        // Not connected yet: a direct-control set is unavailable, an unknown command unknown.
        Assert.Contains("Unavailable", XElement.Parse(Request(control, "SetProperty", PropertyRequest("Flow", 1))).Element("Data").Value);
        Assert.Contains("UnknownID", XElement.Parse(Request(control, "PumpOff", string.Empty)).Element("Data").Value);
        // A second pump on the same port is refused by the controller.
        var second = (IUCControlIFBase)Create("ControlIF");
        // The second module gets the same configuration, so it asks the demo engine for port A,
        // which the first module already holds.
        second.SetConfigSettings(config);
        Assert.Throws<UCControlException>(() => ((ICbmModule)second).SetCbm(demo));
    }

    [Fact]
    public void MethodXmlWithAnotherRootLeavesTheMethodAsItWas()
    {
        IUCProcessIFMethod process = Process(Config("ISO", new[] { "LC20AD" }));
        process.SetMethodSettings(Method(process, "Flow", "2"));
        // The second SetMethodSettings carries a renamed root element, and the held flow must stay
        // 2 rather than become 3.
        process.SetMethodSettings(Method(process, "Flow", "3").Replace("PumpMethod", "OvenMethod"));
        string back;
        process.GetMethodSettings(out back);
        Assert.Equal("2", XElement.Parse(back).Element("Flow").Value);
    }
}
