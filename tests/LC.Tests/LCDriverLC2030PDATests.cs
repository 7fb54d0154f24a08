/*
 * Exercises the PDA module's configuration, process, status UI and control classes by loading them
 * by name and driving them only through their interfaces. Configuration XML comes from feeding
 * serialized auto-configuration data into ConfigIF, and that XML then seeds the process, status
 * and control objects, so nearly every test starts with the Configured helper. Control tests run
 * against an in-process TCP responder that records each command with its payload and answers with
 * prepared replies or queued answer codes, so assertions can decode the bytes the driver sent. UI
 * tests host controls in a real form and pump the message loop after each change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LC2030.CbmNet;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Xunit;

public class LCDriverLC2030PDATests
{
    const string Module = "Calvetix.LCDriver.LC2030.PDA";

    // ---- helpers: module classes created as the host-side driver does (by name, parameterless
    //      constructor, through the module interfaces), configuration as auto configuration
    //      reports it, forms shown under Xvfb ----

    static T Create<T>(string className)
    {
        // GetType with throwOnError true makes a misspelled class name fail the test at once
        // instead of yielding null, and Activator then needs a public parameterless constructor.
        return (T)Activator.CreateInstance(Assembly.Load(Module).GetType(Module + "." + className, true));
    }

    /// <summary>What auto configuration reports for the PDA of an integrated LC (PDALAMP 3: W lamp installed).</summary>
    static string AutoConfig(int model, float lamp = 3f, string address = "127.0.0.1")
    {
        // Only the first of the five configuration slots describes the unit; the other four are
        // default instances. The model is narrowed to ushort for the unit ID.
        var unit = new CbmConfigData { ID = (ushort)model, Port = 0, Name = "LC-2030C 3D", ShortName = "PDA", SerialNo = "L21505554321", RomVersion = "2.01" };
        // The lamp value travels only as the PDALAMP auxiliary parameter, formatted by
        // MakeValueText; the tests show that 3 yields WLampInstalled true and 2 yields false.
        var data = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = address, Type = "TCP/IP", SubAddress = "" },
            ComponentID = EnumComponentID.PDA,
            ID = model,
            Configurations = new[] { unit, new CbmConfigData(), new CbmConfigData(), new CbmConfigData(), new CbmConfigData() },
            Option = new byte[0x22],
            AuxEnv = new[] { new CbmParamData { Command = "PDALAMP", Value = CBMCommand.MakeValueText(lamp) } },
        };
        // The library's shared serializer produces the text that SetAutoConfigSettings parses, so
        // the helper returns XML text rather than the object.
        var sw = new StringWriter();
        AutoConfigData.Serializer.Serialize(sw, data);
        return sw.ToString();
    }

    /// <summary>
    /// Runs the auto-configuration text through a fresh ConfigIF and returns its configuration XML;
    /// the address ends up in that configuration, which Connect uses to point the control module at
    /// the local responder's port.
    /// </summary>
    static string Configured(int model, float lamp = 3f, string address = "127.0.0.1")
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(model, lamp, address));
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    /// <summary>
    /// Reads a direct child of the root by name; Element returns null for a missing name, so a
    /// renamed element surfaces as a NullReferenceException rather than an assertion failure.
    /// </summary>
    static string Value(string xml, string element)
    {
        return XDocument.Parse(xml).Root.Element(element).Value;
    }

    /// <summary>
    /// Asks the provider for the resource set with the given id, "config" or "method" in these
    /// tests; an object that is not an IUCResourcesProvider makes the cast throw.
    /// </summary>
    static IUCResources Resources(object provider, string id)
    {
        IUCResources resources;
        ((IUCResourcesProvider)provider).GetResourceInterface(id, out resources);
        return resources;
    }

    /// <summary>
    /// The runtime type of value picks the key-value class: double, int, bool, otherwise string, so
    /// any other type, such as a float, reaches the string cast and throws InvalidCastException.
    /// Only the result code is returned, so callers compare EResourceResult values.
    /// </summary>
    static EResourceResult Set(IUCResources resources, string id, object value)
    {
        IUCKeyValue kv = value is double ? new KeyValueDouble { ID = id, Value = (double)value }
            : value is int ? (IUCKeyValue)new KeyValueInt(id, (int)value)
            : value is bool ? (IUCKeyValue)new KeyValueBool { ID = id, Value = (bool)value }
            : new KeyValueString { ID = id, Value = (string)value };
        return resources.SetResourceProperty(kv).ResourceResult;
    }

    /// <summary>
    /// The configuration is set first, then the module's default method is read back and applied,
    /// so the process object holds a complete method before a test changes single properties.
    /// </summary>
    static IUCProcessIFMethod Process(string config)
    {
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(config);
        string method;
        process.GetDefaultMethodSettings(out method);
        process.SetMethodSettings(method);
        return process;
    }

    /// <summary>
    /// Showing the form creates window handles for the whole control tree, and DoEvents processes
    /// pending layout and paint messages before assertions run; callers dispose the returned form
    /// with using.
    /// </summary>
    static Form Show(Control control)
    {
        Form form = new Form { Width = 900, Height = 700 };
        form.Controls.Add(control);
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Depth-first, pre-order walk: each control is yielded before its children, and the root
    /// itself is never yielded.
    /// </summary>
    static IEnumerable<Control> All(Control root)
    {
        foreach (Control c in root.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    static string Text(Control root, string name)
    {
        return All(root).First(c => c.Name == name).Text;
    }

    /// <summary>
    /// OnClick is protected, so reflection calls it to raise the Click event directly, without
    /// locating the button on screen; DoEvents then lets queued messages from the handlers run.
    /// </summary>
    static void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        Application.DoEvents();
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsDetectedWrittenBackAndShownInTheConfigForm()
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(LCID.LC2030C3D));
        // The D2 lamp change interval is written through the config resource after auto
        // configuration, so the XML read next shows whether resource writes reach
        // GetConfigSettings.
        Assert.Equal(EResourceResult.OK, Set(Resources(config, "config"), "SystemCheck_D2LampChangeInterval", 1500));
        string xml;
        config.GetConfigSettings(out xml);
        // Model holds the identifier form and ModelName the display name from the unit record;
        // WLampInstalled is true because the default lamp value 3 is used.
        Assert.Equal(new[] { "LC2030C3D", "LC-2030C 3D", "true", "1500" },
            new[] { "Model", "ModelName", "WLampInstalled", "SystemCheck_D2LampChangeInterval" }.Select(e => Value(xml, e)));

        // Round trip: a second instance loaded from the produced XML must write back identical
        // text, so an element dropped or reformatted on load fails here.
        var again = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        ((IUCConfigIFBase)again).SetConfigSettings(xml);
        string back;
        again.GetConfigSettings(out back);
        Assert.Equal(xml, back);

        // The config form gets the same XML and is shown so its controls are created; it must
        // validate and give back the interval of 1500 unchanged.
        var form = Create<IUCUIConfigBase>("ConfigUI");
        form.SetConfigSettings(xml);
        using (Show((Control)form))
        {
            Assert.True(form.ValidateConfigSettings());
            string fromForm;
            form.GetConfigSettings(out fromForm);
            Assert.Equal("1500", Value(fromForm, "SystemCheck_D2LampChangeInterval"));
        }
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        var process = Process(Configured(LCID.LC2030C3D));
        string before;
        process.GetMethodSettings(out before);
        IUCResources method = Resources(process, "method");

        // 90.0 is refused while 45.0 is accepted; the read-back shows "45", so the check also
        // fixes how whole doubles are written into the method XML.
        Assert.Equal(EResourceResult.InvalidValue, Set(method, "CellTemperature", 90.0));
        Assert.Equal(EResourceResult.OK, Set(method, "CellTemperature", 45.0));
        Assert.Equal(EResourceResult.OK, Set(method, "Lamp", "D2_W"));
        string after;
        process.GetMethodSettings(out after);
        Assert.Equal(new[] { "45", "D2_W" }, new[] { "CellTemperature", "Lamp" }.Select(e => Value(after, e)));

        // Both the printable report and the audit trail must carry the readable cell temperature
        // label; the audit compares the method captured before any change with the one after.
        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        Assert.Contains("Cell temperature", report);
        string audit = ((IUCProcessIFMethodSettingsAuditTrail)process).GetMethodSettingsAuditTrail(before, after);
        Assert.Contains("Cell temperature", audit);
    }

    /// <summary>A status of the PDA online: D2 lamp lit, cell at 40 °C (41.5 actual), channels 1 and 3 acquired.</summary>
    static string OnlineStatus(double signal1 = 0.1234)
    {
        // Signal2DList holds eight channel signals in channel order, so channel 1 reads slot 0
        // (signal1) and channel 3 reads slot 2 (0.5), matching the two acquired entries in
        // WavelengthSetting2DList.
        var status = new Calvetix.LCDriver.LC2030.PDA.StatusData
        {
            ConnectionState = Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline,
            Lamp = 1, LightStatus = 1, UseTemperatureControl = true, CellTemperature = 40, CellTemperature_Actual = 41.5,
            ReferenceSignal = 0.0021,
            Signal2DList = new List<double> { signal1, 0, 0.5, 0, 0, 0, 0, 0 },
            WavelengthSetting2DList = new List<Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSetting2D>
            {
                new Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSetting2D { ChannelNumber = 1, Acquire = true, Wavelength = 254, Bandwidth = 4 },
                new Calvetix.LCDriver.LC2030.PDA.MethodWavelengthSetting2D { ChannelNumber = 3, Acquire = true, Wavelength = 280, Bandwidth = 8 },
            },
        };
        var sw = new StringWriter();
        // A plain XmlSerializer over the module's own StatusData type gives the XML that
        // SetDeviceStatus parses; the offline test alters this text by replacing the
        // ConnectionState value.
        new System.Xml.Serialization.XmlSerializer(typeof(Calvetix.LCDriver.LC2030.PDA.StatusData)).Serialize(sw, status);
        return sw.ToString();
    }

    [Fact]
    public void StatusTilesShowThePdaState()
    {
        var status = Create<IUCUIStatusControl>("StatusUI");
        var tile = (ITilePanelTile)status;
        // Configuration is given before the first status, and the control is shown only
        // afterwards, so the tile's controls exist when the test looks for them.
        status.SetConfigSettings(Configured(LCID.LC2030C3D));
        status.SetDeviceStatus(OnlineStatus());
        using (Show((Control)status))
        {
            Control ui = (Control)status;
            // The first child of the status control is the tile currently shown, and its type name
            // tells which tile was chosen.
            Control current = ui.Controls[0];
            Control signals = All(current).First(c => c.GetType().Name == "SignalChangeControl");
            // Reads public properties of the SignalChangeControl through reflection, so the test
            // checks the values the control holds rather than painted text.
            Func<string, object> shown = name => signals.GetType().GetProperty(name).GetValue(signals, null);
            Assert.Equal("PdaNormalTile", current.GetType().Name);
            // The main signal label shows the reference signal, 0.0021, not a channel signal.
            Assert.Equal("0.0021", current.Controls.Cast<Control>().First(c => c.Name == "_ultraLabelSignal").Text);
            // Channel 1, the first acquired channel, is shown first with its signal in four
            // decimals, 0.1234.
            Assert.Equal(new object[] { "1", "0.1234", true }, new[] { "Channel", "Signal", "SignalButtonEnabled" }.Select(shown));

            Click(All(current).First(c => c.Name == "_ultraButtonNext"));       // the next acquired channel: 3
            status.SetDeviceStatus(OnlineStatus());                             // (Mono's binding shows it on the next refresh)
            Application.DoEvents();
            // After stepping, channel 3's 0.5 shows as "0.5000", the same fixed four-decimal
            // format.
            Assert.Equal(new object[] { "3", "0.5000" }, new[] { "Channel", "Signal" }.Select(shown));
        }
        // TileDisposed is called after the hosting form has been disposed by the using block.
        tile.TileDisposed();
    }

    // ---- a plain stand-in on 127.0.0.1 (ephemeral port) for the PDA of the LC-2030, speaking the
    //      framing 163 defines (8-byte header: device info, command or answer code, payload length) ----

    sealed class StandIn : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port; Address reads the chosen one back from the
        /// started listener.
        /// </summary>
        readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        readonly Func<byte[], byte[], byte[]> _answer;     // (header, payload) -> reply; null: stay silent
        /// <summary>
        /// Every accepted client is kept so Dispose can close it and end the Talk loop blocked in
        /// Read.
        /// </summary>
        readonly List<TcpClient> _clients = new List<TcpClient>();

        /// <summary>
        /// Listening starts before the accept thread, so a connection right after construction is
        /// queued rather than refused; the threads are background threads and never keep the test
        /// process alive.
        /// </summary>
        public StandIn(Func<byte[], byte[], byte[]> answer)
        {
            _answer = answer;
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Address { get { return "127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        /// <summary>
        /// Accepts clients until Stop makes AcceptTcpClient throw; each client gets its own thread,
        /// so one silent connection never holds up another.
        /// </summary>
        void Serve()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    lock (_clients) _clients.Add(client);
                    new Thread(() => Talk(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }   // the listener stopped
        }

        /// <summary>
        /// Reads whole frames: an 8-byte header whose bytes 4 to 7 give the payload length as an
        /// int in the machine's byte order, then exactly that many bytes. Requests on one
        /// connection are answered strictly in order, and a null read means the peer closed, which
        /// ends the loop.
        /// </summary>
        void Talk(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                while (true)
                {
                    byte[] head = ReadExactly(stream, 8);
                    // A zero length gives an empty array rather than null, so a header-only
                    // command is still answered; a negative length makes the array allocation
                    // throw, which the catch below turns into closing the loop.
                    byte[] payload = head == null ? null : ReadExactly(stream, BitConverter.ToInt32(head, 4));
                    if (payload == null) return;
                    byte[] reply = _answer(head, payload);
                    // A null reply sends nothing, leaving the driver waiting for an answer that
                    // never comes.
                    if (reply != null) stream.Write(reply, 0, reply.Length);
                }
            }
            catch (Exception) { }   // the code or the test closed the link
        }

        /// <summary>
        /// Loops because Read may return fewer bytes than asked for; a Read of 0 means the stream
        /// ended before count bytes arrived, reported as null.
        /// </summary>
        static byte[] ReadExactly(NetworkStream stream, int count)
        {
            byte[] buf = new byte[count];
            for (int got = 0, n; got < count; got += n)
            {
                if ((n = stream.Read(buf, got, count - got)) == 0) return null;
            }
            return buf;
        }

        /// <summary>
        /// Stopping the listener ends Serve, and closing the clients makes pending reads throw,
        /// which ends each Talk thread.
        /// </summary>
        public void Dispose()
        {
            _listener.Stop();
            lock (_clients) foreach (TcpClient c in _clients) c.Close();
        }
    }

    /// <summary>
    /// Builds a frame in the layout Talk reads: two-byte info word, two-byte answer code, four-byte
    /// payload length, then the payload, all in BitConverter's machine byte order; a 4-byte payload
    /// gives a 12-byte frame whose length field is 4.
    /// </summary>
    static byte[] Frame(ushort info, ushort answer, byte[] payload)
    {
        return BitConverter.GetBytes(info).Concat(BitConverter.GetBytes(answer))
            .Concat(BitConverter.GetBytes((uint)payload.Length)).Concat(payload).ToArray();
    }

    /// <summary>
    /// Simulated PDA: records every request by its two-character command code and answers from
    /// Replies, unless Refusals holds a queued answer code for that command.
    /// </summary>
    sealed class Pda : IDisposable
    {
        readonly StandIn _link;
        /// <summary>
        /// Requests in arrival order with their payloads; Talk threads add to this while the test
        /// reads it, hence the lock.
        /// </summary>
        readonly List<KeyValuePair<string, byte[]>> _commands = new List<KeyValuePair<string, byte[]>>();
        public readonly Dictionary<string, byte[]> Replies = new Dictionary<string, byte[]>();
        /// <summary>
        /// Per-command queues of answer codes: each request takes one code, and once a queue is
        /// empty the command is answered normally again.
        /// </summary>
        public readonly Dictionary<string, Queue<ushort>> Refusals = new Dictionary<string, Queue<ushort>>();

        /// <summary>
        /// Each table entry is 18000 + 80·i written as a four-byte int, so element 0 is 18000
        /// (180.00 nm) and element 1023 is 18000 + 81840 = 99840 (998.40 nm). The table is filled
        /// before the responder starts, so even the first WH request finds it.
        /// </summary>
        public Pda()
        {
            // The element-to-wavelength table (count, then 0.01 nm per element): 1024 elements from
            // 180 nm in 0.8 nm steps.
            Replies["WH"] = BitConverter.GetBytes((ushort)1024).Concat(Enumerable.Range(0, 1024).SelectMany(i => BitConverter.GetBytes(18000 + 80 * i))).ToArray();
            _link = new StandIn(Answer);
        }

        public string Address { get { return _link.Address; } }
        /// <summary>
        /// Both accessors copy under the lock, so callers get snapshots they can enumerate while
        /// requests keep arriving.
        /// </summary>
        public string[] Commands { get { lock (_commands) return _commands.Select(c => c.Key).ToArray(); } }
        public byte[][] Sent(string command) { lock (_commands) return _commands.Where(c => c.Key == command).Select(c => c.Value).ToArray(); }

        byte[] Answer(byte[] head, byte[] payload)
        {
            // The command code is the two ASCII characters in header bytes 2 and 3, such as "AP"
            // or "WH".
            string command = Encoding.ASCII.GetString(head, 2, 2);
            ushort answer = 0;
            byte[] data;
            lock (_commands) _commands.Add(new KeyValuePair<string, byte[]>(command, payload));
            lock (Replies)
            {
                Queue<ushort> refusals;
                // The refusal is checked before the reply lookup: a nonzero code, like a command
                // missing from Replies, gets an empty payload. Refusal queues are guarded by the
                // Replies lock, which is why the tests lock Replies when adding one.
                if (Refusals.TryGetValue(command, out refusals) && refusals.Count > 0) answer = refusals.Dequeue();
                if (answer != 0 || !Replies.TryGetValue(command, out data)) data = new byte[0];
            }
            return Frame(4098, answer, data);
        }

        public void Dispose() { _link.Dispose(); }
    }

    /// <summary>
    /// Checks before each 50 ms sleep, so a condition that is already true returns at once; with
    /// the 8000 ms default it gives up after 162 failed checks and 161 sleeps, 8050 ms in all.
    /// </summary>
    static bool WaitFor(Func<bool> condition, int milliseconds = 8000)
    {
        for (int waited = 0; !condition(); waited += 50)
        {
            if (waited > milliseconds) return false;
            Thread.Sleep(50);
        }
        return true;
    }

    /// <summary>
    /// The link is connected to the responder's port first, and the configuration carries the same
    /// address. SetPda hands the open link to the control module before InitializeDevice, so
    /// initialisation already talks to the responder; the caller owns and disposes the link.
    /// </summary>
    static IUCControlIFBase Connect(Pda device, out PdaConnection_LC2030 link)
    {
        link = new PdaConnection_LC2030();
        link.Address = device.Address;
        Assert.True(link.Connect());
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(Configured(LCID.LC2030C3D, 3f, device.Address));
        ((IPdaModule)control).SetPda(link);
        control.InitializeDevice();
        return control;
    }

    static string Status(IUCControlIFBase control)
    {
        string status;
        ((IUCControlDeviceStatus)control).GetDeviceStatus(out status);
        return status;
    }

    /// <summary>A SetProperty/GetProperty request on the method resource, as the status tiles send it; the results.</summary>
    static string[] Request(IUCControlIFBase control, string command, string id, object value)
    {
        // Wraps one property in a method resource request; the value's runtime type picks the
        // overload, and anything that is not double, bool or string is cast to int, so other types
        // throw.
        var request = new ResourceRequestHelper { ResourceID = "method" };
        if (value is double) request.AddProperty(id, (double)value);
        else if (value is bool) request.AddProperty(id, (bool)value);
        else if (value is string) request.AddProperty(id, (string)value);
        else request.AddProperty(id, (int)value);
        string response;
        ((IUCControlDeviceControl)control).DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, request.Serialize()), out response);
        // The Data element carries XML as text, so it is parsed a second time; result codes and
        // any returned values are then collected in document order.
        XElement data = XElement.Parse(XElement.Parse(response).Element("Data").Value);
        return data.Descendants().Where(e => e.Name.LocalName == "ResourceResult" || e.Name.LocalName == "Value").Select(e => e.Value).ToArray();
    }

    [Fact]
    public void ControlReadsThePdaStatusAndSwitchesTheLampOverTheLink()
    {
        using (var device = new Pda())
        {
            PdaConnection_LC2030 link;
            IUCControlIFBase control = Connect(device, out link);
            using (link)
            {
                // The status may not yet be online right after initialisation, so the test polls
                // up to the WaitFor limit.
                Assert.True(WaitFor(() => Value(Status(control), "ConnectionState") == "eOnline"));

                // Counting the AP requests first isolates those caused by this one request; the
                // last of them carries the method whose lamp switch must be 3.
                int before = device.Sent("AP").Length;
                Assert.Equal(new[] { "OK" }, Request(control, "SetProperty", "Lamp", 3));
                byte[][] methods = device.Sent("AP").Skip(before).ToArray();
                Assert.Equal(3, PdaMethod_BELRARO.FromByteArray(methods.Last()).LampSwitch);
            }
        }
    }

    // ---- rules and error paths ----

    [Theory]
    [InlineData(3f, true, "OK")]             // PDALAMP bit 0 set: W lamp installed, the W modes can be chosen
    [InlineData(2f, false, "InvalidValue")]  // bit 0 clear: D2 only
    public void TheWLampModesExistOnlyWhenAutoConfigurationReportsTheWLamp(float lamp, bool installed, string d2w)
    {
        string config = Configured(LCID.LC2030C3D, lamp);
        Assert.Equal(installed ? "true" : "false", Value(config, "WLampInstalled"));
        IUCResources method = Resources(Process(config), "method");
        Assert.Equal(d2w, Set(method, "Lamp", "D2_W").ToString());
        // D2 alone is accepted whether or not the W lamp is reported.
        Assert.Equal(EResourceResult.OK, Set(method, "Lamp", "D2"));
    }

    [Fact]
    public void The3DRangeSetInOneBatchIsJudgedAgainstItselfNotTheStoredRange()
    {
        var process = Process(Configured(LCID.LC2030C3D));
        IUCResources method = Resources(process, "method");
        // Both ends of the range go in one SetResourceProperties call, so the pair is judged
        // together; the function returns whether the whole call was accepted.
        Func<double, double, bool> setRange = (from, to) =>
        {
            IUCResourceResult[] results;
            return method.SetResourceProperties(new IUCKeyValue[]
            {
                new KeyValueDouble { ID = "FromWavelength3D", Value = from },
                new KeyValueDouble { ID = "ToWavelength3D", Value = to },
            }, true, out results);
        };
        Assert.True(setRange(200, 300));
        Assert.True(setRange(400, 500));        // wholly above the stored 200-300
        Assert.False(setRange(500, 400));       // From above To in the batch
        string xml;
        process.GetMethodSettings(out xml);
        // The refused 500–400 call left 400–500 stored, so a rejected batch changes neither end of
        // the range.
        Assert.Equal(new[] { "400", "500" }, new[] { "FromWavelength3D", "ToWavelength3D" }.Select(e => Value(xml, e)));
    }

    [Fact]
    public void DirectControlTakesOnlyLampAndCellTemperatureAndReportsRefusals()
    {
        using (var device = new Pda())
        {
            PdaConnection_LC2030 link;
            IUCControlIFBase control = Connect(device, out link);
            using (link)
            {
                // Polarity is refused as unavailable for direct control, and a bool for Lamp is
                // refused by its type.
                Assert.Equal(new[] { "Unavailable" }, Request(control, "SetProperty", "Polarity", 1));
                Assert.Equal(new[] { "InvalidType" }, Request(control, "SetProperty", "Lamp", true));

                int before = device.Sent("AP").Length;
                Assert.Equal(new[] { "OK" }, Request(control, "SetProperty", "UseTemperatureControl", false));   // off: cell temperature 0 is sent
                Assert.Equal(new[] { "OK" }, Request(control, "SetProperty", "CellTemperature", 40.9));            // sent as whole degrees
                // The two AP payloads sent after the count decode to cell temperatures 0 and 40:
                // switching control off sends 0, and 40.9 is cut to 40, not rounded to 41.
                Assert.Equal(new[] { 0, 40 }, device.Sent("AP").Skip(before).Select(m => PdaMethod_BELRARO.FromByteArray(m).CellTemp).ToArray());

                // The next AP request gets answer code 65534 with an empty payload, which the
                // control reports as AccessDenied; the queue is then empty, so later AP requests
                // are answered normally.
                lock (device.Replies) device.Refusals["AP"] = new Queue<ushort>(new ushort[] { 65534 });
                Assert.Equal(new[] { "AccessDenied" }, Request(control, "SetProperty", "Lamp", 0));
            }
        }
    }

    [Fact]
    public void AnOfflineStatusClearsTheTileAndTakesAwayDirectControl()
    {
        var status = Create<IUCUIStatusControl>("StatusUI");
        var tile = (ITilePanelTile)status;
        status.SetConfigSettings(Configured(LCID.LC2030C3D));
        status.SetDeviceStatus(OnlineStatus());
        using (Show((Control)status))
        {
            Control current = ((Control)status).Controls[0];
            // Only the ConnectionState text is switched to offline and every other value is kept,
            // so the cleared signal label and the disabled lamp button follow from the state
            // alone.
            status.SetDeviceStatus(OnlineStatus().Replace(">eOnline<", ">eOffline<"));
            Application.DoEvents();
            Assert.Equal("", current.Controls.Cast<Control>().First(c => c.Name == "_ultraLabelSignal").Text);
            Assert.False(All(current).First(c => c.Name == "_statusButtonLamp").Enabled);
        }
        tile.TileDisposed();
    }
}
