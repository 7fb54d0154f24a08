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
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Xunit;
using PDA = Calvetix.BELRARO.CBM20A.PDA;

/// <summary>The BELRARO CBM20A photodiode array detector module (part 197) as the host-side driver creates it.</summary>
public class BELRAROPDATests
{
    // ---- helpers: module classes by name, settings XML, a PDA stand-in on 127.0.0.1, forms under Xvfb ----

    const string NS = "Calvetix.BELRARO.CBM20A.PDA.";

    static object Create(string cls)
    {
        // With throwOnError true, GetType fails at once on a misnamed class. The second
        // CreateInstance argument allows non-public constructors.
        return Activator.CreateInstance(typeof(PDA.ControlIF).Assembly.GetType(NS + cls, true), true);
    }

    /// <summary>The module's default configuration, configured, with the given elements replaced.</summary>
    static string Config(params string[] nameValues)
    {
        string xml;
        ((IUCConfigIFBase)Create("ConfigIF")).GetDefaultConfigSettings(out xml);
        // The device fields come first, so caller pairs for the same elements are applied after
        // them and win.
        return Replace(xml, new[] { "HasDeviceConfig", "true", "Model", "SPDM30A", "ModelName", "SPD-M30A", "SerialNumber", "L20145000123" }.Concat(nameValues).ToArray());
    }

    static string Replace(string xml, params string[] nameValues)
    {
        XElement root = XElement.Parse(xml);
        for (int i = 0; i < nameValues.Length; i += 2)
        {
            // Pairs are applied in order, so there must be an even number of strings. A missing
            // element is added as a new child, so Replace can also introduce settings.
            if (root.Element(nameValues[i]) == null) root.Add(new XElement(nameValues[i]));
            root.Element(nameValues[i]).Value = nameValues[i + 1];
        }
        return root.ToString();
    }

    static IUCProcessIFMethod Process(string config)
    {
        var process = (IUCProcessIFMethod)Create("ProcessIF");
        // The configuration is set before any method call, because what the method describes
        // depends on it (see the options test).
        process.SetConfigSettings(config);
        return process;
    }

    static string DefaultMethod(IUCProcessIFMethod process)
    {
        string xml;
        process.GetDefaultMethodSettings(out xml);
        return xml;
    }

    static IUCResources Resources(object provider, string id)
    {
        IUCResources resources;
        ((IUCResourcesProvider)provider).GetResourceInterface(id, out resources);
        return resources;
    }

