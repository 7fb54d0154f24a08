/*
 * Drives the fluorescence detector modules the way a host would, loading each class by name from
 * the built assembly and exercising it only through its interfaces. The helpers create modules,
 * read private fields, build a configuration XML, fetch resource interfaces and send control
 * requests. The first group of tests follows whole jobs: configuration round trips through the
 * config form, methods through the process, report and editor modules, and device control against
 * a `DemoEngine`. The second group pins single rules, such as connection and key-lock gating,
 * zero-order light, option-dependent settings and time-program typing.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Infragistics.Win.UltraWinEditors;
using Xunit;

/// <summary>
/// The BELRARO CBM20A fluorescence detector module (193+194) as the host-side driver uses it: each
/// module class created by name from the build output and driven through the module interfaces.
/// </summary>
public class BELRAROFLDTests
{
    // ---- helpers ----

    static T Create<T>(string className)
    {
        // The assembly is found beside the test assembly's own file, so it must be copied to the
        // test output folder. The class name is appended to the module namespace and may carry a
        // sub-namespace, as "Action.ZeroActionItem" does.
        string dll = Path.Combine(Path.GetDirectoryName(new Uri(typeof(BELRAROFLDTests).Assembly.CodeBase).LocalPath), "Calvetix.BELRARO.CBM20A.FLD.dll");
        // `CreateInstanceFrom` returns an object handle; `Unwrap` gives the instance, which is
        // then cast to the interface the test drives.
        return (T)Activator.CreateInstanceFrom(dll, "Calvetix.BELRARO.CBM20A.FLD." + className).Unwrap();
    }

    static T Field<T>(object owner, string name)
    {
        // `GetField` with `NonPublic` does not return private fields declared on base classes, so
        // the loop climbs the hierarchy until the field is found or `object` is passed.
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (f != null) return (T)f.GetValue(owner);
        }
        // The exception names the runtime type, so a renamed control field fails here with a clear
        // message instead of a null reference later.
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>An RF-20AXS configuration (RFConfig) as the configuration wizard stores it.</summary>
    static string ConfigXml(string port = "B", bool demo = true, bool cellTemp = true)
    {
        // The defaults give a demo-mode unit on port B with cell temperature control installed and
        // a lamp change interval of 1500. Tests override only port, demo and cell temperature.
        return new XElement("RFConfig", new XAttribute("Version", 1),
            new XElement("DemoMode", demo ? "true" : "false"),
            new XElement("Type", "RF"),
            new XElement("HasDeviceConfig", "true"),
            new XElement("ConnectionInfo", new XElement("Address", "127.0.0.1"), new XElement("SharedPort", "false"), new XElement("Type", "LAN")),
            new XElement("Model", "RF20AXS"),
            new XElement("ModelName", "RF-20AXS"),
            new XElement("ModulePort", port),
            new XElement("SerialNumber", "L20105"),
            new XElement("ROMVersion", "1.10"),
            new XElement("UnitID", "U7"),
            new XElement("Attribute_CellTemperatureControlInstalled", cellTemp ? "true" : "false"),
            new XElement("SystemCheck_XeLampChangeInterval", "1500")).ToString();
    }

    /// <summary>
    /// Casting to `IUCResourcesProvider` throws if the module lacks it. The call's own result is
    /// ignored, so a missing id surfaces later as a null reference.
    /// </summary>
    static IUCResources Resources(object module, string id)
    {
        IUCResources resources;
        ((IUCResourcesProvider)module).GetResourceInterface(id, out resources);
        return resources;
    }

    /// <summary>
    /// Only the result code is returned, so tests can compare it directly with `EResourceResult`
    /// values.
    /// </summary>
    static EResourceResult Set(IUCResources resources, IUCKeyValue value)
    {
        return resources.SetResourceProperty(value).ResourceResult;
    }

    static IUCKeyValue Get(IUCResources resources, string id)
    {
        IUCKeyValue value;
        // Any result but OK fails the test here. Tests that expect a property to be absent call
        // `GetResourceProperty` themselves instead.
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty(id, out value).ResourceResult);
        return value;
    }

    static string Request(IUCControlDeviceControl control, string command)
    {
        var writer = new StringWriter();
        // The request is XML produced by the shared `ControlRequest` serializer, holding only the
        // command name.
        ControlRequest.Serializer.Serialize(writer, new ControlRequest { Command = command });
        string response;
        control.DoRequestResponse(writer.ToString(), out response);
        // The response comes back as raw text, and tests check it only for substrings such as "OK"
        // or "Unavailable".
        return response;
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsReadByTheModulesWrittenBackByItsFormAndShown()
    {
        string xml = ConfigXml();

        // The control module reads the configuration and exposes it as resources.
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(xml);
        IUCResources config = Resources(control, "config");
        Assert.Equal("RF-20AXS", ((IUCKeyValueString)Get(config, "ModelName")).Value);
        Assert.Equal(1500, ((IUCKeyValueInt)Get(config, "SystemCheck_XeLampChangeInterval")).Value);

        // The form shows it, edits the unit ID and writes a configuration the modules read again.
        var ui = Create<IUCUIConfigBase>("ConfigUI");
        ui.SetConfigSettings(xml);
        // Showing the form and pumping messages lets the hosted control create its handle and do
        // its load work before its editor fields are read.
        using (var form = new Form { Width = 700, Height = 500 })
        {
            form.Controls.Add((Control)ui);
            form.Show();
            Application.DoEvents();
            Assert.Equal("RF-20AXS", Field<UltraTextEditor>(ui, "_ultraTextModel").Text);
            Assert.Equal("B", Field<UltraTextEditor>(ui, "_ultraTextPort").Text);
            // Filling the form from the configuration must not count as an edit; only the unit ID
            // change below makes it dirty.
            Assert.False(((IUCUIConfigModifyState)ui).IsDirty());
            Field<UltraTextEditor>(ui, "_ultraTextUnitID").Text = "U9";
            Assert.True(((IUCUIConfigModifyState)ui).IsDirty());
            Assert.True(ui.ValidateConfigSettings());
        }
        string edited;
        // Settings are read after the form is disposed, so the edited value must already be held
        // outside the editor controls.
        ui.GetConfigSettings(out edited);
        XElement x = XElement.Parse(edited);
        // Beside the edited unit ID, the expected values are the unchanged inputs from
        // `ConfigXml`, so any field the form drops or rewrites fails here.
        Assert.Equal(new[] { "RFConfig", "U9", "RF20AXS", "B", "127.0.0.1", "true", "1500" },
            new[] { x.Name.LocalName, x.Element("UnitID").Value, x.Element("Model").Value, x.Element("ModulePort").Value,
                    x.Element("ConnectionInfo").Element("Address").Value, x.Element("Attribute_CellTemperatureControlInstalled").Value,
                    x.Element("SystemCheck_XeLampChangeInterval").Value });

        // A fresh instance proves the edited XML is readable by a module that never saw the
        // original.
        var reread = Create<IUCControlIFBase>("ControlIF");
        reread.SetConfigSettings(edited);
        Assert.Equal("U9", ((IUCKeyValueString)Get(Resources(reread, "config"), "UnitID")).Value);
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(ConfigXml());
        string method;
        process.GetDefaultMethodSettings(out method);
        Assert.Equal("RFMethod", XElement.Parse(method).Name.LocalName);
        // The default method must be loaded before the "method" resources hold values to get or
        // set.
        process.SetMethodSettings(method);

        IUCResources resources = Resources(process, "method");
        var ex = (IUCKeyValueDouble)Get(resources, "ExcitationWavelength1");
        ex.Value = 350;
        Assert.Equal(EResourceResult.OK, Set(resources, ex));
        // A rejected set must leave the stored value untouched, so the read after it still gives
        // 350.
        ex.Value = 5000;                                   // beyond the instrument's range
        Assert.Equal(EResourceResult.InvalidValue, Set(resources, ex));
        Assert.Equal(350, ((IUCKeyValueDouble)Get(resources, "ExcitationWavelength1")).Value);

        // The method is written with the new value, read back by another module and reported.
        process.GetMethodSettings(out method);
        Assert.Equal("350", XElement.Parse(method).Element("ExcitationWavelength1").Value);
        // Another instance of the same class, driven through the interface used for reporting,
        // reads the written method.
        var other = Create<IUCProcessIFFormatMethodSettings>("ProcessIF");
        other.SetConfigSettings(ConfigXml());
        other.SetMethodSettings(method);
        Assert.Equal(350, ((IUCKeyValueDouble)Get(Resources(other, "method"), "ExcitationWavelength1")).Value);
        string report = other.FormatMethodSettings();
        Assert.Contains("350", report);

        // The method editor opens on it and hands it back unchanged.
        var editor = Create<IUCUIMethodBase>("MethodUI");
        editor.SetConfigSettings(ConfigXml());
        editor.SetMethodSettings(method);
        using (var form = new Form { Width = 900, Height = 700 })
        {
            form.Controls.Add((Control)editor);
            form.Show();
            Application.DoEvents();
            // Validation runs while the editor is shown, so it checks the values loaded into its
            // controls.
            Assert.True(editor.ValidateMethodSettings());
        }
        string edited;
        editor.GetMethodSettings(out edited);
        Assert.Equal("350", XElement.Parse(edited).Element("ExcitationWavelength1").Value);
    }

    [Fact]
    public void ControlConnectsToTheDemoControllerReportsStatusAndZeroes()
    {
        var control = Create<IUCControlDeviceControl>("ControlIF");
        control.SetConfigSettings(ConfigXml(port: "B"));
        // The demo engine stands in for the controller; `SetCbm` attaches the module to it.
        var cbm = new DemoEngine();
        ((ICbmModule)control).SetCbm(cbm);
        // Both values come from the configuration: `DemoMode` true and the `ConnectionInfo`
        // address.
        Assert.True(((ICbmModule)control).DemoMode);
        Assert.Equal("127.0.0.1", ((ICbmModule)control).Address);

        string status;
        ((IUCControlDeviceStatus)control).GetDeviceStatus(out status);
        Assert.Equal("FldStatus", XElement.Parse(status).Name.LocalName);

        // No `ConnectInstrument` call precedes this, so zeroing succeeds here with only the demo
        // engine attached.
        string response = Request(control, "Zero");
        Assert.Contains("OK", response);
    }

    // ---- rules ----

    static IUCProcessIFMethod ProcessWithDefaultMethod(string config)
    {
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(config);
        string method;
        process.GetDefaultMethodSettings(out method);
        process.SetMethodSettings(method);
        return process;
    }

    /// <summary>
    /// Mutates the given key value in place and returns it. `Convert` lets tests pass an int such
    /// as 300 for a double; any value that is neither double nor int is cast to bool.
    /// </summary>
    static IUCKeyValue With(IUCKeyValue value, object v)
    {
        if (value is IUCKeyValueDouble) ((IUCKeyValueDouble)value).Value = Convert.ToDouble(v);
        else if (value is IUCKeyValueInt) ((IUCKeyValueInt)value).Value = Convert.ToInt32(v);
        else ((IUCKeyValueBool)value).Value = (bool)v;
        return value;
    }

    [Fact]
    public void MethodChangesGoToTheControllerOnlyWhileConnectedAndUnlocked()
    {
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(ConfigXml());
        var cbm = new DemoEngine();
        ((ICbmModule)control).SetCbm(cbm);
        IUCResources method = Resources(control, "method");
        IUCKeyValue ex = Get(method, "ExcitationWavelength1");

        // The order matters: unconnected gives Unavailable, connected but key-locked gives
        // AccessDenied, and only connected and unlocked applies the value.
        Assert.Equal(EResourceResult.Unavailable, Set(method, With(ex, 300)));
        Assert.True(cbm.ConnectInstrument());
        cbm.KeyLock = true;
        Assert.Equal(EResourceResult.AccessDenied, Set(method, With(ex, 300)));
        cbm.KeyLock = false;
        Assert.Equal(EResourceResult.OK, Set(method, With(ex, 300)));
        Assert.Equal(300, ((IUCKeyValueDouble)Get(method, "ExcitationWavelength1")).Value);
    }

    [Fact]
    public void TheMethodFormPredictsAZeroOrderEmissionAsZero()
    {
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(ConfigXml());
        string method;
        process.GetDefaultMethodSettings(out method);
        XElement xml = XElement.Parse(method);
        xml.Element("EmissionWavelength1").Value = "450";
        xml.Element("EmissionWavelength1_ZeroOrder").Value = "true";

        var editor = Create<IUCUIMethodBase>("MethodUI");
        var traces = new System.Collections.Generic.Dictionary<int, double[]>();
        ((IUCUIMethodBaseEvents)editor).UpdateExpectedTrace += (n, t, d) => traces[n] = d;
        editor.SetConfigSettings(ConfigXml());
        editor.SetMethodSettings(xml.ToString());
        // With zero-order emission set, the predicted emission trace starts at 0 even though the
        // wavelength is 450.
        Assert.Equal(0, traces[2][0]);      // the emission trace of channel 1
    }

    [Fact]
    public void ZeroOrderLightExistsOnlyInTheSingleChannelModeAndIsClearedOnLeavingIt()
    {
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(ConfigXml());
        var cbm = new DemoEngine();
        ((ICbmModule)control).SetCbm(cbm);
        cbm.ConnectInstrument();
        IUCResources method = Resources(control, "method");

        // Mode 1 is set first because zero-order light is accepted only in that mode.
        Assert.Equal(EResourceResult.OK, Set(method, With(Get(method, "WavelengthMode"), 1)));
        Assert.Equal(EResourceResult.OK, Set(method, With(Get(method, "EmissionWavelength1_ZeroOrder"), true)));
        Assert.True(((IUCKeyValueBool)Get(method, "EmissionWavelength1_ZeroOrder")).Value);

        // Switching to mode 2 both clears the flag and makes later attempts to set it Unavailable.
        Assert.Equal(EResourceResult.OK, Set(method, With(Get(method, "WavelengthMode"), 2)));
        Assert.False(((IUCKeyValueBool)Get(method, "EmissionWavelength1_ZeroOrder")).Value);
        Assert.Equal(EResourceResult.Unavailable, Set(method, With(Get(method, "EmissionWavelength1_ZeroOrder"), true)));
    }

    [Fact]
    public void ZeroNeedsAConnectionAndUnknownCommandsAreRefused()
    {
        var control = Create<IUCControlDeviceControl>("ControlIF");
        control.SetConfigSettings(ConfigXml());
        // Without `SetCbm`, zeroing is refused as Unavailable.
        Assert.Contains("Unavailable", Request(control, "Zero"));           // no controller attached

        var cbm = new DemoEngine();
        ((ICbmModule)control).SetCbm(cbm);
        // Attached but never connected and key-locked, Zero is still Unavailable. An unrecognised
        // command gets UnknownID instead.
        cbm.KeyLock = true;
        Assert.Contains("Unavailable", Request(control, "Zero"));
        Assert.Contains("UnknownID", Request(control, "Purge"));
    }

    /// <summary>
    /// A minimal boolean answer to the action's driver queries; `ReturnValue` keeps its default.
    /// </summary>
    sealed class Answer : IUCDriverRequestBoolean
    {
        public string Identifier { get; set; }
        public EDriverRequestReturnValue ReturnValue { get; set; }
        public bool RequestValue { get; set; }
    }

    [Fact]
    public void ZeroIsOfferedOnlyWhileTheDetectorIsOnlineAndUnlocked()
    {
        var zero = Create<DeviceActionItemBase>("Action.ZeroActionItem");
        // The host listens to the action and answers its queries: online, not running, manual control allowed.
        zero.RequestResponse += xml => { };
        zero.DriverRequest += (string[] ids, ref IUCDriverRequest[] list) =>
            list = ids.Select(i => (IUCDriverRequest)new Answer { Identifier = i, RequestValue = i != "2" }).ToArray();
        // Feeds a device status with the given connection state and key lock, then reads whether
        // the action is offered.
        Func<string, string, bool> enabled = (state, keyLock) =>
        {
            ((IUCGenericItemStatus)zero).SetDeviceStatus("<FldStatus><ConnectionState>" + state + "</ConnectionState><KeyLock>" + keyLock + "</KeyLock></FldStatus>");
            return zero.Enabled;
        };
        // Only the online, unlocked case enables Zero; key lock, offline and not initialized each
        // disable it.
        Assert.Equal(new[] { true, false, false, false },
            new[] { enabled("eOnline", "false"), enabled("eOnline", "true"), enabled("eOffline", "false"), enabled("eNotInitialized", "false") });
    }

    [Fact]
    public void ControllerRefusingTheDetectorSlotFailsTheAttach()
    {
        var cbm = new DemoEngine();
        // A UV module is registered first at slot 1, which the existing comment places on port B,
        // so the detector's slot is already taken.
        Assert.True(cbm.ConnectModule(EnumComponentID.UV, 1, new[] { "U1" }) >= 0);     // UV detector already on port B
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(ConfigXml(port: "B"));
        // The refusal comes out of `SetCbm` as a `UCControlException`.
        Assert.Throws<UCControlException>(() => ((ICbmModule)control).SetCbm(cbm));

        var other = Create<IUCControlIFBase>("ControlIF");
        // Port A is free, so attaching succeeds; the test passes as long as no exception is
        // thrown.
        other.SetConfigSettings(ConfigXml(port: "A"));
        ((ICbmModule)other).SetCbm(cbm);
    }

    [Fact]
    public void CellTemperatureIsAMethodSettingOnlyWhenTheOptionIsInstalled()
    {
        var with = ProcessWithDefaultMethod(ConfigXml(cellTemp: true));
        IUCKeyValue value;
        // With the option installed, the property exists in the default method.
        Assert.Equal(EResourceResult.OK, Resources(with, "method").GetResourceProperty("CellTemperature", out value).ResourceResult);

        var without = ProcessWithDefaultMethod(ConfigXml(cellTemp: false));
        // Without the option, any result but OK is accepted, since only the absence is checked.
        Assert.NotEqual(EResourceResult.OK, Resources(without, "method").GetResourceProperty("CellTemperature", out value).ResourceResult);
    }

    [Fact]
    public void SamplingRateIsCheckedUnderTheWavelengthModeBeingSet()
    {
        IUCResources method = Resources(ProcessWithDefaultMethod(ConfigXml()), "method");
        Assert.Equal(EResourceResult.OK, Set(method, With(Get(method, "WavelengthMode"), 1)));
        // Sampling rate 0 is valid in single-channel mode 1.
        Assert.Equal(EResourceResult.OK, Set(method, With(Get(method, "SamplingRate"), 0)));   // one channel only

        // Mode 2 is rejected because the current sampling rate is checked against the new mode,
        // and mode stays 1.
        Assert.Equal(EResourceResult.InvalidValue, Set(method, With(Get(method, "WavelengthMode"), 2)));
        Assert.Equal(1, ((IUCKeyValueInt)Get(method, "WavelengthMode")).Value);
    }

    [Fact]
    public void TimeProgramCommandsKeepTheirTypeThroughTheMethodXml()
    {
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(ConfigXml());
        string method;
        process.GetDefaultMethodSettings(out method);

        // The command is a derived type, so `XmlSerializer` records it with an `xsi:type`
        // attribute on `Command`.
        var step = new TimeProgramData { Time = 1.5, Command = new TimeProgramData.FLD_DetB_Command_ExcitationWavelength1 { Wavelength = 320 } };
        var writer = new StringWriter();
        new XmlSerializer(typeof(TimeProgramData)).Serialize(writer, step);
        XElement x = XElement.Parse(method);
        // The default method may lack a time program, so one is created and attached only when
        // absent.
        XElement program = x.Element("TimeProgram") ?? new XElement("TimeProgram");
        if (program.Parent == null) x.Add(program);
        program.Add(XElement.Parse(writer.ToString()));
        process.SetMethodSettings(x.ToString());

        process.GetMethodSettings(out method);
        XElement command = XElement.Parse(method).Element("TimeProgram").Element("TimeProgramData").Element("Command");
        // The `xsi:type` attribute must survive the module's read and write so the command
        // deserializes as its derived type again.
        Assert.Equal("FLD_DetB_Command_ExcitationWavelength1", command.Attribute(XName.Get("type", "http://www.w3.org/2001/XMLSchema-instance")).Value);
        Assert.Equal("320", command.Element("Wavelength").Value);
    }
}
