/*
 * Exercises the oven module's classes end to end: each is loaded by name from the oven assembly
 * beside the test assembly and driven only through the module interfaces. Every test builds an
 * OvenConfig document with ConfigXml and hands it to a new ControlIF, ProcessIF or ConfigUI
 * through SetConfigSettings before doing anything else. Values are then read and written through
 * the resource sets named "config" and "method", using the Resources, Get and Set helpers. The
 * model and left-valve fields of that configuration decide which temperatures and valve positions
 * the method accepts. Control tests also attach a DemoEngine, and writes succeed only once it
 * reports the instrument connected.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Infragistics.Win.UltraWinEditors;
using Xunit;

/// <summary>
/// The BELRARO CBM20A column oven module (195+196) as the host-side driver uses it: each module
/// class created by name from the build output and driven through the module interfaces.
/// </summary>
public class BELRAROOvenTests
{
    // ---- helpers ----

    static T Create<T>(string className)
    {
        // CodeBase is a URI, so it is turned into a local path before its directory is taken; the
        // oven assembly is expected in that same directory.
        string dll = Path.Combine(Path.GetDirectoryName(new Uri(typeof(BELRAROOvenTests).Assembly.CodeBase).LocalPath), "Calvetix.BELRARO.CBM20A.Oven.dll");
        // CreateInstanceFrom returns an ObjectHandle, and Unwrap gives the object itself. The cast
        // to the requested interface fails with InvalidCastException if the class lacks it.
        return (T)Activator.CreateInstanceFrom(dll, "Calvetix.BELRARO.CBM20A.Oven." + className).Unwrap();
    }

    static T Field<T>(object owner, string name)
    {
        // Walks up the base-type chain because GetField with NonPublic does not return private
        // fields declared on base classes. The first match wins; if no type in the chain has the
        // field, MissingFieldException is thrown.
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (f != null) return (T)f.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>A column oven configuration (OvenConfig) as the configuration wizard stores it.</summary>
    static string ConfigXml(string model = "CTO20AC", string port = "A", bool valveL = true, string valveLModel = "FCV14AH")
    {
        // Demo mode, the LAN connection, the serial numbers and the right valve (always absent)
        // are fixed. Only the model code, module port, left-valve presence and left-valve model
        // vary between tests.
        return new XElement("OvenConfig", new XAttribute("Version", 1),
            new XElement("DemoMode", "true"),
            new XElement("Type", "OVEN"),
            new XElement("HasDeviceConfig", "true"),
            new XElement("ConnectionInfo", new XElement("Address", "127.0.0.1"), new XElement("SharedPort", "false"), new XElement("Type", "LAN")),
            new XElement("Model", model),
            new XElement("ModelName", "CTO-20AC"),
            new XElement("ModulePort", port),
            new XElement("SerialNumber", "L20305"),
            new XElement("ROMVersion", "1.20"),
            new XElement("UnitID", "U3"),
            new XElement("ValveL_Installed", valveL ? "true" : "false"),
            new XElement("ValveL_Model", valveLModel),
            new XElement("ValveL_SerialNumber", "V1"),
            new XElement("ValveL_UnitID", "VL"),
            new XElement("ValveR_Installed", "false"),
            new XElement("ValveR_Model", "None"),
            new XElement("ValveR_SerialNumber", ""),
            new XElement("ValveR_UnitID", ""),
            new XElement("UseColumnSettings", "false"),
            new XElement("SystemCheck_RotaryValveL_Rotations", "1000"),
            new XElement("SystemCheck_RotaryValveR_Rotations", "1000")).ToString();
    }

    static IUCResources Resources(object module, string id)
    {
        // The call's own result is not checked; the out value is returned as the module left it.
        IUCResources resources;
        ((IUCResourcesProvider)module).GetResourceInterface(id, out resources);
        return resources;
    }

    static EResourceResult Set(IUCResources resources, IUCKeyValue value)
    {
        // Only the result code is returned, so a rejected write is seen as a code such as
        // InvalidValue or Unavailable.
        return resources.SetResourceProperty(value).ResourceResult;
    }

    static IUCKeyValue Get(IUCResources resources, string id)
    {
        IUCKeyValue value;
        // Asserting OK here makes a test fail at the read itself rather than later on an unusable
        // value.
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty(id, out value).ResourceResult);
        return value;
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsReadByTheModulesWrittenBackByItsFormAndShown()
    {
        string xml = ConfigXml();

        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(xml);
        IUCResources config = Resources(control, "config");
        // The config set exposes the display name CTO-20AC under ModelName, while Model keeps the
        // code CTO20AC.
        Assert.Equal("CTO-20AC", ((IUCKeyValueString)Get(config, "ModelName")).Value);

        var ui = Create<IUCUIConfigBase>("ConfigUI");
        ui.SetConfigSettings(xml);
        // The config UI is a Windows Forms control, so it is hosted in a shown form and the
        // message queue is pumped before its private model editor is read through Field.
        using (var form = new Form { Width = 800, Height = 600 })
        {
            form.Controls.Add((Control)ui);
            form.Show();
            Application.DoEvents();
            Assert.Equal("CTO-20AC", Field<UltraTextEditor>(ui, "_ultraTextModel").Text);
            Assert.True(ui.ValidateConfigSettings());
        }
        string edited;
        // Read after the form is disposed. The assertion checks that the round trip keeps the
        // model code, port, unit and left-valve fields exactly as ConfigXml wrote them.
        ui.GetConfigSettings(out edited);
        XElement x = XElement.Parse(edited);
        Assert.Equal(new[] { "OvenConfig", "CTO20AC", "A", "U3", "true", "FCV14AH" },
            new[] { x.Name.LocalName, x.Element("Model").Value, x.Element("ModulePort").Value, x.Element("UnitID").Value,
                    x.Element("ValveL_Installed").Value, x.Element("ValveL_Model").Value });
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(ConfigXml());
        string method;
        process.GetDefaultMethodSettings(out method);
        // The default method is an OvenMethod document; it is set back so the method resource set
        // has values to read and change.
        Assert.Equal("OvenMethod", XElement.Parse(method).Name.LocalName);
        process.SetMethodSettings(method);

        IUCResources resources = Resources(process, "method");
        var temp = (IUCKeyValueDouble)Get(resources, "Temperature");
        temp.Value = 60;
        Assert.Equal(EResourceResult.OK, Set(resources, temp));
        temp.Value = 200;                                  // beyond the CTO-20AC's range
        Assert.Equal(EResourceResult.InvalidValue, Set(resources, temp));
        // The rejected 200 leaves the stored temperature at the accepted 60.
        Assert.Equal(60, ((IUCKeyValueDouble)Get(resources, "Temperature")).Value);

        process.GetMethodSettings(out method);
        Assert.Equal("60", XElement.Parse(method).Element("Temperature").Value);
        // A second, separate ProcessIF instance gets only the serialized method, so the XML alone
        // must carry the temperature into both its resources and its formatted report.
        var other = Create<IUCProcessIFFormatMethodSettings>("ProcessIF");
        other.SetConfigSettings(ConfigXml());
        other.SetMethodSettings(method);
        Assert.Equal(60, ((IUCKeyValueDouble)Get(Resources(other, "method"), "Temperature")).Value);
        Assert.Contains("60", other.FormatMethodSettings());
    }

    [Fact]
    public void ControlConnectsToTheDemoControllerReportsStatusAndSetsTheTemperature()
    {
        var control = Create<IUCControlDeviceControl>("ControlIF");
        control.SetConfigSettings(ConfigXml());
        // The DemoEngine serves as the controller link that ControlIF is attached to through
        // ICbmModule.SetCbm.
        var cbm = new DemoEngine();
        ((ICbmModule)control).SetCbm(cbm);
        Assert.True(((ICbmModule)control).DemoMode);

        string status;
        ((IUCControlDeviceStatus)control).GetDeviceStatus(out status);
        Assert.Equal("OvenStatus", XElement.Parse(status).Name.LocalName);

        IUCResources method = Resources(control, "method");
        var temp = (IUCKeyValueDouble)Get(method, "Temperature");
        temp.Value = 55;
        Assert.Equal(EResourceResult.Unavailable, Set(method, temp));   // controller link not up yet
        // After connecting, the same 55 that was refused is accepted and reads back unchanged.
        cbm.ConnectInstrument();
        Assert.Equal(EResourceResult.OK, Set(method, temp));
        Assert.Equal(55, ((IUCKeyValueDouble)Get(method, "Temperature")).Value);
    }

    // ---- rules ----

    [Fact]
    public void TemperatureLimitAndValvePositionsFollowTheModelAndTheValves()
    {
        // Each call builds a new ProcessIF with the given configuration and its default method, so
        // every case below starts from defaults bounded only by that configuration.
        Func<string, IUCResources> method = config =>
        {
            var p = Create<IUCProcessIFMethod>("ProcessIF");
            p.SetConfigSettings(config);
            string m;
            p.GetDefaultMethodSettings(out m);
            p.SetMethodSettings(m);
            return Resources(p, "method");
        };

        IUCResources cto30a = method(ConfigXml(model: "CTO30A", valveLModel: "FCV14AH"));
        var temp = (IUCKeyValueDouble)Get(cto30a, "Temperature");
        temp.Value = 120;                                  // within the CTO-30A's range only
        Assert.Equal(EResourceResult.OK, Set(cto30a, temp));
        var pos = (IUCKeyValueInt)Get(cto30a, "ValveL_Position");
        pos.Value = 6;                                     // a 6-position valve
        Assert.Equal(EResourceResult.OK, Set(cto30a, pos));
        pos.Value = 7;
        // Position 7 is one past the six positions; only a non-OK result is checked, not which
        // code.
        Assert.NotEqual(EResourceResult.OK, Set(cto30a, pos));

        // With FCV12AH on the left, 1 is accepted and 2 is rejected.
        IUCResources twoPos = method(ConfigXml(valveLModel: "FCV12AH"));
        pos = (IUCKeyValueInt)Get(twoPos, "ValveL_Position");
        pos.Value = 1;
        Assert.Equal(EResourceResult.OK, Set(twoPos, pos));
        pos.Value = 2;
        Assert.NotEqual(EResourceResult.OK, Set(twoPos, pos));

        // Without a left valve the position property is not exposed at all, so even reading it
        // fails.
        IUCResources noValve = method(ConfigXml(valveL: false));
        IUCKeyValue none;
        Assert.NotEqual(EResourceResult.OK, noValve.GetResourceProperty("ValveL_Position", out none).ResourceResult);
    }

    [Fact]
    public void TimeProgramIsKeptInTheMethodAndShapesTheExpectedTemperatureTrace()
    {
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(ConfigXml());
        string xml;
        process.GetDefaultMethodSettings(out xml);
        // The default method is deserialized with the module's own MethodData serializer. This
        // lets a time-program step be added as typed data and written back in the format
        // SetMethodSettings takes.
        var data = (Calvetix.BELRARO.CBM20A.Oven.MethodData)Calvetix.BELRARO.CBM20A.Oven.MethodData.Serializer.Deserialize(new StringReader(xml));
        // One step at time 2 that sets the temperature to 60.
        data.TimeProgram.Add(new TimeProgramData { Time = 2, Command = new TimeProgramData.OvenA_Command_Temperature { Temperature = 60 } });
        var writer = new StringWriter();
        Calvetix.BELRARO.CBM20A.Oven.MethodData.Serializer.Serialize(writer, data);
        process.SetMethodSettings(writer.ToString());

        process.GetMethodSettings(out xml);
        // The step's command type name must survive storing and reading back the method.
        Assert.Contains("OvenA_Command_Temperature", xml);

        double[] time, values;
        // The two arrays are parallel, times in seconds and values. The step appears as two points
        // that share time 120, so the trace jumps rather than ramps.
        Assert.True(((IUCProcessIFExpectedTrace)process).GetExpectedTraceData(1, out time, out values));
        // 40 degrees are held until the step at 2 min (120 s), then 60 to the 5 min minimum length.
        Assert.Equal(new double[] { 0, 120, 120, 300 }, time);
        Assert.Equal(new double[] { 40, 40, 60, 60 }, values);
    }
}