    static object Value(IUCResources resources, string id)
    {
        IUCKeyValue value;
        // The lookup must succeed. The value is then read through its "Value" property by
        // reflection, so int, bool and string key values all work and come back boxed.
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty(id, out value).ResourceResult);
        return value.GetType().GetProperty("Value").GetValue(value, null);
    }

    static Form Show(Control control)
    {
        var form = new Form { Width = 900, Height = 700 };
        form.Controls.Add(control);
        form.Show();
        // DoEvents lets the new form handle its pending creation and layout messages before tests
        // read its controls.
        Application.DoEvents();
        return form;
    }

    static IEnumerable<Control> All(Control parent)
    {
        // The walk is depth-first and yields each control before its children.
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    static bool WaitFor(Func<bool> condition)
    {
        // Polls every 50 ms for up to about 8 s, then checks once more. It returns false on
        // timeout, so the surrounding assertion fails.
        for (int t = 0; t < 8000 && !condition(); t += 50) Thread.Sleep(50);
        return condition();
    }

    /// <summary>
    /// A plain stand-in of the PDA on 127.0.0.1 at the detector's fixed port (PDADevice appends
    /// 5006 to the address): the 8-byte header (device info, command, payload length), then the
    /// payload; each command is answered with its table entry (empty when it has none), and a
    /// method download (AP) becomes the method the detector reports (AQ).
    /// </summary>
    sealed class PdaStandIn : IDisposable
    {
        /// <summary>
        /// The port is fixed. Construction throws if the port is already in use.
        /// </summary>
        readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 5006);
        /// <summary>
        /// Replies are public so that tests can swap answers, such as SS. Tests and the serving
        /// thread both lock this dictionary.
        /// </summary>
        public readonly Dictionary<string, byte[]> Replies;
        readonly List<string> _commands = new List<string>();

        public PdaStandIn()
        {
            // The ST reply is 64 bytes with the model text copied in at offset 10. The SP reply is
            // 24 bytes with byte 0 set to 1 and the serial text at offset 3.
            byte[] inst = new byte[64];
            Encoding.ASCII.GetBytes("SPD-M30A").CopyTo(inst, 10);
            byte[] serial = new byte[24];
            serial[0] = 1;
            Encoding.ASCII.GetBytes("L20145000123").CopyTo(serial, 3);
            // The WH reply is a ushort count of 512 followed by 512 four-byte integers: entry i is
            // 1900 + 12·i, so entry 0 is 1900 and entry 511 is 8032.
            byte[] table = BitConverter.GetBytes((ushort)512).Concat(Enumerable.Range(0, 512).SelectMany(i => BitConverter.GetBytes(1900 + i * 12))).ToArray();
            // AQ starts as 0x70 zero bytes until an AP download replaces it.
            byte[] method = new byte[0x70];
            Replies = new Dictionary<string, byte[]> { { "ST", inst }, { "VV", Encoding.ASCII.GetBytes("123") }, { "SP", serial }, { "WH", table }, { "AQ", method }, { "SS", new byte[0x50] } };
            _listener.Start();
            // The serving thread is a background thread, so it does not keep the test process
            // alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Returns a copy taken under the lock, so callers can enumerate it while the serving
        /// thread keeps adding commands.
        /// </summary>
        public string[] Commands { get { lock (_commands) return _commands.ToArray(); } }

        void Serve()
        {
            try
            {
                while (true)
                {
                    // Clients are served one at a time. When one closes, the outer loop accepts
                    // the next, so a reconnect is answered.
                    using (TcpClient client = _listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        byte[] head;
                        // The 8-byte header has the payload length as an int at offset 4 and the
                        // two-letter command at offset 2. A null read means the peer closed, which
                        // ends this client.
                        while ((head = Read(stream, 8)) != null)
                        {
                            byte[] payload = Read(stream, BitConverter.ToInt32(head, 4));
                            if (payload == null) break;
                            string command = Encoding.ASCII.GetString(head, 2, 2);
                            lock (_commands) _commands.Add(command);
                            // AP is stored before the lookup. AP itself has no table entry, so AP
                            // gets an empty reply and later AQ requests return the downloaded
                            // bytes.
                            if (command == "AP") lock (Replies) Replies["AQ"] = payload;
                            byte[] data;
                            lock (Replies) Replies.TryGetValue(command, out data);
                            data = data ?? new byte[0];
                            // The reply header mirrors the request's 8 bytes: ushort 1, ushort 0,
                            // then a uint data length, followed by the data.
                            byte[] reply = BitConverter.GetBytes((ushort)1).Concat(BitConverter.GetBytes((ushort)0)).Concat(BitConverter.GetBytes((uint)data.Length)).Concat(data).ToArray();
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        static byte[] Read(NetworkStream stream, int count)
        {
            byte[] buf = new byte[count];
            try
            {
                // Read may return fewer bytes than asked, so the loop continues until count bytes
                // arrive. A return of 0, or an IOException, means the connection ended.
                for (int got = 0, n; got < count; got += n)
                    if ((n = stream.Read(buf, got, count - got)) == 0) return null;
            }
            catch (IOException) { return null; }
            return buf;
        }

        /// <summary>
        /// Stopping the listener makes the blocked AcceptTcpClient throw. The catch-all in Serve
        /// then ends the thread.
        /// </summary>
        public void Dispose() { _listener.Stop(); }
    }

    static XElement Status(IUCControlDeviceStatus control)
    {
        string status;
        control.GetDeviceStatus(out status);
        return XElement.Parse(status);
    }

    /// <summary>
    /// The response's Data element is returned as raw text. Tests look for "&gt;OK&lt;" or
    /// "&gt;Unavailable&lt;" inside it.
    /// </summary>
    static string Request(IUCControlDeviceControl control, string command, string data)
    {
        string response;
        control.DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, data), out response);
        return XElement.Parse(response).Element("Data").Value;
    }

    /// <summary>
    /// Builds a serialized property set on the "method" resource. The stand-alone test sends it
    /// through SetProperty to change one method property.
    /// </summary>
    static string SetMethodProperty(string id, int value)
    {
        var request = new ResourceRequestHelper { ResourceID = "method" };
        request.AddProperty(id, value);
        return request.Serialize();
    }

    /// <summary>A method with 2D channel settings (1-based channel, element, value, ...) replaced.</summary>
    static string WithChannel(string method, int channel, params string[] nameValues)
    {
        XElement root = XElement.Parse(method);
        // The channel number is 1-based. Unlike Replace, this never adds elements, so each name
        // must already exist in the channel setting.
        XElement setting = root.Element("WavelengthSetting2DList").Elements().ElementAt(channel - 1);
        for (int i = 0; i < nameValues.Length; i += 2)
        {
            setting.Element(nameValues[i]).Value = nameValues[i + 1];
        }
        return root.ToString();
    }

    /// <summary>The control interface linked to the PDA stand-in, initialized as the controller does it.</summary>
    static PDA.ControlIF ConnectedControl(PdaConnection connection, string config)
    {
        connection.Address = "127.0.0.1";
        Assert.True(connection.Connect());
        var control = (PDA.ControlIF)Create("ControlIF");
        // Configuration, then the connection, then InitializeDevice: this order is how the
        // controller prepares the interface.
        control.SetConfigSettings(config);
        control.SetPda(connection);
        control.InitializeDevice();
        return control;
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsReadWrittenAndShownInItsForm()
    {
        // The interval 1500 is set through the configuration string. Later, 20000 is refused and
        // 2500 accepted through the resources.
        string config = Config("SystemCheck_D2LampChangeInterval", "1500", "DetectorName", "PDA-1");
        var control = (IUCControlIFBase)Create("ControlIF");
        control.SetConfigSettings(config);
        IUCResources resources = Resources(control, "config");
        Assert.Equal("L20145000123", Value(resources, "SerialNumber"));
        Assert.Equal(1500, Value(resources, "SystemCheck_D2LampChangeInterval"));
        // Written through the resources only within the description's limits (1-10000 h).
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new KeyValueInt("SystemCheck_D2LampChangeInterval", 20000)).ResourceResult);
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new KeyValueInt("SystemCheck_D2LampChangeInterval", 2500)).ResourceResult);
        Assert.Equal(2500, Value(resources, "SystemCheck_D2LampChangeInterval"));

        // The configuration plug-in reads it back and reports it.
        var configIF = (IUCConfigIFAutoCFGBase)Create("ConfigIF");
        ((IUCConfigIFBase)configIF).SetConfigSettings(config);
        string back;
        configIF.GetConfigSettings(out back);
        Assert.Equal("PDA-1", XElement.Parse(back).Element("DetectorName").Value);
        Assert.Contains("L20145000123", ((IUCConfigIFFormatConfigSettings)configIF).FormatConfigSettings());

        var ui = (PDA.CalvetixPDAConfigUI)Create("CalvetixPDAConfigUI");
        Form form = Show(ui);
        try
        {
            // The form gets the stand-alone variant of the configuration.
            ui.SetConfigSettings(Replace(config, "IsStandAlone", "true"));
            Application.DoEvents();
            string[] texts = All(ui).Select(c => c.Text).ToArray();
            Assert.Contains("PDA-1", texts);
            Assert.Contains("L20145000123", texts);
            Assert.True(ui.ValidateConfigSettings());
            ui.GetConfigSettings(out back);
            Assert.Equal("PDA-1", XElement.Parse(back).Element("DetectorName").Value);
        }
        finally
        {
            form.Close();
        }
    }

    [Fact]
    public void ACopiedConfigurationHasItsOwnConnection()
    {
        var original = new PDA.ConfigData();
        original.ConnectionInfo.Address = "1";
        var copy = (PDA.ConfigData)original.Clone();
        // Changing the copy's address must leave the original's unchanged, so Clone gives the copy
        // its own ConnectionInfo.
        copy.ConnectionInfo.Address = "2";
        Assert.Equal("1", original.ConnectionInfo.Address);
    }

    [Fact]
    public void MethodIsSetValidatedReportedAndShownInItsForm()
    {
        string config = Config();
        IUCProcessIFMethod process = Process(config);
        string method = WithChannel(DefaultMethod(process), 2, "Acquire", "true", "ChromatogramType", "MaxPlot",
            "FromWavelength", "220", "ToWavelength", "300", "Bandwidth", "10");
        // 3D acquisition is switched on with an upper end of 400, and the whole method must then
        // validate.
        process.SetMethodSettings(Replace(method, "Acquire3D", "true", "ToWavelength3D", "400"));
        Assert.True(process.ValidateEntireMethod());
        string stored;
        process.GetMethodSettings(out stored);
        Assert.Equal("400", XElement.Parse(stored).Element("ToWavelength3D").Value);

        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        Assert.Contains("<2D Data Acquisition>", report);
        Assert.Matches(@"Ch2 Acquisition: On, Chromatogram type: Max plot", report);
        Assert.Matches(@"3D data acquisition:\s+On", report);

        // A channel set through the method resources is checked against the item limits.
        IUCResources resources = Resources(process, "method");
        IUCKeyValue kv;
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty("WavelengthSetting2D_Ch1", out kv).ResourceResult);
        var channel = (IUCKeyValueCollection)kv;
        ((IUCKeyValueDouble)channel.Entries.Single(e => e.ID == "Wavelength")).Value = 900;
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(channel).ResourceResult);
        ((IUCKeyValueDouble)channel.Entries.Single(e => e.ID == "Wavelength")).Value = 280;
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(channel).ResourceResult);
        process.GetMethodSettings(out stored);
        Assert.Equal("280", XElement.Parse(stored).Element("WavelengthSetting2DList").Elements().First().Element("Wavelength").Value);

        var ui = (PDA.MethodUI)Create("MethodUI");
        Form form = Show(ui);
        try
        {
            // The configuration is given to the form before the method, as the plug-in tests do.
            ui.SetConfigSettings(config);
            ui.SetMethodSettings(stored);
            Application.DoEvents();
            Assert.True(ui.ValidateMethodSettings());
            string back;
            ui.GetMethodSettings(out back);
            XElement shown = XElement.Parse(back);
            Assert.Equal("400", shown.Element("ToWavelength3D").Value);
            Assert.Equal("MaxPlot", shown.Element("WavelengthSetting2DList").Elements().ElementAt(1).Element("ChromatogramType").Value);
        }
        finally
        {
            form.Close();
        }
    }

    [Fact]
    public void StandAloneControlConnectsToTheDetectorReportsStatusAndSendsCommands()
    {
        using (var pda = new PdaStandIn())
        {
            // The PDA family's driver creates the stand-alone control interface, which opens its
            // own detector link at the configured address.
            var control = (PDA.CalvetixPDAControlIF)Create("CalvetixPDAControlIF");
            XElement config = XElement.Parse(Config("IsStandAlone", "true"));
            config.Element("ConnectionInfo").Element("Address").Value = "127.0.0.1";
            control.SetConfigSettings(config.ToString());
            try
            {
                control.InitializeDevice();
                Assert.Contains("ST", pda.Commands);
                Assert.True(WaitFor(() => Status(control).Element("ConnectionState").Value == "eOnline"));
                // The ready state comes with a status poll after the connection.
                Assert.True(WaitFor(() => Status(control).Element("ReadyState").Value == "eReady"));
                // Idle, but the host has not readied the system for a run: the tile shows standby.
                Assert.Equal(Calvetix.BELRARO.CBM20A.CommonData.EnumPdaStatus.Standby, control.GetStatusType());

                // Switching the lamp off downloads the method (AP); the detector then reports it.
                int sent = pda.Commands.Length;
                Assert.Contains(">OK<", Request(control, "SetProperty", SetMethodProperty("Lamp", 0)));
                Assert.Contains("AP", pda.Commands.Skip(sent));
                string method;
                ((IUCControlMethodUpload)control).UploadSettings(out method);
                Assert.Equal("0", XElement.Parse(method).Element("Lamp").Value);

                sent = pda.Commands.Length;
                Assert.Contains(">OK<", Request(control, "ClearError", string.Empty));
                Assert.Contains("SX", pda.Commands.Skip(sent));
            }
            finally
            {
                control.TerminateDevice();
                control.Dispose();
            }
        }
    }

    [Fact]
    public void StatusTileShowsTheDetectorAndItsAcquiredChannel()
    {
        using (var pda = new PdaStandIn())
        {
            var connection = new PdaConnection();
            var control = ConnectedControl(connection, Config("DetectorName", "PDA-1"));
            try
            {
                // Online first, the channels' wavelength settings with a later poll.
                Assert.True(WaitFor(() => Status(control).Element("ConnectionState").Value == "eOnline" && Status(control).Element("WavelengthSetting2DList").HasElements));
                string status;
                control.GetDeviceStatus(out status);
                var ui = (PDA.StatusUI)Create("StatusUI");
                Form form = Show(ui);
                ui.SetConfigSettings(Config("DetectorName", "PDA-1"));
                ui.SetDeviceStatus(status);
                Application.DoEvents();
                try
                {
                    // Only visible controls are checked, so hidden labels with the same texts
                    // cannot satisfy the asserts.
                    string[] shown = All(ui).Where(c => c.Visible).Select(c => c.Text).ToArray();
                    Assert.Contains("SPD-M30A", shown);
                    Assert.Contains("Ch1", shown);
                    Assert.Contains(shown, t => t.StartsWith("Absorbance") && t.Contains("254 / 4 nm"));
                }
                finally
                {
                    form.Close();
                }
            }
            finally
            {
                connection.Disconnect();
                control.Dispose();
            }
        }
    }

    [Fact]
    public void AnErrorEnablesTheErrorButtonAndOnlyItsClickOpensTheErrorDetail()
    {
        var ui = (PDA.CalvetixPDAStatusUI)Create("CalvetixPDAStatusUI");
        using (Show(ui))
        {
            // The controls are found by name, so these names must match the form's own.
            Control button = All(ui).First(c => c.Name == "_buttonShowErrorDitail");
            Control detail = All(ui).First(c => c.Name == "_ultraPanelErrorDetail");
            ui.UpdatePdaErrorCode(Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.PDA, 5);
            button.DataBindings[0].ReadValue();                              // Mono's binding source does not follow the change itself
            Assert.True(button.Enabled);
            Assert.False(detail.Visible);                                      // no click, no error detail
            // OnClick is protected, so it is invoked by reflection on the inner button, the same
            // as a user click would do.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(All(button).First(c => c.Name == "_ultraButton"), new object[] { EventArgs.Empty });
            Assert.True(detail.Visible);
            // The error cleared, the button is disabled and the open detail closes.
            ui.UpdatePdaErrorCode(Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData.ErrorModuleType.NoError, 0);
            button.DataBindings[0].ReadValue();
            Assert.False(button.Enabled);
            Assert.False(detail.Visible);
        }
    }

    // ---- rules ----

    [Fact]
    public void DetectorCommandsNeedTheDetectorLink()
    {
        var control = (PDA.ControlIF)Create("ControlIF");
        control.SetConfigSettings(Config());
        // Without SetPda there is no detector link, so both commands answer Unavailable.
        Assert.Contains(">Unavailable<", Request(control, "ClearError", string.Empty));
        Assert.Contains(">Unavailable<", Request(control, "Connect", string.Empty));
        // Not linked, the tile shows the detector offline.
        Assert.Equal(Calvetix.BELRARO.CBM20A.CommonData.EnumPdaStatus.Offline, control.GetStatusType());
    }

    [Fact]
    public void TileStatusFollowsTheDetectorsActionAndLampWords()
    {
        using (var pda = new PdaStandIn())
        {
            var connection = new PdaConnection();
            // Action 1 (neither idle nor analysis) keeps the detector from taking a run; light
            // status bit 1 is the lamp warming up.
            byte[] status = new byte[0x50];
            status[0] = 1;
            status[6] = 2;
            lock (pda.Replies) pda.Replies["SS"] = status;
            var control = ConnectedControl(connection, Config());
            try
            {
                // Waits until a status poll has picked up the swapped SS reply.
                Assert.True(WaitFor(() => control.GetStatusType() == Calvetix.BELRARO.CBM20A.CommonData.EnumPdaStatus.TurnOnOffLamp));
                Assert.Equal("eNotReady", Status(control).Element("ReadyState").Value);

                // The lamp lit and warmed up, no run prepared: standby.
                status = new byte[0x50];
                status[0] = 1;
                status[6] = 1;
                lock (pda.Replies) pda.Replies["SS"] = status;
                Assert.True(WaitFor(() => control.GetStatusType() == Calvetix.BELRARO.CBM20A.CommonData.EnumPdaStatus.Standby));
            }
            finally
            {
                connection.Disconnect();
                control.Dispose();
            }
        }
    }

    [Fact]
    public void BothThreeDimensionalRangeEndsSetTogetherAreCheckedAgainstEachOther()
    {
        IUCProcessIFMethod process = Process(Config());
        process.SetMethodSettings(Replace(DefaultMethod(process), "Acquire3D", "true",
            "FromWavelength3D", "190", "ToWavelength3D", "400"));
        // 500-600 is a valid range, though its From lies beyond the stored To.
        var range = new IUCKeyValue[]
        {
            new KeyValueDouble { ID = "FromWavelength3D", Value = 500 },
            new KeyValueDouble { ID = "ToWavelength3D", Value = 600 },
        };
        IUCResourceResult[] results;
        // Both ends are passed in one call, so the range check sees 500 with 600 rather than 500
        // against the stored 400.
        Assert.True(Resources(process, "method").SetResourceProperties(range, true, out results));
        string stored;
        process.GetMethodSettings(out stored);
        Assert.Equal("500", XElement.Parse(stored).Element("FromWavelength3D").Value);
        Assert.Equal("600", XElement.Parse(stored).Element("ToWavelength3D").Value);
    }

    [Fact]
    public void InstalledOptionsAndStandAloneUseChangeWhatTheMethodDescribes()
    {
        // With neither option installed and not stand-alone, the option items have no description,
        // and UseAcquisitionStopTime reads false.
        IUCResources plain = Resources(WithDefault(Config()), "method");
        Assert.Null(((IUCResourceDescriptions)plain).GetResourceDescription("CellTemperature"));
        Assert.Null(((IUCResourceDescriptions)plain).GetResourceDescription("UseUVCutFilter"));
        Assert.Equal(false, Value(plain, "UseAcquisitionStopTime"));

        // Stand-alone use and both installed options are switched on together in this
        // configuration.
        IUCProcessIFMethod process = WithDefault(Config("IsStandAlone", "true", "Attribute_CellTemperatureControlInstalled", "true", "Attribute_UVCutFilterInstalled", "true"));
        IUCResources options = Resources(process, "method");
        Assert.NotNull(((IUCResourceDescriptions)options).GetResourceDescription("CellTemperature"));
        Assert.NotNull(((IUCResourceDescriptions)options).GetResourceDescription("UseUVCutFilter"));
        // A stand-alone detector stops acquisition on its own time by default.
        string method;
        process.GetDefaultMethodSettings(out method);
        Assert.Equal("true", XElement.Parse(method).Element("UseAcquisitionStopTime").Value);
    }

    [Fact]
    public void ChannelWavelengthsPastEitherEndOfTheTableReadTheEndElement()
    {
        // Elements at 250.00, 251.00 and 252.00 nm; channels at 253 and 249 nm fall outside.
        byte[] bytes = new byte[] { 3, 0 }.Concat(new[] { 25000, 25100, 25200 }.SelectMany(BitConverter.GetBytes)).ToArray();
        // The table bytes are a ushort count of 3 followed by three ints.
        PdaEleToWaveTable table = PdaEleToWaveTable.FromByteArray(bytes);
        PdaSpectrum spectrum = new PdaSpectrum();
        // Only the first three spectrum values matter. They pair with the table's three elements.
        new[] { 10, 20, 30 }.CopyTo(spectrum.Data, 0);

        var above = PDAMultiChromatogram.CreateAbsorbance(253, 0, false);
        above.SetElementWavelengthTable(table);
        Assert.Equal(30.0, above.GetData(spectrum));
        var below = PDAMultiChromatogram.CreateAbsorbance(249, 0, false);
        below.SetElementWavelengthTable(table);
        Assert.Equal(10.0, below.GetData(spectrum));
    }

    /// <summary>
    /// The method plug-in is given its own default method, so its resources have settings to read.
    /// </summary>
    static IUCProcessIFMethod WithDefault(string config)
    {
        IUCProcessIFMethod process = Process(config);
        process.SetMethodSettings(DefaultMethod(process));
        return process;
    }
}
