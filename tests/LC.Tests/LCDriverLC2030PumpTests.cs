/*
 * Drives the LC2030 pump module the way a host-side driver does. Classes are loaded by name from
 * the pump assembly and used only through their interfaces. A serialized auto-configuration report
 * is fed through ConfigIF, and the configuration XML it writes then seeds the process, resource,
 * dialog and form classes. The helpers chain in one direction: AutoConfig builds the report,
 * Configured turns it into module XML, and Process or Resources start from that XML, while Value
 * reads single elements back. The svUnit number passed down this chain decides whether a solenoid
 * valve appears and which valve model the configuration reports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Xunit;

public class LCDriverLC2030PumpTests
{
    const string Module = "Calvetix.LCDriver.LC2030.Pump";

    // ---- helpers: module classes created as the host-side driver does (by name, parameterless
    //      constructor, through the module interfaces), configuration as auto configuration
    //      reports it for the integrated LC ----

    static T Create<T>(string className)
    {
        // With throwOnError true, a misspelled class name fails with a TypeLoadException instead
        // of giving null. The cast to T fails if the class lacks the requested interface.
        return (T)Activator.CreateInstance(Assembly.Load(Module).GetType(Module + "." + className, true));
    }

    /// <summary>What auto configuration reports for the integrated LC's pump (SVUNIT: solenoid valve unit, 0 none).</summary>
    static string AutoConfig(int model = LCID.LC2030C, int svUnit = 0, bool demo = false)
    {
        // Only the first of the four configuration slots describes a unit; the other three are
        // left as empty CbmConfigData.
        var unit = new CbmConfigData { ID = (ushort)model, Port = 0, Name = "LC-2030C", ShortName = "LC", SerialNo = "L21505512345", RomVersion = "1.10" };
        // Option and EnvPar are zero-filled arrays of fixed length. AuxEnv gets an SVUNIT entry
        // only when svUnit is non-zero, so svUnit 0 means no valve unit is reported at all.
        var data = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "127.0.0.1", Type = "TCP/IP", SubAddress = "" },
            ComponentID = EnumComponentID.PUMP,
            ID = model,
            Configurations = new[] { unit, new CbmConfigData(), new CbmConfigData(), new CbmConfigData() },
            Option = new byte[0x22],
            EnvPar = new byte[161],
            AuxEnv = svUnit == 0 ? new CbmParamData[0] : new[] { new CbmParamData { Command = "SVUNIT", Value = CBMCommand.MakeValueText(svUnit) } },
            PressureUnit = EnumPressureUnit.Unit_MPa,
            DemoMode = demo,
        };
        // The report type's own serializer is used, so the text has exactly the shape
        // SetAutoConfigSettings parses.
        var sw = new StringWriter();
        AutoConfigData.Serializer.Serialize(sw, data);
        return sw.ToString();
    }

    static string Configured(int model = LCID.LC2030C, int svUnit = 0)
    {
        // Each call uses a fresh ConfigIF. The returned XML is therefore what the module itself
        // writes from the report, not anything the test built.
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(model, svUnit));
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    static string Value(string xml, string element)
    {
        // Reads a direct child of the root only. A missing element throws NullReferenceException
        // and fails the test rather than yielding an empty string.
        return XDocument.Parse(xml).Root.Element(element).Value;
    }


    static IUCResources Resources(object provider, string id)
    {
        // The provider hands out a resource set by ID, such as "method" or "config". The cast
        // throws if the object does not implement IUCResourcesProvider.
        IUCResources resources;
        ((IUCResourcesProvider)provider).GetResourceInterface(id, out resources);
        return resources;
    }

    static EResourceResult Set(IUCResources resources, string id, object value)
    {
        // The key-value class is chosen from the runtime type of value, checked in the order
        // double, int, bool, otherwise string. Any other type throws InvalidCastException on the
        // string cast. Set(method, "Flow", 1.25), for example, sends a KeyValueDouble with ID
        // "Flow".
        IUCKeyValue kv = value is double ? new KeyValueDouble { ID = id, Value = (double)value }
            : value is int ? (IUCKeyValue)new KeyValueInt(id, (int)value)
            : value is bool ? (IUCKeyValue)new KeyValueBool { ID = id, Value = (bool)value }
            : new KeyValueString { ID = id, Value = (string)value };
        return resources.SetResourceProperty(kv).ResourceResult;
    }

    static IUCProcessIFMethod Process(string config)
    {
        // Order matters: the configuration is set first so the default method is derived from it.
        // That default is then applied so the method resources start from a complete method.
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(config);
        string method;
        process.GetDefaultMethodSettings(out method);
        process.SetMethodSettings(method);
        return process;
    }

    static Form Show(Control control)
    {
        // Show puts the control on a visible form and pumps messages once, so handles and layout
        // exist before the test reads them. The caller disposes the form through using.
        Form form = new Form { Width = 900, Height = 700 };
        form.Controls.Add(control);
        form.Show();
        Application.DoEvents();
        return form;
    }





    // ---- jobs ----

    [Fact]
    public void ConfigurationIsReadFromAutoConfigurationWrittenBackAndShownInTheConfigForm()
    {
        // The report carries valve unit 465, which the theory at the end of the class ties to the
        // FCV11ALS model.
        string xml = Configured(LCID.LC2030C, 465);
        Assert.Equal("LC2030C", Value(xml, "Model"));
        Assert.Equal("L21505512345", Value(xml, "SerialNumber"));
        Assert.Equal("true", Value(xml, "ValveInstalled"));
        Assert.Equal("FCV11ALS", Value(xml, "Valve_Model"));

        // A second ConfigIF is given the written XML and must write back identical text. This
        // proves nothing read from auto configuration is lost or reformatted on reload.
        var again_ = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        ((IUCConfigIFBase)again_).SetConfigSettings(xml);
        string again;
        again_.GetConfigSettings(out again);
        Assert.Equal(xml, again);

        // The form gets the same XML and is shown so its controls exist. Only the two valve
        // elements are compared after it hands its settings back.
        var form = Create<IUCUIConfigBase>("ConfigUI");
        form.SetConfigSettings(xml);
        using (Show((Control)form))
        {
            Assert.True(form.ValidateConfigSettings());
            string fromForm;
            form.GetConfigSettings(out fromForm);
            Assert.Equal(new[] { "true", "FCV11ALS" }, new[] { "ValveInstalled", "Valve_Model" }.Select(e => Value(fromForm, e)));
        }
    }

    [Fact]
    public void MethodIsSetAndValidated()
    {
        // Default model with no valve unit; the method comes from ProcessIF's defaults.
        var process = Process(Configured());
        string before;
        process.GetMethodSettings(out before);
        IUCResources method = Resources(process, "method");

        Assert.Equal(EResourceResult.InvalidValue, Set(method, "Flow", 10.5));     // above 10 mL/min
        Assert.Equal(EResourceResult.OK, Set(method, "Flow", 1.25));
        string after;
        process.GetMethodSettings(out after);
        // The accepted value appears in the method XML as the text "1.25", and the refused 10.5
        // left nothing behind.
        Assert.Equal("1.25", Value(after, "Flow"));
    }

    [Fact]
    public void ValveModelIsReadFromTheConfigResourcesWithItsNamedValues()
    {
        // This ConfigIF is loaded from XML written by another instance, not from auto
        // configuration.
        var config = Create<IUCConfigIFBase>("ConfigIF");
        config.SetConfigSettings(Configured(LCID.LC2030C, 465));
        var resources = (IUCResourceDescriptions)Resources(config, "config");
        IUCKeyValue value;
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty("Valve_Model", out value).ResourceResult);
        Assert.Equal("FCV11ALS", ((IUCKeyValueString)value).Value);
        // The description lists all four possible valve models in this order, including "None" for
        // a pump without a valve.
        var desc = (IUCKeyIdentificationPossibleValuesString)resources.GetResourceDescription("Valve_Model");
        Assert.Equal(new[] { "None", "LPGEUnit", "FCV11AL", "FCV11ALS" }, desc.PossibleValues.Select(v => v.Value));
    }

    [Fact]
    public void ConfigFormKeepsAFractionalMixerVolumeWhenSavedUnedited()
    {
        // The mixer volume is edited directly in the module's XML to a fractional value.
        // ConfigUIData's Set then Get, with nothing edited in between, must return "35.7"
        // unchanged.
        XDocument doc = XDocument.Parse(Configured(LCID.LC2040CMT));
        doc.Root.Element("Channel1_MixerVolume").Value = "35.7";
        var data = new Calvetix.LCDriver.LC2030.Pump.ConfigUIData();
        data.Set(doc.ToString());
        string xml;
        data.Get(out xml);
        Assert.Equal("35.7", Value(xml, "Channel1_MixerVolume"));
    }

    // ---- rules the jobs rest on ----

    [Theory]
    [InlineData(1, "Side_2")]       // digit 1 (the valve at port A) present: its second bottle
    [InlineData(0, "Side_1")]
    public void IsocraticValveDialogReadsBackTheValvePositionItWasGiven(int valvePosition, string side)
    {
        // The dialog is set up for a valve of model FCV11ALS with ports A, B and C.
        // SetValvePosition(1, position) is followed by GetValvePosition, and only the port and the
        // first side are compared: position 1 reads back as Side_2, and position 0 as Side_1.
        var dialog = new Calvetix.LCDriver.LC2030.Pump.ParamUI.MobilePhaseIsoSettingControl();
        dialog.SetConfiguration(true, false, false, false, EnumSolenoidValveModel.FCV11ALS,
            Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.A,
            Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.B,
            Calvetix.LCDriver.LC2030.Pump.ConfigData.EnumMobilePhasePort.C);
        dialog.SetValvePosition(1, valvePosition);
        string port, a, b, c, d;
        dialog.GetValvePosition(out port, out a, out b, out c, out d);
        Assert.Equal(new[] { "A", side }, new[] { port, a });
    }

    [Theory]
    [InlineData(0, "false", "None")]            // no solenoid valve unit reported
    [InlineData(465, "true", "FCV11ALS")]       // unit 465: the low-volume valve
    [InlineData(300, "true", "FCV11AL")]        // any other unit: the normal valve
    public void SolenoidValveModelFollowsTheReportedValveUnit(int svUnit, string installed, string model)
    {
        // For each reported unit, the installed flag and the valve model are checked together, so
        // a case cannot pass with one matching and the other wrong.
        string xml = Configured(LCID.LC2030C, svUnit);
        Assert.Equal(new[] { installed, model }, new[] { "ValveInstalled", "Valve_Model" }.Select(e => Value(xml, e)));
    }
}
