/*
 * Tests the subcontroller module by creating its classes by name from the subcontroller assembly
 * beside the tests and using only the module interfaces. ConfigXml writes the stored configuration
 * directly as XML, with parameters for the solenoid model, degasser, root name, model and type, so
 * one builder serves both type A and type B. Method creates the named process class, gives it the
 * config, loads the default method and returns its "method" resources, which the tests set through
 * SetInt and read back. The control test attaches a DemoEngine, and valve settings are accepted
 * only after the engine is connected.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.BELRARO.CBM20A.CbmNet;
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
/// The BELRARO CBM20A subcontroller module (200+201) as the host-side driver uses it: each module
/// class created by name from the build output and driven through the module interfaces.
/// </summary>
public class BELRAROSubcontrollerTests
{
    // ---- helpers ----

    static T Create<T>(string className)
    {
        // The assembly path comes from the test assembly's CodeBase URI, converted to a local file
        // path.
        string dll = Path.Combine(Path.GetDirectoryName(new Uri(typeof(BELRAROSubcontrollerTests).Assembly.CodeBase).LocalPath), "Calvetix.BELRARO.CBM20A.Subcontroller.dll");
        // Unwrap gives the created object, and the cast to T throws if the class lacks the
        // interface the test asks for.
        return (T)Activator.CreateInstanceFrom(dll, "Calvetix.BELRARO.CBM20A.Subcontroller." + className).Unwrap();
    }

    /// <summary>
    /// Private fields declared on base classes are found by walking up BaseType. The first type in
    /// the chain that declares the name wins.
    /// </summary>
    static T Field<T>(object owner, string name)
    {
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (f != null) return (T)f.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>A type A subcontroller configuration (SubconConfig) as the configuration wizard stores it.</summary>
    static string ConfigXml(string solenoidModel = "FCV11AL", bool degasser = true, string root = "SubconConfig", string model = "OptionBoxVp", string type = "SUBCON")
    {
        var x = new XElement(root, new XAttribute("Version", 1),
            new XElement("Model", model),
            new XElement("ModelName", "SUB-20A"),
            new XElement("SerialNumber", "S1"),
            new XElement("ROMVersion", "1.00"),
            new XElement("UnitID", "U9"));
        // Only the type A root gets the degasser, flow channel valve and solenoid elements, so a
        // SubconBConfig never carries them.
        if (root == "SubconConfig")
            x.Add(new XElement("DegassingUnit_Installed", degasser ? "true" : "false"),
                new XElement("DegassingUnit_Model", degasser ? "DGU10A" : "None"),
                new XElement("FlowChannelValveType", "1"),
                new XElement("SolenoidValve_Installed", solenoidModel != "None" ? "true" : "false"),
                new XElement("SolenoidValve_Model", solenoidModel));
        // Valves A and C are fitted and B and D are not. The tests rely on A taking two positions
        // and C taking six.
        x.Add(new XElement("ValveA_Installed", "true"), new XElement("ValveA_Model", "FCV12AH"),
            new XElement("ValveB_Installed", "false"), new XElement("ValveB_Model", "None"),
            new XElement("ValveC_Installed", "true"), new XElement("ValveC_Model", "FCV14AH"),
            new XElement("ValveD_Installed", "false"), new XElement("ValveD_Model", "None"),
            new XElement("DemoMode", "true"), new XElement("Type", type), new XElement("HasDeviceConfig", "true"));
        return x.ToString();
    }

    static IUCResources Resources(object module, string id)
    {
        IUCResources resources;
        ((IUCResourcesProvider)module).GetResourceInterface(id, out resources);
        return resources;
    }

    static IUCKeyValue Get(IUCResources resources, string id)
    {
        IUCKeyValue value;
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty(id, out value).ResourceResult);
        return value;
    }

    static EResourceResult SetInt(IUCResources resources, string id, int value)
    {
        // Get asserts that the read succeeded, and the cast throws if the property is not an
        // integer. Only the result code of the set is returned.
        var kv = (IUCKeyValueInt)Get(resources, id);
        kv.Value = value;
        return resources.SetResourceProperty(kv).ResourceResult;
    }

    static IUCResources Method(string processClass, string config, out IUCProcessIFMethod process)
    {
        process = Create<IUCProcessIFMethod>(processClass);
        // The config goes in first because the default method depends on the fitted valves and
        // models.
        process.SetConfigSettings(config);
        string m;
        process.GetDefaultMethodSettings(out m);
        process.SetMethodSettings(m);
        return Resources(process, "method");
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsReadByTheModuleWrittenBackByItsFormAndShown()
    {
        string xml = ConfigXml();

        var config = Create<IUCConfigIFBase>("ConfigIF");
        config.SetConfigSettings(xml);
        string back;
        ((IUCConfigIFAutoCFGBase)config).GetConfigSettings(out back);
        Assert.Equal("FCV11AL", XElement.Parse(back).Element("SolenoidValve_Model").Value);
        string report = ((IUCConfigIFFormatConfigSettings)config).FormatConfigSettings();
        // The report spells models with a hyphen, so FCV11AL appears as "FCV-11AL".
        Assert.Contains("FCV-11AL", report);
        Assert.Contains("FCV-14AH", report);

        var ui = Create<IUCUIConfigBase>("ConfigUI");
        ui.SetConfigSettings(back);                         // the stored form, with its XML declaration
        using (var form = new Form { Width = 800, Height = 700 })
        {
            form.Controls.Add((Control)ui);
            form.Show();
            Application.DoEvents();
            // The form's model text box shows ModelName, not Model.
            Assert.Equal("SUB-20A", Field<UltraTextEditor>(ui, "_ultraTextModel").Text);
            Assert.True(ui.ValidateConfigSettings());
        }
        string edited;
        ui.GetConfigSettings(out edited);
        XElement x = XElement.Parse(edited);
        Assert.Equal(new[] { "SubconConfig", "OptionBoxVp", "U9", "true", "FCV11AL", "FCV12AH", "FCV14AH" },
            new[] { x.Name.LocalName, x.Element("Model").Value, x.Element("UnitID").Value, x.Element("SolenoidValve_Installed").Value,
                    x.Element("SolenoidValve_Model").Value, x.Element("ValveA_Model").Value, x.Element("ValveC_Model").Value });
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        IUCProcessIFMethod process;
        IUCResources resources = Method("ProcessIF", ConfigXml(), out process);

        Assert.Equal(EResourceResult.OK, SetInt(resources, "ValveA_Position", 1));
        // A position beyond this valve's range is rejected with InvalidValue.
        Assert.Equal(EResourceResult.InvalidValue, SetInt(resources, "ValveA_Position", 2));   // a 2-position valve
        Assert.Equal(EResourceResult.OK, SetInt(resources, "ValveC_Position", 6));
        Assert.Equal(EResourceResult.OK, SetInt(resources, "DegassingUnitMode", 2));
        var sv = (IUCKeyValueString)Get(resources, "SolenoidValve_Position");
        // The solenoid position is a string naming one state per line, here "B-A-A".
        sv.Value = "B-A-A";
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(sv).ResourceResult);

        string method;
        process.GetMethodSettings(out method);
        XElement m = XElement.Parse(method);
        // The method XML keeps each set value as element text, so positions are read back as
        // strings.
        Assert.Equal(new[] { "SubconMethod", "1", "6", "2", "B-A-A" },
            new[] { m.Name.LocalName, m.Element("ValveA_Position").Value, m.Element("ValveC_Position").Value,
                    m.Element("DegassingUnitMode").Value, m.Element("SolenoidValve_Position").Value });

        var other = Create<IUCProcessIFFormatMethodSettings>("ProcessIF");
        other.SetConfigSettings(ConfigXml());
        other.SetMethodSettings(method);
        // A fresh process loads the saved method, showing that the values round-trip through its
        // XML.
        Assert.Equal(6, ((IUCKeyValueInt)Get(Resources(other, "method"), "ValveC_Position")).Value);
        string report = other.FormatMethodSettings();
        // Each report line pairs the valve model with its position. The degasser mode 2 prints as
        // the word Operate.
        Assert.Contains("FCV-14AH, Position 6", report);
        Assert.Contains("FCV-11AL, Position B-A-A", report);
        Assert.Contains("DGU-10A, State Operate", report);
    }

    [Fact]
    public void ControlConnectsToTheDemoControllerReportsStatusAndSetsAValve()
    {
        var control = Create<IUCControlDeviceControl>("ControlIF");
        control.SetConfigSettings(ConfigXml());
        var cbm = new DemoEngine();
        ((ICbmModule)control).SetCbm(cbm);

        string status;
        ((IUCControlDeviceStatus)control).GetDeviceStatus(out status);
        Assert.Equal("SubconStatus", XElement.Parse(status).Name.LocalName);
        Assert.Equal("SUB-20A", ((IUCKeyValueString)Get(Resources(control, "config"), "ModelName")).Value);

        IUCResources method = Resources(control, "method");
        Assert.Equal(EResourceResult.Unavailable, SetInt(method, "ValveA_Position", 1));   // controller link not up yet
        cbm.ConnectInstrument();
        // Once ConnectInstrument has run, the same set succeeds and is read back.
        Assert.Equal(EResourceResult.OK, SetInt(method, "ValveA_Position", 1));
        Assert.Equal(1, ((IUCKeyValueInt)Get(method, "ValveA_Position")).Value);
    }

    // ---- rules ----

    [Fact]
    public void SolenoidValveDefaultPositionFollowsItsModel()
    {
        IUCProcessIFMethod process;
        Func<string, string> defaultPosition = model =>
            ((IUCKeyValueString)Get(Method("ProcessIF", ConfigXml(solenoidModel: model), out process), "SolenoidValve_Position")).Value;
        // The default position string depends only on the solenoid model: three letters for
        // FCV11AL, "A(On)" for FCV15AL and a single "A" for FCV10AL.
        Assert.Equal("A-A-A", defaultPosition("FCV11AL"));
        Assert.Equal("A(On)", defaultPosition("FCV15AL"));
        Assert.Equal("A", defaultPosition("FCV10AL"));
    }

    [Fact]
    public void SixPositionValveAndDegassingModeKeepToTheirRanges()
    {
        IUCProcessIFMethod process;
        IUCResources resources = Method("ProcessIF", ConfigXml(), out process);
        // Seven and zero both fall outside one to six, so each is rejected.
        Assert.Equal(EResourceResult.InvalidValue, SetInt(resources, "ValveC_Position", 7));
        Assert.Equal(EResourceResult.InvalidValue, SetInt(resources, "ValveC_Position", 0));
        // Mode 3 is rejected, which puts the top of the mode range at 2.
        Assert.Equal(EResourceResult.InvalidValue, SetInt(resources, "DegassingUnitMode", 3));
        // After the rejections the values stay at their defaults, position 1 and mode 0.
        Assert.Equal(1, ((IUCKeyValueInt)Get(resources, "ValveC_Position")).Value);
        Assert.Equal(0, ((IUCKeyValueInt)Get(resources, "DegassingUnitMode")).Value);
    }

    [Fact]
    public void TypeBSubcontrollerHasItsOwnMethodWithoutSolenoidOrDegasser()
    {
        IUCProcessIFMethod process;
        // Type B uses its own process class and root, model and type names, so the builder omits
        // the solenoid and degasser elements.
        IUCResources resources = Method("SubconbProcessIF", ConfigXml(root: "SubconBConfig", model: "OptionBoxVpB", type: "SUBCONB"), out process);
        string method;
        process.GetMethodSettings(out method);
        XElement m = XElement.Parse(method);
        Assert.Equal(new[] { "SubconBMethod", "SUBCONB" }, new[] { m.Name.LocalName, m.Element("Type").Value });
        // The type B method has no solenoid position element at all.
        Assert.Null(m.Element("SolenoidValve_Position"));
        Assert.Equal(EResourceResult.OK, SetInt(resources, "ValveC_Position", 3));
        IUCKeyValue none;
        // The degasser mode is not among type B's method resources, so reading it does not
        // succeed.
        Assert.NotEqual(EResourceResult.OK, resources.GetResourceProperty("DegassingUnitMode", out none).ResourceResult);
    }
}
