/*
 * Tests the auto configuration classes by loading them from the built assembly by name, feeding
 * them option XML or a live TCP connection, and checking the module IDs and per-module settings
 * they return. Helpers build virtual module lists and serialize them into the option XML that
 * AutoConfigure passes to SetAutoConfigInfo before calling GetDeviceInformation. The returned ids
 * and settings arrays are index-aligned, so settings[i] belongs to ids[i], and each entry is then
 * parsed with Read or passed through a module ConfigIF with ReadBy. For online scans, a loopback
 * TCP server on a background thread answers framed requests, serves a built module table as a
 * file, and records every request so the tests can check their order. UI tests host the controls
 * in shown forms and walk the control tree with All.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.AutoConfiguration;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoConfigData;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.VirtualMode;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Infragistics.Win.UltraWinEditors;
using Xunit;

/// <summary>
/// The BELRARO CBM20A auto configuration (185) as the host-side driver uses it: its classes created
/// by name from the build output, driven through the auto configuration interfaces, and the found
/// modules handed to the modules' configuration classes.
/// </summary>
public class BELRAROAutoConfigurationTests
{
    // ---- helpers ----

    static T Create<T>(string className)
    {
        // CodeBase is a URI, not a path, so Uri.LocalPath turns it into a file path; the assembly
        // is looked for in the same folder as the test assembly.
        string dll = Path.Combine(Path.GetDirectoryName(new Uri(typeof(BELRAROAutoConfigurationTests).Assembly.CodeBase).LocalPath), "Calvetix.BELRARO.CBM20A.AutoConfiguration.dll");
        // Loading by path and full class name means the test needs no compile-time reference to
        // these classes. Unwrap turns the ObjectHandle into the object, and the cast throws
        // InvalidCastException if that class does not implement T.
        return (T)Activator.CreateInstanceFrom(dll, "Calvetix.BELRARO.CBM20A.AutoConfiguration." + className).Unwrap();
    }

    /// <summary>A module of the virtual system: kind, controller port, model (the type lists' index).</summary>
    static ModuleInformation Module(EnumModuleID id, int port, int type, params DetailDataBase[] details)
    {
        // With no details, params yields an empty array, so DetailList is an empty list rather
        // than null.
        return new ModuleInformation { ModuleID = (int)id, PortNo = port, TypeID = type, DetailList = details.ToList() };
    }

    /// <summary>
    /// Fails the test at setup if the detail rejects the value, instead of letting a default value
    /// show up later as a confusing assertion failure.
    /// </summary>
    static DetailDataBase Detail(DetailDataBase detail, object value)
    {
        // The Assert.True wrapper only checks SetValue's result; the detail object itself is still
        // returned for use in Module.
        Assert.True(detail.SetValue(value));
        return detail;
    }

    /// <summary>
    /// A property rather than a field, so every access builds a fresh ModuleInformation and no test
    /// can alter another test's module. The system controller always sits on port 0.
    /// </summary>
    static ModuleInformation Syscon { get { return Module(EnumModuleID.SystemController, 0, (int)VirtualAutoConfigurationIF.EnumVirtualSystemController.CBM20A); } }
    static ModuleInformation Pump(int port) { return Module(EnumModuleID.Pump, port, (int)VirtualAutoConfigurationIF.EnumVirtualPump.LC30AD); }

    /// <summary>
    /// Produces the same XML that the UI's GetAutoConfigInfo produces; the round trip at the end of
    /// the form test depends on this, because that UI output is fed straight back into
    /// AutoConfigure.
    /// </summary>
    static string AutoConfigInfo(AutoConfigUIData.EnumOption option, string address, params ModuleInformation[] modules)
    {
        var info = new AutoConfigUIData { IPAddress = address, OptionType = option,
            VirtualAutoConfigData = new VirtualAutoConfigurationData { ModuleList = modules.ToList() } };
        return XmlUtil.GetSerializedString(AutoConfigUIData.Serializer, info);
    }

    /// <summary>The driver's auto configuration: the option XML in, the found modules out.</summary>
    static string[] AutoConfigure(string xmlAutoConfigInfo, out string[] settings)
    {
        // A new instance on each call, so no state carries over between scans.
        var autoConfig = Create<IUCSilentAutoConfig>("AutoConfigIF");
        // Must come before GetDeviceInformation: the refusal test shows that asking for device
        // information with nothing read throws InvalidOperationException.
        autoConfig.SetAutoConfigInfo(xmlAutoConfigInfo);
        string[] ids;
        autoConfig.GetDeviceInformation(out ids, out settings);
        return ids;
    }

    static AutoConfigData Read(string settings)
    {
        // Each settings entry is one serialized AutoConfigData; the cast assumes the serializer
        // returns that type.
        return (AutoConfigData)new AutoConfigDataSerializer().Deserialize(new StringReader(settings));
    }

    static string ReadBy(IUCConfigIFAutoCFGBase configIF, string autoConfigSettings)
    {
        string xml;
        // The config interface reads the auto configuration settings first, and only then can
        // GetConfigSettings build the module's own configuration XML from them.
        configIF.SetAutoConfigSettings(autoConfigSettings);
        configIF.GetConfigSettings(out xml);
        return xml;
    }

    static IEnumerable<Control> All(Control root)
    {
        // Depth-first pre-order: each control is yielded before its children, and the iterator is
        // lazy, so each enumeration walks the current tree again.
        foreach (Control child in root.Controls)
        {
            yield return child;
            foreach (Control grandChild in All(child)) yield return grandChild;
        }
    }

    /// <summary>
    /// A CBM-20A controller stand-in on 127.0.0.1: it reads the frames CBMDevice writes (8-byte header,
    /// payload length at byte 4) and answers each request with the payload answer() gives.
    /// </summary>
    sealed class ControllerStandIn : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS choose a free port; Address reads the actual port back from
        /// LocalEndpoint once Start has run.
        /// </summary>
        readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        readonly Func<byte[], byte[]> _answer;
        /// <summary>
        /// Written by the serving thread and read by the test thread, so both Serve and Requests
        /// take a lock on it.
        /// </summary>
        readonly List<string> _requests = new List<string>();

        /// <summary>
        /// Text answers are converted to and from ASCII, so a lambda can work on request strings
        /// such as "D\r".
        /// </summary>
        public ControllerStandIn(Func<string, string> answer) : this(req => Encoding.ASCII.GetBytes(answer(Encoding.ASCII.GetString(req)))) { }

        public ControllerStandIn(Func<byte[], byte[]> answer)
        {
            _answer = answer;
            _listener.Start();
            // A background thread does not keep the test process alive if a connection is never
            // accepted.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Address { get { return "127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port; } }
        /// <summary>
        /// Returns a snapshot copy, so the caller can enumerate it while the server keeps adding
        /// requests.
        /// </summary>
        public string[] Requests { get { lock (_requests) return _requests.ToArray(); } }

        void Serve()
        {
            try
            {
                // Only one connection is accepted; any later client would get no answer.
                using (TcpClient client = _listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    while (true)
                    {
                        byte[] head = ReadExactly(stream, 8);
                        // The payload length is read from bytes 4 to 7 of the header as Int32. A
                        // null header skips the second read, and a null payload in either case
                        // means the client closed the connection.
                        byte[] payload = head == null ? null : ReadExactly(stream, BitConverter.ToInt32(head, 4));
                        if (payload == null) return;
                        lock (_requests) _requests.Add(Encoding.ASCII.GetString(payload));
                        byte[] data = _answer(payload);
                        // The reply frame is ushort 1, ushort 0, then the data length as uint and
                        // the data, all in machine byte order (little-endian on x86/x64). For
                        // example, a 3-byte answer is sent as 8 header bytes followed by 3 data
                        // bytes.
                        byte[] reply = BitConverter.GetBytes((ushort)1).Concat(BitConverter.GetBytes((ushort)0))
                            .Concat(BitConverter.GetBytes((uint)data.Length)).Concat(data).ToArray();
                        stream.Write(reply, 0, reply.Length);
                    }
                }
            }
            catch (Exception) { }   // the test is over and the listener stopped
        }

        /// <summary>
        /// Loops because a single Read may return fewer bytes than asked. A 0 from Read means end
        /// of stream, and the method returns null even if part of the buffer was already filled.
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
        /// Stopping the listener makes a pending accept or read throw, which ends Serve through its
        /// catch.
        /// </summary>
        public void Dispose() { _listener.Stop(); }
    }

    /// <summary>
    /// A controller that answers every command as done and serves its configuration files (lcnf.,
    /// lenv.) through the file requests CBMFile sends: "IO" open, "IR" read, "IC" close.
    /// </summary>
    static Func<byte[], byte[]> CBM20A(byte[] lcnf)
    {
        // New dictionaries are made on each call, so each server built from this function keeps
        // its own handles and read offsets.
        var files = new Dictionary<string, byte[]> { { "lcnf.", lcnf }, { "lenv.", new byte[64] } };
        var open = new Dictionary<byte, byte[]>();
        var offset = new Dictionary<byte, int>();
        return req =>
        {
            string text = Encoding.ASCII.GetString(req);
            // File replies echo the two command letters, then '0' and a status byte; 0 is used for
            // success.
            Func<byte, byte[]> file = code => new byte[] { req[0], req[1], (byte)'0', code };
            if (text.StartsWith("IO"))
            {
                // The name starts after the two command letters and two more characters. For "IOR
                // lcnf.\r", Substring(4) gives "lcnf.\r", and trimming the carriage return leaves
                // "lcnf.".
                string name = text.Substring(4).TrimEnd('\r');
                if (!files.ContainsKey(name)) return file(0x41);                 // no such file
                // Handles count up from 1 by the number of opens so far. IC does not remove a
                // handle, so every open gets a new number.
                byte handle = (byte)(open.Count + 1);
                open[handle] = files[name];
                offset[handle] = 0;
                return file(0).Concat(new[] { handle }).ToArray();
            }
            if (text.StartsWith("IR"))
            {
                byte[] data = open[req[2]];
                // Byte 2 is the handle, and bytes 3 and 4 are the requested count, low byte first.
                // The count is clamped to what is left, so a 4096-byte request at offset 4096 of a
                // 4236-byte table returns 140 bytes, and a later read returns none.
                int count = Math.Min(req[3] | req[4] << 8, data.Length - offset[req[2]]);
                byte[] chunk = data.Skip(offset[req[2]]).Take(count).ToArray();
                offset[req[2]] += count;
                return file(0).Concat(chunk).ToArray();
            }
            if (text.StartsWith("IC")) return file(0);
            // The identification reply names the model that the scan accepts; the refusal test
            // changes only this answer.
            if (text.StartsWith("D")) return Encoding.ASCII.GetBytes("D 0CBM20A 01\r");
            if (text.StartsWith("G")) return Encoding.ASCII.GetBytes("G 0" + CBMCommandText(50f) + "\r");
            if (text.StartsWith("M")) return Encoding.ASCII.GetBytes("M 0" + CBMCommandText(0f) + "\r");
            // Any other command gets its first letter followed by " 0", which these tests treat as
            // done.
            return Encoding.ASCII.GetBytes(text.Substring(0, 1) + " 0\r");
        };
    }

    /// <summary>
    /// Value texts come from the library's own formatter, so the G and M replies match the format
    /// the driver parses.
    /// </summary>
    static string CBMCommandText(float value) { return Calvetix.BELRARO.CBM20A.CbmNet.CBMCommand.MakeValueText(value); }

    /// <summary>The controller's module table: the controller itself (with the monitor attribute) and one module per channel.</summary>
    static byte[] Lcnf(params Calvetix.LCDriver.CbmNet.LcnfSt[] channels)
    {
        // Unfilled bytes stay zero. Channel i is copied at 0x02 + 0x30 * i, so channel 0 lands at
        // 0x02, channel 1 at 0x32, and channel 3 at 0x92, while the controller entry always goes
        // at 0x264.
        byte[] lcnf = new byte[4236];
        for (int i = 0; i < channels.Length; i++)
        {
            channels[i].ToByteArray().CopyTo(lcnf, 0x02 + 0x30 * i);
        }
        new Calvetix.LCDriver.CbmNet.LcnfSt { StID = 0x70, StName = "CBM-20A", UnitData = 2048 }.ToByteArray().CopyTo(lcnf, 0x264);
        return lcnf;
    }

    static Calvetix.LCDriver.CbmNet.LcnfSt Unit(byte id, string name, uint attributes = 0xFFFFFFFF)
    {
        // The default sets every bit in both attribute fields. Passing 1 leaves only the lowest
        // bit set, which the refusal test uses for a module whose attributes are too few.
        return new Calvetix.LCDriver.CbmNet.LcnfSt { StID = id, StName = name, UnitData = attributes, CbmUnitData = attributes };
    }

    // ---- jobs ----

    [Fact]
    public void VirtualSystem_FoundModulesBecomeTheConfigurationsTheModuleConfigIFsRead()
    {
        // The oven valve detail is attached only to the oven module, and the oven's own
        // configuration must report it.
        var ovenValve = Detail(VirtualAutoConfigurationIF.CreateDetailData_OvenValve(), (int)EnumOvenValveType.FCV12AH);
        string[] settings;
        string[] ids = AutoConfigure(AutoConfigInfo(AutoConfigUIData.EnumOption.Virtual, "127.0.0.1",
            Syscon, Pump(1),
            Module(EnumModuleID.Autosampler, 2, (int)VirtualAutoConfigurationIF.EnumVirtualAutosampler.SIL30AC),
            Module(EnumModuleID.Oven, 3, (int)VirtualAutoConfigurationIF.EnumVirtualOven.CTO20A, ovenValve),
            Module(EnumModuleID.Detector, 4, (int)VirtualAutoConfigurationIF.EnumVirtualDetector.SPD20A)), out settings);

        // the package's auto configuration IDs: pump, sampler, oven, UV detector, system controller last
        Assert.Equal(new[] { "10", "90", "B0", "20", "70" }, ids);
        // The virtual option marks every entry as demo mode; the offline option in the last test
        // must not.
        Assert.All(settings, s => Assert.True(Read(s).DemoMode));

        // settings is index-aligned with ids, so index 4 is the system controller entry and index
        // 2, read below, is the oven.
        string syscon = ReadBy(new Calvetix.BELRARO.CBM20A.SystemController.ConfigIF(), settings[4]);
        Assert.Contains("<PumpA_Installed>true</PumpA_Installed><PumpA_Model>LC30AD</PumpA_Model>", syscon);
        Assert.Contains("<Sampler_Installed>true</Sampler_Installed><Sampler_Model>SIL30AC</Sampler_Model>", syscon);
        Assert.Contains("<OvenA_Installed>true</OvenA_Installed><OvenA_Model>CTO20A</OvenA_Model><OvenA_RVL>FCV12AH</OvenA_RVL>", syscon);
        Assert.Contains("<UvdA_Installed>true</UvdA_Installed><UvdA_Model>SPD20A</UvdA_Model>", syscon);
        // A pump slot with nothing found is still written, with Installed set to false.
        Assert.Contains("<PumpB_Installed>false</PumpB_Installed>", syscon);
        Assert.Contains("<Address>127.0.0.1</Address>", syscon);

        string oven = ReadBy(new Calvetix.BELRARO.CBM20A.Oven.ConfigIF(), settings[2]);
        Assert.Contains("<Model>CTO20A</Model>", oven);
        Assert.Contains("<ValveL_Installed>true</ValveL_Installed><ValveL_Model>FCV12AH</ValveL_Model>", oven);
    }

    [Fact]
    public void ConfigurationForms_OpenUnderXvfb_AndTheSystemEditedThereIsTheOneFound()
    {
        // Shown and pumped with DoEvents so the control creates its handles and children before
        // the tree is searched.
        using (var form = new Form { Width = 500, Height = 200 })
        {
            var autoConfigUI = Create<IUCUIAutoConfig>("AutoConfigUI");
            form.Controls.Add((Control)autoConfigUI);
            form.Show();
            Application.DoEvents();
            // Single() also checks that there is exactly one option set, so a second one would
            // fail the test.
            var options = All(form).OfType<UltraOptionSet>().Single();
            Assert.Equal(AutoConfigUIData.EnumOption.Online, options.Value);
            Assert.Contains("IP address", options.Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText));
            // Editing the masked edit's Text is enough; GetAutoConfigInfo reads the address from
            // the control, and the result is checked as XML elements.
            All(form).OfType<Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit>().Single().Text = "192.168.200.99";
            string online;
            autoConfigUI.GetAutoConfigInfo(out online);
            var onlineInfo = System.Xml.Linq.XElement.Parse(online);
            Assert.Equal(new[] { "192.168.200.99", "Online" }, new[] { onlineInfo.Element("Address").Value, onlineInfo.Element("OptionType").Value });
        }

        string xml = AutoConfigInfo(AutoConfigUIData.EnumOption.Virtual, "127.0.0.1", Syscon, Pump(1),
            Module(EnumModuleID.Oven, 2, (int)VirtualAutoConfigurationIF.EnumVirtualOven.CTO30A));
        using (var frame = new VirtualAutoConfigurationFrameUI())
        {
            var ui = new VirtualAutoConfigurationUI();
            // The virtual UI is filled from the same XML that AutoConfigure consumes, and then
            // shown inside its frame.
            ui.SetAutoConfigInfo(xml);
            ui.OptionType = AutoConfigUIData.EnumOption.Virtual;
            frame.SetControl(ui);
            frame.Show();
            Application.DoEvents();

            // Only visible controls count, so the models and address must actually be shown, not
            // merely present.
            var shown = All(frame).Where(c => c.Visible).Select(c => c.Text).ToList();
            Assert.Contains("OK", shown);
            Assert.Contains("127.0.0.1", shown);
            foreach (var model in new[] { "CBM20A", "LC30AD", "CTO30A" })
            {
                Assert.Contains(model, shown);
            }

            Assert.True(ui.ValidateSettings());
            string back;
            ui.GetAutoConfigInfo(out back);
            string[] settings;
            // Round trip: what the UI hands back is a valid auto configuration input, and with no
            // sampler or detector only the pump, oven and controller IDs come out.
            Assert.Equal(new[] { "10", "B0", "70" }, AutoConfigure(back, out settings));
        }
    }

    [Fact]
    public void InstrumentSettingCancelled_OfflineKeepsTheSystemItHadBefore()
    {
        using (var form = new Form { Width = 500, Height = 200 })
        {
            var autoConfigUI = Create<IUCUIAutoConfig>("AutoConfigUI");
            form.Controls.Add((Control)autoConfigUI);
            form.Show();
            Application.DoEvents();
            // Offline is chosen first so the test can show that cancelling the dialog keeps this
            // choice and does not switch to Virtual.
            All(form).OfType<UltraOptionSet>().Single().Value = AutoConfigUIData.EnumOption.Offline;
            string before;
            autoConfigUI.GetAutoConfigInfo(out before);

            // The user opens the instrument setting dialog and presses Cancel.
            EventHandler cancel = (s, e) =>
            {
                // Idle can fire before the dialog opens, hence the null check; setting
                // DialogResult on the modal form closes it as Cancel would.
                Form dialog = Application.OpenForms.OfType<VirtualAutoConfigurationFrameUI>().FirstOrDefault();
                if (dialog != null) dialog.DialogResult = DialogResult.Cancel;
            };
            Application.Idle += cancel;
            // The handler is removed in finally so that later tests' message loops do not close
            // their dialogs.
            try { All(form).OfType<Infragistics.Win.Misc.UltraButton>().Single().PerformClick(); }
            finally { Application.Idle -= cancel; }

            string after;
            autoConfigUI.GetAutoConfigInfo(out after);
            Assert.Contains("<OptionType>Offline</OptionType>", before);
            Assert.Equal(before, after);
        }
    }

    [Fact]
    public void PostAutoConfig_OffersPumpModesByPumpCount_AndRegroupsThePumpsByTheChosenMode()
    {
        string[] settings;
        string[] ids = AutoConfigure(AutoConfigInfo(AutoConfigUIData.EnumOption.Virtual, "127.0.0.1",
            Syscon, Pump(1), Pump(2), Pump(3), Module(EnumModuleID.Oven, 4, (int)VirtualAutoConfigurationIF.EnumVirtualOven.CTO30A)), out settings);
        // Three pumps give one binary entry and one single entry, as the virtual pump rule test
        // shows.
        Assert.Equal(new[] { "11", "10", "B0", "70" }, ids);
        Assert.True(Create<IUCPostAutoConfigIF>("PostAutoConfigIF").IsAutoConfigResolutionNeeded(ids, settings));

        using (var form = new Form())
        {
            var ui = Create<IUCUIPostAutoConfig>("PostAutoConfigUI");
            form.Controls.Add((Control)ui);
            form.Show();
            ui.SetDeviceInformation(ids, settings);
            // Found by Name because the control may hold more than one combo editor.
            var pumpMode = All((Control)ui).OfType<UltraComboEditor>().First(c => c.Name == "_ultraComboPumpMode");
            // pump A on the first flow channel valve (ID 208) also allows the solvent allocation mode
            Assert.Equal(new object[] { PumpMode.ISO, PumpMode.BGE, PumpMode.TGE, PumpMode.LPGE },
                pumpMode.Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DataValue).ToArray());
            Assert.Equal(PumpMode.BGE, pumpMode.Value);

            var expected = new Dictionary<PumpMode, string[]> {
                { PumpMode.TGE, new[] { "12", "B0", "70" } },
                { PumpMode.ISO, new[] { "10", "10", "10", "B0", "70" } },
                { PumpMode.LPGE, new[] { "13", "10", "10", "B0", "70" } } };
            foreach (var mode in expected)
            {
                // Each mode change is read back at once through GetDeviceInformation, so every
                // loop pass checks one regrouping on its own.
                pumpMode.Value = mode.Key;
                string[] newIds, newSettings;
                ui.GetDeviceInformation(out newIds, out newSettings);
                Assert.Equal(mode.Value, newIds);
                Assert.All(newSettings, s => Assert.Equal(mode.Key, Read(s).Mode));
            }
            // The original settings are checked after the loop: the binary entry holds two pump
            // channels and the single entry one, 2 + 1 = 3.
            Assert.Equal(3, Read(settings[0]).Configurations.Length + Read(settings[1]).Configurations.Length);
        }
    }

    [Fact]
    public void OnlineScan_ReadsTheModulesFromTheControllerAtTheAddress()
    {
        // Four channel modules are put in the table. The server answers every command and serves
        // that table as the "lcnf." file.
        using (var controller = new ControllerStandIn(CBM20A(Lcnf(Unit(21, "LC-30AD"), Unit(128, "SIL-30AC"), Unit(181, "CTO-20A"), Unit(51, "SPD-20A")))))
        {
            var autoConfig = Create<IUCSilentAutoConfig>("AutoConfigIF");
            // The online scan talks to the server during this call, before any device information
            // is asked for.
            autoConfig.SetConnectionInfo(new ConnectionInfo { Address = controller.Address });
            string[] ids, settings;
            autoConfig.GetDeviceInformation(out ids, out settings);

            Assert.Equal(new[] { "10", "90", "B0", "20", "70" }, ids);
            Assert.Equal(new[] { "LC-30AD", "SIL-30AC", "CTO-20A", "SPD-20A" }, ids.Take(4).Select((id, i) => Read(settings[i]).Configurations[0].Name).ToArray());
            AutoConfigData syscon = Read(settings[4]);
            Assert.Equal(controller.Address, syscon.ConnectionInfo.Address);
            // Entries found on a real connection are not demo entries, unlike those from the
            // virtual option.
            Assert.False(syscon.DemoMode);
            Assert.Equal(new[] { "CBM-20A", "LC-30AD", "SIL-30AC", "CTO-20A", "SPD-20A" }, syscon.Configurations.Select(c => c.Name).ToArray());
            // the system controller module takes its configuration from what was found
            string sysconConfig = ReadBy(new Calvetix.BELRARO.CBM20A.SystemController.ConfigIF(), settings[4]);
            Assert.Contains("<PumpA_Installed>true</PumpA_Installed><PumpA_Model>LC30AD</PumpA_Model>", sysconConfig);
            Assert.Contains("<OvenA_Installed>true</OvenA_Installed><OvenA_Model>CTO20A</OvenA_Model>", sysconConfig);
            Assert.Contains("<DemoMode>false</DemoMode>", sysconConfig);
            // The scan sends these first four requests in this order, with identification before
            // the table file is opened.
            Assert.Equal(new[] { "KFIX.CH -1\r", "D\r", "KSETCBM\r", "IOR lcnf.\r" }, controller.Requests.Take(4).ToArray());
        }
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void VirtualPumps_TheFirstTwoFormOneBinaryGradient_TheRestStaySingle()
    {
        string[] settings;
        // Two pumps give a single "11" entry whose configurations carry channels 1 and 2.
        Assert.Equal(new[] { "11", "70" }, AutoConfigure(AutoConfigInfo(AutoConfigUIData.EnumOption.Virtual, "127.0.0.1", Syscon, Pump(1), Pump(2)), out settings));
        AutoConfigData binary = Read(settings[0]);
        Assert.Equal(EnumComponentID.BGE, binary.ComponentID);
        Assert.Equal(PumpMode.BGE, binary.Mode);
        Assert.Equal(new byte[] { 1, 2 }, binary.Configurations.Select(c => c.CH).ToArray());

        Assert.Equal(new[] { "11", "10", "70" }, AutoConfigure(AutoConfigInfo(AutoConfigUIData.EnumOption.Virtual, "127.0.0.1", Syscon, Pump(1), Pump(2), Pump(3)), out settings));
        // With three pumps, the third becomes its own entry at settings[1] with component ID ISO.
        Assert.Equal(EnumComponentID.ISO, Read(settings[1]).ComponentID);
    }

    [Fact]
    public void VirtualSampler_RackChangerDetailAddsTheChanger_ExceptToTheMicroSampler()
    {
        string[] settings;
        // Each call runs a full scan and keeps only the sampler entry; settings is captured by the
        // closure, so it is overwritten on every call.
        Func<VirtualAutoConfigurationIF.EnumVirtualAutosampler, bool, CbmConfigData[]> sampler = (model, changer) =>
        {
            AutoConfigure(AutoConfigInfo(AutoConfigUIData.EnumOption.Virtual, "127.0.0.1", Syscon,
                Module(EnumModuleID.Autosampler, 1, (int)model, Detail(VirtualAutoConfigurationIF.CreateDetailData_InstalledRackChanger(), changer))), out settings);
            return Read(settings[0]).Configurations;
        };

        // With the rack changer detail set, the sampler entry gets a second configuration whose ID
        // is 0x9E.
        Assert.Equal(new byte[] { 0x80, 0x9E }, sampler(VirtualAutoConfigurationIF.EnumVirtualAutosampler.SIL30AC, true).Select(c => c.ID).ToArray());
        Assert.Single(sampler(VirtualAutoConfigurationIF.EnumVirtualAutosampler.SIL30AC, false));
        // The micro sampler model keeps one configuration even when the changer detail is true.
        Assert.Single(sampler(VirtualAutoConfigurationIF.EnumVirtualAutosampler.SIL30ACMP, true));
    }

    [Fact]
    public void PostAutoConfig_NeedsPumps_AndRejectsUnpairedOrUnreadableSettings()
    {
        string[] settings;
        string[] ids = AutoConfigure(AutoConfigInfo(AutoConfigUIData.EnumOption.Virtual, "127.0.0.1", Syscon,
            Module(EnumModuleID.Oven, 1, (int)VirtualAutoConfigurationIF.EnumVirtualOven.CTO30A)), out settings);
        Assert.Equal(new[] { "B0", "70" }, ids);

        var postAutoConfig = Create<IUCPostAutoConfigIF>("PostAutoConfigIF");
        // With no pump found, no pump mode needs to be chosen.
        Assert.False(postAutoConfig.IsAutoConfigResolutionNeeded(ids, settings));
        // A settings array shorter than ids, or two empty arrays, is rejected with
        // ArgumentException before any settings are read.
        Assert.Throws<ArgumentException>(() => postAutoConfig.IsAutoConfigResolutionNeeded(ids, settings.Take(1).ToArray()));
        Assert.Throws<ArgumentException>(() => postAutoConfig.IsAutoConfigResolutionNeeded(new string[0], new string[0]));
        // A truncated settings string is reported as a control exception that aborts the sequence,
        // not as a raw XML error.
        var e = Assert.Throws<UCControlException>(() => postAutoConfig.IsAutoConfigResolutionNeeded(ids, new[] { settings[0], "<AutoConfigData>" }));
        Assert.Equal(UCControlException.UCActions.LogAndAbortSequence, e.ActionCode);

        // two pumps, pump A on another flow channel valve: no ternary and no solvent allocation mode
        var valve = Detail(VirtualAutoConfigurationIF.CreateDetailData_FlowChannelValveType(EnumModuleID.Pump), (int)EnumFlowChannelValveType.FcvType1);
        ids = AutoConfigure(AutoConfigInfo(AutoConfigUIData.EnumOption.Virtual, "127.0.0.1", Syscon,
            Module(EnumModuleID.Pump, 1, (int)VirtualAutoConfigurationIF.EnumVirtualPump.LC30AD, valve), Pump(2)), out settings);
        // Two pumps still need resolution; only the list of offered modes shrinks.
        Assert.True(postAutoConfig.IsAutoConfigResolutionNeeded(ids, settings));
        using (var form = new Form())
        {
            var ui = Create<IUCUIPostAutoConfig>("PostAutoConfigUI");
            form.Controls.Add((Control)ui);
            form.Show();
            ui.SetDeviceInformation(ids, settings);
            Assert.Equal(new object[] { PumpMode.ISO, PumpMode.BGE }, All((Control)ui).OfType<UltraComboEditor>().First(c => c.Name == "_ultraComboPumpMode")
                .Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DataValue).ToArray());
        }
    }

    [Fact]
    public void OnlineScan_RefusesAControllerThatIsNoCBM20A_OrAModuleItDoesNotSupport()
    {
        // Every command is answered as done, but the identification reply names another model, so
        // the scan must stop.
        using (var controller = new ControllerStandIn(req => req.Substring(0, 1) + " 0" + (req.StartsWith("D") ? "LC-20AD 01" : "") + "\r"))
        {
            var autoConfig = Create<IUCSilentAutoConfig>("AutoConfigIF");
            var e = Assert.Throws<UCControlException>(() => autoConfig.SetConnectionInfo(new ConnectionInfo { Address = controller.Address }));
            Assert.Equal(UCControlException.UCActions.LogAndAbortSequence, e.ActionCode);
            // Only the first two requests arrive: the scan gives up right after the identification
            // reply.
            Assert.Equal(new[] { "KFIX.CH -1\r", "D\r" }, controller.Requests);

            // nothing was read, so there is nothing to report
            string[] ids, settings;
            // A failed SetConnectionInfo leaves nothing to report, so asking for device
            // information throws.
            Assert.Throws<InvalidOperationException>(() => autoConfig.GetDeviceInformation(out ids, out settings));
        }

        // an RF-20A on channel 2 too old for the fluorescence attributes, then an unknown module
        foreach (var second in new[] { Unit(53, "RF-20A", 1), Unit(99, "XX") })
        {
            using (var controller = new ControllerStandIn(CBM20A(Lcnf(Unit(21, "LC-30AD"), second))))
            {
                // Each controller is scanned with a fresh instance, and the error message names
                // the offending model, or the port when the module ID is unknown.
                var e = Assert.Throws<UCControlException>(() => Create<IUCSilentAutoConfig>("AutoConfigIF").SetConnectionInfo(new ConnectionInfo { Address = controller.Address }));
                Assert.Contains(second.StID == 53 ? "RF-20A" : "port 2", e.Message);
            }
        }
    }

    [Fact]
    public void Addresses_OfflineNeedsAValidOne_OnlineDropsTheVirtualSystem_AndOfflineIsNoDemo()
    {
        // An octet above 255 makes the address invalid, and SetAutoConfigInfo refuses it with
        // InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => Create<IUCSilentAutoConfig>("AutoConfigIF").SetAutoConfigInfo(
            AutoConfigInfo(AutoConfigUIData.EnumOption.Offline, "192.168.300.1", Syscon, Pump(1))));

        string[] settings;
        AutoConfigure(AutoConfigInfo(AutoConfigUIData.EnumOption.Offline, "10.1.2.3", Syscon, Pump(1)), out settings);
        // Offline entries are not demo entries, and each one carries the given address.
        Assert.All(settings, s => Assert.False(Read(s).DemoMode));
        Assert.Equal("10.1.2.3", Read(settings[0]).ConnectionInfo.Address);

        var data = new VirtualAutoConfigurationData { ModuleList = new List<ModuleInformation> { Syscon } };
        var uiData = new AutoConfigUIData();
        // SetData checks the address itself, whatever option is passed with it.
        Assert.Throws<InvalidOperationException>(() => uiData.SetData("not an address", AutoConfigUIData.EnumOption.Virtual, data));
        uiData.SetData("10.1.2.3", AutoConfigUIData.EnumOption.Offline, data);
        // Offline keeps the same virtual data instance, not a copy.
        Assert.Same(data, uiData.VirtualAutoConfigData);
        uiData.SetData("10.1.2.3", AutoConfigUIData.EnumOption.Online, data);
        // Online drops the virtual system, so serialization then leaves out the
        // VirtualAutoConfigData element entirely.
        Assert.Null(uiData.VirtualAutoConfigData);
        var info = System.Xml.Linq.XElement.Parse(uiData.GetAutoConfigInfo());
        Assert.Equal(new[] { "10.1.2.3", "Online" }, new[] { info.Element("Address").Value, info.Element("OptionType").Value });
        Assert.Null(info.Element("VirtualAutoConfigData"));
    }
}
