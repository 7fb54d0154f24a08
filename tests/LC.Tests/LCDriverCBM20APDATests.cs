/*
 * Exercises the PDA detector module's classes through their public interfaces, creating each one
 * by class name through reflection. Configuration comes from the module's own default XML, with
 * chosen elements overwritten, and method XML is edited the same way before a ProcessIF or form
 * receives it. Control tests run PdaStandIn, a TCP listener on a loopback port that answers framed
 * commands from a reply table and logs every command. The tests then poll status with WaitFor and
 * compare the logged commands before and after a request. UI tests host a control in a shown Form
 * and find child controls by type name with All.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CBM20A.CbmNet;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.LCDriver.DataHelper;
using Xunit;

/// <summary>The CBM20A photodiode array detector module (part 155) as the host-side driver creates it.</summary>
public class LCDriverCBM20APDATests
{
    // ---- helpers: module classes by name, settings XML, a PDA stand-in on 127.0.0.1, forms under Xvfb ----

    const string NS = "Calvetix.LCDriver.CBM20A.PDA.";

    /// <summary>
    /// Passing true to GetType makes a misspelt class name throw at once instead of returning null.
    /// Activator needs a public parameterless constructor on the named class.
    /// </summary>
    static object Create(string cls)
    {
        // Every name is resolved in the assembly that holds ConfigIF and under NS, so "StatusUI"
        // becomes NS + "StatusUI".
        Type type = typeof(Calvetix.LCDriver.CBM20A.PDA.ConfigIF).Assembly.GetType(NS + cls, true);
        return Activator.CreateInstance(type);
    }

    /// <summary>The module's default configuration, configured for a model, with the given elements replaced.</summary>
    static string Config(string model, params string[] nameValues)
    {
        string xml;
        ((IUCConfigIFBase)Create("ConfigIF")).GetDefaultConfigSettings(out xml);
        // The model pairs come before the caller's pairs, and Replace writes them in order, so a
        // caller can override them. SPDM20A gives ModelName "SPD-M20A", and any other model gives
        // "SPD-M30A".
        return Replace(xml, new[] { "Model", model, "HasDeviceConfig", "true", "ModelName", model == "SPDM20A" ? "SPD-M20A" : "SPD-M30A" }.Concat(nameValues).ToArray());
    }

    /// <summary>
    /// Arguments come in name/value pairs naming direct children of the root. An odd count makes
    /// the last i + 1 fall outside the array, and a name with no matching element makes Element
    /// return null before .Value is set.
    /// </summary>
    static string Replace(string xml, params string[] nameValues)
    {
        XElement root = XElement.Parse(xml);
        for (int i = 0; i < nameValues.Length; i += 2)
        {
            root.Element(nameValues[i]).Value = nameValues[i + 1];
        }
        // ToString reformats the XML, so the text can differ from the input even when no pair is
        // given.
        return root.ToString();
    }

    /// <summary>
    /// The configuration is set before the process is returned, so the default method read
    /// afterwards belongs to the configured model.
    /// </summary>
    static IUCProcessIFMethod Process(string config)
    {
        var process = (IUCProcessIFMethod)Create("ProcessIF");
        process.SetConfigSettings(config);
        return process;
    }

    /// <summary>The method resources of a process holding the default method of the configuration.</summary>
    static IUCResources MethodResources(string config)
    {
        IUCProcessIFMethod process = Process(config);
        // The default method is loaded before the resources are fetched, so they describe a method
        // that is actually held.
        process.SetMethodSettings(DefaultMethod(process));
        return Resources(process, "method");
    }

    static string DefaultMethod(IUCProcessIFMethod process)
    {
        string xml;
        process.GetDefaultMethodSettings(out xml);
        return xml;
    }

    /// <summary>A method with 2D channel settings (1-based channel, element, value, ...) replaced.</summary>
    static string WithChannel(string method, int channel, params string[] nameValues)
    {
        XElement root = XElement.Parse(method);
        // Channels are 1-based here: channel 2 becomes ElementAt(1), the second child of
        // WavelengthSetting2DList. A channel past the list's end throws.
        XElement setting = root.Element("WavelengthSetting2DList").Elements().ElementAt(channel - 1);
        for (int i = 0; i < nameValues.Length; i += 2)
        {
            setting.Element(nameValues[i]).Value = nameValues[i + 1];
        }
        return root.ToString();
    }

    /// <summary>
    /// The provider must implement IUCResourcesProvider, or the cast throws. The id picks the
    /// resource set, such as "config" or "method".
    /// </summary>
    static IUCResources Resources(object provider, string id)
    {
        IUCResources resources;
        ((IUCResourcesProvider)provider).GetResourceInterface(id, out resources);
        return resources;
    }

    /// <summary>A channel setting as the method resources hold it, with entries replaced.</summary>
    static IUCKeyValueCollection Channel(IUCResources resources, string id, string entry, double value)
    {
        IUCKeyValue kv;
        // Asserting the lookup first makes an unknown id fail as a test failure rather than as a
        // cast error on a null value.
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty(id, out kv).ResourceResult);
        var collection = (IUCKeyValueCollection)kv;
        ((IUCKeyValueDouble)collection.Entries.Single(e => e.ID == entry)).Value = value;
        return collection;
    }

    static Form Show(Control control)
    {
        // DoEvents after Show lets pending window messages run, so handles and layout exist before
        // the tests inspect child controls.
        var form = new Form { Width = 900, Height = 700 };
        form.Controls.Add(control);
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Walks the control tree depth-first and lazily, yielding each parent before all of its
    /// descendants.
    /// </summary>
    static IEnumerable<Control> All(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    static bool WaitFor(Func<bool> condition)
    {
        // Polls every 50 ms until about 8 seconds have passed. The final call after the loop
        // returns true if the condition became true on the last wait. An exception thrown by the
        // condition propagates to the test.
        for (int t = 0; t < 8000 && !condition(); t += 50) Thread.Sleep(50);
        return condition();
    }

    /// <summary>
    /// A plain stand-in of the PDA (M20A commands) on 127.0.0.1: the 8-byte header (device info,
    /// command, payload length) then the payload; each command is answered with its table entry,
    /// and a method download (AP) becomes the method the device reports (AQ).
    /// </summary>
    sealed class PdaStandIn : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port, which Address reads back after Start.
        /// </summary>
        readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Keyed by two-letter command. It is locked because the Serve thread replaces the AQ entry
        /// while the test thread may read or change the table.
        /// </summary>
        public readonly Dictionary<string, byte[]> Replies;
        /// <summary>
        /// Filled by Serve in arrival order. Commands returns a copy taken under the same lock.
        /// </summary>
        readonly List<string> _commands = new List<string>();

        public PdaStandIn()
        {
            // The ST reply is 64 bytes, zero except for the ASCII model name written from offset
            // 10.
            byte[] inst = new byte[64];
            Encoding.ASCII.GetBytes("SPD-M20A").CopyTo(inst, 10);
            // The SP reply is 24 bytes: the first byte is 1 and the serial text starts at offset
            // 3.
            byte[] serial = new byte[24];
            serial[0] = 1;
            Encoding.ASCII.GetBytes("L20145000123").CopyTo(serial, 3);
            // The WH reply holds a ushort count of 512, followed by 512 Int32 values 1900, 1912, …
            // up to 1900 + 511 × 12 = 8032. That is 2 + 2048 = 2050 bytes, in host byte order.
            byte[] table = BitConverter.GetBytes((ushort)512).Concat(Enumerable.Range(0, 512).SelectMany(i => BitConverter.GetBytes(1900 + i * 12))).ToArray();
            // A 64-byte AQ reply with byte 8 set to 1. It is served until the first AP frame
            // replaces it.
            byte[] method = new byte[64];
            method[8] = 1;
            Replies = new Dictionary<string, byte[]> { { "ST", inst }, { "VV", Encoding.ASCII.GetBytes("123") }, { "SP", serial }, { "WH", table }, { "AQ", method } };
            // Starting the listener in the constructor makes Address valid at once and lets a
            // client connect before Serve reaches AcceptTcpClient.
            _listener.Start();
            // A background thread does not keep the test process alive. The thread leaves its loop
            // only when Dispose stops the listener and the accept call throws.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Address { get { return "127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port; } }
        /// <summary>
        /// Returns a snapshot, so a caller can enumerate it with Skip while Serve keeps appending.
        /// </summary>
        public string[] Commands { get { lock (_commands) return _commands.ToArray(); } }

        /// <summary>
        /// Serves one client at a time. Each frame is an 8-byte header, with the ASCII command in
        /// bytes 2–3 and an Int32 payload length in bytes 4–7, followed by the payload. Every frame
        /// gets exactly one reply.
        /// </summary>
        void Serve()
        {
            try
            {
                // Ends only through an exception, such as the one the accept call throws after
                // Dispose. The empty catch below absorbs it.
                while (true)
                {
                    // A second connection waits in the listener's queue until the first client
                    // disconnects.
                    using (TcpClient client = _listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        byte[] head;
                        while ((head = Read(stream, 8)) != null)
                        {
                            // A length of 0 yields an empty payload at once. A null result means
                            // the client closed mid-frame, so the loop stops and the next client
                            // is accepted.
                            byte[] payload = Read(stream, BitConverter.ToInt32(head, 4));
                            if (payload == null) break;
                            string command = Encoding.ASCII.GetString(head, 2, 2);
                            lock (_commands) _commands.Add(command);
                            // AP is handled before the lookup. For example, after an AP frame
                            // carrying payload P, every later AQ request returns P.
                            if (command == "AP") lock (Replies) Replies["AQ"] = payload;
                            byte[] data;
                            lock (Replies) Replies.TryGetValue(command, out data);
                            // Commands missing from the table, AP included, still get a reply
                            // header with a zero length, so the client is never left waiting.
                            data = data ?? new byte[0];
                            // The reply header is ushort 1, ushort 0 and uint length, followed by
                            // the data. For VV, with data "123", the reply is 8 + 3 = 11 bytes.
                            byte[] reply = BitConverter.GetBytes((ushort)1).Concat(BitConverter.GetBytes((ushort)0)).Concat(BitConverter.GetBytes((uint)data.Length)).Concat(data).ToArray();
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns null when the peer closes (Read returns 0) or the socket fails, which Serve
        /// treats as the client being gone.
        /// </summary>
        static byte[] Read(NetworkStream stream, int count)
        {
            byte[] buf = new byte[count];
            try
            {
                // TCP can deliver a frame in several pieces, so reads accumulate in got until
                // count bytes have arrived.
                for (int got = 0, n; got < count; got += n)
                    if ((n = stream.Read(buf, got, count - got)) == 0) return null;
            }
            catch (System.IO.IOException) { return null; }
            return buf;
        }

        public void Dispose() { _listener.Stop(); }
    }

    /// <summary>The CBM control interface linked to a PDA stand-in, initialized as the controller does it.</summary>
    static Calvetix.LCDriver.CBM20A.PDA.ControlIF ConnectedControl(PdaStandIn pda, PdaConnection_M20A connection)
    {
        connection.Address = pda.Address;
        Assert.True(connection.Connect());
        var control = (Calvetix.LCDriver.CBM20A.PDA.ControlIF)Create("ControlIF");
        // The order is configuration, then SetPda, then InitializeDevice. The status tests rely on
        // the monitoring that starts after initialization.
        control.SetConfigSettings(Config("SPDM20A"));
        control.SetPda(connection);
        control.InitializeDevice();
        return control;
    }

    /// <summary>
    /// The minimal boolean answer that ActionsFollowTheDeviceState returns from its DriverRequest
    /// handler, one per queried identifier.
    /// </summary>
    class Answer : IUCDriverRequestBoolean
    {
        public string Identifier { get; set; }
        public EDriverRequestReturnValue ReturnValue { get; set; }
        public bool RequestValue { get; set; }
    }

    /// <summary>
    /// Wraps the command and data in the helper's request XML and returns only the text of the
    /// response's Data element.
    /// </summary>
    static string Request(IUCControlDeviceControl control, string command, string data)
    {
        string response;
        control.DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, data), out response);
        return XElement.Parse(response).Element("Data").Value;
    }

    static string SetMethodProperty(string id, object value)
    {
        var request = new ResourceRequestHelper { ResourceID = "method" };
        // The int or bool overload is chosen by the value's runtime type. Any other type fails the
        // bool cast.
        if (value is int) request.AddProperty(id, (int)value); else request.AddProperty(id, (bool)value);
        return request.Serialize();
    }

    static XElement Status(IUCControlDeviceStatus control)
    {
        string status;
        control.GetDeviceStatus(out status);
        return XElement.Parse(status);
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsReadBackAndEditedThroughItsResources()
    {
        // The configuration carries a serial number and an interval of 1500, so that reading them
        // back through both the XML and the resources can be checked.
        string xml = Config("SPDM20A", "SerialNumber", "L20145000123", "SystemCheck_WLampChangeInterval", "1500");
        var config = (IUCConfigIFBase)Create("ConfigIF");
        config.SetConfigSettings(xml);

        string back;
        ((IUCConfigIFAutoCFGBase)config).GetConfigSettings(out back);
        Assert.Equal("L20145000123", XElement.Parse(back).Element("SerialNumber").Value);
        IUCResources resources = Resources(config, "config");
        IUCKeyValue interval;
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty("SystemCheck_WLampChangeInterval", out interval).ResourceResult);
        Assert.Equal(1500, ((IUCKeyValueInt)interval).Value);

        // Values are written through the resources within the description's limits.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new KeyValueInt("SystemCheck_WLampChangeInterval", 20000)).ResourceResult);
        // After the 20000 refusal, 2500 is accepted, and the next lines show the resource write
        // reaching the configuration XML.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new KeyValueInt("SystemCheck_WLampChangeInterval", 2500)).ResourceResult);
        ((IUCConfigIFAutoCFGBase)config).GetConfigSettings(out back);
        Assert.Equal("2500", XElement.Parse(back).Element("SystemCheck_WLampChangeInterval").Value);
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        // With cell temperature control installed, the formatted report below is expected to list
        // CellTemperature.
        IUCProcessIFMethod process = Process(Config("SPDM20A", "Attribute_CellTemperatureControlInstalled", "true"));
        // Channel 2 becomes an acquired MaxPlot channel over 220–300 nm. Replace then edits root
        // elements of the same method text.
        string method = WithChannel(DefaultMethod(process), 2, "Acquire", "true", "ChromatogramType", "MaxPlot",
            "FromWavelength", "220", "ToWavelength", "300", "Bandwidth", "10");
        process.SetMethodSettings(Replace(method, "Acquire3D", "true", "ToWavelength3D", "400"));
        Assert.True(process.ValidateEntireMethod());

        string back;
        process.GetMethodSettings(out back);
        Assert.Equal("400", XElement.Parse(back).Element("ToWavelength3D").Value);

        XElement report = XElement.Parse(((IUCProcessIFFormatMethodSettingsXML)process).FormatMethodSettingsXML());
        XElement channel2 = report.Descendants("Table").Single(t => (string)t.Element("ID") == "WavelengthSetting2D_Ch2");
        // The report shows the range as "[220-300]" and the chromatogram type as the text "Max
        // plot", not the enum name.
        Assert.Equal("[220-300]", channel2.Descendants("Parameter").Single(p => (string)p.Element("ID") == "Wavelength").Element("Value").Value);
        Assert.Equal("Max plot", channel2.Descendants("Parameter").Single(p => (string)p.Element("ID") == "ChromatogramType").Element("Value").Value);
        Assert.Contains(report.Descendants("Parameter"), p => (string)p.Element("ID") == "CellTemperature");

        // A channel set through the method resources is checked against the item limits and the
        // model's wavelength range (band edges included).
        IUCResources resources = Resources(process, "method");
        // Each call fetches the channel again, so each check starts from the stored setting with
        // only Wavelength changed.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(Channel(resources, "WavelengthSetting2D_Ch1", "Wavelength", 900)).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(Channel(resources, "WavelengthSetting2D_Ch1", "Wavelength", 799)).ResourceResult);
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(Channel(resources, "WavelengthSetting2D_Ch1", "Wavelength", 280)).ResourceResult);
        process.GetMethodSettings(out back);
        // The accepted 280 reached channel 1, the first child of the list, in the method XML.
        Assert.Equal("280", XElement.Parse(back).Element("WavelengthSetting2DList").Elements().First().Element("Wavelength").Value);
    }

    [Fact]
    public void ControlConnectsReadsStatusAndSwitchesTheLamp()
    {
        using (var pda = new PdaStandIn())
        using (var connection = new PdaConnection_M20A())
        {
            var control = ConnectedControl(pda, connection);
            try
            {
                // The monitor thread reports the detector: online, ready, D2 lamp on.
                Assert.True(WaitFor(() => Status(control).Element("Lamp").Value == "1"));
                XElement status = Status(control);
                Assert.Equal(new[] { "eOnline", "eReady" }, new[] { status.Element("ConnectionState").Value, status.Element("ReadyState").Value });

                // Counting commands before the request lets Skip(sent) see only what the lamp
                // request itself caused to be sent.
                int sent = pda.Commands.Length;
                Assert.Contains(">OK<", Request(control, "SetProperty", SetMethodProperty("Lamp", 0)));
                // The lamp change went out as an AP method download. PdaStandIn then serves that
                // payload as the AQ reply, and the status follows it.
                Assert.Contains("AP", pda.Commands.Skip(sent));
                // The detector now reports the lamp off, and the status follows it.
                Assert.True(WaitFor(() => Status(control).Element("Lamp").Value == "0"));
            }
            finally
            {
                // Disconnect runs before Dispose, even when an assertion fails.
                connection.Disconnect();
                control.Dispose();
            }
        }
    }

    [Fact]
    public void StatusTileShowsTheAcquiredChannelsAndTheLamp()
    {
        // Channel 1 is acquired with signal 0.1234, channel 2 is not acquired, and channel 3 is an
        // acquired MaxPlot over 220–300. Signal2DList holds the signals in channel order.
        string status = "<PDAStatus><ConnectionState>eOnline</ConnectionState><Lamp>3</Lamp><ReferenceSignal>0.0021</ReferenceSignal>"
            + "<WavelengthSetting2DList>"
            + "<MethodWavelengthSetting2D><ChannelNumber>1</ChannelNumber><Wavelength>254</Wavelength><Bandwidth>4</Bandwidth><Acquire>true</Acquire><UseReference>false</UseReference></MethodWavelengthSetting2D>"
            + "<MethodWavelengthSetting2D><ChannelNumber>2</ChannelNumber><Wavelength>280</Wavelength><Bandwidth>8</Bandwidth><Acquire>false</Acquire></MethodWavelengthSetting2D>"
            + "<MethodWavelengthSetting2D><ChromatogramType>MaxPlot</ChromatogramType><ChannelNumber>3</ChannelNumber><FromWavelength>220</FromWavelength><ToWavelength>300</ToWavelength><Acquire>true</Acquire></MethodWavelengthSetting2D>"
            + "</WavelengthSetting2DList><Signal2DList><double>0.1234</double><double>0</double><double>0.5</double></Signal2DList></PDAStatus>";
        var ui = (Control)Create("StatusUI");
        ((IUCUIStatusBase)ui).SetConfigSettings(Config("SPDM20A"));
        ((IUCUIStatusBase)ui).SetDeviceStatus(status);
        using (Form form = Show(ui))
        {
            Control tile = ui.Controls[0];
            // The status UI places its tile as its first child control.
            Assert.Equal("PdaNormalTile", tile.GetType().Name);
            Control signal = All(tile).Single(c => c.GetType().Name == "SignalChangeControl");
            // The tile's controls are read through reflection by property name, without their
            // types being referenced.
            Func<string, object> read = name => signal.GetType().GetProperty(name).GetValue(signal, null);
            // The signal is shown with four decimals, and the button is enabled because more
            // acquired channels exist.
            Assert.Equal(new object[] { "Ch1", "0.1234", true }, new[] { read("Channel"), read("Signal"), read("SignalButtonEnabled") });
            Control lamp = All(tile).Single(c => c.GetType().Name == "LampControl");
            // Mode mirrors the Lamp value of 3 from the status.
            Assert.Equal(3, lamp.GetType().GetProperty("Mode").GetValue(lamp, null));
            Assert.True(lamp.Enabled);

            // The next-channel button steps to the next acquired channel; channel 2 is not acquired.
            All(signal).OfType<Button>().Single(b => b.Text == ">").PerformClick();
            Application.DoEvents();
            // Skipping channel 2 lands on channel 3, whose 0.5 is shown as "0.5000".
            Assert.Equal(new object[] { "Ch3", "0.5000" }, new[] { read("Channel"), read("Signal") });
            // The property name is spelled "AcquitisionSetting" by the control and must be used as
            // it stands.
            Assert.Contains("220-300", (string)read("AcquitisionSetting"));
        }
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void TheModelDecidesTheMethodLimits()
    {
        // The M20A offers neither the 5 ms sampling interval nor the 0.5 nm step; its lamp can be W.
        IUCResources m20a = MethodResources(Config("SPDM20A"));
        IUCResources m30a = MethodResources(Config("SPDM30A"));
        // The same values give opposite results on the two models. Only the Model element differs
        // between the two resource sets.
        Assert.Equal(EResourceResult.InvalidValue, m20a.SetResourceProperty(new KeyValueInt("SamplingRate", 5)).ResourceResult);
        Assert.Equal(EResourceResult.OK, m30a.SetResourceProperty(new KeyValueInt("SamplingRate", 5)).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, m20a.SetResourceProperty(new KeyValueInt("Step", 0)).ResourceResult);
        Assert.Equal(EResourceResult.OK, m20a.SetResourceProperty(new KeyValueInt("Lamp", 2)).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, m30a.SetResourceProperty(new KeyValueInt("Lamp", 2)).ResourceResult);

        // The 3D range may not end before it starts: checked against the stored start, and against
        // a start sent with it.
        Assert.Equal(EResourceResult.InvalidValue, m20a.SetResourceProperty(new KeyValueDouble { ID = "ToWavelength3D", Value = 180 }).ResourceResult);
        IUCResourceResult[] results;
        // When FromWavelength3D 500 and ToWavelength3D 400 arrive together, the start sent in the
        // same call is what makes the batch fail. The 300/400 pair below passes.
        Assert.False(m20a.SetResourceProperties(new IUCKeyValue[] { new KeyValueDouble { ID = "FromWavelength3D", Value = 500 }, new KeyValueDouble { ID = "ToWavelength3D", Value = 400 } }, true, out results));
        Assert.True(m20a.SetResourceProperties(new IUCKeyValue[] { new KeyValueDouble { ID = "FromWavelength3D", Value = 300 }, new KeyValueDouble { ID = "ToWavelength3D", Value = 400 } }, true, out results));
    }

    [Fact]
    public void OptionalHardwareAndTheModelDecideWhichSettingsExist()
    {
        IUCKeyValue value;
        IUCResources plain = MethodResources(Config("SPDM20A"));
        // The plain configuration leaves both optional attributes at their defaults, so those
        // settings do not exist at all.
        Assert.Equal(EResourceResult.UnknownID, plain.GetResourceProperty("CellTemperature", out value).ResourceResult);
        Assert.Equal(EResourceResult.UnknownID, plain.GetResourceProperty("UseUVCutFilter", out value).ResourceResult);
        IUCResources fitted = MethodResources(Config("SPDM20A", "Attribute_CellTemperatureControlInstalled", "true", "Attribute_UVCutFilterInstalled", "true"));
        Assert.Equal(EResourceResult.OK, fitted.GetResourceProperty("CellTemperature", out value).ResourceResult);
        // Once the setting exists, 70 is outside its limits.
        Assert.Equal(EResourceResult.InvalidValue, fitted.SetResourceProperty(new KeyValueDouble { ID = "CellTemperature", Value = 70 }).ResourceResult);
        Assert.Equal(EResourceResult.OK, fitted.GetResourceProperty("UseUVCutFilter", out value).ResourceResult);

        // Only the M20A has a W lamp, so only its configuration holds the W lamp system check settings.
        var m20a = (IUCConfigIFBase)Create("ConfigIF");
        m20a.SetConfigSettings(Config("SPDM20A"));
        var m30a = (IUCConfigIFBase)Create("ConfigIF");
        m30a.SetConfigSettings(Config("SPDM30A"));
        Assert.Equal(EResourceResult.OK, Resources(m20a, "config").GetResourceProperty("SystemCheck_MinimumWLampEnergy", out value).ResourceResult);
        Assert.Equal(EResourceResult.UnknownID, Resources(m30a, "config").GetResourceProperty("SystemCheck_MinimumWLampEnergy", out value).ResourceResult);
    }

    [Fact]
    public void TracesFollowTheMethod()
    {
        IUCProcessIFMethod process = Process(Config("SPDM20A"));
        // Channel 1 is set to 254 nm with a 4 nm bandwidth. Acquisition stops at 12.5, the
        // reference channel is output, sampling is every 80, and 3D acquisition is on.
        process.SetMethodSettings(Replace(WithChannel(DefaultMethod(process), 1, "Wavelength", "254", "Bandwidth", "4"),
            "UseAcquisitionStopTime", "true", "AcquisitionStopTime", "12.5", "OutputReferenceChannel", "true", "SamplingRate", "80", "Acquire3D", "true"));
        var traces = (IUCProcessIFChromTrace)process;
        IUCChromTraceRunInfo first, second, reference;
        traces.GetChromTraceRunInfo(1, out first);
        traces.GetChromTraceRunInfo(2, out second);
        // The eight 2D channels come first; the reference is the ninth trace.
        traces.GetChromTraceRunInfo(9, out reference);
        Assert.Equal(new object[] { true, false, true }, new object[] { first.Acquire, second.Acquire, reference.Acquire });
        // 12.5 minutes × 60 = 750 seconds.
        Assert.Equal(750, first.RunTime, 3);                  // 12.5 min
        // 1000 ms / 80 ms = 12.5 per second.
        Assert.Equal(12.5, first.SampleFreq, 3);               // every 80 ms
        Assert.Contains("Abs 254 nm Bw 4 nm", first.TraceName);
        // Only nine traces exist, so index 10 is refused with an ArgumentException.
        Assert.Throws<ArgumentException>(() => traces.GetChromTraceRunInfo(10, out first));

        IUCUVSpectrumTraceRunInfo spectrum;
        ((IUCProcessIFUVSpectrumTrace)process).GetUVSpectrumTraceRunInfo(1, out spectrum);
        // The 3D range was not edited, so the spectrum reports the default 190–800.
        Assert.Equal(new object[] { true, 190.0, 800.0 }, new object[] { spectrum.Acquire, spectrum.FromWavelength, spectrum.ToWavelength });
    }

    [Fact]
    public void DirectControlIsRefusedForOtherSettingsAndWhileLocked()
    {
        using (var pda = new PdaStandIn())
        using (var connection = new PdaConnection_M20A())
        {
            var control = ConnectedControl(pda, connection);
            try
            {
                Assert.True(WaitFor(() => Status(control).Element("ConnectionState").Value == "eOnline"));
                // Only the lamp and the cell temperature settings reach the detector directly.
                Assert.Contains(">Unavailable<", Request(control, "SetProperty", SetMethodProperty("SlitWidth", 1)));
                // KeyLock on the connection refuses a lamp change that would otherwise pass. It is
                // cleared again so the following checks are not affected.
                connection.KeyLock = true;
                Assert.Contains(">AccessDenied<", Request(control, "SetProperty", SetMethodProperty("Lamp", 0)));
                connection.KeyLock = false;
                // A command the module does not know is answered, not performed.
                Assert.Contains(">UnknownID<", Request(control, "Zero", string.Empty));
                // A request whose XML is not in the helper's request form is an argument error,
                // not an error answer.
                Assert.Throws<ArgumentException>(() => { string r; control.DoRequestResponse("<Other/>", out r); });

                connection.Disconnect();
                // After Disconnect, the same lamp request that was allowed earlier reports
                // Unavailable.
                Assert.Contains(">Unavailable<", Request(control, "SetProperty", SetMethodProperty("Lamp", 0)));
            }
            finally
            {
                control.Dispose();
            }
        }
    }

    [Fact]
    public void AutoConfigurationTakesTheModelAndKeepsKnownNames()
    {
        var config = (Calvetix.LCDriver.CBM20A.PDA.ConfigIF)Create("ConfigIF");
        // Builds serialized auto-configuration data holding one device with the given ID and name,
        // a fixed address and a fixed serial number.
        Func<ushort, string, string> auto = (id, name) => XmlUtil.GetSerializedString(Calvetix.LCDriver.CommonData.AutoConfigData.Serializer,
            new Calvetix.LCDriver.CommonData.AutoConfigData
            {
                ConnectionInfo = new Calvetix.LCDriver.CommonData.CbmConnectionInfo { Address = "192.168.0.10", Type = "TCP/IP" },
                Configurations = new[] { new Calvetix.LCDriver.CommonData.CbmConfigData { ID = id, Name = name, SerialNo = "L201" } },
            });
        string xml;
        // ID 66 with the name "SPD-M20A" turns on cell temperature control.
        config.SetAutoConfigSettings(auto(66, "SPD-M20A"));
        config.GetConfigSettings(out xml);
        // The M20A has the cell temperature control.
        Assert.Equal("true", XElement.Parse(xml).Element("Attribute_CellTemperatureControlInstalled").Value);
        // ID 67 with an empty name switches the model and clears the attribute, but keeps the
        // earlier ModelName, as the assertion below shows.
        config.SetAutoConfigSettings(auto(67, ""));
        config.GetConfigSettings(out xml);
        XElement read = XElement.Parse(xml);
        Assert.Equal("false", read.Element("Attribute_CellTemperatureControlInstalled").Value);
        // The model follows the device ID; an empty name leaves the earlier one; the address is the controller's.
        Assert.Equal(new[] { "SPDM30A", "SPD-M20A", "true", "192.168.0.10", "true" },
            new[] { read.Element("Model").Value, read.Element("ModelName").Value, read.Element("HasDeviceConfig").Value,
                read.Element("ConnectionInfo").Element("Address").Value, read.Element("ConnectionInfo").Element("SharedPort").Value });
    }

    [Fact]
    public void ACopiedConfigurationHasItsOwnConnection()
    {
        var original = new Calvetix.LCDriver.CBM20A.PDA.ConfigData();
        original.ConnectionInfo.Address = "192.168.0.10";
        // Changing the copy's address must leave the original's address unchanged, so the two
        // configurations cannot share one ConnectionInfo.
        var copy = (Calvetix.LCDriver.CBM20A.PDA.ConfigData)original.Clone();
        copy.ConnectionInfo.Address = "192.168.0.20";
        Assert.Equal("192.168.0.10", original.ConnectionInfo.Address);
    }

    [Fact]
    public void ActionsFollowTheDeviceState()
    {
        var generic = (IUCGenericIF)Create("GenericIF");
        generic.SetConfigSettings(Config("SPDM20A"));
        IUCGenericItemBase[] all;
        generic.GetAllItems(out all);
        IUCGenericItem[] items = all.Cast<IUCGenericItem>().ToArray();
        // Connect and disconnect are offered only when the optional setting enables them.
        Assert.Equal(new[] { "AboutUI", "ClearError" }, items.Select(i => i.ID).OrderBy(i => i));

        // The host listens to the action and answers its queries: online, not running, manual control allowed.
        var clear = (DeviceActionItemBase)items.Single(i => i.ID == "ClearError");
        clear.RequestResponse += xml => { };
        // Answers every queried identifier with true except "2", which gets false.
        clear.DriverRequest += (string[] ids, ref IUCDriverRequest[] list) =>
            list = ids.Select(id => (IUCDriverRequest)new Answer { Identifier = id, RequestValue = id != "2" }).ToArray();
        // Before any status arrives, the action stays disabled.
        Assert.False(clear.Enabled);
        ((IUCGenericItemStatus)clear).SetDeviceStatus("<PDAStatus><ConnectionState>eOnline</ConnectionState></PDAStatus>");
        Assert.True(clear.Enabled);
        ((IUCGenericItemStatus)clear).SetDeviceStatus("<PDAStatus><ConnectionState>eOffline</ConnectionState></PDAStatus>");
        Assert.False(clear.Enabled);
        // Status whose root is not PDAStatus is rejected.
        Assert.Throws<ArgumentException>(() => ((IUCGenericItemStatus)clear).SetDeviceStatus("<UVStatus/>"));
    }

    [Fact]
    public void MethodAuditTrailNamesTheChangedChannel()
    {
        IUCProcessIFMethod process = Process(Config("SPDM20A"));
        string method = DefaultMethod(process);
        process.SetMethodSettings(method);
        // Compares the default method with a copy whose channel 1 wavelength is 280.
        string text = ((IUCProcessIFMethodSettingsAuditTrail)process).GetMethodSettingsAuditTrail(method, WithChannel(method, 1, "Wavelength", "280"));
        Assert.Contains("Channel 1", text);
        Assert.Contains("280", text);
        Assert.DoesNotContain("Channel 2", text);
    }

    [Fact]
    public void MethodFormKeepsTheMethodAndChecksTheReference()
    {
        IUCProcessIFMethod process = Process(Config("SPDM20A"));
        // Channel 3 becomes an acquired Average channel over 250–270 nm.
        string method = WithChannel(DefaultMethod(process), 3, "Acquire", "true", "ChromatogramType", "Average", "FromWavelength", "250", "ToWavelength", "270");
        process.SetMethodSettings(method);
        // Reading the method back gives the process's own serialization, which the form's output
        // must match text for text.
        process.GetMethodSettings(out method);
        var ui = (Control)Create("MethodUI");
        var form = (Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodBase)ui;
        form.SetConfigSettings(Config("SPDM20A"));
        form.SetMethodSettings(method);
        using (Show(ui))
        {
            string back;
            form.GetMethodSettings(out back);
            Assert.Equal(method, back);

            // A reference band outside the model's range is refused with a message.
            Control reference = All(ui).Single(c => c.GetType().Name == "ReferenceSettingUI");
            // The first numeric editor inside the reference settings is set to 795 through
            // reflection.
            var wavelength = (Control)All(reference).OfType<Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor>().First();
            wavelength.GetType().GetProperty("Value").SetValue(wavelength, 795, null);
            // ValidateData is non-public, so it is invoked through reflection, and its false
            // result is the refusal.
            Assert.False((bool)reference.GetType().GetMethod("ValidateData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(reference, null));
        }
    }

    [Fact]
    public void MethodFormKeepsTheLoadedTimeConstantWhenTheConfigurationIsSetAgain()
    {
        string config = Config("SPDM30A");
        IUCProcessIFMethod process = Process(config);
        // TimeConstantMode 0 with TimeConstant 240 is the loaded value that must survive.
        string method = Replace(DefaultMethod(process), "TimeConstantMode", "0", "TimeConstant", "240");
        process.SetMethodSettings(method);
        process.GetMethodSettings(out method);
        var ui = (Control)Create("MethodUI");
        var form = (Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodBase)ui;
        form.SetConfigSettings(config);
        form.SetMethodSettings(method);
        // The configuration is set a second time after the method, and the form must not reset the
        // loaded time constant.
        form.SetConfigSettings(config);
        using (Show(ui))
        {
            string back;
            form.GetMethodSettings(out back);
            Assert.Equal(method, back);
        }
    }

    [Fact]
    public void StandAloneDetectorConnectsAtItsOwnAddress()
    {
        using (var pda = new PdaStandIn())
        {
            // This class gets no connection from the test. With IsStandAlone set, InitializeDevice
            // opens the link to the configured address itself.
            var control = (Calvetix.LCDriver.CBM20A.PDA.ControlIF)Create("CalvetixPDAControlIF");
            XElement config = XElement.Parse(Config("SPDM20A", "IsStandAlone", "true"));
            // The nested Address element is set to the loopback port PdaStandIn listens on.
            config.Element("ConnectionInfo").Element("Address").Value = pda.Address;
            control.SetConfigSettings(config.ToString());
            control.InitializeDevice();
            try
            {
                // The stand-alone module opened its own link to the configured address.
                Assert.True(WaitFor(() => Status(control).Element("Lamp").Value == "1"));
                // The GetPDAName data is itself XML whose Result/ResourceResult reads OK while the
                // device is connected.
                Assert.Equal("OK", XElement.Parse(Request(control, "GetPDAName", string.Empty)).Element("Result").Element("ResourceResult").Value);
                control.TerminateDevice();
                // After TerminateDevice, the status turns eOffline and the same request is
                // refused.
                Assert.Equal("eOffline", Status(control).Element("ConnectionState").Value);
                Assert.Contains(">AccessDenied<", Request(control, "GetPDAName", string.Empty));
            }
            finally
            {
                control.Dispose();
            }
        }
    }
}
