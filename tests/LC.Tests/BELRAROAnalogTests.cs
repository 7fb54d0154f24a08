/*
 * Loads the analog board module's classes by name from the module assembly beside the test
 * assembly and drives them only through the module interfaces they are cast to. Helpers serialize
 * an auto configuration as the controller reports it, pass it through a fresh configuration module
 * to get the configuration XML, and from that get a default method from the process module; With
 * then overrides single elements before settings go back in. Control tests attach a DemoEngine as
 * the controller link, write values into its monitor buffer and raise its non-public monitor event
 * by reflection, so the status a module reports follows those values. Form internals are read
 * through private fields found by reflection, and each test builds its own instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Infragistics.Win.UltraWinEditors;
using Xunit;

/// <summary>
/// The BELRARO CBM20A analog board module (183+184) as the host-side driver uses it: each module
/// class created by name from the build output and driven through the module interfaces.
/// </summary>
public class BELRAROAnalogTests
{
    // ---- helpers ----

    static T Create<T>(string className)
    {
        // CodeBase is a URI, so it is turned into a local path before the module assembly is
        // looked up in the same folder.
        string dll = Path.Combine(Path.GetDirectoryName(new Uri(typeof(BELRAROAnalogTests).Assembly.CodeBase).LocalPath), "Calvetix.BELRARO.CBM20A.Analog.dll");
        // CreateInstanceFrom returns a handle; Unwrap gives the object, and the cast throws
        // InvalidCastException if the class does not implement the requested interface.
        return (T)Activator.CreateInstanceFrom(dll, "Calvetix.BELRARO.CBM20A.Analog." + className).Unwrap();
    }

    /// <summary>
    /// Searches the runtime type and then each base type, because GetField with NonPublic does not
    /// return private fields declared on a base class.
    /// </summary>
    static T Field<T>(object owner, string name)
    {
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (f != null) return (T)f.GetValue(owner);
        }
        // Reached only when no type in the whole chain declares the field.
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    static Form Show(Control control)
    {
        // The control gets a visible parent form so its handles and layout exist before its
        // settings are read or edited; callers dispose the form with using.
        var form = new Form { Width = 700, Height = 500 };
        form.Controls.Add(control);
        form.Show();
        // Processes pending window messages so load handlers have run before the test asserts
        // anything.
        Application.DoEvents();
        return form;
    }

    /// <summary>Auto configuration as the controller reports the board: device ID and name.</summary>
    static string AutoConfig(int deviceId, string name, bool demo = true)
    {
        var writer = new StringWriter();
        // The device ID is narrowed to a byte; in the default unchecked context 999 becomes 231,
        // and 243 and 244 pass unchanged.
        new XmlSerializer(typeof(AutoConfigData)).Serialize(writer, new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "192.168.200.99", Type = "LAN" },
            Configurations = new[] { new CbmConfigData { ID = (byte)deviceId, Name = name } },
            ComponentID = EnumComponentID.AD,
            DemoMode = demo,
        });
        return writer.ToString();
    }

    /// <summary>The configuration XML the configuration module makes from an auto configuration.</summary>
    static string ConfigXml(int deviceId = 243, string name = "AD board")
    {
        // A new configuration module per call, so repeated calls give independent XML strings of
        // the same content.
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(deviceId, name));
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    static XElement With(string xml, params object[] nameValues)
    {
        XElement x = XElement.Parse(xml);
        // nameValues alternates element name and value; an odd count makes nameValues[i + 1] throw
        // IndexOutOfRangeException.
        for (int i = 0; i < nameValues.Length; i += 2)
        {
            string name = (string)nameValues[i];
            // Invariant culture keeps 9999.99 as "9999.99" and true as "True" whatever the
            // machine's number format.
            string value = Convert.ToString(nameValues[i + 1], System.Globalization.CultureInfo.InvariantCulture);
            // Only direct children of the root are matched; an existing element is overwritten, a
            // missing one is appended at the end.
            if (x.Element(name) != null) x.Element(name).Value = value; else x.Add(new XElement(name, value));
        }
        return x;
    }

    static string DefaultMethod(string config)
    {
        // The process module gets the configuration first, since its default method carries the
        // configuration XML and model.
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(config);
        string method;
        process.GetDefaultMethodSettings(out method);
        return method;
    }

    /// <summary>What the host passes with a method download.</summary>
    sealed class Download : IUCDownloadInfo
    {
        /// <summary>
        /// Both properties keep their defaults (false and null) in every test that passes a
        /// Download.
        /// </summary>
        public bool DownloadOnly { get; set; }
        public string InjectionLocation { get; set; }
    }

    // ---- jobs ----

    [Fact]
    public void ConfigIsTakenFromAutoConfigurationReadBackAndShownInItsForm()
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        // Device ID 244 yields model AD2, as the assertion below checks.
        config.SetAutoConfigSettings(AutoConfig(244, "AD board"));
        string xml;
        config.GetConfigSettings(out xml);
        XElement x = XElement.Parse(xml);
        Assert.Equal("ADConfig", x.Name.LocalName);
        Assert.Equal(new[] { "AD2", "AD board", "true", "192.168.200.99", "true" },
            new[] { x.Element("Model").Value, x.Element("ModelName").Value, x.Element("HasDeviceConfig").Value, x.Element("ConnectionInfo").Element("Address").Value, x.Element("DemoMode").Value });

        // Another configuration module reads it back: report and traces follow it.
        var stored = Create<IUCConfigIFBase>("ConfigIF");
        // A second instance reads the stored XML, so report and trace come from the configuration
        // string alone, not from the auto configuration.
        stored.SetConfigSettings(xml);
        Assert.Matches(@"Model:\s+AD board", ((IUCConfigIFFormatConfigSettings)stored).FormatConfigSettings());
        IUCChromTraceInfo trace;
        ((IUCConfigIFChromTrace)stored).GetChromTraceInfo(1, out trace);
        Assert.Equal(new object[] { 1, "Signal_AD2", "mV" },
            new object[] { ((IUCConfigIFChromTrace)stored).GetTotalNumberOfChromTraces(), trace.TraceName, trace.YAxisTitle });

        // The form shows the model read-only and edits the unit ID.
        var ui = Create<IUCUIConfigBase>("ConfigUI");
        ui.SetConfigSettings(xml);
        using (Form form = Show((Control)ui))
        {
            Assert.Equal("AD board", Field<UltraTextEditor>(ui, "_ultraTextModel").Text);
            // A freshly loaded form is not dirty; changing one editor's text is enough to make it
            // dirty.
            Assert.False(((IUCUIConfigModifyState)ui).IsDirty());
            Field<UltraTextEditor>(ui, "_ultraTextUnitID").Text = "L20105";
            Assert.True(((IUCUIConfigModifyState)ui).IsDirty());
            string edited;
            // The edited unit ID reaches the configuration XML through GetConfigSettings without
            // any save step.
            ui.GetConfigSettings(out edited);
            Assert.Equal("L20105", XElement.Parse(edited).Element("UnitID").Value);
        }
    }

    [Fact]
    public void MethodIsDefaultedSetReportedAndDrivesTheTrace()
    {
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(ConfigXml());
        string defaults;
        process.GetDefaultMethodSettings(out defaults);
        XElement d = XElement.Parse(defaults);
        Assert.Equal(new[] { "ADMethod", "true", "false", "10", "2", "AD1" },
            new[] { d.Name.LocalName, d.Element("DataAcquisition").Value, d.Element("UseAcquisitionStopTime").Value, d.Element("AcquisitionStopTime").Value, d.Element("SamplingRate").Value, d.Element("Model").Value });
        // The default method embeds the whole configuration XML as the text of its
        // ConfigurationXml element.
        Assert.Contains("<ADConfig", d.Element("ConfigurationXml").Value);

        // 20 ms sampling, own stop time of 5 min: the trace runs 300 s at 50 Hz.
        process.SetMethodSettings(With(defaults, "SamplingRateSelectMode", 1, "SamplingRate", 1, "UseAcquisitionStopTime", "true", "AcquisitionStopTime", 5).ToString());
        IUCChromTraceRunInfo run;
        ((IUCProcessIFChromTrace)process).GetChromTraceRunInfo(1, out run);
        Assert.Equal(new object[] { true, 50.0, 300.0 }, new object[] { run.Acquire, run.SampleFreq, run.RunTime });
        IUCResources resources;
        ((IUCResourcesProvider)process).GetResourceInterface("method", out resources);
        IUCKeyValue stop;
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty("AcquisitionStopTime", out stop).ResourceResult);
        Assert.Equal(5.0, ((IUCKeyValueDouble)stop).Value);

        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        // The optional colon lets the model line match with or without it.
        Assert.Matches(@"Model:?\s+AD board", report);
        Assert.Matches(@"Data Acquisition:\s+ON", report);
        // The stop time is reported with two decimals in minutes.
        Assert.Matches(@"Acquisition Stop Time:\s+5.00 min", report);
        Assert.Matches(@"Sampling Rate:\s+20 ms", report);

        // The method form takes the method and refuses an end time beyond the limit.
        var ui = Create<IUCUIMethodBase>("MethodUI");
        ui.SetConfigSettings(ConfigXml());
        using (Form form = Show((Control)ui))
        {
            string method;
            process.GetMethodSettings(out method);
            ui.SetMethodSettings(method);
            Assert.True(ui.ValidateMethodSettings());
            string back;
            ui.GetMethodSettings(out back);
            Assert.Equal(new[] { "1", "1", "5" }, new[] { "SamplingRateSelectMode", "SamplingRate", "AcquisitionStopTime" }.Select(n => XElement.Parse(back).Element(n).Value));
            // 10000 min is beyond the form's limit, while 9999.99 passes in the later form test.
            ui.SetMethodSettings(With(method, "AcquisitionStopTime", 10000).ToString());
            Assert.False(ui.ValidateMethodSettings());
            // After a failed validation the form throws on GetMethodSettings instead of returning
            // the out-of-range value.
            Assert.ThrowsAny<Exception>(() => { string s; ui.GetMethodSettings(out s); });
        }
    }

    [Fact]
    public void ControlInDemoModeConnectsReadsStatusAndZeroesTheChannel()
    {
        var control = Create<IUCControlIFBase>("ControlIF");
        var logs = new List<string>();
        ((IUCControlIFBaseEvents)control).LogError += (code, message, en) => { lock (logs) logs.Add(en); };
        control.SetConfigSettings(ConfigXml(244));                           // AD2, demo
        // The device is initialized and the demo link connected before SetCbm attaches it.
        control.InitializeDevice();
        var demo = new DemoEngine();
        Assert.True(demo.ConnectInstrument());
        ((ICbmModule)control).SetCbm(demo);

        // The controller's monitor cycle: status word (no error, running) and channel 2's signal.
        Array.Copy(BitConverter.GetBytes(0x44u), 0, demo.Mon.Buffer, 587, 4);
        // The float goes into the buffer in the machine's byte order; the status reports it back
        // as 12.5.
        Array.Copy(BitConverter.GetBytes(12.5f), 0, demo.Mon.Buffer, 1419, 4);
        // The raiser is non-public, so it is invoked by reflection; the module's status only
        // changes once this event fires.
        typeof(DemoEngine).GetMethod("FireMonitorDataReceived", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(demo, null);
        string xml;
        ((IUCControlDeviceStatus)control).GetDeviceStatus(out xml);
        XElement status = XElement.Parse(xml);
        Assert.Equal(new[] { "eOnline", "eRRun", "eNoError", "eReady", "12.5" },
            new[] { "ConnectionState", "RunState", "ErrorState", "ReadyState", "Signal" }.Select(n => status.Element(n).Value));

        // Each command's result is the ResourceResult string that Send unwraps.
        Assert.Equal(new[] { "OK", "OK" }, new[] { Send(control, "Zero"), Send(control, "Free") });
        // The log messages arrive asynchronously, so they are polled for up to 5 s instead of
        // checked at once.
        Assert.True(SpinWait(() => { lock (logs) return logs.Contains("AD2: Zero adjustment") && logs.Contains("AD2: Zero free"); }));
    }

    // ---- rules and error paths ----

    sealed class Answer : IUCDriverRequestBoolean
    {
        /// <summary>
        /// The host's answer to one boolean query; only Identifier and RequestValue are set by the
        /// test.
        /// </summary>
        public string Identifier { get; set; }
        public EDriverRequestReturnValue ReturnValue { get; set; }
        public bool RequestValue { get; set; }
    }

    [Fact]
    public void ZeroAndFreeActionsAreOfferedOnlyWhileTheBoardIsOnlineAndUnlocked()
    {
        var generic = Create<Calvetix.UniversalControl.GenericInterfaces.IUCGenericIF>("GenericIF");
        generic.SetConfigSettings(ConfigXml());
        foreach (string id in new[] { "Zero", "Free" })
        {
            Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemBase found;
            generic.GetItem(id, out found);
            var item = (DeviceActionItemBase)found;
            // The host listens to the action and answers its queries: online, not running, manual control allowed.
            item.RequestResponse += xml => { };
            // Answers every queried id with true except "2", which answers false, replacing the
            // list the item passed in.
            item.DriverRequest += (string[] ids, ref IUCDriverRequest[] list) =>
                list = ids.Select(i => (IUCDriverRequest)new Answer { Identifier = i, RequestValue = i != "2" }).ToArray();
            Func<string, string, bool> enabled = (state, keyLock) =>
            {
                // SetDeviceStatus is looked up by name on the runtime type and invoked with a
                // minimal status XML; each call replaces the previous state.
                item.GetType().GetMethod("SetDeviceStatus").Invoke(item, new object[] {
                    "<AnalogStatus><ConnectionState>" + state + "</ConnectionState><KeyLock>" + keyLock + "</KeyLock></AnalogStatus>" });
                return item.Enabled;
            };
            // Only online and unlocked enables an action: a key lock, or any connection state
            // other than eOnline, disables it.
            Assert.Equal(new[] { true, false, false, false, false },
                new[] { enabled("eOnline", "false"), enabled("eOnline", "true"), enabled("eOffline", "false"), enabled("eMonitor", "false"), enabled("eNotInitialized", "false") });
        }
    }

    [Fact]
    public void DemoMethodDownloadBeforeTheControllerLinkIsAttachedIsRefusedWithoutAnError()
    {
        string config = ConfigXml(244);                                      // AD2, demo
        var control = Create<IUCControlIFBase>("ControlIF");
        // No SetCbm here: the download runs with no controller link attached.
        control.SetConfigSettings(config);
        // Record.Exception returns null when the call throws nothing.
        Assert.Null(Record.Exception(() =>
            ((IUCControlRun)control).DownloadSettings(DefaultMethod(config), new Download())));
    }

    [Fact]
    public void StatusTileShowsOverForASignalTheControllerReportsAsInfinite()
    {
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(ConfigXml(244));                           // AD2, demo
        control.InitializeDevice();
        var demo = new DemoEngine();
        Assert.True(demo.ConnectInstrument());
        ((ICbmModule)control).SetCbm(demo);
        Array.Copy(BitConverter.GetBytes(0x44u), 0, demo.Mon.Buffer, 587, 4);
        // An infinite signal in place of a number; the status UI must turn it into text.
        Array.Copy(BitConverter.GetBytes(float.PositiveInfinity), 0, demo.Mon.Buffer, 1419, 4);
        typeof(DemoEngine).GetMethod("FireMonitorDataReceived", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(demo, null);
        string xml;
        ((IUCControlDeviceStatus)control).GetDeviceStatus(out xml);

        var ui = Create<Calvetix.UniversalControl.UI.StatusInterfaces.IUCUIStatusControl>("StatusUI");
        ui.SetConfigSettings(ConfigXml(244));
        ui.SetDeviceStatus(xml);
        // The tile's view model is a private field; its Signal is read as shown, "OVER" rather
        // than a number.
        object tile = Field<object>(ui, "_tileData");
        Assert.Equal("OVER", tile.GetType().GetProperty("Signal").GetValue(tile));
    }

    [Fact]
    public void AutoConfigurationTakesTheModelFromTheDeviceIdAndKeepsAKnownName()
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(244, "AD board"));
        // The second auto configuration lands on the same instance: an unknown ID falls back to
        // model AD1 and an empty name keeps the earlier "AD board".
        config.SetAutoConfigSettings(AutoConfig(999, ""));                  // unknown ID, no name
        string xml;
        config.GetConfigSettings(out xml);
        XElement x = XElement.Parse(xml);
        Assert.Equal(new[] { "AD1", "AD board" }, new[] { x.Element("Model").Value, x.Element("ModelName").Value });

        // A configuration never filled from the hardware is refused by the control module.
        string unconfigured;
        // A default configuration that never went through auto configuration has HasDeviceConfig
        // false.
        Create<IUCConfigIFBase>("ConfigIF").GetDefaultConfigSettings(out unconfigured);
        Assert.Equal("false", XElement.Parse(unconfigured).Element("HasDeviceConfig").Value);
        Assert.ThrowsAny<Exception>(() => Create<IUCControlIFBase>("ControlIF").SetConfigSettings(unconfigured));
    }

    [Fact]
    public void RunTimeFollowsTheOwnStopTimeOrElseTheSystemStopTime()
    {
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(ConfigXml());
        string method;
        process.GetDefaultMethodSettings(out method);
        Func<object[], IUCChromTraceRunInfo> run = values =>
        {
            process.SetMethodSettings(With(method, values).ToString());
            ((IUCProcessDeviceGroupRuntime)process).SetDeviceRuntime(750);    // the LC stop time, 12.5 min
            IUCChromTraceRunInfo info;
            ((IUCProcessIFChromTrace)process).GetChromTraceRunInfo(1, out info);
            return info;
        };
        // Own stop time off: the run time is the system's 750 s.
        Assert.Equal(750.0, run(new object[] { "UseAcquisitionStopTime", "false", "AcquisitionStopTime", 5 }).RunTime);
        // Own stop time on: 5 min × 60 = 300 s replaces the system time.
        Assert.Equal(300.0, run(new object[] { "UseAcquisitionStopTime", "true", "AcquisitionStopTime", 5 }).RunTime);
        IUCChromTraceRunInfo off = run(new object[] { "DataAcquisition", "false", "SamplingRate", 3 });
        // With acquisition off, Acquire is false and SampleFreq is 1.0 whatever SamplingRate
        // holds.
        Assert.Equal(new object[] { false, 1.0 }, new object[] { off.Acquire, off.SampleFreq });
        // The report follows the last method, which has acquisition off and the default
        // UseAcquisitionStopTime of false.
        Assert.DoesNotContain("Acquisition Stop Time", ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings());
    }

    [Fact]
    public void DirectCommandsSayWhyTheyFail()
    {
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(ConfigXml());
        // With no controller link the command returns Unavailable instead of throwing.
        Assert.Equal("Unavailable", Send(control, "Zero"));                 // no controller link yet

        var demo = new DemoEngine();
        ((ICbmModule)control).SetCbm(demo);
        // Command ids are case sensitive: "zero" gives UnknownID.
        Assert.Equal(new[] { "OK", "UnknownID" }, new[] { Send(control, "Free"), Send(control, "zero") });
        // A key lock on the link denies both commands with AccessDenied.
        demo.KeyLock = true;
        Assert.Equal(new[] { "AccessDenied", "AccessDenied" }, new[] { Send(control, "Zero"), Send(control, "Free") });
        // A status XML is not a command request, so it throws instead of returning a result.
        Assert.ThrowsAny<Exception>(() => { string r; ((IUCControlDeviceControl)control).DoRequestResponse("<ADStatus/>", out r); });

        // The channel is taken: a second board module on it is refused.
        var other = Create<IUCControlIFBase>("ControlIF");
        other.SetConfigSettings(ConfigXml());
        // The link already serves the first module, so attaching a second one throws
        // UCControlException.
        Assert.Throws<UCControlException>(() => ((ICbmModule)other).SetCbm(demo));
    }

    [Fact]
    public void MethodFormsCheckTheEndTimeOnlyWhileItIsUsed()
    {
        string config = ConfigXml();
        string method = DefaultMethod(config);
        var ui = Create<IUCUIMethodBase>("MethodUI");
        var simple = Create<IUCUIMethodBase>("SimpleMethodUI");
        ui.SetConfigSettings(config);
        simple.SetConfigSettings(config);
        using (Form form = Show((Control)ui))
        using (Form form2 = Show((Control)simple))
        {
            Func<IUCUIMethodBase, object[], bool> valid = (m, values) => { m.SetMethodSettings(With(method, values).ToString()); return m.ValidateMethodSettings(); };
            // 9999.99 min is accepted and a negative time refused while the own stop time is used.
            Assert.True(valid(ui, new object[] { "UseAcquisitionStopTime", "true", "AcquisitionStopTime", 9999.99 }));
            Assert.False(valid(ui, new object[] { "UseAcquisitionStopTime", "true", "AcquisitionStopTime", -1 }));
            // With the own stop time off, 10000 is not checked.
            Assert.True(valid(ui, new object[] { "UseAcquisitionStopTime", "false", "AcquisitionStopTime", 10000 }));   // same as the LC stop time
            // With acquisition off, the end time is not checked even when the own stop time is on.
            Assert.True(valid(ui, new object[] { "UseAcquisitionStopTime", "true", "AcquisitionStopTime", 10000, "DataAcquisition", "false" }));
            // The simple form checks the end time while acquisition is on, even with
            // UseAcquisitionStopTime at its default false.
            Assert.False(valid(simple, new object[] { "AcquisitionStopTime", 10000 }));
            Assert.True(valid(simple, new object[] { "AcquisitionStopTime", 10000, "DataAcquisition", "false" }));
        }
    }

    static string Send(IUCControlIFBase control, string command)
    {
        string response;
        ((IUCControlDeviceControl)control).DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, string.Empty), out response);
        // Two layers: a ControlResponse envelope whose Data holds a serialized ResultData, whose
        // ResourceResult is returned.
        var envelope = (ControlResponse)ControlResponse.Serializer.Deserialize(new StringReader(response));
        return ((ResultData)ResultData.Serializer.Deserialize(new StringReader(envelope.Data))).ResourceResult;
    }

    static bool SpinWait(Func<bool> condition, int ms = 5000)
    {
        // Polls every 50 ms for up to ms milliseconds; 5000 allows at most 100 sleeps.
        for (int t = 0; t < ms && !condition(); t += 50) System.Threading.Thread.Sleep(50);
        // Checked once more after the loop, so a condition that turned true during the last sleep
        // still counts.
        return condition();
    }
}
