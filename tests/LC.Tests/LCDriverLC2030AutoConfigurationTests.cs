/*
 * Drives auto configuration of an integrated LC controller over TCP on the loopback address,
 * against the controller and PDA endpoints of the link tests, reached through reflection. Each
 * test builds a controller configuration byte image and starts a Controller on it; the PDA case
 * also starts a Pda and a Relay that sends the first connection to the controller and the next to
 * the PDA. The tests then call SetConnectionInfo followed by GetDeviceInformation and deserialize
 * each returned settings string into an AutoConfigData record. The checks cover the ids and
 * channels reported, the system name chosen, refusal messages, and the address form that produces
 * the connection info.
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
using Calvetix.LCDriver.LC2030.AutoConfiguration;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

public class LCDriverLC2030AutoConfigurationTests
{
    // ---- the LC-2030 controller and PDA stand-ins of the link tests (169) on 127.0.0.1, used
    //      through reflection (nested classes there) ----

    static readonly Type LinkTests = typeof(LCDriverLC2030CbmNetTests);

    /// <summary>
    /// Every member forwards by reflection to the member of the same name on the link tests' nested
    /// type, so a rename there breaks these tests at run time, not at compile time.
    /// </summary>
    sealed class Controller : IDisposable
    {
        /// <summary>
        /// With only BindingFlags.NonPublic, GetNestedType finds the type only while it stays
        /// non-public; otherwise T is null and every call fails.
        /// </summary>
        static readonly Type T = LinkTests.GetNestedType("Controller", BindingFlags.NonPublic);
        readonly object _lc;

        /// <summary>
        /// The configuration image is the nested type's only constructor argument.
        /// </summary>
        public Controller(byte[] lcnf) { _lc = Activator.CreateInstance(T, lcnf); }

        public string Address { get { return (string)T.GetProperty("Address").GetValue(_lc, null); } }
        public string[] Requests { get { return (string[])T.GetProperty("Requests").GetValue(_lc, null); } }
        public void SetMonitorByte(int index, byte value) { T.GetMethod("SetMonitorByte").Invoke(_lc, new object[] { index, value }); }
        public void SetMonitor(int index, uint value) { T.GetMethod("SetMonitor").Invoke(_lc, new object[] { index, value }); }
        /// <summary>
        /// Write-only here: it sets a field that lets a test choose the status character returned
        /// for each request text.
        /// </summary>
        public Func<string, char> StatusOf { set { T.GetField("StatusOf").SetValue(_lc, value); } }
        public void Dispose() { ((IDisposable)_lc).Dispose(); }
    }

    /// <summary>
    /// Forwards to the nested Pda type in the same way. Replies and Refusals return the
    /// dictionaries themselves, so entries added here change what the Pda answers.
    /// </summary>
    sealed class Pda : IDisposable
    {
        static readonly Type T = LinkTests.GetNestedType("Pda", BindingFlags.NonPublic);
        readonly object _pda;

        public Pda() { _pda = Activator.CreateInstance(T); }

        public string Address { get { return (string)T.GetProperty("Address").GetValue(_pda, null); } }
        public string[] Commands { get { return (string[])T.GetProperty("Commands").GetValue(_pda, null); } }
        public Dictionary<string, byte[]> Replies { get { return (Dictionary<string, byte[]>)T.GetField("Replies").GetValue(_pda); } }
        public Dictionary<string, Queue<ushort>> Refusals { get { return (Dictionary<string, Queue<ushort>>)T.GetField("Refusals").GetValue(_pda); } }
        public void Dispose() { ((IDisposable)_pda).Dispose(); }
    }

    /// <summary>
    /// Auto configuration reaches the PDA on the controller's own address (its PDA port is appended
    /// to it), so one port on 127.0.0.1 relays the first link to the controller and the next to the PDA.
    /// </summary>
    sealed class Relay : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which Address reads back from LocalEndpoint.
        /// </summary>
        readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Each accepted connection takes the next target in order; once the queue is empty,
        /// Dequeue throws and the accept loop ends.
        /// </summary>
        readonly Queue<string> _targets;
        /// <summary>
        /// Keeps every client and server socket so Dispose can close them. It is locked because the
        /// accept thread adds to it while the test thread may be disposing.
        /// </summary>
        readonly List<TcpClient> _open = new List<TcpClient>();

        public Relay(params string[] targets)
        {
            _targets = new Queue<string>(targets);
            _listener.Start();
            // Background threads cannot keep the test process alive. Stop in Dispose makes
            // AcceptTcpClient throw, which ends this loop through the catch.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = _listener.AcceptTcpClient();
                        // Targets are "host:port" strings in the form the Address properties
                        // build, split at the colon.
                        string[] target = _targets.Dequeue().Split(':');
                        TcpClient server = new TcpClient(target[0], int.Parse(target[1]));
                        lock (_open) { _open.Add(client); _open.Add(server); }
                        // Two pipes copy bytes in each direction independently, so either side can
                        // send at any time.
                        Pipe(client, server);
                        Pipe(server, client);
                    }
                }
                catch (Exception) { }   // the listener stopped
            }) { IsBackground = true }.Start();
        }

        public string Address { get { return "127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        static void Pipe(TcpClient from, TcpClient to)
        {
            new Thread(() =>
            {
                try
                {
                    byte[] buf = new byte[65536];
                    // Read returns 0 at the end of the stream, which ends the copy.
                    for (int n; (n = from.GetStream().Read(buf, 0, buf.Length)) > 0; ) to.GetStream().Write(buf, 0, n);
                }
                catch (Exception) { }
                // Shutting down the send side passes the end of stream on, so the other party sees
                // the close instead of waiting. Errors are ignored here because the socket may
                // already be closed.
                try { to.Client.Shutdown(SocketShutdown.Send); } catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            // The listener is stopped first, so no new connection is added while the open ones are
            // being closed.
            _listener.Stop();
            lock (_open) foreach (TcpClient c in _open) c.Close();
        }
    }

    // ---- the controller configuration (LCNF): the controller record at 0x264, then one 0x30-byte
    //      record per channel from offset 2 (ID, ports, name, ROM version, serial number) ----

    const int CH_DETB = 1, CH_SAMPLER = 9, CH_PUMP = 10, CH_DETA = 11, CH_OVEN = 12;

    /// <summary>
    /// Writes one unit record: the ID byte at its start, then the ASCII name at +0x02, the ROM
    /// version at +0x12 and the serial at +0x16. The strings are neither padded nor terminated, so
    /// the rest of each field stays zero from the fresh array.
    /// </summary>
    static void Unit(byte[] lcnf, int at, int id, string name, string rom, string serial)
    {
        lcnf[at] = (byte)id;
        Encoding.ASCII.GetBytes(name).CopyTo(lcnf, at + 0x02);
        Encoding.ASCII.GetBytes(rom).CopyTo(lcnf, at + 0x12);
        Encoding.ASCII.GetBytes(serial).CopyTo(lcnf, at + 0x16);
    }

    /// <summary>
    /// The controller record and the pump, sampler and oven are always written, while detA and detB
    /// fill their channels only when nonzero. A channel record starts at 2 + 0x30 × (channel − 1),
    /// e.g. the pump on channel 10 at 2 + 432 = 434. Entries in more set only the ID byte of their
    /// channel.
    /// </summary>
    static byte[] Lcnf(int controller, int detA, int detB = 0, params KeyValuePair<int, int>[] more)
    {
        byte[] lcnf = new byte[4236];
        Unit(lcnf, 0x264, controller, "LC-2030", "1.10", "L20105550001");
        Unit(lcnf, 2 + 0x30 * (CH_PUMP - 1), LCID.LC2030_PUMP, "Pump", "1.20", "L20105550002");
        Unit(lcnf, 2 + 0x30 * (CH_SAMPLER - 1), LCID.LC2030_SIL, "Sampler", "1.30", "L20105550003");
        Unit(lcnf, 2 + 0x30 * (CH_OVEN - 1), LCID.LC2030_CTO, "Oven", "1.40", "L20105550004");
        if (detA != 0) Unit(lcnf, 2 + 0x30 * (CH_DETA - 1), detA, "Detector", "1.50", "L20105550005");
        if (detB != 0) Unit(lcnf, 2 + 0x30 * (CH_DETB - 1), detB, "RID", "1.60", "L20105550006");
        foreach (var unit in more) lcnf[2 + 0x30 * (unit.Key - 1)] = (byte)unit.Value;
        return lcnf;
    }

    /// <summary>
    /// Each settings string is one AutoConfigData XML document.
    /// </summary>
    static AutoConfigData Record(string xml)
    {
        return (AutoConfigData)AutoConfigData.Serializer.Deserialize(new StringReader(xml));
    }

    /// <summary>
    /// The connection is always TCP/IP with an empty sub-address and empty details. The ids and
    /// records come back index-aligned.
    /// </summary>
    static void Read(AutoConfigIF auto, string address, out string[] ids, out AutoConfigData[] records)
    {
        auto.SetConnectionInfo(new UCConnectionInfo { Address = address, Type = "TCP/IP", SubAddress = "", Details = "" });
        string[] settings;
        auto.GetDeviceInformation(out ids, out settings);
        records = settings.Select(Record).ToArray();
    }

    /// <summary>
    /// Returns null when no entry has the command; SingleOrDefault throws if the command appears
    /// twice.
    /// </summary>
    static string Aux(AutoConfigData record, string command)
    {
        return record.AuxEnv.Where(p => p.Command == command).Select(p => p.Value).SingleOrDefault();
    }

    // ---- jobs ----

    [Fact]
    public void TheFormsAddressLeadsAutoConfigurationToTheModulesBehindTheControllerAndIntoOneSystemRecord()
    {
        // LC2030_UVD goes on channel A and RID20A on channel B. The monitor values are set before
        // any connection, so auto configuration reads them.
        using (var lc = new Controller(Lcnf(LCID.LC2030_CTR, LCID.LC2030_UVD, LCID.RID20A)))
        using (var form = new Form())
        {
            lc.SetMonitorByte(419, 1);          // CLINF: the C model
            lc.SetMonitor(1199, 0x03);          // STATUS4 bit 1: rack order 1
            lc.SetMonitorByte(384, 0x20);       // solvent delivery mode 1: gradient

            var ui = new AutoConfigUI();
            form.Controls.Add(ui);
            form.Show();
            // The form's only text box takes the controller's address, and GetConnectionInfo turns
            // it into connection info of type TCP/IP.
            ui.Controls.OfType<TextBox>().Single().Text = lc.Address;
            Calvetix.UniversalControl.DataInterfaces.IUCConnectionInfo connection;
            ui.GetConnectionInfo(out connection);
            Assert.Equal("TCP/IP", connection.Type);

            var auto = new AutoConfigIF();
            auto.SetConnectionInfo(connection);
            string[] ids, settings;
            auto.GetDeviceInformation(out ids, out settings);

            // The controller and its built-in modules form one system record, while the unit on
            // channel B gets a record of its own.
            Assert.Equal(new[] { AutoConfigID.LC2030C, AutoConfigID.RID }, ids);
            AutoConfigData system = Record(settings[0]);
            Assert.Equal(EnumComponentID.IntegratedLC, system.ComponentID);
            Assert.Equal(0x1F5, system.ID);
            // The system record lists the controller as channel 0, then the pump, sampler, oven
            // and channel A detector in that order. The controller's entry carries CbmData with
            // all bits set.
            Assert.Equal(new byte[] { 0, CH_PUMP, CH_SAMPLER, CH_OVEN, CH_DETA }, system.Configurations.Select(c => c.CH));
            Assert.Equal(new[] { "LC-2030", "Pump", "Sampler", "Oven", "Detector" }, system.Configurations.Select(c => c.Name));
            Assert.Equal("L20105550002", system.Configurations[1].SerialNo);
            Assert.Equal(0xFFFFFFFFu, system.Configurations[0].CbmData);
            Assert.Equal(lc.Address, system.ConnectionInfo.Address);
            // Mode and the two aux entries follow the monitor values set above, and the address is
            // kept as it was given.
            Assert.Equal(EnumSolventDeliveryMode.BGE, system.Mode);
            Assert.True(system.IsInstalledPump && system.IsInstalledOven && system.IsInstalledRID);
            Assert.Equal(CBMCommand.MakeValueText(1), Aux(system, "RACKODR"));
            Assert.Equal(CBMCommand.MakeValueText(1), Aux(system, "CLINF"));
            Assert.NotNull(Aux(system, "SVUNIT"));

            AutoConfigData rid = Record(settings[1]);
            Assert.Equal(EnumComponentID.RID, rid.ComponentID);
            Assert.Equal(new[] { (byte)CH_DETB }, rid.Configurations.Select(c => c.CH));
            Assert.Equal((ushort)1, rid.Configurations[0].Port);
            // The request log shows that the channel fix and both open requests were sent to the
            // controller.
            Assert.Contains("KFIX.CH -1", lc.Requests);
            Assert.Contains("open R lcnf.", lc.Requests);
            Assert.Contains("open R lenv.", lc.Requests);
        }
    }

    [Theory]
    [InlineData(false, 3, true)]     // the W lamp answers too
    [InlineData(true, 2, false)]     // only the D2 lamp answers
    public void APdaBehindTheControllerIsAskedForItsLampsAndThePdaModuleReadsThemFromTheSystemRecord(bool noWLamp, int lamp, bool wLamp)
    {
        // Only the relay's address is given to auto configuration, so the first link reaches the
        // controller and the next the PDA, in the order of the targets.
        using (var lc = new Controller(Lcnf(LCID.LC2030_CTR, LCID.LC2030_PDA)))
        using (var pda = new Pda())
        using (var relay = new Relay(lc.Address, pda.Address))
        {
            // VE is answered with a four-byte unsigned value. With noWLamp, queued refusal codes
            // are also set for VE, which changes the lamp value reported.
            pda.Replies["VE"] = BitConverter.GetBytes(1200u);
            if (noWLamp) pda.Refusals["VE"] = new Queue<ushort>(new ushort[] { 0, 0x10 });

            string[] ids;
            AutoConfigData[] records;
            Read(new AutoConfigIF(), relay.Address, out ids, out records);

            Assert.Equal(new[] { AutoConfigID.LC2030C3D }, ids);
            Assert.Equal(CBMCommand.MakeValueText(lamp), Aux(records[0], "PDALAMP"));
            // VE is sent exactly twice in both cases.
            Assert.Equal(new[] { "VE", "VE" }, pda.Commands.Where(c => c == "VE"));

            // The PDA module's ConfigIF is loaded by assembly and type name at run time; the true
            // flag makes GetType throw if the type is not found.
            var config = (IUCConfigIFAutoCFGBase)Activator.CreateInstance(Assembly.Load("Calvetix.LCDriver.LC2030.PDA").GetType("Calvetix.LCDriver.LC2030.PDA.ConfigIF", true));
            config.SetAutoConfigSettings(XmlUtil.GetSerializedString(AutoConfigData.Serializer, records[0]));
            string xml;
            config.GetConfigSettings(out xml);
            // WLampInstalled is compared with the lowercased bool text, "true" or "false", in the
            // form the XML holds it.
            Assert.Equal(wLamp.ToString().ToLower(), XDocument.Parse(xml).Root.Element("WLampInstalled").Value);
        }
    }

    // ---- rules the jobs rest on ----

    [Theory]
    [InlineData(LCID.LC2030_CTR, LCID.LC2030_UVD, 0, "F5")]
    [InlineData(0xF6, 0x3B, 0, "1F6")]
    [InlineData(0xF6, 0, 0, "3F6")]
    [InlineData(0xF8, 0x3B, 0, "1F8")]
    [InlineData(0xF9, LCID.LC2030_UVD, 1, "1F9")]
    [InlineData(0xF9, 0, 0, "3F9")]
    [InlineData(0xFB, 0x3B, 0, "1FB")]
    [InlineData(0xF8, 0, 0, "F5")]                  // a combination not listed stays LC-2030
    public void TheControllerDetectorAndCModelFlagNameTheSystem(int controller, int detector, byte clinf, string id)
    {
        // Only the controller ID, the detector ID and the C-model byte differ between cases. With
        // no other monitor values set, the expected mode is ISO and RACKODR is 0.
        using (var lc = new Controller(Lcnf(controller, detector)))
        {
            lc.SetMonitorByte(419, clinf);
            string[] ids;
            AutoConfigData[] records;
            Read(new AutoConfigIF(), lc.Address, out ids, out records);

            Assert.Equal(id, ids[0]);
            // Without a detector the system record has four channels (controller, pump, sampler
            // and oven); with one it has five.
            Assert.Equal(detector == 0 ? 4 : 5, records[0].Configurations.Length);
            Assert.Equal(EnumSolventDeliveryMode.ISO, records[0].Mode);
            Assert.Equal(CBMCommand.MakeValueText(0), Aux(records[0], "RACKODR"));
        }
    }

    [Fact]
    public void AFluorescenceDetectorOnTheSecondChannelGetsItsOwnRecordOnlyWithItsNewerRom()
    {
        // RF20A sits on channel B with no attribute bits set, so connecting is refused with a
        // message naming the RID ROM version.
        byte[] lcnf = Lcnf(LCID.LC2030_CTR, LCID.LC2030_UVD, LCID.RF20A);
        using (var lc = new Controller(lcnf))
        {
            var e = Assert.Throws<UCControlException>(() => new AutoConfigIF().SetConnectionInfo(new UCConnectionInfo { Address = lc.Address }));
            Assert.Contains("ROM version of RID", e.Message);
        }
        // the RF attributes the check asks for, in the unit's own and the controller's attribute words
        byte[] attr = BitConverter.GetBytes(CbmAttr.ATTR_RF_ACQ10MS | CbmAttr.ATTR_RF_RF4CH);
        // The attribute bits are written at +0x28 and +0x2C of channel B's record, into the same
        // image, before a second controller is started on it.
        attr.CopyTo(lcnf, 2 + 0x30 * (CH_DETB - 1) + 0x28);
        attr.CopyTo(lcnf, 2 + 0x30 * (CH_DETB - 1) + 0x2C);
        using (var lc = new Controller(lcnf))
        {
            string[] ids;
            AutoConfigData[] records;
            Read(new AutoConfigIF(), lc.Address, out ids, out records);
            // With the bits set, channel B is accepted as FLD with its own RF record, and that
            // record does not mark RID as installed.
            Assert.Equal(new[] { AutoConfigID.LC2030, AutoConfigID.FLD }, ids);
            Assert.Equal(EnumComponentID.RF, records[1].ComponentID);
            Assert.False(records[1].IsInstalledRID);
        }
    }

    [Theory]
    [InlineData(0xF7, 0, 0, "The connected system is not supported.")]
    [InlineData(LCID.LC2030_CTR, 3, 0x10, "The module connected to channel 3 is not supported.")]
    public void AnUnsupportedControllerOrModuleIsRefusedWithItsReason(int controller, int channel, int unit, string message)
    {
        // Channel 0 means no extra unit; otherwise the given unit ID is written on that channel.
        var more = channel == 0 ? new KeyValuePair<int, int>[0] : new[] { new KeyValuePair<int, int>(channel, unit) };
        using (var lc = new Controller(Lcnf(controller, LCID.LC2030_UVD, 0, more)))
        {
            var auto = new AutoConfigIF();
            var e = Assert.Throws<UCControlException>(() => auto.SetConnectionInfo(new UCConnectionInfo { Address = lc.Address }));
            Assert.Equal(message, e.Message);
            // After a refused connection, GetDeviceInformation throws InvalidOperationException
            // instead of returning records.
            Assert.Throws<InvalidOperationException>(() => { string[] a, b; auto.GetDeviceInformation(out a, out b); });
        }
    }

    [Fact]
    public void AControllerThatRefusesToFixItsChannelsOrIsNotThereIsNotConnected()
    {
        using (var lc = new Controller(Lcnf(LCID.LC2030_CTR, LCID.LC2030_UVD)))
        {
            // Requests starting with KFIX.CH get status '1' and all others '0'. The refusal is
            // expected before the configuration is opened.
            lc.StatusOf = request => request.StartsWith("KFIX.CH") ? '1' : '0';
            var e = Assert.Throws<UCControlException>(() => new AutoConfigIF().SetConnectionInfo(new UCConnectionInfo { Address = lc.Address }));
            Assert.Equal("Cannot connect to the instrument. Check the address and the connection.", e.Message);
            Assert.DoesNotContain("open R lcnf.", lc.Requests);
        }
        // Binding port 0 and stopping at once yields a port with no listener, so the connection
        // fails and is reported as UCControlException.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        string free = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Assert.Throws<UCControlException>(() => new AutoConfigIF().SetConnectionInfo(new UCConnectionInfo { Address = free }));
    }

    [Fact]
    public void TheFormChecksTheAddressAndHandsItOnAsTheXmlAutoConfigurationReads()
    {
        using (var form = new Form())
        {
            var ui = new AutoConfigUI();
            form.Controls.Add(ui);
            form.Show();
            TextBox box = ui.Controls.OfType<TextBox>().Single();
            // 999 is out of range for an IPv4 octet, so validation fails and GetAutoConfigInfo
            // throws. A disabled control validates as true whatever its text.
            box.Text = "999.1.2.3";
            Assert.False(ui.ValidateAutoConfigInfo());
            Assert.Throws<InvalidOperationException>(() => { string x; ui.GetAutoConfigInfo(out x); });
            ui.Enabled = false;
            Assert.True(ui.ValidateAutoConfigInfo());
            ui.Enabled = true;

            box.Text = "127.0.0.1";
            Assert.True(ui.ValidateAutoConfigInfo());
            string xml;
            // The XML carries the address as typed, with UseCombinedConfig false until
            // UsingCombinedConfigUI is called through the combined interface.
            ui.GetAutoConfigInfo(out xml);
            Assert.Equal("127.0.0.1", XDocument.Parse(xml).Root.Element("Address").Value);
            Assert.Equal("false", XDocument.Parse(xml).Root.Element("UseCombinedConfig").Value);
            ((Calvetix.UniversalControl.UI.AutoConfigInterfaces.IUCUIAutoConfigCombined)ui).UsingCombinedConfigUI();
            ui.GetAutoConfigInfo(out xml);
            Assert.Equal("true", XDocument.Parse(xml).Root.Element("UseCombinedConfig").Value);
        }
    }
}
