/*
 * Exercises the HS-20 sampler driver end to end from xUnit: auto configuration, the control IF's
 * connection, status polling and direct commands, the process IF's method and sequence checks, and
 * the configuration, method, status and system check screens. Demo-mode tests need no network. Two
 * tests point the controller at an HS20StandIn listener on a loopback port, by writing a
 * connection settings file beside the driver assembly, and script its replies per command code.
 * Every control a test creates goes into _controls, so Dispose, which xUnit calls after each test,
 * tears it down. Ok and Property build the binary reply bodies, and WaitFor polls for values the
 * driver's status thread fills in later.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.HS20;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.HS20DirectControl;
using Calvetix.GCDriver.HS20Method;
using Calvetix.GCDriver.HS20Status;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

// The HS-20 module (part 124): auto configuration and the configuration IF, the method through the
// process IF, status and direct control through the control IF on the demo HS-20 (HS20CtrlNET) or
// an HS-20 stand-in on 127.0.0.1, the generic IF, and the configuration, method and status screens.
[Collection("GC NLog configuration")]
public class GCDriverHS20Tests : IDisposable
{
    // A plain HS-20 on 127.0.0.1: it keeps the controller's frames (code, 0, length, payload) and
    // answers each with what Replies gives for the code (result and values), else result 0 alone.
    private sealed class HS20StandIn : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS pick a free port, which Port reads back after Start so the settings
        /// file can name it.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Every frame received, across all connections, in arrival order; it is concurrent because
        /// the serving thread adds to it while the test reads it.
        /// </summary>
        public readonly ConcurrentQueue<KeyValuePair<ushort, byte[]>> Requests = new ConcurrentQueue<KeyValuePair<ushort, byte[]>>();
        /// <summary>
        /// Scripted reply per command code. Each function gets a reader over the request payload,
        /// so it can answer by argument, and returns the body to send back. A test may swap an
        /// entry while the link is up.
        /// </summary>
        public readonly ConcurrentDictionary<ushort, Func<BinaryReader, byte[]>> Replies = new ConcurrentDictionary<ushort, Func<BinaryReader, byte[]>>();

        public HS20StandIn()
        {
            _listener.Start();
            // A background thread so a test that ends with the accept loop still blocked cannot
            // keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Each call builds fresh readers over the stored payloads, so a test can read the same
        /// request more than once.
        /// </summary>
        public BinaryReader[] Received(ushort code)
        {
            return Requests.Where(r => r.Key == code).Select(r => new BinaryReader(new MemoryStream(r.Value))).ToArray();
        }

        private void Serve()
        {
            while (true)
            {
                Socket client;
                try
                {
                    // Once Dispose stops the listener, this throws and the thread returns. That is
                    // the only way the loop ends.
                    client = _listener.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                // One controller at a time. When its connection fails, the socket is disposed and
                // the loop goes back to accept the next one, such as a reconnect after auto
                // configuration.
                using (client)
                {
                    try
                    {
                        var stream = new NetworkStream(client);
                        var reader = new BinaryReader(stream);
                        while (true)
                        {
                            // Header layout: a ushort command code, a ushort that is read and
                            // ignored, then a uint payload length. The reply below uses the same
                            // layout with 0 in the second field.
                            ushort code = reader.ReadUInt16();
                            reader.ReadUInt16();
                            byte[] payload = reader.ReadBytes((int)reader.ReadUInt32());
                            Requests.Enqueue(new KeyValuePair<ushort, byte[]>(code, payload));
                            Func<BinaryReader, byte[]> reply;
                            // An unscripted code gets Ok(), a 4-byte zero result with no values. A
                            // reply function that throws ends up in the catch below, which drops
                            // the connection; the link-loss test relies on this.
                            byte[] body = Replies.TryGetValue(code, out reply) ? reply(new BinaryReader(new MemoryStream(payload))) : Ok();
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
    /// Command codes as they appear in the frame header. They key Replies and filter Received.
    /// </summary>
    private const ushort Connect = 2, GetStatus = 5, GetInstProperty = 6, SetInstProperty = 7, IsHeaterOn = 9,
        SetCounterThreshold = 14, GetError = 15, GetSystemStatus = 19, CanStartBatch = 23, IsBatchRunning = 24,
        GetSystemCheckStatus = 28;
    /// <summary>
    /// Sent alone as the result of a GetInstProperty reply when the requested property id is
    /// unknown, with no value after it.
    /// </summary>
    private const int E_INVALIDARG = unchecked((int)0x80070057);

    /// <summary>
    /// Filled by Initialized and by tests that build a control themselves, so a failing test still
    /// releases its controls.
    /// </summary>
    private readonly List<HS20ControlIF> _controls = new List<HS20ControlIF>();

    /// <summary>
    /// Called by xUnit after each test, and also by the networked tests in their finally blocks.
    /// Clearing the list makes the second call do nothing.
    /// </summary>
    public void Dispose()
    {
        _controls.ForEach(c => c.Dispose());
        _controls.Clear();
    }

    // Result 0, then the values: byte[] as a length-prefixed record, the rest as BinaryWriter writes them.
    private static byte[] Ok(params object[] values)
    {
        var stream = new MemoryStream();
        var writer = new BinaryWriter(stream);
        // The leading Int32 0 is the result code the controller reads first.
        writer.Write(0);
        // dynamic makes BinaryWriter.Write bind to the runtime type's overload. Ok((uint)x, 0u)
        // writes two 4-byte uints, and Ok(0) writes an Int32. Ok(new byte[10]) gives 4 result
        // bytes, a 4-byte length of 10, then the 10 bytes: 18 bytes in all.
        foreach (dynamic value in values)
        {
            if (value is byte[])
            {
                writer.Write(((byte[])value).Length);
            }
            writer.Write(value);
        }
        return stream.ToArray();
    }

    // A property value as the controller passes it: its TypeCode, then the string or the number.
    private static byte[] Property(object value)
    {
        var stream = new MemoryStream();
        var writer = new BinaryWriter(stream);
        writer.Write(0);
        // TypeCode is sent as one byte. (ushort)30 goes out as TypeCode.UInt16 followed by 30
        // widened to an 8-byte Int64; a string goes out as String followed by BinaryWriter's
        // length-prefixed string.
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

    private static HS20ConfigData DemoConfig()
    {
        // Demo mode with the Trap model and GC-A as the associated GC. The tests build names such
        // as the trigger key SoftwareTrigger_GC-A_HS20-DEMO from these values.
        var config = new HS20ConfigData(true);
        config.SerialNo.UpdateByStringValue("HS20-DEMO");
        config.IsDemoMode.UpdateByBoolValue(true);
        config.ModelType.Update(HS20InstType.Trap);
        config.AssociatedGC.UpdateByStringValue("GC-A");
        // Called after the model changes; the status screen test calls it again after switching
        // the model.
        config.UpdateMetaData();
        return config;
    }

    private HS20ControlIF Initialized(HS20ConfigData config)
    {
        var control = new HS20ControlIF();
        // Registered before SetConfigSettings and InitializeDevice so that Dispose still reaches
        // the control if either call throws.
        _controls.Add(control);
        control.SetConfigSettings(config.GetXmlValue());
        control.InitializeDevice();
        return control;
    }

    /// <summary>
    /// Reads the control's status snapshot as XML. Elements are looked up by name, and
    /// Element(...).Value throws NullReferenceException if a name is absent.
    /// </summary>
    private static XElement Status(HS20ControlIF control)
    {
        string xml;
        control.GetDeviceStatus(out xml);
        return XElement.Parse(xml);
    }

    private static string StatusValue(HS20ControlIF control, string element)
    {
        return Status(control).Element(element).Value;
    }

    // The status thread reads the sampler once a second.
    private static void WaitFor(Func<bool> condition)
    {
        // Checks up to 100 times with 100 ms sleeps, about 10 seconds, enough for several status
        // reads at once a second.
        for (int i = 0; i < 100 && !condition(); i++)
        {
            Thread.Sleep(100);
        }
        // The condition is evaluated once more, so a value that arrives during the last sleep
        // still passes.
        Assert.True(condition(), "condition not reached");
    }

    // As the status screen does: the provider's command, with its argument changed when given, as XML.
    private static string CommandXml(string id, IValueAbstruct arg = null)
    {
        // Single throws unless the id occurs exactly once. The cast below throws if the command
        // takes no argument.
        ICommand command = new HS20CommandProvider(true).GetCommandCollection().Single(c => c.GetID() == id);
        return arg == null ? command.CreateXML() : ((ICommandWithArg)command).CreateChangedByArg(arg).CreateXML();
    }

    /// <summary>
    /// Depth-first and pre-order: each child comes before its own descendants. The root itself is
    /// never included.
    /// </summary>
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

    // ---- jobs ----

    [Fact]
    public void AutoConfigurationReadsTheSamplerAndTheControlIFWritesItsConfiguration()
    {
        // The reply table below answers the queries the controller makes during auto configuration
        // and initialization.
        var device = new HS20StandIn();
        string settingsFile = Path.Combine(Path.GetDirectoryName(typeof(HS20Ctrl).Assembly.Location), "Calvetix.HS20Driver.ConnectionSettings.xml");
        File.WriteAllText(settingsFile, "<ConnectionSettings><IPAddress>127.0.0.1</IPAddress><PortNo>" + device.Port + "</PortNo></ConnectionSettings>");
        var properties = new Dictionary<uint, object>
        {
            { (uint)InstPropertyID.kSERIAL_NO, "HS20-0042" }, { (uint)InstPropertyID.kROM_VER, "1.10" },
            { (uint)InstPropertyID.kSAMPLE_LOOP, (ushort)30 }, { (uint)InstPropertyID.kALARM, (ushort)1 },
        };
        device.Replies[GetInstProperty] = r =>
        {
            object value;
            // The request payload starts with the uint property id. A known id returns the typed
            // value; an unknown one returns only the error result.
            return properties.TryGetValue(r.ReadUInt32(), out value) ? Property(value) : BitConverter.GetBytes(E_INVALIDARG);
        };
        var instStatus = new byte[740];
        // The model type goes at offset 0 and the transfer type at offset 4 of the status block;
        // the asserts below check that both come back as Trap and Long.
        BitConverter.GetBytes((ushort)HS20InstType.Trap).CopyTo(instStatus, 0);
        BitConverter.GetBytes((ushort)HS20TransferType.Long).CopyTo(instStatus, 4);
        // Two length-prefixed records follow the result: the status block and a 512-byte zero
        // block.
        device.Replies[GetStatus] = r => Ok(instStatus, new byte[512]);
        device.Replies[GetSystemStatus] = r => Ok((uint)SystemStatusID.HeaterOff, 0u);
        device.Replies[IsHeaterOn] = r => Ok(0);
        device.Replies[GetSystemCheckStatus] = r => Ok(new byte[10]);
        device.Replies[IsBatchRunning] = r => Ok(0);
        device.Replies[GetError] = r => Ok(0, new byte[0]);
        try
        {
            var info = new HS20AutoConfigInfo();
            info.SerialNo.UpdateByStringValue("HS20-0042");
            var autoConfig = new HS20AutoConfigIF();
            autoConfig.SetAutoConfigInfo(info.GetXmlValue());
            string[] ids, settings;
            // The device id and the settings XML come back as parallel arrays; Single below also
            // checks that exactly one device was found.
            autoConfig.GetDeviceInformation(out ids, out settings);

            var config = new HS20ConfigData(true);
            config.UpdateByXML(settings.Single());
            Assert.Equal(new[] { "02" }, ids);
            Assert.Equal(new[] { "HS20-0042", "1.10" }, new[] { config.SerialNo.GetStringValue(), config.ROMVer.GetStringValue() });
            // The sampler reported the loop as the UInt16 30, and the configuration is expected to
            // hold 3.0.
            Assert.Equal(3.0, config.SampleLoop.GetDoubleValue());
            Assert.Equal(HS20InstType.Trap, config.ModelType.GetEnumValue<HS20InstType>());
            Assert.True(config.AlarmOn.GetBoolValue());
            // The transfer line comes from offset 4 of the status block, not from a property
            // reply.
            Assert.Equal(EExtHSSTransferLineType.Long, autoConfig.GetTransferLine());

            var configIF = new HS20ConfigIF();
            // The settings string from auto configuration must load straight into the config IF,
            // and its formatted text must show the serial number.
            configIF.SetConfigSettings(settings.Single());
            Assert.Contains("HS20-0042", configIF.FormatConfigSettings());

            // These two edits are local. The asserts after Initialized check that they reach the
            // sampler as a counter threshold and a property write.
            config.SystemCheck.NeedleTimes.UpdateByIntValue(1234);
            config.AlarmOn.UpdateByBoolValue(false);
            Initialized(config);

            // Last, because the queue also holds the Connect made during auto configuration. The
            // Connect payload is the serial number as a string.
            Assert.Equal("HS20-0042", device.Received(Connect).Last().ReadString());
            // Each SetCounterThreshold payload is a ushort counter id then a uint threshold.
            // ToDictionary throws if one counter id appears twice.
            var thresholds = device.Received(SetCounterThreshold).ToDictionary(r => (CounterID)r.ReadUInt16(), r => r.ReadUInt32());
            Assert.Equal(1234u, thresholds[CounterID.Needle]);
            // The uint property id is consumed first, so the reader that matches continues at the
            // typed value: a UInt16 TypeCode byte, then an Int64 of 0 for AlarmOn false.
            var alarm = device.Received(SetInstProperty).Single(r => r.ReadUInt32() == (uint)InstPropertyID.kALARM);
            Assert.Equal((byte)TypeCode.UInt16, alarm.ReadByte());
            Assert.Equal(0L, alarm.ReadInt64());
        }
        finally
        {
            // Order matters: the settings file is deleted first, then the controls close their
            // links, and only then does the listener stop accepting.
            File.Delete(settingsFile);
            Dispose();
            device.Dispose();
        }
    }

    [Fact]
    public void StatusOfTheDemoSamplerIsDecodedAndTheHostIsToldItIsOnline()
    {
        var states = new List<EDeviceConnectionStates>();
        var control = new HS20ControlIF();
        _controls.Add(control);
        // Records every connection state the control reports, so the final state can be checked
        // after initialization.
        control.SetDeviceConnectionState += state => states.Add(state);
        control.SetConfigSettings(DemoConfig().GetXmlValue());
        control.InitializeDevice();

        // TrapStatus appears only after the status thread has read the demo sampler at least once,
        // so this wait comes before the other reads.
        WaitFor(() => StatusValue(control, "TrapStatus") == "Waiting");
        XElement status = Status(control);
        Assert.Equal("HeaterOff", status.Element("HS20StatusSummary").Value);
        Assert.Equal("Off", status.Element("HeaterState").Value);
        Assert.Equal(EDeviceConnectionStates.eOnline, states.Last());
        // With the heater off, the demo sampler reports not ready, unlike the heater-on test
        // below.
        Assert.Equal(EDeviceReadyForInjection.eDeviceNotReady, control.IsDeviceReadyForInjection());
    }

    [Fact]
    public void DirectControlCommandsReachTheSamplerThroughTheControlIFAndTheGenericIF()
    {
        HS20ControlIF control = Initialized(DemoConfig());
        IUCGenericItemBase item;
        // The silent generic IF hands out the heater-on item, whose request travels through the
        // event wired below into the control's DoRequestResponse.
        new HS20SilentGenericIF().GetItem(HS20CommandProvider.ID_HEATERON, out item);
        string response = null;
        ((IUCGenericIFCommonControlEvents)item).RequestResponse += xml => control.DoRequestResponse(xml, out response);

        ((IUCGenericItemAction)item).Execute();
        // The set-temperature command is sent as provider XML with its argument changed to 150.
        control.DoDirectControl(CommandXml(HS20CommandProvider.ID_SET_OVETN_TEMP, new DoubleValue(HS20CommandProvider.ID_SET_OVETN_TEMP, 150)));

        Assert.False(string.IsNullOrEmpty(response));
        // The setting shows up in status only after a poll, so the wait comes before the monitor
        // and summary checks.
        WaitFor(() => StatusValue(control, "OvenTempSettings") == "150");
        XElement status = Status(control);
        Assert.Equal("On", status.Element("HeaterState").Value);
        Assert.Equal("150", status.Element("OvenTempMonitor").Value);
        Assert.Equal("Ready", status.Element("HS20StatusSummary").Value);
        // Heater on at 150 makes the demo sampler Ready and ready for injection.
        Assert.Equal(EDeviceReadyForInjection.eDeviceReady, control.IsDeviceReadyForInjection());
    }

    [Fact]
    public void AHeadspaceMethodIsBuiltAndValidatedThroughTheProcessIF()
    {
        HS20ConfigData config = DemoConfig();
        var process = new HS20ProcessIF();
        process.SetConfigSettings(config.GetXmlValue());
        // The method is built from the configuration, so limits that depend on it, such as the
        // vial range, apply.
        var method = new HS20MethodData(config);
        method.OvenTemp.UpdateByDoubleValue(120);
        method.ThermostaticTime.UpdateByDoubleValue(12.5);
        process.SetMethodSettings(method.GetXmlValue());

        Assert.True(process.ValidateEntireMethod());
        string report = process.FormatMethodSettings();
        // The report shows the oven temperature with one decimal and the thermostatic time with
        // two.
        Assert.Contains("120.0", report);
        Assert.Contains("12.50", report);
        string error;
        Assert.True(process.ValidateVial("CalvetixHS20_Line1", "90", out error));
        // Vial 90 is accepted and 91 is rejected; the error text gives the allowed range 1-90.
        Assert.False(process.ValidateVial("CalvetixHS20_Line1", "91", out error));
        Assert.Equal("1-90", error);

        // One sequence line using method 1, vial 3 and 10.0 on Line1; the method is added under
        // that id right after.
        process.SetSequence(new UCSequence("S", new List<IUCSequenceEntry> { Entry(1, "3", 10.0, "CalvetixHS20_Line1") }));
        process.AddMethodSettings(1, method.GetXmlValue());
        IUCSequenceErrors errors;
        Assert.Equal(ESequenceValidationResult.Success, process.ValidateSequence(out errors));

        method.OvenTemp.UpdateByDoubleValue(301);
        process.SetMethodSettings(method.GetXmlValue());
        // At 301 only OvenTemp fails, and ValidateEntireMethod then reports false as well.
        Assert.Equal(new[] { "OvenTemp" }, process.ValidateMethod().Select(e => e.ID));
        Assert.False(process.ValidateEntireMethod());
    }

    [Fact]
    public void ConfigurationMethodAndStatusScreensShowTheirData()
    {
        HS20ConfigData config = DemoConfig();
        // SampleLoop is set to 3 here. The method and status data below are also built from this
        // configuration.
        config.SampleLoop.UpdateByDoubleValue(3);
        var method = new HS20MethodData(config);
        method.OvenTemp.UpdateByDoubleValue(123);
        var status = new HS20StatusData(config);
        status.OvenTempMonitor.UpdateByDoubleValue(99);
        status.HS20StatusSummary.Update(SystemStatusID.Ready);

        using (var form = new Form())
        {
            var configUI = new HS20ConfigUI();
            configUI.SetConfigSettings(config.GetXmlValue());
            var methodUI = new HS20MethodUI();
            methodUI.SetConfigSettings(config.GetXmlValue());
            methodUI.SetMethodSettings(method.GetXmlValue());
            var statusUI = new HS20StatusUI();
            statusUI.UpdateConfig(config.GetXmlValue());
            statusUI.UpdateStatus(status.GetXmlValue());
            form.Controls.AddRange(new Control[] { configUI, methodUI, statusUI });
            // The form has to be shown so the controls are created and laid out; DoEvents runs
            // pending window messages before their texts are read.
            form.Show();
            Application.DoEvents();

            // All<Control> walks the whole tree, so each value is found wherever the screen nests
            // it.
            Assert.Contains(All<Control>(configUI), c => c.Text == "HS20-DEMO");
            Assert.Contains(All<Control>(methodUI), c => c.Text == "123.0");
            Assert.Contains(All<Control>(statusUI), c => c.Text == "99.0");
        }
    }

    // ---- rules ----

    private sealed class ParentConfig : IParentConfigHSS
    {
        /// <summary>
        /// One string per notification, in call order, so a test can compare the exact sequence.
        /// </summary>
        public readonly List<string> Notices = new List<string>();

        public void NotifyTransferLineType(EExtHSSTransferLineType transferLineType)
        {
            Notices.Add("TransferLine " + transferLineType);
        }

        public void NotifyNeedleCheckGasPressure(bool enabled, double pressure)
        {
            Notices.Add("NeedleCheck " + enabled + " " + pressure);
        }

        public void NotifyAPCPurpose(EExtAPCPort apcPort, EExtAPCPurpose apcPurpose)
        {
            // Purpose is written before port, as in "HSS_Vial APC1".
            Notices.Add(apcPurpose + " " + apcPort);
        }
    }

    private static UCInjectionInfo Injection(string vial, double volume)
    {
        // A single injection of the given vial and volume on the CalvetixHS20_Line1 injector, with
        // the volume marked as specified.
        return new UCInjectionInfo { Injectors = new IUCInjectorType[] { new UCInjectorType(new UCInjectionType(vial, volume) { VolumeSpecified = true }, "CalvetixHS20_Line1") } };
    }

    [Fact]
    public void ARunTriggersTheGCOnTheInjectionLineAndABlankRunTriggersNothing()
    {
        var logs = new List<string>();
        HS20ConfigData config = DemoConfig();
        HS20ControlIF control = Initialized(config);
        // The list is locked both here and in the WaitFor read below, so a log event raised off
        // the test thread cannot race the check.
        control.LogError += (code, message, en) => { lock (logs) logs.Add(en); };
        // The heater is switched on and the sampler waited on until Ready, before any run starts.
        control.DoDirectControl(CommandXml(HS20CommandProvider.ID_HEATERON));
        WaitFor(() => StatusValue(control, "HS20StatusSummary") == "Ready");

        // A system check that is only ready to start does not hold the method back.
        control.DownloadSettings(new HS20MethodData(config).GetXmlValue(), UCDownloadInformarion.ForNormalRun());
        // The download and run initialization use the same demo control that was made Ready above.
        control.InitializeDeviceForRun(null);
        control.PerformInjection(Injection("3", 10.0));

        EExtInjectOperation operation;
        // The key joins the associated GC (GC-A) and the serial number (HS20-DEMO) from
        // DemoConfig. An injection on Line1 is stored as InjectLine1.
        Assert.True(new ExtRunTriggerData().TryReadEntry("SoftwareTrigger_GC-A_HS20-DEMO", out operation));
        Assert.Equal(EExtInjectOperation.InjectLine1, operation);
        WaitFor(() => control.IsDeviceRunComplete());
        WaitFor(() => { lock (logs) return logs.Any(l => l.Contains("Vial pressure is (3) kpa")); });

        // Closes the first run before the next injection.
        control.AcquisitionIsComplete();
        // A volume of 0.0 is a blank run. The same trigger entry is then rewritten as NoOperation.
        control.PerformInjection(Injection("4", 0.0));
        Assert.True(new ExtRunTriggerData().TryReadEntry("SoftwareTrigger_GC-A_HS20-DEMO", out operation));
        Assert.Equal(EExtInjectOperation.NoOperation, operation);
    }

    [Fact]
    public void WithoutTheSamplerInUseTheRunGoesOnWithoutIt()
    {
        HS20ConfigData config = DemoConfig();
        // With the sampler not in use, the run proceeds even though InitializeDeviceForRun is
        // never called. The overlap setting does not take effect either: the mode below stays
        // normal.
        config.UsingHS.UpdateByBoolValue(false);
        config.EnableOverlapInjection.UpdateByBoolValue(true);
        var states = new List<EDeviceConnectionStates>();
        var control = new HS20ControlIF();
        _controls.Add(control);
        control.SetDeviceConnectionState += state => states.Add(state);
        control.SetConfigSettings(config.GetXmlValue());

        // No connection is made with the sampler off, yet the control still reports online,
        // initialized and ready.
        control.InitializeDevice();
        control.DownloadSettings(new HS20MethodData(config).GetXmlValue(), UCDownloadInformarion.ForNormalRun());
        control.PerformInjection(Injection("3", 10.0));

        Assert.Equal(EDeviceConnectionStates.eOnline, states.Last());
        Assert.True(control.IsDeviceInitializedForRun());
        Assert.Equal(EDeviceReadyForInjection.eDeviceReady, control.IsDeviceReadyForInjection());
        var configIF = new HS20ConfigIF();
        configIF.SetConfigSettings(config.GetXmlValue());
        ESequenceProcessModes supported, preset;
        bool normal;
        configIF.GetSequenceProcessingMode(out supported, out preset, out normal);
        // Contrast with the configuration IF test, where overlap is also enabled but the sampler
        // is in use and the mode becomes eNextSampleOverlap.
        Assert.Equal(new object[] { ESequenceProcessModes.eNormalSequence, ESequenceProcessModes.eNormalSequence, true }, new object[] { supported, preset, normal });
    }

    [Fact]
    public void ASamplerThatCannotBeReachedFailsInitializationAndAutoConfiguration()
    {
        // Not demo mode, and no settings file is written, so there is no sampler to connect to.
        var config = new HS20ConfigData(true);
        config.SerialNo.UpdateByStringValue("HS20-0099");
        var control = new HS20ControlIF();
        _controls.Add(control);
        control.SetConfigSettings(config.GetXmlValue());

        var error = Assert.Throws<UCControlException>(() => control.InitializeDevice());
        Assert.Contains("failed to connect", error.Message);
        // The action code asks the host to log the error and abort the sequence.
        Assert.Equal(UCControlException.UCActions.LogAndAbortSequence, error.ActionCode);

        var autoConfig = new HS20AutoConfigIF();
        string[] ids, settings;
        // Fails both before any auto configuration info is set and after a serial number is given.
        Assert.Throws<UCControlException>(() => autoConfig.GetDeviceInformation(out ids, out settings));
        var info = new HS20AutoConfigInfo();
        info.SerialNo.UpdateByStringValue("HS20-0099");
        autoConfig.SetAutoConfigInfo(info.GetXmlValue());
        Assert.Throws<UCControlException>(() => autoConfig.GetDeviceInformation(out ids, out settings));
    }

    [Fact]
    public void ASamplerWhoseLinkIsLostIsNeitherInitializedNorReadyAndTakesNoMethod()
    {
        var device = new HS20StandIn();
        string settingsFile = Path.Combine(Path.GetDirectoryName(typeof(HS20Ctrl).Assembly.Location), "Calvetix.HS20Driver.ConnectionSettings.xml");
        File.WriteAllText(settingsFile, "<ConnectionSettings><IPAddress>127.0.0.1</IPAddress><PortNo>" + device.Port + "</PortNo></ConnectionSettings>");
        device.Replies[GetInstProperty] = r => Property("HS20-0042");
        // All-zero status blocks are enough to get through initialization here. GetSystemStatus
        // reports Ready.
        device.Replies[GetStatus] = r => Ok(new byte[740], new byte[512]);
        device.Replies[GetSystemStatus] = r => Ok((uint)SystemStatusID.Ready, 0u);
        device.Replies[IsHeaterOn] = r => Ok(0);
        device.Replies[GetSystemCheckStatus] = r => Ok(new byte[10]);
        device.Replies[IsBatchRunning] = r => Ok(0);
        device.Replies[GetError] = r => Ok(0, new byte[0]);
        try
        {
            HS20ConfigData config = DemoConfig();
            // Demo mode is off so the control connects to the listener instead of the demo
            // sampler.
            config.IsDemoMode.UpdateByBoolValue(false);
            var states = new List<EDeviceConnectionStates>();
            var control = new HS20ControlIF();
            _controls.Add(control);
            control.SetDeviceConnectionState += state => states.Add(state);
            control.SetConfigSettings(config.GetXmlValue());
            control.InitializeDevice();
            // The control is put in full sequence mode with two lines queued, so the link is lost
            // while lines remain.
            control.StartFullSequenceMode();
            control.AddMethodSettings(1, new HS20MethodData(config).GetXmlValue(), "M1");
            control.DownloadSequence(new UCSequence("S", new List<IUCSequenceEntry> { Entry(1, "3", 10.0, "CalvetixHS20_Line1"), Entry(1, "4", 10.0, "CalvetixHS20_Line1") }));

            // The sampler hangs up at the next status poll; the driver tears its controller down.
            device.Replies[GetStatus] = r => { throw new IOException("link lost"); };
            // The controller object is private. Reflection lets the test wait until the driver has
            // cleared it after the link breaks.
            var controller = typeof(HS20ControlIF).GetField("_hs20Ctrl", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // The reply's IOException makes the listener's catch close the socket, and the control
            // is expected to drop its controller when the status read fails.
            WaitFor(() => controller.GetValue(control) == null);
            // The host ends the sequence with lines left; the next run is a single run again.
            control.EndFullSequenceMode(ESequenceModeEndReason.SequenceAborted);

            // After the teardown, the last reported state is offline and the control is neither
            // initialized nor ready.
            Assert.Equal(EDeviceConnectionStates.eOffline, states.Last());
            Assert.False(control.IsDeviceInitializedForRun());
            Assert.Equal(EDeviceReadyForInjection.eDeviceNotReady, control.IsDeviceReadyForInjection());
            // A method download on the dropped link throws, and the message says the sampler is
            // not connected.
            var error = Assert.Throws<UCControlException>(() => control.DownloadSettings(new HS20MethodData(config).GetXmlValue(), UCDownloadInformarion.ForNormalRun()));
            Assert.Contains("not connected", error.Message);
        }
        finally
        {
            File.Delete(settingsFile);
            Dispose();
            device.Dispose();
        }
    }

    [Fact]
    public void TheConfigurationIFReportsOverlapPressureDigitsAndThresholdSwitchesAsOneChange()
    {
        HS20ConfigData config = DemoConfig();
        // The old XML is captured before the three edits, so the audit trail covers all of them.
        string oldXml = config.GetXmlValue();
        config.PressThresholdType.Update(EThresholdType.Percent);
        config.EnableOverlapInjection.UpdateByBoolValue(true);
        config.PressureUnit.Update(Calvetix.GCDriver.Unit.EPressureUnit.Psi);
        var configIF = new HS20ConfigIF();

        // The trail is one line per change, separated by '\n'.
        string[] trail = configIF.GetConfigAuditTrail(oldXml, config.GetXmlValue()).Split('\n');
        // Switching the threshold type from kPa to % is reported as a single value change, not a
        // deletion plus an addition.
        Assert.Contains("Pressure threshold (value) was changed from 100 kPa to 80 %", trail);
        Assert.DoesNotContain(trail, line => line.Contains("was deleted"));

        configIF.SetConfigSettings(config.GetXmlValue());
        ESequenceProcessModes supported, preset;
        bool normal;
        configIF.GetSequenceProcessingMode(out supported, out preset, out normal);
        // Overlap enabled with the sampler in use: supported and preset mode are both
        // eNextSampleOverlap, and normal is false.
        Assert.Equal(new object[] { ESequenceProcessModes.eNextSampleOverlap, ESequenceProcessModes.eNextSampleOverlap, false }, new object[] { supported, preset, normal });
        // Psi values show two digits and kPa values one.
        Assert.Equal(2, configIF.GetPressureUnitDigits());
        config.PressureUnit.Update(Calvetix.GCDriver.Unit.EPressureUnit.Kpa);
        configIF.SetConfigSettings(config.GetXmlValue());
        Assert.Equal(1, configIF.GetPressureUnitDigits());
    }

    [Fact]
    public void TheConfigurationIFHandsTheDriverTheSamplersConfigAndInjectorResources()
    {
        HS20ConfigData config = DemoConfig();
        config.SampleLoop.UpdateByDoubleValue(3);
        var configIF = new HS20ConfigIF();
        configIF.SetConfigSettings(config.GetXmlValue());
        Calvetix.UniversalControl.ResourceInterfaces.IUCResources configRes, injectorRes;
        Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue serialNo, loopVolume;

        // As the HS20 driver reads them: the config IF as resources provider, "config" and "injector".
        configIF.GetResourceInterface("config", out configRes);
        // Two resource groups are looked up by name: "config" for the serial number and "injector"
        // for the loop volume.
        configIF.GetResourceInterface("injector", out injectorRes);

        Assert.Equal(Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK, configRes.GetResourceProperty("SerialNo", out serialNo).ResourceResult);
        Assert.Equal("HS20-DEMO", ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString)serialNo).Value);
        Assert.Equal(Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK, injectorRes.GetResourceProperty("LoopVolume", out loopVolume).ResourceResult);
        // LoopVolume carries the SampleLoop value 3 set above.
        Assert.Equal(3, ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)loopVolume).Value);
    }

    [Fact]
    public void TheConfigurationScreenTakesTheGCsSettingsAndPassesTheSamplersOnes()
    {
        HS20ConfigData config = DemoConfig();
        config.TransferLine.Update(HS20TransferType.Long);
        config.VentAPC.Update(HS20APCPort.Apc1);
        config.DryPurgeAPC.Update(HS20APCPort.Apc2);
        config.SystemCheck.NeedleCheckPressure.UpdateByDoubleValue(60);
        var parent = new ParentConfig();
        using (var form = new Form())
        {
            var configUI = new HS20ConfigUI();
            form.Controls.Add(configUI);
            // The settings are loaded after the control is added to the form and before it is
            // shown, as a host screen would do.
            configUI.SetConfigSettings(config.GetXmlValue());
            form.Show();

            // The GC's pressure unit replaces the sampler's one; the XML read back below holds
            // Bar.
            configUI.NotifySystemPressureUnit(EExtPressureUnit.Bar);
            // APC1 is listed twice. The resulting range, "None, Apc1, Apc3", lists it once and
            // adds None first.
            configUI.NotifyPossibleAPCPort(new List<EExtAPCPort> { EExtAPCPort.APC1, EExtAPCPort.APC3, EExtAPCPort.APC1 });
            // Pushes the sampler's transfer line, vent and dry-purge ports and needle check
            // pressure to the parent, in the order the Notices assertion expects.
            configUI.SetParametersTo(parent);
            // With ROM serial number editing enabled, the serial number field is no longer
            // read-only.
            configUI.SetEnableRomSN(true);
            string xml;
            configUI.GetConfigSettings(out xml);

            Assert.Equal(new[] { "TransferLine Long", "HSS_Vial APC1", "HSS_DryPurge APC2", "NeedleCheck True 60" }, parent.Notices);
            var settings = XElement.Parse(xml);
            Assert.Equal("Bar", settings.Element("PressureUnit").Value);
            Assert.Equal("None, Apc1, Apc3", settings.Element("PossibleAPCRange").Value);
            var serialNo = All<StringUI>(configUI).Single(c => c.ID == HS20ConfigData.SERIAL_NO_ID);
            Assert.False(serialNo.ReadOnly);
        }
    }

    [Fact]
    public void TheStatusScreenShowsTheTrapOnlyForTrapModelsAndBlanksValuesWhileDisconnected()
    {
        // The same screen is built for both models so the trap indicator's visibility can be
        // compared.
        foreach (HS20InstType model in new[] { HS20InstType.Loop, HS20InstType.Trap })
        {
            HS20ConfigData config = DemoConfig();
            config.ModelType.Update(model);
            config.UpdateMetaData();
            var status = new HS20StatusData(config);
            status.OvenTempMonitor.UpdateByDoubleValue(99);
            var vials = status.VialStatus.OfType<HS20VialStatus>().ToList();
            vials[0].UpdateByStatus(new HS20BatchActionStatus { BatchLineNumber = 1, VialNumber = 3, ActionPhase = BatchActionPhase.Equilib });
            vials[1].UpdateByStatus(new HS20BatchActionStatus { BatchLineNumber = 2, VialNumber = 5, ActionPhase = BatchActionPhase.Inject });
            // NotConnected makes the screen blank measured values such as the 99 oven temperature,
            // while the vial text stays visible.
            status.HS20StatusSummary.Update(SystemStatusID.NotConnected);
            using (var form = new Form())
            {
                var statusUI = new HS20StatusUI();
                form.Controls.Add(statusUI);
                statusUI.UpdateConfig(config.GetXmlValue());
                statusUI.UpdateStatus(status.GetXmlValue());
                // Detail mode is set before the form is shown, so the trap indicator is created in
                // the tree that All searches.
                statusUI.SetUIMode(EExtUIContentsMode.Detail, EExtUISizeMode.Small);
                form.Show();
                Application.DoEvents();

                // Single also checks that exactly one trap indicator exists for either model.
                Assert.Equal(model == HS20InstType.Trap, All<IndicateControlHSTrapUI>(statusUI).Single().Visible);
                Assert.Contains(All<Control>(statusUI), c => c.Text == "3 ,5");
                Assert.DoesNotContain(All<Control>(statusUI), c => c.Text == "99.0");
                Assert.False(statusUI.GetConnetion());
            }
        }
    }

    [Fact]
    public void TheSystemCheckPageShowsTheNeedleCheckPressureInTheSystemPressureUnit()
    {
        HS20ConfigData config = DemoConfig();
        config.PressureUnit.Update(Calvetix.GCDriver.Unit.EPressureUnit.Kpa);
        // The needle is checked with the gas of the vent port.
        config.VentAPC.Update(HS20APCPort.Apc1);
        using (var form = new Form())
        {
            // The page is built from a view model the factory makes from the configuration, not
            // from XML.
            var page = new HS20ConfigUIContents_SystemCheck(new HS20ConfigViewModelFactory().Create(config));
            form.Controls.Add(page);
            form.Show();

            var reference = All<ReferencePressureUI>(page).Single();
            Assert.True(reference.Visible);
            // The reference pressure is shown in brackets in the system's kPa unit, with one
            // decimal.
            Assert.Equal("(344.7 kPa)", reference.DisplayString);
        }
    }

    [Fact]
    public void TheGenericIFsSystemCheckWindowSendsItsCheckToTheSampler()
    {
        HS20ControlIF control = Initialized(DemoConfig());
        IUCGenericItemBase[] items;
        // The system check item comes from the full generic IF, and OfType with Single requires
        // exactly one of that type.
        new HS20GenericIF().GetAllItems(out items);
        var item = items.OfType<HS20GenericItemUISystemCheck>().Single();
        string response = null;
        // Forwards the window's request to the demo control and keeps the XML it answers with.
        item.RequestResponse += xml => control.DoRequestResponse(xml, out response);

        using (var form = new Form())
        {
            // The item's window holds the system check plug-in, which is driven directly through
            // its controller interface.
            var window = (Control)item.CreateControl();
            form.Controls.Add(window);
            form.Show();
            ((ISystemCheckPlugInController)All<SystemCheckPlugInUI>(window).Single()).Perform(EDllID.HS20);
        }

        // The form has been disposed by this point; the captured response and CanClose are checked
        // after the window is gone.
        Assert.Contains("SystemCheck_Perform", response);
        Assert.True(item.CanClose());
    }

    [Fact]
    public void LoggedReasonsAndResultsNameEachSetFlagButNotTheEmptyOne()
    {
        var strings = new HS20LogEnumStrings();
        string text, english;

        // Two set flags are named in the English text and joined with ", ".
        strings.Get(OvenEquilExtendedReasons.GCNotReady | OvenEquilExtendedReasons.TrapNotReady, out text, out english);
        Assert.Equal("GC Not Ready, Trap Not Ready", english);
        // NotExtended has no set flag, so both texts come back empty and nothing is logged as a
        // reason.
        strings.Get(OvenEquilExtendedReasons.NotExtended, out text, out english);
        Assert.Equal(string.Empty, english);
        strings.Get(HS20SamplingLog.RunResults.Succeed, out text, out english);
        Assert.Equal("Succeeded", english);
    }

    /// <summary>
    /// A sequence line whose single injection uses the given vial, volume and injector, bound to
    /// methodId.
    /// </summary>
    private static UCSequenceEntry Entry(int methodId, string vial, double volume, string injector)
    {
        var info = new UCInjectionInfo { Injectors = new IUCInjectorType[] { new UCInjectorType(new UCInjectionType(vial, volume) { VolumeSpecified = true }, injector) } };
        return new UCSequenceEntry(info, 1, methodId);
    }
}
