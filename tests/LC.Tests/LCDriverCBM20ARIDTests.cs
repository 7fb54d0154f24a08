/*
 * Exercises the refractive index detector module, loaded by assembly name, through its
 * configuration, process, method UI, status UI and control interfaces. Configurations come from
 * serialized auto configuration data, and methods come from the process defaults; small helpers
 * edit top-level elements by name. For control, the Controller class listens on loopback and
 * frames its replies the way the link expects. It answers text commands, serves the monitor,
 * configuration and parameter files, and records what is written. The tests poll it with WaitFor,
 * because the link works on its own threads. Tile tests use TilePanel to record the panels that
 * the tiles ask to show.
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
using Calvetix.LCDriver.CBM20A.CbmNet;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Xunit;

/// <summary>The CBM20A refractive index detector module (part 157) as the host-side driver creates it.</summary>
public class LCDriverCBM20ARIDTests
{
    const string Module = "Calvetix.LCDriver.CBM20A.RID";
    const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";

    // ---- helpers: module classes by name (parameterless constructor, the module interfaces),
    //      configuration as auto configuration reports it, forms under Xvfb ----

    static T Create<T>(string className)
    {
        // Assembly.Load takes the module name as the assembly name. GetType with true throws for
        // an unknown class, and the class needs a parameterless constructor.
        return (T)Activator.CreateInstance(Assembly.Load(Module).GetType(Module + "." + className, true));
    }

    /// <summary>
    /// Searches instance fields from the runtime type up through the base types, which private
    /// fields of base classes require. A missing field throws MissingFieldException.
    /// </summary>
    static T Field<T>(object owner, string name)
    {
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>What auto configuration reports for a refractive index detector (unit attributes: bit 9 = 410 mode).</summary>
    static string AutoConfig(int port = 0, bool mode410 = false, string name = "RI-DET")
    {
        // Builds one configuration entry on the given port. mode410 puts the 410 mode attribute
        // bit into Data; otherwise Data is 0. Port 1 becomes module port B in the written
        // configuration.
        var data = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "127.0.0.1", Type = "TCP/IP", SubAddress = "" },
            ComponentID = EnumComponentID.RID,
            Configurations = new[] { new CbmConfigData { ID = LCID.RID20A, Port = (ushort)port, Name = name, ShortName = "RID", SerialNo = "L2104512345", RomVersion = "1.10", Data = mode410 ? CbmAttr.ATTR_RID_410MODE : 0u } },
        };
        // The data is serialized with its own serializer, so the text is in the form that
        // SetAutoConfigSettings parses.
        var sw = new StringWriter();
        AutoConfigData.Serializer.Serialize(sw, data);
        return sw.ToString();
    }

    /// <summary>
    /// Runs auto configuration, reads back the resulting configuration, then edits top-level
    /// elements given as name/value pairs.
    /// </summary>
    static string Configured(int port = 0, bool mode410 = false, params string[] elementValues)
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(port, mode410));
        string xml;
        config.GetConfigSettings(out xml);
        return Edit(xml, elementValues);
    }

    /// <summary>
    /// Every element name must exist under the root, since it is never added, and the pairs need an
    /// even count.
    /// </summary>
    static string Edit(string xml, params string[] elementValues)
    {
        XDocument doc = XDocument.Parse(xml);
        for (int i = 0; i < elementValues.Length; i += 2) doc.Root.Element(elementValues[i]).Value = elementValues[i + 1];
        return doc.ToString();
    }

    /// <summary>
    /// Reads the text of a top-level element, which must exist.
    /// </summary>
    static string Value(string xml, string element)
    {
        return XDocument.Parse(xml).Root.Element(element).Value;
    }

    static IUCResources Resources(object provider, string id)
    {
        IUCResources resources;
        ((IUCResourcesProvider)provider).GetResourceInterface(id, out resources);
        return resources;
    }

    static EResourceResult Set(IUCResources resources, string id, object value)
    {
        // Picks the key-value type from the runtime type of value: double, int, bool, otherwise
        // string. Null falls through to a string value of null, and any other type fails the
        // string cast.
        IUCKeyValue kv = value is double ? new KeyValueDouble { ID = id, Value = (double)value }
            : value is int ? (IUCKeyValue)new KeyValueInt(id, (int)value)
            : value is bool ? (IUCKeyValue)new KeyValueBool { ID = id, Value = (bool)value }
            : new KeyValueString { ID = id, Value = (string)value };
        return resources.SetResourceProperty(kv).ResourceResult;
    }

    static IUCProcessIFMethod Process(string config, params string[] methodValues)
    {
        // Sets the configuration, then sets the edited default method, so the process holds a
        // method before any resources are taken.
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(config);
        string method;
        process.GetDefaultMethodSettings(out method);
        process.SetMethodSettings(Edit(method, methodValues));
        return process;
    }

    static string Method(IUCProcessIFMethod process)
    {
        string xml;
        process.GetMethodSettings(out xml);
        return xml;
    }

    /// <summary>Adds time program lines (time, command type, value element or null, value) to a method XML.</summary>
    static string WithProgram(string method, params object[] lines)
    {
        // Program lines come in groups of four: time, the xsi:type naming the command, an optional
        // value element name, and its value. Each Command declares the xsi prefix itself, so its
        // type attribute can be read back under the schema-instance namespace.
        XDocument doc = XDocument.Parse(method);
        for (int i = 0; i < lines.Length; i += 4)
        {
            var command = new XElement("Command", new XAttribute(XNamespace.Xmlns + "xsi", Xsi), new XAttribute(XName.Get("type", Xsi), lines[i + 1]));
            if (lines[i + 2] != null) command.Add(new XElement((string)lines[i + 2], lines[i + 3]));
            // Lines are appended to the method's existing TimeProgram element, which must be
            // present in the default method.
            doc.Root.Element("TimeProgram").Add(new XElement("TimeProgramData", new XElement("Time", lines[i]), command));
        }
        return doc.ToString();
    }

    /// <summary>
    /// Shows the control on a 900 x 700 form; DoEvents lets creation and layout finish before
    /// callers inspect it, and callers dispose the form with using.
    /// </summary>
    static Form Show(Control control)
    {
        Form form = new Form { Width = 900, Height = 700 };
        form.Controls.Add(control);
        form.Show();
        Application.DoEvents();
        return form;
    }

    static IEnumerable<Control> All(Control root)
    {
        foreach (Control c in root.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    /// <summary>
    /// Returns the first descendant with that Name; First throws InvalidOperationException when
    /// there is none.
    /// </summary>
    static Control Named(Control root, string name)
    {
        return All(root).First(c => c.Name == name);
    }

    /// <summary>
    /// Polls every 50 ms for about ms milliseconds (8 s by default) and checks once more at the
    /// end, so a condition that turns true during the last sleep still counts. The polling is
    /// needed because monitor reads and file writes happen on the link's own threads.
    /// </summary>
    static bool WaitFor(Func<bool> condition, int ms = 8000)
    {
        for (int t = 0; t < ms; t += 50)
        {
            if (condition()) return true;
            Thread.Sleep(50);
        }
        return condition();
    }

    sealed class DownloadInfo : IUCDownloadInfo
    {
        public bool DownloadOnly { get; set; }
        public string InjectionLocation { get; set; }
    }

    // ---- a plain stand-in of the system controller on 127.0.0.1 (ephemeral port): CbmNet's
    //      framing (8-byte header: device info, answer code, payload length), text commands
    //      answered "<letter> 0<data>CR" and kept, files served from a table, files written kept ----

    sealed class Controller : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which Address reads back once the listener has
        /// started.
        /// </summary>
        readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Lmon and Lcnf are the byte images served when the monitor and configuration files are
        /// opened; tests write values into Lmon at byte offsets.
        /// </summary>
        public readonly byte[] Lmon = new byte[1615];
        public readonly byte[] Lcnf = new byte[4236];
        /// <summary>
        /// Each write is kept as file name plus bytes. It is guarded by a lock because the serving
        /// thread adds to it while the test reads.
        /// </summary>
        public readonly List<KeyValuePair<string, byte[]>> Written = new List<KeyValuePair<string, byte[]>>();
        public readonly List<string> Commands = new List<string>();
        /// <summary>The controller's parameters (LPAR code, value) as it serves them.</summary>
        public readonly Dictionary<int, float> Lpar = new Dictionary<int, float> { { 25, 4 }, { 27, 1 }, { 28, 0 }, { 87, 0 }, { 154, 9999 } };
        /// <summary>
        /// Per handle, these hold the name to record writes under (null for reads), the open file
        /// bytes and the read position. _next hands out handles from 1 upward, and only the serving
        /// thread touches them.
        /// </summary>
        readonly Dictionary<int, string> _names = new Dictionary<int, string>();
        readonly Dictionary<int, byte[]> _open = new Dictionary<int, byte[]>();
        readonly Dictionary<int, int> _pos = new Dictionary<int, int>();
        int _next = 1;

        /// <summary>The controller's first unit is a refractive index detector on the port given.</summary>
        public Controller(int port, bool mode410 = false)
        {
            // Byte 2 of Lcnf is the first unit's ID, byte 3 its port, and the four bytes at 2 +
            // 0x28 the attribute word that carries the 410 mode bit.
            Lcnf[2] = (byte)LCID.RID20A;
            Lcnf[3] = (byte)port;
            Array.Copy(BitConverter.GetBytes(mode410 ? CbmAttr.ATTR_RID_410MODE : 0u), 0, Lcnf, 2 + 0x28, 4);
            _listener.Start();
            // The serving thread is a background thread, so it never keeps the process alive; it
            // ends when Dispose stops the listener.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Loopback address together with the port the listener actually bound.
        /// </summary>
        public string Address { get { return "127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        /// <summary>
        /// Writes the value's bytes in machine byte order at a byte offset of Lmon. The writes lock
        /// Lmon, so an open always copies a whole image.
        /// </summary>
        public void SetR4(int index, float value) { lock (Lmon) Array.Copy(BitConverter.GetBytes(value), 0, Lmon, index, 4); }
        public void SetUI4(int index, uint value) { lock (Lmon) Array.Copy(BitConverter.GetBytes(value), 0, Lmon, index, 4); }

        /// <summary>The parameters (code, value) of every LPAR file written so far.</summary>
        public List<KeyValuePair<int, float>> WrittenParameters()
        {
            // Each lpar.0 file is read as a 2-byte header followed by 6-byte records (Int16 code,
            // Single value), ending at 0xffff or at the end of the data. For example, the bytes of
            // 28 and 45f give the pair (28, 45). Records from every write are listed in order, so
            // a code can appear more than once.
            var list = new List<KeyValuePair<int, float>>();
            lock (Written)
            {
                foreach (var file in Written.Where(f => f.Key == "lpar.0"))
                {
                    for (int i = 2; i + 6 <= file.Value.Length && BitConverter.ToUInt16(file.Value, i) != 0xffff; i += 6)
                    {
                        list.Add(new KeyValuePair<int, float>(BitConverter.ToInt16(file.Value, i), BitConverter.ToSingle(file.Value, i + 2)));
                    }
                }
            }
            return list;
        }

        public string[] SentCommands()
        {
            lock (Commands) return Commands.ToArray();
        }

        /// <summary>
        /// Builds the layout that WrittenParameters reads: header bytes 1 and 0, then a code and
        /// value for each Lpar entry, ended by 0xffff.
        /// </summary>
        byte[] LparFile()
        {
            var file = new List<byte> { 1, 0 };
            foreach (var p in Lpar) file.AddRange(BitConverter.GetBytes((ushort)p.Key).Concat(BitConverter.GetBytes(p.Value)));
            file.AddRange(new byte[] { 0xff, 0xff });
            return file.ToArray();
        }

        /// <summary>
        /// Eight-byte header of UInt16 1, UInt16 0 and the payload length as UInt32, followed by
        /// the payload.
        /// </summary>
        static byte[] Frame(byte[] payload)
        {
            return BitConverter.GetBytes((ushort)1).Concat(BitConverter.GetBytes((ushort)0))
                .Concat(BitConverter.GetBytes((uint)payload.Length)).Concat(payload).ToArray();
        }

        byte[] Answer(byte[] p)
        {
            // A payload starting with 0x49 is a file operation chosen by its second byte; anything
            // else is a text command. For reads and writes the third byte is the handle.
            if (p[0] == 0x49)
            {
                byte h = p.Length > 2 ? p[2] : (byte)0;
                switch ((char)p[1])
                {
                    case 'O':
                        // The file name lies from byte 4 up to the byte before the last one. A
                        // monitor open gets a copy, so later SetR4 calls do not change a file that
                        // is being read. lcnf is served as the array itself, an lpar name as a
                        // freshly built parameter file, and anything else as zeros. Only an open
                        // whose third byte is 'W' records a name, so only those writes are kept.
                        string name = Encoding.ASCII.GetString(p, 4, p.Length - 5);
                        lock (Lmon) _open[_next] = name == "lmon." ? (byte[])Lmon.Clone() : name == "lcnf." ? Lcnf : name.StartsWith("lpar") ? LparFile() : new byte[4236];
                        _names[_next] = p[2] == (byte)'W' ? name : null;
                        _pos[_next] = 0;
                        return Frame(new byte[] { 0x49, 0x4F, 0x30, 0, (byte)_next++ });
                    case 'R':
                        // The requested count is a little-endian UInt16 in bytes 3 and 4, clipped
                        // to what remains of the file. A 4236-byte file read in chunks of 1000
                        // gives 1000, 1000, 1000, 1000, 236, then empty reads.
                        int n = Math.Min(p[3] | p[4] << 8, _open[h].Length - _pos[h]);
                        byte[] data = _open[h].Skip(_pos[h]).Take(n).ToArray();
                        _pos[h] += n;
                        return Frame(new byte[] { 0x49, 0x52, 0x30, 0 }.Concat(data).ToArray());
                    case 'W':
                        // Writes on read handles or on unknown handles get the same reply but are
                        // not kept; the written data starts at byte 3.
                        if (_names.ContainsKey(h) && _names[h] != null)
                        {
                            lock (Written) Written.Add(new KeyValuePair<string, byte[]>(_names[h], p.Skip(3).ToArray()));
                        }
                        return Frame(new byte[] { 0x49, 0x57, 0x30, 0 });
                    default:
                        return Frame(new byte[] { 0x49, p[1], 0x30, 0 });
                }
            }
            // Every text command is logged without its trailing CR and answered as its first
            // letter, a space, 0, a value and a CR. D gets a version text. Commands starting with
            // G or M get an empty quoted string when they contain $ and a fixed value otherwise.
            // All others get an empty value.
            string text = Encoding.ASCII.GetString(p);
            lock (Commands) Commands.Add(text.TrimEnd('\r'));
            string value = "";
            if (text == "D\r") value = "CBM20A Ver2.00";
            else if (text[0] == 'G' || text[0] == 'M') value = text.Contains("$") ? "\"\"" : "00000000L";
            return Frame(Encoding.ASCII.GetBytes(text[0] + " 0" + value + "\r"));
        }

        /// <summary>
        /// Accepts one client at a time and answers frame by frame until a read comes back short,
        /// then waits for the next client. Any exception, including the one that accept throws
        /// after Stop, ends the thread.
        /// </summary>
        void Serve()
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = _listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        while (true)
                        {
                            byte[] head = ReadExactly(stream, 8);
                            // Header bytes 4 to 7 give the payload length, read here as Int32.
                            byte[] payload = head == null ? null : ReadExactly(stream, BitConverter.ToInt32(head, 4));
                            if (payload == null) break;
                            byte[] reply = Answer(payload);
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
            }
            catch (Exception) { }   // the test is over and the listener stopped
        }

        /// <summary>
        /// Loops because Read may return fewer bytes than asked. A closed stream (0 bytes) or an
        /// IOException yields null, which Serve takes as the end of the connection.
        /// </summary>
        static byte[] ReadExactly(NetworkStream stream, int count)
        {
            byte[] buf = new byte[count];
            try
            {
                for (int got = 0, n; got < count; got += n)
                {
                    if ((n = stream.Read(buf, got, count - got)) == 0) return null;
                }
            }
            catch (IOException) { return null; }
            return buf;
        }

        /// <summary>
        /// Stopping the listener makes the pending accept throw, which ends the serving thread.
        /// </summary>
        public void Dispose() { _listener.Stop(); }
    }

    /// <summary>The detector's control module joined to the controller link as the driver joins it.</summary>
    static IUCControlIFBase Connect(Controller controller, CbmConnection connection, string config)
    {
        // The system controller module joins on port 0 before the detector's control module is
        // attached with SetCbm. The link is opened only after that, and InitializeDevice runs only
        // once Connect has succeeded.
        connection.Address = controller.Address;
        connection.ConnectModule(EnumComponentID.SYSCON, 0, new[] { "SCL" });
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(config);
        ((ICbmModule)control).SetCbm(connection);
        Assert.True(connection.Connect());
        control.InitializeDevice();
        return control;
    }

    /// <summary>
    /// Returns the current status XML; callers poll it with WaitFor because monitor data arrives
    /// asynchronously.
    /// </summary>
    static string Status(IUCControlIFBase control)
    {
        string status;
        ((IUCControlDeviceStatus)control).GetDeviceStatus(out status);
        return status;
    }

    /// <summary>A request of the tiles (command, and for SetProperty/GetProperty a method property); the results and values.</summary>
    static string[] Request(IUCControlIFBase control, string command, string id = null, object value = null)
    {
        // With an id, the data is a method-resource request with one property typed by value:
        // double, bool, otherwise int, with null sent as 0. The response's Data holds XML text,
        // which is parsed a second time. The array lists every ResourceResult and Value in
        // document order, so a GetProperty gives {"OK", "45"}.
        string data = string.Empty;
        if (id != null)
        {
            var request = new ResourceRequestHelper { ResourceID = "method" };
            if (value is double) request.AddProperty(id, (double)value);
            else if (value is bool) request.AddProperty(id, (bool)value);
            else request.AddProperty(id, value == null ? 0 : (int)value);
            data = request.Serialize();
        }
        string response;
        ((IUCControlDeviceControl)control).DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, data), out response);
        XElement result = XElement.Parse(XElement.Parse(response).Element("Data").Value);
        return result.DescendantsAndSelf().Where(e => e.Name.LocalName == "ResourceResult" || e.Name.LocalName == "Value").Select(e => e.Value).ToArray();
    }

    /// <summary>
    /// An online status with signal 123.456, balance 12, temperature control on, actual temperature
    /// 40.04 and set temperature 40. Tests derive the other states from it by string replacement.
    /// </summary>
    const string OnlineStatus = "<RidStatus><ConnectionState>eOnline</ConnectionState><Signal1>123.456</Signal1><Balance>12</Balance>"
        + "<UseTemperatureControl>true</UseTemperatureControl><CellTemperature_Actual>40.04</CellTemperature_Actual><CellTemperature>40</CellTemperature></RidStatus>";

    /// <summary>The tile panel of the host: it shows the setting panels the tiles open.</summary>
    sealed class TilePanel : ITilePanel
    {
        /// <summary>
        /// Only ShowActionUI does anything: it records the panel, so tests can inspect and click
        /// it. The other members ignore their input, and GetAction returns null.
        /// </summary>
        public readonly List<ITilePanelActionBase> Shown = new List<ITilePanelActionBase>();
        public int StatusSIL { set { } }
        public int StatusPDA { set { } }
        public void UpdateSystemStatus(UpdateSystemStatusData updateData) { }
        public void AddAction(EnumActionType actionType, IUCGenericItemBase action) { }
        public void GetAction(EnumActionType actionType, out IUCGenericItemBase action) { action = null; }
        public void UpdateErrorCode(ErrorDetailData errorData) { }
        public void UpdatePdaErrorCode(ErrorDetailData errorData) { }
        public void ShowActionUI(ITilePanelActionBase actionUI, bool isModal) { Shown.Add(actionUI); }
    }

    static void Click(Control control)
    {
        // Calls the protected OnClick through reflection so that Click handlers run as they would
        // for a user click, then pumps messages so their effects show.
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        Application.DoEvents();
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsDetectedWrittenBackAndShownInTheConfigForm()
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        // Port 1 becomes module port B. UnitID and the lamp interval are set through the config
        // resources and must appear in the written XML.
        config.SetAutoConfigSettings(AutoConfig(1));
        IUCResources resources = Resources(config, "config");
        Assert.Equal(EResourceResult.OK, Set(resources, "UnitID", "RID-B"));
        Assert.Equal(EResourceResult.OK, Set(resources, "SystemCheck_WLampChangeInterval", 1500));
        string xml;
        config.GetConfigSettings(out xml);
        Assert.Equal(new[] { "RID20A", "B", "true", "RI-DET", "L2104512345", "RID-B", "1500" },
            new[] { "Model", "ModulePort", "HasDeviceConfig", "ModelName", "SerialNumber", "UnitID", "SystemCheck_WLampChangeInterval" }.Select(e => Value(xml, e)));

        // A fresh ConfigIF given the written XML must write back exactly the same text.
        var again = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        ((IUCConfigIFBase)again).SetConfigSettings(xml);
        string back;
        again.GetConfigSettings(out back);
        Assert.Equal(xml, back);

        var form = Create<IUCUIConfigBase>("ConfigUI");
        form.SetConfigSettings(xml);
        using (Show((Control)form))
        {
            Control ui = (Control)form;
            Assert.Equal(new[] { "RI-DET", "B", "L2104512345", "RID-B" },
                new[] { "_ultraTextModel", "_ultraTextPort", "_ultraTextSerialNumber", "_ultraTextUnitID" }.Select(n => Field<Control>(ui, n).Text));
            Assert.False(((IUCUIConfigModifyState)form).IsDirty());
            // Checking the recycle valve box and editing UnitID make the form dirty.
            // GetConfigSettings keeps the serial number from the loaded configuration.
            Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(ui, "_ultraCheckUseRecycleValve").Checked = true;
            Field<Control>(ui, "_ultraTextUnitID").Text = "RID-2";
            Assert.True(((IUCUIConfigModifyState)form).IsDirty());
            string edited;
            form.GetConfigSettings(out edited);
            Assert.Equal(new[] { "true", "RID-2", "L2104512345" }, new[] { "UseRecycleValve", "UnitID", "SerialNumber" }.Select(e => Value(edited, e)));
        }
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        // With UseRecycleValve true the recycle settings exist in the method. A temperature of 61,
        // response 11 and threshold 10000 are refused; the other values are taken.
        var process = Process(Configured(0, false, "UseRecycleValve", "true"));
        string before = Method(process);
        IUCResources method = Resources(process, "method");
        Assert.Equal(EResourceResult.InvalidValue, Set(method, "CellTemperature", 61.0));     // the cell runs at 30 to 60 °C
        Assert.Equal(EResourceResult.OK, Set(method, "CellTemperature", 45.5));
        Assert.Equal(EResourceResult.OK, Set(method, "UseTemperatureControl", true));
        Assert.Equal(EResourceResult.InvalidValue, Set(method, "Response", 11));
        Assert.Equal(EResourceResult.OK, Set(method, "RecycleMode", "RecycleDrain"));
        Assert.Equal(EResourceResult.InvalidValue, Set(method, "RecycleThresholdLevel", 10000.0));
        Assert.Equal(EResourceResult.OK, Set(method, "RecycleThresholdLevel", 250.0));

        // Two program lines are added: a cell temperature of 50 at 2.5 min and a zero at 4.0 min.
        process.SetMethodSettings(WithProgram(Method(process), 2.5, "RID_DetA_Command_CellTemperature", "Temperature", 50, 4.0, "RID_DetA_Command_Zero", null, null));
        Assert.True(process.ValidateEntireMethod());
        string after = Method(process);
        Assert.Equal(new[] { "45.5", "true", "RecycleDrain", "250" }, new[] { "CellTemperature", "UseTemperatureControl", "RecycleMode", "RecycleThresholdLevel" }.Select(e => Value(after, e)));
        Assert.Equal(new[] { "RID_DetA_Command_CellTemperature", "RID_DetA_Command_Zero" },
            XDocument.Parse(after).Root.Element("TimeProgram").Elements().Select(l => l.Element("Command").Attribute(XName.Get("type", Xsi)).Value));

        // The text report pads labels with spaces and writes the threshold with two decimals (250
        // becomes 250.00); the time program line shows 2.50.
        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        Assert.Matches(@"Cell Temperature:\s+45\.5 ", report);
        Assert.Matches(@"Threshold Level:\s+250\.00 ", report);
        Assert.Contains("<Recycle Valve>", report);
        Assert.Matches(@"2\.50 +Cell Temperature +50", report);
        // The audit trail compares the default method with the edited one. Turning temperature
        // control on is expected as "From Off to On", and the new threshold as added.
        string audit = ((IUCProcessIFMethodSettingsAuditTrail)process).GetMethodSettingsAuditTrail(before, after);
        Assert.Contains("Cell Temperature Control has been changed. From Off to On", audit);
        Assert.Contains("Threshold Level has been added. 250.00", audit);
    }

    [Fact]
    public void ReadOnlyMethodFormKeepsBothSamplingCombosLockedWhenAMethodIsLoaded()
    {
        string config = Configured(0);
        var process = Process(config);
        var ui = Create<Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodModifyState>("MethodUI");
        ui.SetConfigSettings(config);
        using (Show((Control)ui))
        {
            // A method with SamplingRateSelectMode 0 is loaded before locking, so the second load,
            // with mode 1, happens in read-only mode.
            ui.SetMethodSettings(Edit(Method(process), "SamplingRateSelectMode", "0"));
            ui.SetReadOnlyMode(true);
            // A method that gives the sampling by time instead of by rate is opened in the locked form.
            ui.SetMethodSettings(Edit(Method(process), "SamplingRateSelectMode", "1"));
            Application.DoEvents();
            Assert.Equal(new[] { true, true }, new[] { "_ultraComboSamplingHz", "_ultraComboSamplingTime" }
                .Select(n => ((Infragistics.Win.UltraWinEditors.UltraComboEditor)Named((Control)ui, n)).ReadOnly));

            // Unlocked, only the combo of the chosen input is editable.
            ui.SetReadOnlyMode(false);
            // Unlocked with mode 1, the Hz combo stays read-only and the time combo becomes
            // editable.
            Assert.Equal(new[] { true, false }, new[] { "_ultraComboSamplingHz", "_ultraComboSamplingTime" }
                .Select(n => ((Infragistics.Win.UltraWinEditors.UltraComboEditor)Named((Control)ui, n)).ReadOnly));
        }
    }

    [Fact]
    public void ControlReadsTheDetectorStatusAndSendsSettingsAndCommandsThroughTheController()
    {
        // Detector on port 0 with the default Lpar table. Values placed in Lmon before connecting
        // appear in the first monitor read.
        using (var controller = new Controller(0))
        using (var connection = new CbmConnection())
        {
            controller.SetR4(1399, 123.5f);                   // detector A: refractive index
            controller.SetR4(193, 39.5f);                     // cell temperature
            IUCControlIFBase control = Connect(controller, connection, Configured(0));
            var log = new List<string>();
            // LogError can be raised from the link's threads, so the list is locked on each add
            // and copied before it is read.
            control.LogError += (code, message, en) => { lock (log) log.Add(en); };
            try
            {
                Assert.True(WaitFor(() => Status(control).Contains("<Signal1>123.5<")));
                string status = Status(control);
                Assert.Equal(new[] { "eOnline", "39.5", "false" }, new[] { "ConnectionState", "CellTemperature_Actual", "UseTemperatureControl" }.Select(e => Value(status, e)));

                // Temperature control and the temperature share one controller parameter (28).
                Assert.Equal(new[] { "OK" }, Request(control, "SetProperty", "UseTemperatureControl", true));
                Assert.Equal(new[] { "OK" }, Request(control, "SetProperty", "CellTemperature", 45.0));
                // The temperature set goes out as an lpar.0 write, which the controller records;
                // parameter 28 then holds 45.
                Assert.True(WaitFor(() => controller.WrittenParameters().Contains(new KeyValuePair<int, float>(28, 45f))));
                Assert.Equal(new[] { "OK", "45" }, Request(control, "GetProperty", "CellTemperature", 0.0));

                // Zero and RIDPurge each send a text command, which the controller records as
                // KAZERO and KAR.FLOW.
                Assert.Equal(new[] { "OK" }, Request(control, "Zero"));
                Assert.Equal(new[] { "OK" }, Request(control, "RIDPurge"));
                Assert.Contains("KAZERO", controller.SentCommands());
                Assert.Contains("KAR.FLOW", controller.SentCommands());     // purge bit of RIDSTATUS clear: start
                Assert.True(WaitFor(() => log.ToArray().Any(m => m.Contains("Purge started."))));
            }
            finally { connection.Disconnect(); }
        }
    }

    [Fact]
    public void StatusTilesShowTheDetectorStateAndSendTheTileCommands()
    {
        var status = Create<IUCUIStatusControl>("StatusUI");
        var tile = (ITilePanelTile)status;
        var panel = new TilePanel();
        var sent = new List<string>();
        // Each request raised by the tile is recorded as its command text followed by its data, so
        // a Zero with empty data is just "Zero".
        status.RequestResponse += xml => sent.Add(XElement.Parse(xml).Element("Command").Value + XElement.Parse(xml).Element("Data").Value);
        // The panel is set before configuration and status; clicks later open their setting panels
        // through it.
        tile.SetTilePanel(panel);
        status.SetConfigSettings(Configured(0));
        status.SetDeviceStatus(OnlineStatus);
        using (Show((Control)status))
        {
            Control ui = (Control)status;
            // 123.456 is shown rounded to 123.46, and 40.04 as 40.0.
            Assert.Equal(new[] { "RID", "123.46", "12", "40.0" }, new[] { "ModelName", "RefractiveIndex", "Balance", "CellTemperature" }.Select(n => Named(ui, n).Text));
            Assert.True(Named(ui, "buttonZero").Enabled);
            Click(Named(ui, "buttonZero"));
            Assert.Equal("Zero", sent.Single());

            // Detail state and large size replace the tile with the large detail tile, whose
            // temperature control shows the set value 40.0.
            tile.TileState = EnumTileState.Detail;
            tile.TileSize = EnumTileSize.Large;
            Application.DoEvents();
            Assert.Equal("L_RidDetailTile", ui.Controls[0].GetType().Name);
            Assert.Equal("40.0", Named(ui, "CellTemperatureCtrl").Text);
            Click(Named(ui, "CellTemperatureCtrl"));
            Assert.Equal("CellTempSettingControl", panel.Shown.Single().GetType().Name);

            // Going offline clears both readings and disables Zero.
            status.SetDeviceStatus(OnlineStatus.Replace("eOnline", "eOffline"));
            Application.DoEvents();
            Assert.Equal(new[] { "", "" }, new[] { "RefractiveIndex", "CellTemperature" }.Select(n => Named(ui, n).Text));
            Assert.False(Named(ui, "buttonZero").Enabled);
        }
        // TileDisposed is called after the form has been disposed.
        tile.TileDisposed();
    }

    // ---- rules and error paths ----

    [Fact]
    public void AutoConfigurationTakesThe410ModeAndTheControllerTypeIntoModelAndTraces()
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        // Port 1 with the 410 bit set gives model RID20A_410 and trace names for detector B, and
        // the signal axis is in mV.
        config.SetAutoConfigSettings(AutoConfig(1, mode410: true));
        string xml;
        config.GetConfigSettings(out xml);
        Assert.Equal(new[] { "RID20A_410", "RI Detector (410 mode)", "false" }, new[] { "Model", "ModelName", "ExternalDetectorMode" }.Select(e => Value(xml, e)));
        IUCChromTraceInfo signal;
        ((IUCConfigIFChromTrace)config).GetChromTraceInfo(1, out signal);
        Assert.Equal("Detector B Signal 1", signal.TraceName);
        Assert.Equal("mV", signal.YAxisTitle);                // the 410 mode puts out mV
        IUCAuxTraceInfo cell;
        ((IUCConfigIFAuxTrace)config).GetAuxTraceInfo(1, out cell);
        Assert.Equal("Detector B Cell Temp.", cell.TraceName);

        // Behind an LC-2030 controller the detector is an external one: no port in its names.
        var data = (AutoConfigData)AutoConfigData.Serializer.Deserialize(new StringReader(AutoConfig(1)));
        data.ConnectionInfo.ControllerType = CbmControllerType.LC2030;
        var sw = new StringWriter();
        AutoConfigData.Serializer.Serialize(sw, data);
        config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(sw.ToString());
        config.GetConfigSettings(out xml);
        Assert.Equal(new[] { "RID20A", "true" }, new[] { "Model", "ExternalDetectorMode" }.Select(e => Value(xml, e)));
        ((IUCConfigIFChromTrace)config).GetChromTraceInfo(1, out signal);
        Assert.Equal("Detector Signal 1", signal.TraceName);
        Assert.Equal("\u03bcRIU", signal.YAxisTitle);
    }

    [Fact]
    public void RecycleValveSettingsExistOnlyWithTheValveAndFollowItsMode()
    {
        // Without the valve RecycleMode is an unknown ID. With the valve its default is Recycle,
        // and a valve delay of 61 is refused.
        IUCResources without = Resources(Process(Configured(0)), "method");
        IUCKeyValue value;
        Assert.Equal(EResourceResult.UnknownID, without.GetResourceProperty("RecycleMode", out value).ResourceResult);
        IUCResources with = Resources(Process(Configured(0, false, "UseRecycleValve", "true")), "method");
        Assert.Equal(EResourceResult.OK, with.GetResourceProperty("RecycleMode", out value).ResourceResult);
        Assert.Equal("Recycle", ((IUCKeyValueString)value).Value);
        Assert.Equal(EResourceResult.InvalidValue, Set(with, "RecycleValveDelayTime", 61.0));

        // The report lists the threshold and valve delay only in the Recycle/Drain mode.
        var process = Process(Configured(0, false, "UseRecycleValve", "true"), "RecycleMode", "Drain", "RecycleThresholdLevel", "300");
        // RecycleMode Drain with a threshold of 300: the report names Drain but leaves the
        // threshold out.
        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        Assert.Contains("Drain", report);
        Assert.DoesNotContain("Threshold Level", report);
        Assert.DoesNotContain("<Recycle Valve>", ((IUCProcessIFFormatMethodSettings)Process(Configured(0))).FormatMethodSettings());
    }

    [Fact]
    public void ControllerParametersAreDecodedOnConnectAndTheDownloadEncodesThemAgain()
    {
        using (var controller = new Controller(1))
        using (var connection = new CbmConnection())
        {
            // Detector B: polarity -1, cell temperature 42 (0 would mean control off), preparative mode.
            controller.Lpar.Clear();
            // Code/value pairs 42→4, 44→−1, 45→42 and 121→1. The upload is expected to read them
            // as response 4, reversed polarity, temperature control on at 42, and preparative
            // mode.
            int[] codeValues = { 42, 4, 44, -1, 45, 42, 121, 1 };
            for (int i = 0; i < codeValues.Length; i += 2) controller.Lpar[codeValues[i]] = codeValues[i + 1];
            IUCControlIFBase control = Connect(controller, connection, Configured(1, false, "UseRecycleValve", "true"));
            try
            {
                string uploaded;
                ((IUCControlMethodUpload)control).UploadSettings(out uploaded);
                Assert.Equal(new[] { "Reversed", "true", "42", "Preparative", "4" },
                    new[] { "Polarity", "UseTemperatureControl", "CellTemperature", "Mode", "Response" }.Select(e => Value(uploaded, e)));

                Assert.True(WaitFor(() => Status(control).Contains("eOnline")));
                // The edited method sets polarity positive, temperature control off, large-scale
                // mode and response 7. The written parameters must then include 44→1, 45→0, 121→2,
                // 42→7 and 162→9999.
                string method = Edit(uploaded, "Polarity", "Positive", "UseTemperatureControl", "false", "Mode", "LargeScale", "RecycleMode", "Recycle", "Response", "7");
                ((IUCControlRun)control).DownloadSettings(method, new DownloadInfo());
                Assert.True(WaitFor(() => controller.WrittenParameters().Count > 0));
                List<KeyValuePair<int, float>> written = controller.WrittenParameters();
                foreach (var expected in new Dictionary<int, float> { { 44, 1 }, { 45, 0 }, { 121, 2 }, { 162, 9999 }, { 42, 7 } })
                {
                    Assert.Contains(expected, written);
                }
                // Commands are compared by the text before the first space or =, so KBRIDPTM
                // matches whatever value follows it.
                Assert.Contains("KBRIDPTM", controller.SentCommands().Select(c => c.Split(' ', '=')[0]));   // port B's auto purge time
            }
            finally { connection.Disconnect(); }
        }
    }

    [Fact]
    public void ControllerThatHoldsAnotherDetectorOrModeRefusesTheModule()
    {
        // The demo controller has no refractive index detector slot.
        var demo = Create<IUCControlIFBase>("ControlIF");
        demo.SetConfigSettings(Configured(0, false, "DemoMode", "true"));
        // The refusal comes from SetCbm itself, before any connection exists.
        Assert.Throws<UCControlException>(() => ((ICbmModule)demo).SetCbm(new DemoEngine()));

        // The detector runs in the 410 mode while the configuration expects the normal one.
        using (var controller = new Controller(0, mode410: true))
        using (var connection = new CbmConnection())
        {
            try
            {
                // Some step of Connect must throw, with 410 in its message; the finally block
                // still disconnects.
                var ex = Assert.Throws<UCControlException>(() => Connect(controller, connection, Configured(0)));
                Assert.Contains("410", ex.Message);
            }
            finally { connection.Disconnect(); }
        }

    }

    [Fact]
    public void DirectControlTakesOnlyWhatTheDetectorStateAllows()
    {
        using (var controller = new Controller(0))
        using (var connection = new CbmConnection())
        {
            IUCControlIFBase control = Connect(controller, connection, Configured(0, false, "UseRecycleValve", "true"));
            try
            {
                // Waits for the online status, so the refusals below come from the settings and
                // not from a missing connection.
                Assert.True(WaitFor(() => Status(control).Contains("eOnline")));
                Assert.Equal(new[] { "Unavailable" }, Request(control, "SetProperty", "CellTemperature", 45.0));          // control is off
                Assert.Equal(new[] { "Unavailable" }, Request(control, "SetProperty", "RecycleThresholdLevel", 50.0));    // not Recycle/Drain
                Assert.Equal(new[] { "Unavailable" }, Request(control, "SetProperty", "Sensitivity", 2));                 // no controller parameter
                Assert.Equal(new[] { "UnknownID" }, Request(control, "Flush"));

                // Auto purge is refused while the controller is busy, the other commands are not.
                controller.SetUI4(587, LMON.STATUS1_PURGE);
                Assert.True(WaitFor(() => Status(control).Contains("<IsBusy>true<")));
                Assert.Equal("AccessDenied", Request(control, "RIDAutoPurge")[0]);
                Assert.Equal(new[] { "OK" }, Request(control, "Balance"));

                // With the key lock on, both property sets and commands such as Zero are answered
                // with AccessDenied.
                connection.KeyLock = true;
                Assert.Equal(new[] { "AccessDenied" }, Request(control, "SetProperty", "UseTemperatureControl", true));
                Assert.Equal("AccessDenied", Request(control, "Zero")[0]);
            }
            finally { connection.Disconnect(); }
        }
    }

    [Fact]
    public void TilesMarkReadingsOutOfRangeAndHoldPurgeUntilTheAnswer()
    {
        var status = Create<IUCUIStatusControl>("StatusUI");
        var tile = (ITilePanelTile)status;
        var panel = new TilePanel();
        var sent = new List<string>();
        status.RequestResponse += xml => sent.Add(XElement.Parse(xml).Element("Command").Value);
        tile.SetTilePanel(panel);
        tile.TileState = EnumTileState.Detail;
        status.SetConfigSettings(Configured(0, false, "UseFlowSelectionBlock", "true"));
        // Signal −10000 is expected to show as OVER, 60.2 °C as N/A, and temperature control off
        // as -- on the control button.
        status.SetDeviceStatus(OnlineStatus.Replace("123.456", "-10000").Replace("40.04", "60.2").Replace("<UseTemperatureControl>true", "<UseTemperatureControl>false"));
        using (Show((Control)status))
        {
            Control ui = (Control)status;
            Assert.Equal(new[] { "OVER", "N/A", "--" }, new[] { "RefractiveIndex", "CellTemperature", "CellTemperatureCtrl" }.Select(n => Named(ui, n).Text));

            // With the flow selection block a purge is sent only after it is confirmed.
            Click(Named(ui, "buttonRIDPurge"));
            // The click itself sends nothing. The confirm panel recorded by TilePanel sends
            // RIDPurge when its OK button is pressed.
            Assert.Empty(sent);
            var confirm = (Control)panel.Shown.Single();
            Assert.Equal("ConfirmAutopurge", confirm.GetType().Name);
            ((IButtonControl)confirm.Controls.OfType<Control>().First(c => c.Text == "OK")).PerformClick();
            Assert.Equal(new[] { "RIDPurge" }, sent);
            Application.DoEvents();
            Assert.False(Named(ui, "buttonRIDAutoPurge").Enabled);      // until the purge is answered
            // An empty response counts as the answer and enables auto purge again.
            status.ReturnedRequestResponse("<ControlResponse/>");
            Application.DoEvents();
            Assert.True(Named(ui, "buttonRIDAutoPurge").Enabled);

            // While the auto purge runs a manual purge and the balance are not offered.
            status.SetDeviceStatus(OnlineStatus.Replace("</RidStatus>", "<DetectorAutopurgeIsRunning>true</DetectorAutopurgeIsRunning></RidStatus>"));
            Application.DoEvents();
            Assert.False(Named(ui, "buttonRIDPurge").Enabled);
            Assert.False(Named(ui, "buttonBalance").Enabled);
            Assert.True(Named(ui, "buttonZero").Enabled);
        }
        tile.TileDisposed();
    }
}
