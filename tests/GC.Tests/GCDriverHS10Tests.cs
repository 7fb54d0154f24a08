/*
 * Drives the HS-10 headspace sampler driver through HS10ControlIF and its companion classes,
 * either in demo mode or against HS10StandIn, a loopback TCP listener that decodes each controller
 * frame, records it and replies. Tests that use the network link write the connection settings
 * file beside the HS-10 control assembly, pointing at the listener's port, and delete it in
 * finally. Every HS10ControlIF created is added to _controls, so Dispose (run by xUnit after each
 * test, or by hand in the link tests) shuts them down. Status is read back as XML through
 * GetDeviceStatus and polled with WaitFor, because it is refreshed on a background thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.HS10;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.HS10DirectControl;
using Calvetix.GCDriver.HS10Method;
using Calvetix.GCDriver.HS10Status;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using Calvetix.UniversalControl.Types;
using Infragistics.Win;
using Xunit;

// The HS-10 module (part 117): auto configuration and the control IF's configuration, method,
// status and direct control on the demo HS-10 (119) or an HS-10 stand-in on 127.0.0.1, the generic
// IF, the process IF and method UI of the GC2030 package, and the configuration, method and status screens.
[Collection("GC NLog configuration")]
public class GCDriverHS10Tests : IDisposable
{
    // A plain HS-10 on 127.0.0.1: it keeps the controller's frames (code, 0, length, payload) and
    // answers each with result 0 followed by what Replies gives for the code (nothing by default).
    private sealed class HS10StandIn : IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system choose a free port; Port reads the chosen one after
        /// Start.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Holds each received frame's code and payload in arrival order; it is filled on the
        /// serving thread and read on the test thread.
        /// </summary>
        public readonly ConcurrentQueue<KeyValuePair<ushort, byte[]>> Requests = new ConcurrentQueue<KeyValuePair<ushort, byte[]>>();
        /// <summary>
        /// Reply builders keyed by command code; each builder gets a reader over the request
        /// payload and returns the bytes that follow the result code.
        /// </summary>
        public readonly ConcurrentDictionary<ushort, Func<BinaryReader, byte[]>> Replies = new ConcurrentDictionary<ushort, Func<BinaryReader, byte[]>>();

        public HS10StandIn()
        {
            _listener.Start();
            // A background thread, so a listener that is never stopped cannot keep the test
            // process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Gives a fresh reader for each recorded request with that code, in arrival order, so
        /// every payload is read from its start.
        /// </summary>
        public BinaryReader[] Received(ushort code)
        {
            return Requests.Where(r => r.Key == code).Select(r => new BinaryReader(new MemoryStream(r.Value))).ToArray();
        }

        /// <summary>
        /// Serves one connection at a time until it fails, then waits for the next. Stop makes
        /// AcceptSocket throw, which ends the thread.
        /// </summary>
        private void Serve()
        {
            while (true)
            {
                Socket client;
                try
                {
                    client = _listener.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                using (client)
                {
                    try
                    {
                        var stream = new NetworkStream(client);
                        var reader = new BinaryReader(stream);
                        while (true)
                        {
                            // The frame header is a ushort code, a ushort that is read and
                            // ignored, and a uint payload length.
                            ushort code = reader.ReadUInt16();
                            reader.ReadUInt16();
                            byte[] payload = reader.ReadBytes((int)reader.ReadUInt32());
                            Requests.Enqueue(new KeyValuePair<ushort, byte[]>(code, payload));
                            Func<BinaryReader, byte[]> reply;
                            // The reply body is a 4-byte int 0 followed by the handler's bytes, or
                            // nothing when no handler is set. A handler that throws falls into the
                            // catch, closing the socket, and the controller sees the link drop.
                            byte[] body = BitConverter.GetBytes(0).Concat(Replies.TryGetValue(code, out reply)
                                ? reply(new BinaryReader(new MemoryStream(payload))) : new byte[0]).ToArray();
                            // The reply echoes the request's code, then 0, then the body length
                            // and the body.
                            var frame = new BinaryWriter(stream);
                            frame.Write(code);
                            frame.Write((ushort)0);
                            frame.Write((uint)body.Length);
                            frame.Write(body);
                        }
                    }
                    catch (Exception)
                    {
                        // The controller hung up.
                    }
                }
            }
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }

    /// <summary>
    /// Command codes used to read Requests and to key Replies.
    /// </summary>
    private const ushort Connect = 2, GetStatus = 5, GetInstProperty = 6, SetInstProperty = 7, CanStartBatch = 20, SetCounterThreshold = 30;

    private readonly List<HS10ControlIF> _controls = new List<HS10ControlIF>();

    public void Dispose()
    {
        _controls.ForEach(c => c.Dispose());
    }

    /// <summary>
    /// In demo mode no listener is needed. Serial HS10-DEMO and GC-A together form the global
    /// storage key checked in the APC test.
    /// </summary>
    private static HS10ConfigData DemoConfig()
    {
        var config = new HS10ConfigData();
        config.SerialNo.UpdateByStringValue("HS10-DEMO");
        config.IsDemoMode.UpdateByBoolValue(true);
        config.AssociatedGC.UpdateByStringValue("GC-A");
        return config;
    }

    /// <summary>
    /// The control is registered before InitializeDevice, so Dispose still reaches it if
    /// initialization throws. Config settings must come before initialization.
    /// </summary>
    private HS10ControlIF Initialized(HS10ConfigData config)
    {
        var control = new HS10ControlIF();
        _controls.Add(control);
        control.SetConfigSettings(config.GetXmlValue());
        control.InitializeDevice();
        return control;
    }

    private static XElement Status(HS10ControlIF control)
    {
        string xml;
        control.GetDeviceStatus(out xml);
        return XElement.Parse(xml);
    }

    private static string StatusValue(HS10ControlIF control, string element)
    {
        return Status(control).Element(element).Value;
    }

    // The status thread reads the sampler once a second.
    private static void WaitFor(Func<bool> condition)
    {
        for (int i = 0; i < 100 && !condition(); i++)
        {
            Thread.Sleep(100);
        }
        Assert.True(condition(), "condition not reached");
    }

    // As the status screen does: the provider's command, with its argument changed when given, as XML.
    private static string CommandXml(string id, IValueAbstruct arg = null)
    {
        // The command is looked up by ID from the provider. With an argument it is cast to
        // ICommandWithArg, which throws if that command takes no argument.
        ICommand command = new HS10CommandProvider().GetCommandCollection().Single(c => c.GetID() == id);
        return arg == null ? command.CreateXML() : ((ICommandWithArg)command).CreateChangedByArg(arg).CreateXML();
    }

    private static UCSequenceEntry Entry(int methodId, string vial, double volume, string injector)
    {
        // One injection of the given volume from the vial through the named injector;
        // VolumeSpecified marks the volume as given.
        var info = new UCInjectionInfo { Injectors = new IUCInjectorType[] { new UCInjectorType(new UCInjectionType(vial, volume) { VolumeSpecified = true }, injector) } };
        return new UCSequenceEntry(info, 1, methodId);
    }

    private static List<T> All<T>(Control root) where T : class
    {
        var found = new List<T>();
        foreach (Control child in root.Controls)
        {
            if (child is T)
            {
                found.Add(child as T);
            }
            found.AddRange(All<T>(child));
        }
        return found;
    }

    /// <summary>
    /// Encodes a property value as the listener sends it: one TypeCode byte, then a length-prefixed
    /// string or the value widened to Int64. Example: (ushort)3 becomes byte 8 (UInt16) followed by
    /// 3 in 8 bytes.
    /// </summary>
    private static byte[] Value(object value)
    {
        var stream = new MemoryStream();
        var writer = new BinaryWriter(stream);
        writer.Write((byte)Type.GetTypeCode(value.GetType()));
        if (value is string)
        {
            writer.Write((string)value);
        }
        else
        {
            writer.Write(Convert.ToInt64(value));
        }
        return stream.ToArray();
    }

    // The driver creates the modules by class name from the GC2030 package definition; when the
    // runner loads a shadow copy, the package info beside it names the build output folder.
    private static Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.UCCreator GC2030Package()
    {
        // Under shadow copying, Location is the copy folder while CodeBase is the build output.
        // When the two differ, a package info file naming the output path is written into the copy
        // folder before UCCreator is built for GC2030.
        Assembly infrastructure = typeof(Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.UCCreator).Assembly;
        string here = Path.GetDirectoryName(infrastructure.Location);
        string output = Path.GetDirectoryName(new Uri(infrastructure.CodeBase).LocalPath);
        if (here != output)
            File.WriteAllText(Path.Combine(here, "GC2030_PackageInfo.xml"),
                "<PackageInfo><PackageDefinition>GC2030_PackageDefinition.xml</PackageDefinition><Path>" + output + "</Path></PackageInfo>");
        return new Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.UCCreator("GC2030");
    }

    // ---- jobs ----

    [Fact]
    public void AutoConfigurationReadsTheSamplerAndTheControlIFWritesTheConfigurationBack()
    {
        // The connection settings point the non-demo controller at this listener's port.
        var device = new HS10StandIn();
        string settingsFile = Path.Combine(Path.GetDirectoryName(typeof(HS10Ctrl).Assembly.Location), "Calvetix.HS10Driver.ConnectionSettings.xml");
        File.WriteAllText(settingsFile, "<ConnectionSettings><IPAddress>127.0.0.1</IPAddress><PortNo>" + device.Port + "</PortNo></ConnectionSettings>");
        var properties = new Dictionary<uint, object> { { (uint)InstPropertyID.SerialNo, "HS10-0042" }, { (uint)InstPropertyID.RomVersion, "2.05" }, { (uint)InstPropertyID.LoopVolume, (ushort)3 } };
        // The payload begins with a uint property ID, and the reply is that property's encoded
        // value; an ID missing from the dictionary throws and drops the link.
        device.Replies[GetInstProperty] = r => Value(properties[r.ReadUInt32()]);
        try
        {
            var info = new HS10AutoConfigInfo();
            info.SerialNo.UpdateByStringValue("HS10-0042");
            var autoConfig = new HS10AutoConfigIF();
            autoConfig.SetAutoConfigInfo(info.GetXmlValue());
            string[] ids, settings;
            // ids and settings are parallel arrays, with one entry for the single HS10 device
            // found.
            autoConfig.GetDeviceInformation(out ids, out settings);

            Assert.Equal(new[] { "HS10" }, ids);
            var config = new HS10ConfigData();
            config.UpdateByXML(settings.Single());
            Assert.Equal(new[] { "HS10-0042", "2.05" }, new[] { config.SerialNo.GetStringValue(), config.ROMVer.GetStringValue() });
            // The loop volume, sent as ushort 3, is read back as the double 3.0.
            Assert.Equal(3.0, config.SampleLoop.GetDoubleValue());
            Assert.False(config.IsDemoMode.GetBoolValue());

            // A non-default needle threshold, used to check that InitializeDevice sends it to the
            // sampler.
            config.SystemCheck.NeedleTimes.UpdateByIntValue(1234);
            HS10ControlIF control = Initialized(config);

            // The Connect payload starts with the serial number as a length-prefixed string.
            Assert.Equal("HS10-0042", device.Received(Connect).Last().ReadString());
            // Each threshold payload is a ushort counter ID and a uint value; ToDictionary fails
            // if a counter is sent twice. V1's 8000 comes from the config, because it is not set
            // here.
            var thresholds = device.Received(SetCounterThreshold).ToDictionary(r => (CounterID)r.ReadUInt16(), r => r.ReadUInt32());
            Assert.Equal(1234u, thresholds[CounterID.Needle]);
            Assert.Equal(8000u, thresholds[CounterID.V1]);
            Assert.Equal("HS10-0042", XElement.Parse(settings.Single()).Element("SerialNo").Value);
            // The status XML repeats the configured value under HS10Config_NeedleTimes.
            Assert.Equal("1234", Status(control).Descendants("HS10Config_NeedleTimes").Single().Value);
        }
        finally
        {
            File.Delete(settingsFile);
            // The controls are disposed before the listener stops, and the list is cleared so
            // xUnit's later Dispose does not dispose them again.
            Dispose();
            _controls.Clear();
            device.Dispose();
        }
    }

    [Fact]
    public void MethodIsDownloadedWithItsVialPressureForTheGCsAPCAndItsSequenceIsChecked()
    {
        HS10ConfigData config = DemoConfig();
        // The vial pressure is mirrored to the GC's APC2 port.
        config.VialPressurizeAPC.Update(HS10APCPort.Apc2);
        HS10ControlIF control = Initialized(config);
        var method = new HS10MethodData(config);
        method.VialGasPressure.UpdateByDoubleValue(80.5);
        method.OvenTemp.UpdateByDoubleValue(120);

        // The download writes the APC list to global storage under a key built from the GC name
        // and the sampler's serial number.
        control.DownloadSettings(method.GetXmlValue(), UCDownloadInformarion.ForNormalRun());

        // The GC side keeps its APC 100 kPa above the vial pressure.
        Assert.Equal("<APCPressureList><APC2>180.5</APC2></APCPressureList>",
            XElement.Parse(new ExtGlobalStorage().ReadEntry("HSSAPC_GC-A_HS10-DEMO")).ToString(SaveOptions.DisableFormatting));
        // The method is registered as ID 1, so sequence entries naming method 1 resolve to it.
        control.AddMethodSettings(1, method.GetXmlValue(), "M1");
        control.DownloadSequence(new UCSequence("S", new List<IUCSequenceEntry> { Entry(1, "3", 1.0, "CalvetixHS10_Line1") }));
        // Injections for this sampler and for another device in one sequence cannot be run.
        var error = Assert.Throws<UCControlException>(() =>
            control.DownloadSequence(new UCSequence("S", new List<IUCSequenceEntry> { Entry(1, "3", 1.0, "CalvetixHS10_Line1"), Entry(1, "4", 1.0, "OtherGC_Line1") })));
        // A sequence mixing this sampler's injector with another device's is refused with an error
        // naming the conflict.
        Assert.Contains("cannot perform", error.Message);
    }

    [Fact]
    public void StatusOfTheDemoSamplerIsDecodedAndTheHostIsToldItIsOnline()
    {
        var states = new List<EDeviceConnectionStates>();
        var control = new HS10ControlIF();
        _controls.Add(control);
        // Each connection state change is recorded in order, and Last is the newest.
        control.SetDeviceConnectionState += state => states.Add(state);
        control.SetConfigSettings(DemoConfig().GetXmlValue());
        control.InitializeDevice();

        // Until it is connected the sampler reports NotConnected; the demo sampler's heaters start off.
        WaitFor(() => StatusValue(control, "HS10StatusSummary") == "HeaterOff");
        XElement status = Status(control);
        Assert.Equal("PowerOn", status.Element("InjectorStatus").Value);
        Assert.Equal("Off", status.Element("HeaterState").Value);
        // The demo status lists six vials.
        Assert.Equal(6, status.Element("VialStatusCollection").Elements().Count());
        Assert.Equal(EDeviceConnectionStates.eOnline, states.Last());
        // With the heaters off, the sampler is not ready for injection.
        Assert.Equal(EDeviceReadyForInjection.eDeviceNotReady, control.IsDeviceReadyForInjection());
    }

    [Fact]
    public void DirectControlCommandsReachTheSamplerThroughTheControlIFAndTheGenericIF()
    {
        HS10ControlIF control = Initialized(DemoConfig());
        IUCGenericItemBase item;
        // The heater-on generic item sends its request through RequestResponse; wiring that to
        // DoRequestResponse routes it into this control, and the reply is kept.
        new HS10SilentGenericIF().GetItem(HS10CommandProvider.ID_HEATERON, out item);
        string response = null;
        ((IUCGenericIFCommonControlEvents)item).RequestResponse += xml => control.DoRequestResponse(xml, out response);

        ((IUCGenericItemAction)item).Execute();
        control.DoDirectControl(CommandXml(HS10CommandProvider.ID_SET_OVEN_TEMP, new DoubleValue(HS10CommandProvider.ID_SET_OVEN_TEMP, 150)));

        Assert.False(string.IsNullOrEmpty(response));
        // Status refreshes on its own thread, so the test polls until the oven setting shows 150.
        WaitFor(() => StatusValue(control, "OvenTempSettings") == "150");
        XElement status = Status(control);
        Assert.Equal("On", status.Element("HeaterState").Value);
        Assert.Equal("150", status.Element("OvenTempMonitor").Value);
        Assert.Equal("Ready", status.Element("HS10StatusSummary").Value);
        // Heater on and oven at 150 give a Ready summary and readiness for injection.
        Assert.Equal(EDeviceReadyForInjection.eDeviceReady, control.IsDeviceReadyForInjection());
    }

    [Fact]
    public void ConfigurationMethodAndStatusScreensShowTheirData()
    {
        HS10ConfigData config = DemoConfig();
        // Non-default values (overlap on, extend time 7, oven 123, monitor 99) prove that the data
        // reached each screen.
        config.EnableOverlapInjection.UpdateByBoolValue(true);
        config.BatchConfig.GCReadyExtendTime.UpdateByIntValue(7);
        var method = new HS10MethodData(config);
        method.OvenTemp.UpdateByDoubleValue(123);
        var status = new HS10StatusData();
        status.UpdateConfig(config.GetXmlValue());
        status.OvenTempMonitor.UpdateByDoubleValue(99);
        status.HS10StatusSummary.Update(SystemStatusID.Ready);

        using (var form = new Form())
        {
            var configUI = new HS10SoftConfigUI();
            configUI.SetConfigSettings(config.GetXmlValue());
            var methodContents = new HS10MethodUIContents();
            // The method screen is assembled from empty method data, a view model factory, the
            // HS-10 contents and a logger, then given config and method XML.
            var methodUI = new MethodUI<HS10MethodData>(new HS10MethodData(), new DefaultViewModelFactory<HS10MethodData>(), methodContents, new HS10Logger());
            methodUI.SetConfigSettings(config.GetXmlValue());
            methodUI.SetMethodSettings(method.GetXmlValue());
            var statusUI = new HS10StatusUI();
            statusUI.UpdateStatus(status.GetXmlValue());
            form.Controls.AddRange(new Control[] { configUI, methodUI, statusUI });
            form.Show();
            Application.DoEvents();

            var overlap = All<BoolRadioUI>(configUI).Single(c => c.ID == "EnableOverlapInjection");
            // The overlap setting is shown as an option set whose value is true.
            Assert.Equal(true, All<Infragistics.Win.UltraWinEditors.UltraOptionSet>(overlap).Single().Value);
            Assert.Contains(All<Control>(configUI), c => c.Text == "7");
            Assert.Contains(All<Control>(methodUI), c => c.Text == "123");
            Assert.Contains(All<Control>(statusUI), c => c.Text == "99");

            // The vial screen: a row per vial of the status, shown as connected while the summary is not NotConnected.
            IViewModel summary = new ViewModelFindService().Find("HS10StatusSummary", new DefaultViewModelFactory<HS10StatusData>().Create(status));
            using (var vialForm = new HS10StatusUI_VialForm(new VialViewModel(status.VialStatus), summary))
            {
                vialForm.Show();
                Application.DoEvents();
                var rows = All<Calvetix.GCDriver.HS20.VialStatusUIControl>(vialForm);
                Assert.Equal(6, rows.Count);
                // The summary is Ready, not NotConnected, so every row shows as connected.
                Assert.All(rows, row => Assert.True(row.Connected));
            }
        }
    }

    [Fact]
    public void ThePressureIndicatorStaysUnderTheValveButtonWhenTheStatusScreenChangesSize()
    {
        // Both sizes are checked in Detail mode, and the pressure control must begin exactly at
        // the valve button's bottom edge.
        using (var contents = new HS10StatusUIContents())
        {
            Control valve = contents.Controls.Find("_valveSettingsButton", true).Single();
            Control pressure = contents.Controls.Find("_pressure", true).Single();
            foreach (var size in new[] { Calvetix.GCUCDriverUI.EUISizeMode.Large, Calvetix.GCUCDriverUI.EUISizeMode.Small })
            {
                contents.SetUIMode(Calvetix.GCUCDriverUI.EUIContentsMode.Detail, size);
                Assert.Equal(valve.Bottom, pressure.Top);
            }
        }
    }

    [Fact]
    public void ThePackagesProcessIFValidatesAndReportsAMethodAndItsMethodUIEditsIt()
    {
        var creator = GC2030Package();
        HS10ConfigData config = DemoConfig();
        var method = new HS10MethodData(config);
        method.OvenTemp.UpdateByDoubleValue(120);
        // The process IF is created by name from the package definition; the cast fails if another
        // type comes back.
        var process = (HS10ProcessIF)creator.CreateProcessIF("HS10");
        process.SetConfigSettings(config.GetXmlValue());
        process.SetMethodSettings(method.GetXmlValue());

        Assert.True(process.ValidateEntireMethod());
        Assert.Contains("120", process.FormatMethodSettings());
        // The oven takes 35 to 225 degrees.
        method.OvenTemp.UpdateByDoubleValue(230);
        process.SetMethodSettings(method.GetXmlValue());
        // 230 is above the 225 limit, so ValidateMethod reports only OvenTemp and the whole method
        // fails validation.
        Assert.Equal(new[] { "OvenTemp" }, process.ValidateMethod().Select(e => e.ID));
        Assert.False(process.ValidateEntireMethod());

        using (var form = new Form())
        {
            var methodUI = (HS10MethodUI)creator.CreateMethodUI("HS10");
            methodUI.SetConfigSettings(config.GetXmlValue());
            methodUI.SetMethodSettings(new HS10MethodData(config).GetXmlValue());
            form.Controls.Add(methodUI);
            form.Show();
            Application.DoEvents();

            // Typing 150 into the OvenTemp field's text box is picked up by GetMethodSettings
            // without any DoEvents.
            All<TextBox>(All<DoubleUI>(methodUI).Single(c => c.ID == "OvenTemp")).Single().Text = "150";
            string xml;
            methodUI.GetMethodSettings(out xml);
            var edited = new HS10MethodData(config);
            edited.UpdateMethod(xml);
            Assert.Equal(150, edited.OvenTemp.GetDoubleValue());
        }
    }

    // ---- rules and error paths ----

    [Fact]
    public void ASamplerWhoseLinkIsLostIsNeitherInitializedNorReadyAndTakesNoMethod()
    {
        var device = new HS10StandIn();
        string settingsFile = Path.Combine(Path.GetDirectoryName(typeof(HS10Ctrl).Assembly.Location), "Calvetix.HS10Driver.ConnectionSettings.xml");
        File.WriteAllText(settingsFile, "<ConnectionSettings><IPAddress>127.0.0.1</IPAddress><PortNo>" + device.Port + "</PortNo></ConnectionSettings>");
        // Every property request is answered with the serial number string.
        device.Replies[GetInstProperty] = r => Value("HS10-0042");
        try
        {
            HS10ConfigData config = DemoConfig();
            // Demo mode is turned off, so the controller connects to the listener.
            config.IsDemoMode.UpdateByBoolValue(false);
            var states = new List<EDeviceConnectionStates>();
            var control = new HS10ControlIF();
            _controls.Add(control);
            control.SetDeviceConnectionState += state => states.Add(state);
            control.SetConfigSettings(config.GetXmlValue());
            control.InitializeDevice();
            // Full sequence mode with two injections on this sampler.
            control.StartFullSequenceMode();
            control.AddMethodSettings(1, new HS10MethodData(config).GetXmlValue(), "M1");
            control.DownloadSequence(new UCSequence("S", new List<IUCSequenceEntry> { Entry(1, "3", 1.0, "CalvetixHS10_Line1"), Entry(1, "4", 1.0, "CalvetixHS10_Line1") }));

            // The sampler hangs up at the next call; the driver tears its controller down.
            device.Replies[CanStartBatch] = r => { throw new IOException("link lost"); };
            // The readiness check itself hits the failing call and reports not ready.
            Assert.Equal(EDeviceReadyForInjection.eDeviceNotReady, control.IsDeviceReadyForInjection());
            // The private controller field is read by reflection, and the test waits until the
            // driver has set it to null.
            var controller = typeof(HS10ControlIF).GetField("_hs10Ctrl", BindingFlags.NonPublic | BindingFlags.Instance);
            WaitFor(() => controller.GetValue(control) == null);
            // The host ends the sequence with lines left; the next run is a single run again.
            control.EndFullSequenceMode(ESequenceModeEndReason.SequenceAborted);

            Assert.Equal(EDeviceConnectionStates.eOffline, states.Last());
            Assert.False(control.IsDeviceInitializedForRun());
            Assert.Equal(EDeviceReadyForInjection.eDeviceNotReady, control.IsDeviceReadyForInjection());
            // With no controller left, a method download fails with a not connected error.
            var error = Assert.Throws<UCControlException>(() => control.DownloadSettings(new HS10MethodData(config).GetXmlValue(), UCDownloadInformarion.ForNormalRun()));
            Assert.Contains("not connected", error.Message);
        }
        finally
        {
            File.Delete(settingsFile);
            Dispose();
            _controls.Clear();
            device.Dispose();
        }
    }

    [Fact]
    public void ARefusedConnectionFailsTheInitializationWhileAnUnusedSamplerCountsAsOnlineAndReady()
    {
        // No demo and no HS-10 configured on the link: the controller cannot connect.
        HS10ConfigData refused = DemoConfig();
        refused.IsDemoMode.UpdateByBoolValue(false);
        var control = new HS10ControlIF();
        _controls.Add(control);
        control.SetConfigSettings(refused.GetXmlValue());
        // With demo mode off and no listener, InitializeDevice throws, and a later sequence
        // download is refused as not connected.
        Assert.Throws<UCControlException>(() => control.InitializeDevice());
        var error = Assert.Throws<UCControlException>(() =>
            control.DownloadSequence(new UCSequence("S", new List<IUCSequenceEntry> { Entry(1, "3", 1.0, "CalvetixHS10_Line1") })));
        Assert.Contains("not connected", error.Message);

        HS10ConfigData unused = DemoConfig();
        unused.IsDemoMode.UpdateByBoolValue(false);
        // UsingHS off: initialization succeeds without any link, and the sampler reports online,
        // ready and initialized.
        unused.UsingHS.UpdateByBoolValue(false);
        var states = new List<EDeviceConnectionStates>();
        var idle = new HS10ControlIF();
        _controls.Add(idle);
        idle.SetDeviceConnectionState += state => states.Add(state);
        idle.SetConfigSettings(unused.GetXmlValue());
        idle.InitializeDevice();
        Assert.Equal(EDeviceConnectionStates.eOnline, states.Last());
        Assert.Equal(EDeviceReadyForInjection.eDeviceReady, idle.IsDeviceReadyForInjection());
        Assert.True(idle.IsDeviceInitializedForRun());
    }
}
