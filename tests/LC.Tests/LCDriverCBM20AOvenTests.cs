/*
 * Exercises the oven module of the LC driver end to end: configuration from auto-detection, method
 * validation and reports, live control over a TCP link, and the status tiles with their setting
 * panels. Module classes are created by name from the loaded assembly and used only through their
 * interfaces. Live tests run a small in-process TCP server that answers the connection's framed
 * commands, serves a monitor and a configuration file, and records every file written. Status and
 * tile tests feed XML straight into the UI classes and read back control texts from shown forms,
 * pumping the message loop after every change.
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
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Xunit;

public class LCDriverCBM20AOvenTests
{
    /// <summary>
    /// Both the assembly name passed to Assembly.Load and the namespace prefix of every class that
    /// Create looks up.
    /// </summary>
    const string Module = "Calvetix.LCDriver.CBM20A.Oven";
    /// <summary>
    /// Namespace of the xsi:type attribute that marks each time program command's type in method
    /// XML.
    /// </summary>
    const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";

    // ---- helpers: module classes created as the host-side driver does (by name, parameterless
    //      constructor, through the module interfaces), configuration as auto configuration
    //      reports it, forms shown under Xvfb ----

    static T Create<T>(string className)
    {
        // Passing true to GetType makes a misspelled class name throw at once instead of failing
        // later on a null instance.
        return (T)Activator.CreateInstance(Assembly.Load(Module).GetType(Module + "." + className, true));
    }

    static T Field<T>(object owner, string name)
    {
        // GetField on a derived type does not return private fields declared in a base class, so
        // the loop climbs the hierarchy until a declaration is found.
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>What auto configuration reports for an oven: model, port, valve IDs (LCNF option bytes).</summary>
    static string AutoConfig(int model, int port = 0, int valveL = 0, int valveR = 0, string name = "CTO-OVEN", bool demo = false)
    {
        // The option block is indexed by per-port offsets; the left and right tables give the
        // valve byte for ports 0 to 3, so port 2 writes the left valve ID at 0x0C and the right
        // one at 0x0D.
        byte[] option = new byte[0x22];
        int[] left = { 0x18, 0x0A, 0x0C, 0x10 }, right = { 0x19, 0x0B, 0x0D, 0x11 };
        // Valve IDs are truncated to one byte each; the default 0 leaves a port with no valve
        // reported.
        option[left[port]] = (byte)valveL;
        option[right[port]] = (byte)valveR;
        var data = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "127.0.0.1", Type = "TCP/IP", SubAddress = "" },
            ComponentID = EnumComponentID.OVEN,
            Configurations = new[] { new CbmConfigData { ID = (ushort)model, Port = (ushort)port, Name = name, ShortName = "CTO", SerialNo = "L20404512345", RomVersion = "1.20" } },
            Option = option,
            DemoMode = demo,
        };
        // The XML string produced here is exactly what SetAutoConfigSettings receives, so these
        // tests go through the same deserializer the driver uses.
        var sw = new StringWriter();
        AutoConfigData.Serializer.Serialize(sw, data);
        return sw.ToString();
    }

    /// <summary>
    /// Runs auto configuration once and returns the resulting configuration XML, which the later
    /// tests use as the baseline settings for the other module interfaces.
    /// </summary>
    static string Configured(int model, int port = 0, int valveL = 0, int valveR = 0)
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(model, port, valveL, valveR));
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    static string Edit(string xml, params string[] elementValues)
    {
        XDocument doc = XDocument.Parse(xml);
        // Arguments come in pairs, element name then new value, and only direct children of the
        // root are changed.
        for (int i = 0; i < elementValues.Length; i += 2) doc.Root.Element(elementValues[i]).Value = elementValues[i + 1];
        return doc.ToString();
    }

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

    static IUCKeyValue Get(IUCResources resources, string id)
    {
        IUCKeyValue value;
        // Asserting inside the helper makes a failed lookup fail the test here rather than return
        // a null value to the caller.
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty(id, out value).ResourceResult);
        return value;
    }

    static EResourceResult Set(IUCResources resources, string id, object value)
    {
        // The runtime type of the boxed value picks the key-value class, so 60.0 becomes a double
        // property while 6 becomes an int; anything else is cast to string.
        IUCKeyValue kv = value is double ? new KeyValueDouble { ID = id, Value = (double)value }
            : value is int ? (IUCKeyValue)new KeyValueInt(id, (int)value)
            : value is bool ? (IUCKeyValue)new KeyValueBool { ID = id, Value = (bool)value }
            : new KeyValueString { ID = id, Value = (string)value };
        return resources.SetResourceProperty(kv).ResourceResult;
    }

    /// <summary>Adds time program lines (time, command type, value element, value) to a method XML.</summary>
    static string WithProgram(string method, params object[] lines)
    {
        XDocument doc = XDocument.Parse(method);
        XElement program = doc.Root.Element("TimeProgram");
        // Lines are consumed four at a time, so WithProgram(m, 5, "X", "Temperature", 60) adds one
        // entry timed 5 with an X command holding a Temperature element of 60.
        for (int i = 0; i < lines.Length; i += 4)
        {
            program.Add(new XElement("TimeProgramData", new XElement("Time", lines[i]),
                new XElement("Command", new XAttribute(XName.Get("type", Xsi), lines[i + 1]), new XElement((string)lines[i + 2], lines[i + 3]))));
        }
        return doc.ToString();
    }

    /// <summary>
    /// The default method is applied before the process is returned, so method resources are
    /// available even when a test never sets a method of its own.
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

    static Form Show(Control control)
    {
        // The form is big enough for the large detail tile; Show creates window handles and pumps
        // one round of messages so layout and data binding have run before any text is read.
        Form form = new Form { Width = 900, Height = 700 };
        form.Controls.Add(control);
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Walks the control tree depth first, yielding each control before its children, so First in
    /// Text finds the outermost match.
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
        // Hidden controls are skipped because a tile can hold several controls with the same name
        // and show only the one matching its current state.
        return All(root).First(c => c.Name == name && c.Visible).Text;
    }

    static void Click(Control control)
    {
        // OnClick is protected on Control, so reflection is the only way to raise Click on labels
        // and panels; DoEvents then lets any panel it opens finish showing.
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        Application.DoEvents();
    }

    // ---- a plain stand-in of the system controller on 127.0.0.1 (ephemeral port): CbmNet's
    //      framing (8-byte header: device info, answer code, payload length), text commands
    //      answered "<letter> 0<data>CR", files served from a table, files written kept. ----

    sealed class Controller : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which Address reports once Start has bound it.
        /// </summary>
        readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Monitor image that the monitor file serves; tests place float and uint readings into it
        /// at fixed offsets through SetR4 and SetUI4.
        /// </summary>
        public readonly byte[] Lmon = new byte[1615];
        /// <summary>The controller's configuration: unit 1 is the oven model given.</summary>
        public readonly byte[] Lcnf = new byte[4236];
        /// <summary>
        /// Every write to a file opened for writing, stored as file name and payload; it is read
        /// from the test thread, so every access locks on the list.
        /// </summary>
        public readonly List<KeyValuePair<string, byte[]>> Written = new List<KeyValuePair<string, byte[]>>();
        readonly Dictionary<int, string> _names = new Dictionary<int, string>();
        /// <summary>
        /// Open handles map to file contents, with _pos as the read cursor of each handle and
        /// _names the name to record writes under.
        /// </summary>
        readonly Dictionary<int, byte[]> _open = new Dictionary<int, byte[]>();
        readonly Dictionary<int, int> _pos = new Dictionary<int, int>();
        int _next = 1;

        public Controller()
        {
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Address { get { return "127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        /// <summary>
        /// Writes lock the monitor image so a concurrent open of the monitor file never clones a
        /// half-written value; BitConverter uses the machine's byte order.
        /// </summary>
        public void SetR4(int index, float value) { lock (Lmon) Array.Copy(BitConverter.GetBytes(value), 0, Lmon, index, 4); }
        public void SetUI4(int index, uint value) { lock (Lmon) Array.Copy(BitConverter.GetBytes(value), 0, Lmon, index, 4); }

        /// <summary>The parameters (code, value) of every LPAR file written so far.</summary>
        public List<KeyValuePair<int, float>> WrittenParameters()
        {
            var list = new List<KeyValuePair<int, float>>();
            lock (Written)
            {
                // Only parameter files count; each payload skips a 2-byte head, then holds 6-byte
                // records of an Int16 code and a float value, ending at code 0xffff or at the end
                // of the data.
                foreach (var file in Written.Where(f => f.Key == "lpar.0"))
                {
                    // A 14-byte payload yields records at offsets 2 and 8; offset 14 fails the
                    // bounds check and ends the loop.
                    for (int i = 2; i + 6 <= file.Value.Length && BitConverter.ToUInt16(file.Value, i) != 0xffff; i += 6)
                    {
                        list.Add(new KeyValuePair<int, float>(BitConverter.ToInt16(file.Value, i), BitConverter.ToSingle(file.Value, i + 2)));
                    }
                }
            }
            return list;
        }

        static byte[] Frame(byte[] payload)
        {
            // The 8-byte header is a ushort 1, a ushort answer code of 0 and a uint payload
            // length, so a 5-byte payload gets a 13-byte frame.
            return BitConverter.GetBytes((ushort)1).Concat(BitConverter.GetBytes((ushort)0))
                .Concat(BitConverter.GetBytes((uint)payload.Length)).Concat(payload).ToArray();
        }

        byte[] Answer(byte[] p)
        {
            // Payloads whose first byte is 0x49 are file commands with the operation letter in
            // byte 1; any other payload is handled as a text command further down.
            if (p[0] == 0x49)
            {
                byte h = p.Length > 2 ? p[2] : (byte)0;
                switch ((char)p[1])
                {
                    case 'O':
                        // The file name starts at byte 4, and the final byte of the payload is
                        // left out of it.
                        string name = Encoding.ASCII.GetString(p, 4, p.Length - 5);
                        // The monitor file is cloned so that readings changed later do not show up
                        // through a handle already open; the configuration array is served by
                        // reference, so changes to it stay visible.
                        lock (Lmon) _open[_next] = name == "lmon." ? (byte[])Lmon.Clone() : name == "lcnf." ? Lcnf : new byte[4236];
                        // A name is kept only when byte 2 of the open request is W; writes on
                        // other handles are answered but not recorded.
                        _names[_next] = p[2] == (byte)'W' ? name : null;
                        _pos[_next] = 0;
                        // The handle number goes in the last reply byte and the counter is
                        // incremented afterwards, so handles start at 1 and are never reused.
                        return Frame(new byte[] { 0x49, 0x4F, 0x30, 0, (byte)_next++ });
                    case 'R':
                        // The requested length is a little-endian ushort in bytes 3 and 4, clamped
                        // to what is left: at position 4000 of a 4236-byte file, a request for 512
                        // returns 236 bytes, and a read at the end returns none.
                        int n = Math.Min(p[3] | p[4] << 8, _open[h].Length - _pos[h]);
                        byte[] data = _open[h].Skip(_pos[h]).Take(n).ToArray();
                        _pos[h] += n;
                        return Frame(new byte[] { 0x49, 0x52, 0x30, 0 }.Concat(data).ToArray());
                    case 'W':
                        if (_names.ContainsKey(h) && _names[h] != null)
                        {
                            // Everything after the handle byte is stored as the written data.
                            lock (Written) Written.Add(new KeyValuePair<string, byte[]>(_names[h], p.Skip(3).ToArray()));
                        }
                        return Frame(new byte[] { 0x49, 0x57, 0x30, 0 });
                    default:
                        // Operations not listed above are acknowledged with a zero status and do
                        // nothing else.
                        return Frame(new byte[] { 0x49, p[1], 0x30, 0 });
                }
            }
            string text = Encoding.ASCII.GetString(p);
            string value = "";
            // Text replies echo the command's first letter, then " 0", then a value: a fixed
            // version string for D, and one of two fixed strings for G and M commands depending on
            // whether the text contains "$".
            if (text == "D\r") value = "CBM20A Ver2.00";
            else if (text[0] == 'G' || text[0] == 'M') value = text.Contains("$") ? "\"\"" : "00000000L";
            return Frame(Encoding.ASCII.GetBytes(text[0] + " 0" + value + "\r"));
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    // Clients are served one at a time; when a client closes its connection, the
                    // inner loop ends and the next client is accepted.
                    using (TcpClient client = _listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        while (true)
                        {
                            byte[] head = ReadExactly(stream, 8);
                            // The payload length is read as an Int32 from header bytes 4 to 7; a
                            // null from either read means the peer closed or the stream failed.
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

        static byte[] ReadExactly(NetworkStream stream, int count)
        {
            byte[] buf = new byte[count];
            try
            {
                // Read may return fewer bytes than asked, so the loop continues until count bytes
                // arrive; a return of 0 means end of stream and yields null.
                for (int got = 0, n; got < count; got += n)
                {
                    if ((n = stream.Read(buf, got, count - got)) == 0) return null;
                }
            }
            catch (IOException) { return null; }
            return buf;
        }

        /// <summary>
        /// Stopping the listener makes AcceptTcpClient throw on the serving thread, which ends that
        /// thread quietly.
        /// </summary>
        public void Dispose() { _listener.Stop(); }
    }

    /// <summary>
    /// Polls every 50 ms for up to ms milliseconds and checks once more at the end; with the
    /// default 8000 that is 160 polls plus the final check.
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

    /// <summary>The oven's control module joined to the controller link as the driver joins it.</summary>
    static IUCControlIFBase Connect(Controller controller, CbmConnection connection, string config, int port = 0)
    {
        // The system controller module is joined first, then one oven for each lower port, so the
        // oven under test is joined at the port its configuration names.
        connection.Address = controller.Address;
        connection.ConnectModule(EnumComponentID.SYSCON, 0, new[] { "SCL" });
        for (int p = 0; p < port; p++) connection.ConnectModule(EnumComponentID.OVEN, p, new[] { "" });   // the ovens before it
        var control = Create<IUCControlIFBase>("ControlIF");
        // The configuration is set and the connection handed to the module before Connect, and the
        // device is initialized only after Connect has succeeded.
        control.SetConfigSettings(config);
        ((ICbmModule)control).SetCbm(connection);
        Assert.True(connection.Connect());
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
    static string[] Request(IUCControlIFBase control, string command, string id, object value = null)
    {
        // Only double and bool values are sent as given; any other value, including null, is sent
        // as the int 0, which is enough for GetProperty and Start.
        var request = new ResourceRequestHelper { ResourceID = "method" };
        if (value is double) request.AddProperty(id, (double)value);
        else if (value is bool) request.AddProperty(id, (bool)value);
        else request.AddProperty(id, 0);
        string response;
        ((IUCControlDeviceControl)control).DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, request.Serialize()), out response);
        // The response's Data element holds a second XML document as text, so it is parsed a
        // second time.
        XElement data = XElement.Parse(XElement.Parse(response).Element("Data").Value);
        // Result codes and values are returned in document order, so a successful GetProperty
        // gives { "OK", value } and a SetProperty gives only its result code.
        return data.Descendants().Where(e => e.Name.LocalName == "ResourceResult" || e.Name.LocalName == "Value").Select(e => e.Value).ToArray();
    }

    /// <summary>
    /// A fixed online status used by the tile tests; its actual temperature of 58.25 shows how the
    /// tiles round readings to one decimal.
    /// </summary>
    const string OnlineStatus = "<OvenStatus><ConnectionState>eOnline</ConnectionState><UseTemperatureControl>true</UseTemperatureControl>"
        + "<Temperature>60</Temperature><OvenOn>true</OvenOn><Temperature_Actual>58.25</Temperature_Actual><RoomTemp>23.4</RoomTemp>"
        + "<MaximumTemperatureLimit>90</MaximumTemperatureLimit><ValveL_Position>1</ValveL_Position><ValveR_Position>4</ValveR_Position></OvenStatus>";

    /// <summary>The tile panel of the host: it shows the setting panels the tiles open.</summary>
    sealed class TilePanel : ITilePanel
    {
        /// <summary>
        /// Every setting panel the tiles ask to show is recorded here, so a test can take the last
        /// one and drive its controls; the other members do nothing.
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

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsDetectedWrittenBackAndShownInTheConfigForm()
    {
        // Port 1 with both valves reported; the unit ID is then changed through the config
        // resource before the XML is read.
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(LCID.CTO30A, 1, LCID.FCV12AH, LCID.FCV14AH));
        IUCResources resources = Resources(config, "config");
        Assert.Equal(EResourceResult.OK, Set(resources, "UnitID", "OVN-B"));
        string xml;
        config.GetConfigSettings(out xml);

        // Port 1 appears as the letter B, and the left valve, reported with a nonzero ID, is
        // marked as installed.
        Assert.Equal(new[] { "CTO30A", "B", "true", "FCV12AH", "FCV14AH", "20000", "OVN-B" },
            new[] { "Model", "ModulePort", "ValveL_Installed", "ValveL_Model", "ValveR_Model", "SystemCheck_RotaryValveL_Rotations", "UnitID" }.Select(e => Value(xml, e)));
        // The resource gives the display form of the model with a hyphen, while the configuration
        // XML keeps the form without one.
        Assert.Equal("FCV-14AH", ((IUCKeyValueString)Get(resources, "ValveR_Model")).Value);

        var again = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        ((IUCConfigIFBase)again).SetConfigSettings(xml);
        string back;
        again.GetConfigSettings(out back);
        // Loading the XML into a fresh instance and reading it back must give identical text, so
        // no setting may be lost or reformatted.
        Assert.Equal(xml, back);

        var form = Create<IUCUIConfigBase>("ConfigUI");
        form.SetConfigSettings(xml);
        using (Show((Control)form))
        {
            Assert.Equal(new[] { "CTO-OVEN", "B", "L20404512345", "OVN-B" },
                new[] { "_ultraTextModel", "_ultraTextPort", "_ultraTextSerialNumber", "_ultraTextUnitID" }.Select(n => Text((Control)form, n)));
            // The valve combo holds the enum value itself rather than its display text.
            Assert.Equal(EnumOvenValveModel.FCV12AH, Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "_ultraComboValveL").Value);
            Assert.True(form.ValidateConfigSettings());
            string fromForm;
            form.GetConfigSettings(out fromForm);
            Assert.Equal("FCV14AH", Value(fromForm, "ValveR_Model"));
        }
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        // A CTO20AC oven with a left valve; its default temperature is 40, which the audit text
        // below relies on.
        var process = Process(Configured(LCID.CTO20AC, 0, LCID.FCV14AH));
        string before;
        process.GetMethodSettings(out before);
        IUCResources method = Resources(process, "method");

        // The rejected value leaves the method as it was, so the following valid set of 60 is the
        // one that shows in the report and the audit.
        Assert.Equal(EResourceResult.InvalidValue, Set(method, "Temperature", 90.0));      // above the oven's 85 °C
        Assert.Equal(EResourceResult.OK, Set(method, "Temperature", 60.0));
        Assert.Equal(EResourceResult.OK, Set(method, "ValveL_Position", 6));
        string after;
        process.GetMethodSettings(out after);
        // The maximum temperature limit follows the oven model, 85 for this one, without being
        // set.
        Assert.Equal(new[] { "60", "6", "85" }, new[] { "Temperature", "ValveL_Position", "MaximumTemperatureLimit" }.Select(e => Value(after, e)));

        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        Assert.Matches(@"Temperature:\s+60 ", report);
        Assert.Contains("FCV-14AH, Position 6", report);
        string audit = ((IUCProcessIFMethodSettingsAuditTrail)process).GetMethodSettingsAuditTrail(before, after);
        Assert.StartsWith("Temperature has been changed. From 40 ", audit);
    }

    [Fact]
    public void ControlReadsTheOvenStatusAndSendsATemperatureThroughTheController()
    {
        using (var controller = new Controller())
        using (var connection = new CbmConnection())
        {
            // Byte 2 of the configuration file carries the model of the first unit, and the module
            // reads it from the controller.
            controller.Lcnf[2] = (byte)LCID.CTO20AC;
            controller.SetR4(14, 39.5f);                      // oven A: actual temperature
            controller.SetR4(346, 40f);                       // temperature setting
            controller.SetR4(401, 23.5f);                     // room temperature
            controller.SetUI4(587, 0x04000000);               // oven A on
            IUCControlIFBase control = Connect(controller, connection, Configured(LCID.CTO20AC));
            try
            {
                // Status is refreshed in the background, so the test waits for the monitor reading
                // to come through before it compares the other fields.
                Assert.True(WaitFor(() => Status(control).Contains("<Temperature_Actual>39.5<")));
                string status = Status(control);
                Assert.Equal(new[] { "eOnline", "true", "40", "true", "23.5" },
                    new[] { "ConnectionState", "UseTemperatureControl", "Temperature", "OvenOn", "RoomTemp" }.Select(e => Value(status, e)));

                Assert.Equal(new[] { "OK" }, Request(control, "SetProperty", "Temperature", 55.0));
                // A temperature set on oven A reaches the controller as parameter code 49 in a
                // written parameter file.
                Assert.True(WaitFor(() => controller.WrittenParameters().Contains(new KeyValuePair<int, float>(49, 55f))));
                // The value read back is 55 although the monitor image still reports a setting of
                // 40.
                Assert.Equal(new[] { "OK", "55" }, Request(control, "GetProperty", "Temperature", 0.0));
            }
            finally { connection.Disconnect(); }
        }
    }

    [Fact]
    public void StatusTilesShowTheOvenState()
    {
        var status = Create<IUCUIStatusControl>("StatusUI");
        var tile = (ITilePanelTile)status;
        status.SetConfigSettings(Configured(LCID.CTO30A, 0, LCID.FCV12AH, LCID.FCV14AH));
        status.SetDeviceStatus(OnlineStatus);
        using (Show((Control)status))
        {
            Control ui = (Control)status;
            // The tile shows the short name CTO, rounds 58.25 to 58.3, and shows the setting and
            // both valve positions as sent.
            Assert.Equal(new[] { "CTO", "58.3", "60", "1", "4" },
                new[] { "ModelName", "OvenTemp", "OvenTempCtrl", "ValveL_Position", "ValveR_Position" }.Select(n => Text(ui, n)));
            Assert.True(All(ui).OfType<CheckBox>().Single(c => c.Name == "OvenOn").Checked);

            status.SetDeviceStatus(OnlineStatus.Replace("58.25", "61"));
            Application.DoEvents();
            // Whole numbers still get one decimal place, so 61 is shown as "61.0".
            Assert.Equal("61.0", Text(ui, "OvenTemp"));

            tile.TileState = EnumTileState.Detail;
            tile.TileSize = EnumTileSize.Large;
            Application.DoEvents();
            // Detail state at large size swaps the tile content for another control class, which
            // becomes the first child.
            Assert.Equal("L_OvenDetailTile", ui.Controls[0].GetType().Name);
            Assert.Equal(new[] { "61.0", "23.4", "90" }, new[] { "OvenTemp", "RoomTemp", "MaxTemp" }.Select(n => Text(ui, n)));
            Assert.Equal("Oven", tile.GetTabLabel(false));
        }
        // Called after the form has been disposed, as the host does when it removes a tile.
        tile.TileDisposed();
    }

    // ---- rules and error paths ----

    [Fact]
    public void AutoConfigurationTakesTheValvesOfItsPortAndKeepsWhatItCannotSee()
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        // Port 2 is C; the right valve ID 99 is not a known model.
        config.SetAutoConfigSettings(AutoConfig(LCID.CTO20AC, 2, LCID.FCV14AH, 99));          // an unknown valve on the right
        Assert.Equal(EResourceResult.OK, Set(Resources(config, "config"), "UnitID", "U7"));
        // A second detection with an empty name must keep the earlier model name and the unit ID
        // set in between.
        config.SetAutoConfigSettings(AutoConfig(LCID.CTO20AC, 2, LCID.FCV14AH, 99, name: ""));    // detected again, no name this time
        string xml;
        config.GetConfigSettings(out xml);
        // The unknown right valve is stored as None and not installed, while the known left valve
        // is kept.
        Assert.Equal(new[] { "C", "FCV14AH", "true", "None", "false", "CTO-OVEN", "U7" },
            new[] { "ModulePort", "ValveL_Model", "ValveL_Installed", "ValveR_Model", "ValveR_Installed", "ModelName", "UnitID" }.Select(e => Value(xml, e)));

        // The JASPER system has no 2-position 6-port valve: a detected one is taken as the 10-port one.
        var jasper = Create<IUCConfigIFAutoCFGBase>("JasperConfigIF");
        // A 2-position 6-port valve on port 0 is detected for this configuration class.
        jasper.SetAutoConfigSettings(AutoConfig(LCID.CTO20AC, 0, LCID.FCV12AH));
        jasper.GetConfigSettings(out xml);
        Assert.Equal("FCV32AH", Value(xml, "ValveL_Model"));
    }

    [Fact]
    public void SystemCheckRotationsBelongToTheCto30AAndFollowTheValve()
    {
        var config = Create<IUCConfigIFFormatConfigSettings>("ConfigIF");
        // The left valve model is changed after detection, so the defaults below are taken from
        // the edited model and not from the detected one.
        config.SetConfigSettings(Edit(Configured(LCID.CTO30A, 0, LCID.FCV12AH, LCID.FCV12AH), "ValveL_Model", "FCV34AH"));
        string defaults;
        config.GetDefaultConfigSettings(out defaults);
        // The two sides get different default rotation counts, 10000 for the left valve and 20000
        // for the right.
        Assert.Equal(new[] { "10000", "20000" }, new[] { "SystemCheck_RotaryValveL_Rotations", "SystemCheck_RotaryValveR_Rotations" }.Select(e => Value(defaults, e)));
        string report = config.FormatConfigSettings();
        Assert.Contains("<System Check Settings>", report);
        Assert.Contains("<Column Settings>", report);

        config = Create<IUCConfigIFFormatConfigSettings>("ConfigIF");
        config.SetConfigSettings(Configured(LCID.CTO20AC, 0, LCID.FCV12AH));
        IUCKeyValue value;
        // On a CTO20AC the rotation setting does not exist, so asking for it returns UnknownID
        // rather than a value.
        Assert.Equal(EResourceResult.UnknownID, Resources(config, "config").GetResourceProperty("SystemCheck_RotaryValveL_Rotations", out value).ResourceResult);
        Assert.DoesNotContain("System Check", config.FormatConfigSettings());

        config = Create<IUCConfigIFFormatConfigSettings>("ConfigIF");
        // Model 0 is not a known oven, so the report carries no valve section.
        config.SetConfigSettings(Configured(0));                                               // no oven model known
        report = config.FormatConfigSettings();
        Assert.DoesNotContain("<Valve L>", report);

        // Configuration audit entries are filed under the report section that lists them.
        string old = Configured(LCID.CTO30A, 0, LCID.FCV12AH);
        // The audit is taken on an instance configured for model 0, using XML from a different
        // configuration, so the audit text depends only on the two XML strings passed in.
        string audit = ((IUCConfigIFConfigAuditTrail)config).GetConfigAuditTrail(old, Edit(old, "ValveL_SerialNumber", "V-42"));
        Assert.StartsWith("Valve L: Valve L Serial No. has been changed.", audit);
        Assert.Contains("to V-42", audit);
    }

    [Fact]
    public void MethodLimitsFollowTheOvenModelAndTheValveType()
    {
        IUCResources cto30a = Resources(Process(Configured(LCID.CTO30A, 0, LCID.FCV12AH)), "method");
        // The CTO-30A accepts up to 150 and rejects 151, while the CTO20AC below stops at 85.
        Assert.Equal(EResourceResult.OK, Set(cto30a, "Temperature", 150.0));
        Assert.Equal(EResourceResult.InvalidValue, Set(cto30a, "Temperature", 151.0));
        Assert.Equal(EResourceResult.OK, Set(cto30a, "HeatCompensationMode", 1));
        Assert.Equal(EResourceResult.OK, Set(cto30a, "ValveL_Position", 0));
        // A 2-position valve accepts position 0 and rejects 2, while a 6-position valve accepts 1
        // to 6 and rejects 0.
        Assert.Equal(EResourceResult.InvalidValue, Set(cto30a, "ValveL_Position", 2));           // 2-position valve
        IUCKeyValue value;
        Assert.Equal(EResourceResult.UnknownID, cto30a.GetResourceProperty("ValveR_Position", out value).ResourceResult);   // no valve R

        IUCResources cto20ac = Resources(Process(Configured(LCID.CTO20AC, 0, LCID.FCV14AH)), "method");
        Assert.Equal(EResourceResult.InvalidValue, Set(cto20ac, "Temperature", 86.0));
        Assert.Equal(EResourceResult.InvalidValue, Set(cto20ac, "ValveL_Position", 0));          // 6-position valve: 1 to 6
        Assert.Equal(EResourceResult.UnknownID, Set(cto20ac, "HeatCompensationMode", 1));        // CTO-30A only
    }

    [Fact]
    public void TimeProgramSurvivesTheMethodXmlAndShapesTheExpectedTrace()
    {
        var process = Process(Configured(LCID.CTO30A, 0, LCID.FCV12AH));
        string method;
        process.GetMethodSettings(out method);
        // Times are in minutes; each line has a time, a command type, the value element's name and
        // a value.
        method = WithProgram(method, 5, "OvenA_Command_Temperature", "Temperature", 60,
                                     8, "OvenA_Command_LinearTemp", "LinearTemperature", 80,
                                     9, "OvenA_Command_ValveL_Position", "Rvl", 0);
        process.SetMethodSettings(method);
        string back;
        process.GetMethodSettings(out back);
        XElement[] lines = XDocument.Parse(back).Root.Element("TimeProgram").Elements().ToArray();
        // The command types survive the set and get round trip in their order.
        Assert.Equal(new[] { "OvenA_Command_Temperature", "OvenA_Command_LinearTemp", "OvenA_Command_ValveL_Position" },
            lines.Select(l => l.Element("Command").Attribute(XName.Get("type", Xsi)).Value));

        // A step holds the old temperature until its time; a linear command ramps to its time.
        double[] time, data;
        // Trace 1 is the temperature trace: a step at 5 min adds two points at 300 s (40, then
        // 60), the linear command ramps to 80 by 480 s, and the valve command at 540 s only
        // extends the line at 80.
        Assert.True(((IUCProcessIFExpectedTrace)process).GetExpectedTraceData(1, out time, out data));
        Assert.Equal(new double[] { 0, 300, 300, 480, 540 }, time);
        Assert.Equal(new double[] { 40, 40, 60, 80, 80 }, data);

        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        Assert.Contains("Linear Temperature", report);
        Assert.Contains("Valve L Position", report);
    }

    [Fact]
    public void DirectControlSendsOnlyWhatTheControllerCanTake()
    {
        using (var controller = new Controller())
        using (var connection = new CbmConnection())
        {
            // The second unit's model byte sits 0x30 past the first, so both units report the same
            // model.
            controller.Lcnf[2] = controller.Lcnf[2 + 0x30] = (byte)LCID.CTO20AC;           // ovens A and B
            // Oven B's readings are at offsets different from oven A's.
            controller.SetR4(1267, 45.5f);                    // oven B: actual temperature
            controller.SetR4(1279, 50f);                      // and its setting
            // Port 1 has the connection join one oven at port 0 before the module under test.
            IUCControlIFBase control = Connect(controller, connection, Configured(LCID.CTO20AC, 1), port: 1);
            try
            {
                Assert.True(WaitFor(() => Status(control).Contains("<Temperature_Actual>45.5<")));
                Assert.Equal("50", Value(Status(control), "Temperature"));

                // Oven B has its own parameter codes; switching control off sends temperature 0.
                Assert.Equal(new[] { "OK" }, Request(control, "SetProperty", "MaximumTemperatureLimit", 70.0));
                Assert.Equal(new[] { "OK" }, Request(control, "SetProperty", "UseTemperatureControl", false));
                // Turning control off writes a temperature of 0 under oven B's code 176; the limit
                // of 70 was written earlier under code 258, so once the first write has arrived
                // the second can be checked without waiting.
                Assert.True(WaitFor(() => controller.WrittenParameters().Contains(new KeyValuePair<int, float>(176, 0f))));
                Assert.Contains(new KeyValuePair<int, float>(258, 70f), controller.WrittenParameters());
                // While control is off, a temperature set is refused as Unavailable instead of
                // being sent.
                Assert.Equal(new[] { "Unavailable" }, Request(control, "SetProperty", "Temperature", 55.0));   // control is off
                Assert.Equal(new[] { "Unavailable" }, Request(control, "SetProperty", "WaitOven", true));      // no controller parameter

                // With the key lock on, a set that would otherwise be accepted returns
                // AccessDenied, and a command the resource does not know returns UnknownID.
                connection.KeyLock = true;
                Assert.Equal(new[] { "AccessDenied" }, Request(control, "SetProperty", "UseTemperatureControl", true));
                Assert.Equal(new[] { "UnknownID" }, Request(control, "Start", "Temperature"));
            }
            finally { connection.Disconnect(); }
        }
    }

    [Fact]
    public void TileTextsMarkMissingReadingsAndOfflineClearsThem()
    {
        var status = Create<IUCUIStatusControl>("StatusUI");
        status.SetConfigSettings(Configured(LCID.CTO20AC, 0, LCID.FCV12AH));                   // no valve R
        // A room temperature of 655 is treated as a missing reading and shown as N/A; control
        // false is shown as Off.
        status.SetDeviceStatus(OnlineStatus.Replace("<RoomTemp>23.4<", "<RoomTemp>655<").Replace("<UseTemperatureControl>true<", "<UseTemperatureControl>false<"));
        ((ITilePanelTile)status).TileState = EnumTileState.Detail;
        using (Show((Control)status))
        {
            Control ui = (Control)status;
            // Without a right valve in the configuration, its position text stays empty although
            // the status reports position 4.
            Assert.Equal(new[] { "N/A", "Off", "1", "" }, new[] { "RoomTemp", "OvenTempCtrl", "ValveL_Position", "ValveR_Position" }.Select(n => Text(ui, n)));

            status.SetDeviceStatus(OnlineStatus.Replace("eOnline", "eOffline"));
            Application.DoEvents();
            // An offline status blanks the readings while keeping the configuration.
            Assert.Equal(new[] { "", "", "" }, new[] { "OvenTemp", "OvenTempCtrl", "ValveL_Position" }.Select(n => Text(ui, n)));
        }
    }

    [Fact]
    public void TileClicksOpenTheSettingPanelsAndSendOnlyValidEntries()
    {
        var status = Create<IUCUIStatusControl>("StatusUI");
        var panel = new TilePanel();
        var sent = new List<string>();
        // The handler keeps the inner request text of every request the tile sends, so Contains
        // checks match the serialized ID and value pairs.
        status.RequestResponse += xml => sent.Add(XElement.Parse(xml).Element("Data").Value);
        ((ITilePanelTile)status).SetTilePanel(panel);
        // Column settings are switched on and column 3 given a nickname, so the valve panel offers
        // "3 : C18-3".
        string config = Edit(Configured(LCID.CTO20AC, 0, LCID.FCV14AH), "UseColumnSettings", "true", "Column3_Nickname", "C18-3");
        status.SetConfigSettings(config);
        status.SetDeviceStatus(OnlineStatus);
        using (Show((Control)status))
        {
            Control ui = (Control)status;
            // A click on the temperature control opens the oven setting panel through the tile
            // panel.
            Click(All(ui).First(c => c.Name == "OvenTempCtrl"));
            var oven = (Control)panel.Shown.Last();
            Assert.Equal("OvenSettingControl", oven.GetType().Name);
            var closed = 0;
            ((IUCGenericItemObjectClosedEvent)oven).Close += () => closed++;
            NumericUpDown temperature = oven.Controls.OfType<NumericUpDown>().Single();
            Button ok = oven.Controls.OfType<Button>().First(b => b.Text == "OK");

            temperature.Value = 90;                            // above the oven's range
            ok.PerformClick();
            // 90 is above the CTO20AC's range, so OK neither sends a request nor closes the panel.
            Assert.Empty(sent);
            Assert.Equal(0, closed);
            temperature.Value = 70;
            ok.PerformClick();
            Assert.Equal(1, closed);
            // A valid entry sends one request that both turns temperature control on and sets the
            // temperature.
            Assert.Contains("<ID>UseTemperatureControl</ID><Value>true</Value>", sent.Single());
            Assert.Contains("<ID>Temperature</ID><Value>70</Value>", sent.Single());

            // A column click offers the columns by their names and sends the position chosen.
            Click(All(ui).First(c => c.Name == "ColumnNickname"));
            var valve = (Control)panel.Shown.Last();
            // Only visible radio buttons count, because the panel can hold more position buttons
            // than the valve has.
            RadioButton column3 = All(valve).OfType<RadioButton>().Single(r => r.Visible && r.Text == "3 : C18-3");
            column3.Checked = true;
            ((IButtonControl)All(valve).First(c => c.Text == "OK" && c.Visible)).PerformClick();
            // The chosen radio button is sent as the left valve position, 3.
            Assert.Contains("<ID>ValveL_Position</ID><Value>3</Value>", sent.Last());
        }
    }
}
