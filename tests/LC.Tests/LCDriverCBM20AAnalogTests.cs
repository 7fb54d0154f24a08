/*
 * Drives the CBM20A analog board module's classes, which are created by name from a DLL beside the
 * test assembly and used only through the module interfaces. Helpers build auto-configuration XML,
 * turn it into configuration XML through the configuration module, patch single elements of XML,
 * read private fields by reflection and host controls in shown forms. The nested Controller
 * listens on loopback and speaks the framed protocol, so the control module can connect, read a
 * monitor file whose bytes the test sets, and send text commands the test can check for
 * afterwards. Each test makes its own module instances, so no state is shared between tests.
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
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.CbmNet;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI.UIData;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Infragistics.Win.UltraWinEditors;
using Xunit;

/// <summary>
/// The CBM20A analog board module (146) as the host-side driver uses it: each module class created
/// by name from the build output and driven through the module interfaces.
/// </summary>
public class LCDriverCBM20AAnalogTests
{
    // ---- helpers ----

    static T Create<T>(string className)
    {
        // The DLL is looked up in the test assembly's own folder, so it must be copied there;
        // LocalPath turns the CodeBase file URI into a filesystem path.
        string dll = Path.Combine(Path.GetDirectoryName(new Uri(typeof(LCDriverCBM20AAnalogTests).Assembly.CodeBase).LocalPath), "Calvetix.LCDriver.CBM20A.Analog.dll");
        // CreateInstanceFrom returns an ObjectHandle, and Unwrap gives the instance. The cast
        // throws if the class does not implement T.
        return (T)Activator.CreateInstanceFrom(dll, "Calvetix.LCDriver.CBM20A.Analog." + className).Unwrap();
    }

    /// <summary>
    /// Gives the serialized text of o, which AutoConfig uses to hand the configuration module the
    /// XML it expects.
    /// </summary>
    static string Xml(XmlSerializer serializer, object o)
    {
        var writer = new StringWriter();
        serializer.Serialize(writer, o);
        return writer.ToString();
    }

    /// <summary>
    /// Walks up the base types because a NonPublic instance lookup only finds private fields
    /// declared on that exact type. When no level has the field, it throws with the runtime type's
    /// name.
    /// </summary>
    static T Field<T>(object owner, string name)
    {
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (f != null) return (T)f.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>
    /// Hosts the control in a shown 700x500 form and pumps messages once, so load and layout
    /// handlers have run before the test asserts. The caller disposes the form with using.
    /// </summary>
    static Form Show(Control control)
    {
        var form = new Form { Width = 700, Height = 500 };
        form.Controls.Add(control);
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Polls every 50 ms until the condition holds or ms has passed, then checks once more so the
    /// result reflects the final state. The default of 8000 ms allows about 160 sleeps, so the
    /// condition may run many times.
    /// </summary>
    static bool WaitFor(Func<bool> condition, int ms = 8000)
    {
        for (int t = 0; t < ms && !condition(); t += 50) Thread.Sleep(50);
        return condition();
    }

    /// <summary>Auto configuration as the controller reports the board: device ID and name.</summary>
    static string AutoConfig(int deviceId, string name)
    {
        // Builds a single configuration entry with the given ID; the ushort cast keeps only the
        // low 16 bits of larger IDs.
        return Xml(AutoConfigData.Serializer, new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "192.168.200.99", Type = "LAN" },
            Configurations = new[] { new CbmConfigData { ID = (ushort)deviceId, Name = name } },
        });
    }

    /// <summary>The configuration XML the configuration module makes from an auto configuration.</summary>
    static string ConfigXml(int deviceId = 243, string name = "AD board")
    {
        // Goes through the same path as a real auto-configuration. The tests expect ID 243, the
        // default, to give model AD1 and ID 244 to give AD2.
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(deviceId, name));
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    static XElement With(string xml, params object[] nameValues)
    {
        // nameValues holds name, value pairs, so an odd count throws on the last name. Values are
        // formatted with the invariant culture, so 9999.99 keeps its dot. An existing top-level
        // child is overwritten; a missing one is appended.
        XElement x = XElement.Parse(xml);
        for (int i = 0; i < nameValues.Length; i += 2)
        {
            string name = (string)nameValues[i];
            string value = Convert.ToString(nameValues[i + 1], System.Globalization.CultureInfo.InvariantCulture);
            if (x.Element(name) != null) x.Element(name).Value = value; else x.Add(new XElement(name, value));
        }
        return x;
    }

    /// <summary>The ResourceResult of a direct command's answer.</summary>
    static string Result(string response)
    {
        // The answer is nested: ControlResponse.Data carries a second XML document, which is
        // deserialized as ResultData to reach its result.
        var control = (ControlResponse)ControlResponse.Serializer.Deserialize(new StringReader(response));
        return ((ResultData)ResultData.Serializer.Deserialize(new StringReader(control.Data))).ResourceResult;
    }

    // ---- a stand-in of the system controller on 127.0.0.1 (CbmNet framing: device info, code,
    //      payload length, then the payload). Text commands are answered "<letter> 0<data>CR"; files
    //      are served from memory, "lmon." from Lmon, which the test changes. ----

    sealed class Controller : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which Address reads back after Start.
        /// </summary>
        readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Maps each open handle to a snapshot of the file's bytes; _pos holds each handle's read
        /// offset. Handles count up from 1, and only their low byte is sent back.
        /// </summary>
        readonly Dictionary<int, byte[]> _open = new Dictionary<int, byte[]>();
        readonly Dictionary<int, int> _pos = new Dictionary<int, int>();
        int _next = 1;
        /// <summary>
        /// The test thread writes Lmon while the server thread copies it, so both lock on the array
        /// itself.
        /// </summary>
        public readonly byte[] Lmon = new byte[1615];
        /// <summary>
        /// Every text command received, stored with its trailing carriage return, under a lock on
        /// the list.
        /// </summary>
        public readonly List<string> Texts = new List<string>();

        public Controller()
        {
            _listener.Start();
            // A background thread, so it never keeps the test process alive. It serves one
            // connection at a time.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Address { get { return "127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        /// <summary>
        /// Copies value into Lmon at offset and throws if it runs past the 1615-byte array.
        /// </summary>
        public void SetMonitor(int offset, byte[] value) { lock (Lmon) Array.Copy(value, 0, Lmon, offset, value.Length); }

        /// <summary>
        /// Appends the carriage return because commands are stored exactly as they arrived.
        /// </summary>
        public bool Received(string text) { lock (Texts) return Texts.Contains(text + "\r"); }

        void Serve()
        {
            try
            {
                while (true)
                {
                    // Serves one client until its stream ends, then waits for the next. Dispose
                    // stops the listener, which makes the pending accept throw and ends the loop
                    // through the catch.
                    using (TcpClient client = _listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        byte[] head, payload;
                        // The 8-byte header carries the payload length as an Int32 at bytes 4 to
                        // 7. The session ends as soon as either read returns null.
                        while ((head = Read(stream, 8)) != null && (payload = Read(stream, BitConverter.ToInt32(head, 4))) != null)
                        {
                            byte[] reply = Answer(payload);
                            // Reply header: ushort 1, ushort 0, then the uint reply length, all in
                            // the machine's byte order, the same order the header length is read
                            // with.
                            byte[] frame = BitConverter.GetBytes((ushort)1).Concat(BitConverter.GetBytes((ushort)0))
                                .Concat(BitConverter.GetBytes((uint)reply.Length)).Concat(reply).ToArray();
                            stream.Write(frame, 0, frame.Length);
                        }
                    }
                }
            }
            catch (Exception) { }   // the listener stopped
        }

        /// <summary>
        /// Loops because one Read may return fewer bytes than asked. A closed connection (Read
        /// returns 0) or an IOException yields null, so the caller ends the session instead of
        /// throwing.
        /// </summary>
        static byte[] Read(NetworkStream stream, int count)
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

        byte[] Answer(byte[] p)
        {
            // Payloads with this first byte are file operations, and the second byte picks which
            // one.
            if (p[0] == 0x49)   // file commands: open, read, write, close
            {
                switch ((char)p[1])
                {
                    case 'O':
                        // The name runs from byte 4 to the byte before the last. Opening copies
                        // Lmon under its lock, so SetMonitor changes only show in files opened
                        // later. This is why the control test polls. Any other name gets 4236 zero
                        // bytes.
                        string name = Encoding.ASCII.GetString(p, 4, p.Length - 5);
                        lock (Lmon) _open[_next] = name == "lmon." ? (byte[])Lmon.Clone() : new byte[4236];
                        _pos[_next] = 0;
                        // The answer carries the new handle in its last byte.
                        return new byte[] { 0x49, 0x4F, 0x30, 0, (byte)_next++ };
                    case 'R':
                        // The handle is in p[2] and the requested count is a little-endian 16-bit
                        // value in p[3] and p[4], clipped to the bytes left. For example, a
                        // 1615-byte file read 1000 at a time yields 1000 bytes, then 615, then 0.
                        int h = p[2], n = Math.Min(p[3] | p[4] << 8, _open[h].Length - _pos[h]);
                        byte[] data = _open[h].Skip(_pos[h]).Take(n).ToArray();
                        _pos[h] += n;
                        return new byte[] { 0x49, 0x52, 0x30, 0 }.Concat(data).ToArray();
                    // Any other file operation is acknowledged without touching the stored files.
                    default:
                        return new byte[] { 0x49, p[1], 0x30, 0 };
                }
            }
            // Text commands are logged, then answered with their first letter, " 0", a value and a
            // carriage return. For example, "KOPZERO=2\r" gets "K 0\r".
            string text = Encoding.ASCII.GetString(p);
            lock (Texts) Texts.Add(text);
            // "D" gets a version string, and G or M commands get "\"\"" when they contain '$',
            // otherwise "00000000L". Everything else gets an empty value.
            string value = text == "D\r" ? "CBM20A Ver2.00" : (text[0] == 'G' || text[0] == 'M') ? (text.Contains("$") ? "\"\"" : "00000000L") : "";
            return Encoding.ASCII.GetBytes(text[0] + " 0" + value + "\r");
        }

        /// <summary>
        /// Stopping the listener is what ends the server thread.
        /// </summary>
        public void Dispose() { _listener.Stop(); }
    }

    // ---- jobs ----

    [Fact]
    public void ConfigIsTakenFromAutoConfigurationReadBackAndShownInItsForm()
    {
        // ID 244 should give model AD2, with the name and address taken from the auto
        // configuration.
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(244, "AD board"));
        string xml;
        config.GetConfigSettings(out xml);
        XElement x = XElement.Parse(xml);
        Assert.Equal("ADConfig", x.Name.LocalName);
        Assert.Equal(new[] { "AD2", "AD board", "true", "192.168.200.99" },
            new[] { x.Element("Model").Value, x.Element("ModelName").Value, x.Element("HasDeviceConfig").Value, x.Element("ConnectionInfo").Element("Address").Value });

        // Another configuration module reads it back: resources, report and traces follow it.
        var stored = Create<IUCConfigIFBase>("ConfigIF");
        // A second instance gets only the XML, so the assertions show that the XML alone carries
        // everything the resources, report and trace info need.
        stored.SetConfigSettings(xml);
        IUCResources resources;
        ((IUCResourcesProvider)stored).GetResourceInterface("config", out resources);
        IUCKeyValue model;
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty("ModelName", out model).ResourceResult);
        Assert.Equal("AD board", ((IUCKeyValueString)model).Value);
        Assert.Matches(@"Model:\s+AD board", ((IUCConfigIFFormatConfigSettings)stored).FormatConfigSettings());
        IUCChromTraceInfo trace;
        ((IUCConfigIFChromTrace)stored).GetChromTraceInfo(1, out trace);
        // One trace, named after the AD2 model, with a mV axis.
        Assert.Equal(new object[] { 1, "Signal_AD2", "mV" },
            new object[] { ((IUCConfigIFChromTrace)stored).GetTotalNumberOfChromTraces(), trace.TraceName, trace.YAxisTitle });

        // The form shows the model read-only and edits the unit ID.
        var ui = Create<IUCUIConfigBase>("ConfigUI");
        ui.SetConfigSettings(xml);
        // Field reads the form's private editors, because the model is only shown there.
        using (Form form = Show((Control)ui))
        {
            Assert.Equal("AD board", Field<UltraTextEditor>(ui, "_ultraTextModel").Text);
            Assert.True(Field<UltraTextEditor>(ui, "_ultraTextModel").ReadOnly);
            Assert.False(((IUCUIConfigModifyState)ui).IsDirty());
            // Typing a unit ID makes the form dirty, and GetConfigSettings returns the edit.
            Field<UltraTextEditor>(ui, "_ultraTextUnitID").Text = "L20105";
            Assert.True(((IUCUIConfigModifyState)ui).IsDirty());
            string edited;
            ui.GetConfigSettings(out edited);
            Assert.Equal("L20105", XElement.Parse(edited).Element("UnitID").Value);
        }
    }

    [Fact]
    public void MethodIsDefaultedSetReportedAndDrivesTheTrace()
    {
        // The method module needs a configuration before it can give defaults or accept a method.
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(ConfigXml());
        string defaults;
        process.GetDefaultMethodSettings(out defaults);
        XElement d = XElement.Parse(defaults);
        // Defaults for ID 243: acquisition on, stop time 10, sampling index 2 and model AD1.
        // ConfigurationXml embeds the configuration as escaped text, hence the Contains check on
        // its value.
        Assert.Equal(new[] { "ADMethod", "true", "10", "2", "AD1" },
            new[] { d.Name.LocalName, d.Element("DataAcquisition").Value, d.Element("AcquisitionStopTime").Value, d.Element("SamplingRate").Value, d.Element("Model").Value });
        Assert.Contains("<ADConfig", d.Element("ConfigurationXml").Value);

        // 20 ms sampling, own stop time of 5 min.
        process.SetMethodSettings(With(defaults, "SamplingRateSelectMode", 1, "SamplingRate", 1, "UseAcquisitionStopTime", "true", "AcquisitionStopTime", 5).ToString());
        // Select mode 1 with index 1 means 20 ms, so SampleFreq is 1 / 0.020 s = 50, and a 5 min
        // stop time gives RunTime 5 × 60 = 300 s.
        IUCChromTraceRunInfo run;
        ((IUCProcessIFChromTrace)process).GetChromTraceRunInfo(1, out run);
        Assert.Equal(new object[] { true, 50.0, 300.0 }, new object[] { run.Acquire, run.SampleFreq, run.RunTime });

        // The report is built from the method set just before it.
        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        Assert.Matches(@"Data Acquisition:\s+ON", report);
        Assert.Matches(@"Acquisition Stop Time:\s+5.00 min", report);
        Assert.Matches(@"Sampling Rate:\s+20 ms", report);

        // The method form takes the method and refuses an end time beyond the limit.
        var ui = Create<IUCUIMethodBase>("MethodUI");
        ui.SetConfigSettings(ConfigXml());
        // The form is shown before methods are set, because its checks run against the live form.
        using (Form form = Show((Control)ui))
        {
            string method;
            process.GetMethodSettings(out method);
            ui.SetMethodSettings(method);
            Assert.True(ui.ValidateMethodSettings());
            // A 10000 min stop time with UseAcquisitionStopTime still true fails validation, and
            // GetMethodSettings then throws instead of returning the invalid method.
            ui.SetMethodSettings(With(method, "AcquisitionStopTime", 10000).ToString());
            Assert.False(ui.ValidateMethodSettings());
            Assert.ThrowsAny<Exception>(() => { string s; ui.GetMethodSettings(out s); });
        }
    }

    [Fact]
    public void ControlConnectsThroughTheControllerReadsStatusAndZeroesTheChannel()
    {
        // The controller and connection are disposed in reverse order, after the finally has
        // disconnected.
        using (var controller = new Controller())
        using (var cbm = new CbmConnection())
        {
            // Only the third handler argument, the English message, is collected, under a lock,
            // because the event may come from another thread.
            var control = Create<IUCControlIFBase>("ControlIF");
            var logs = new List<string>();
            ((IUCControlIFBaseEvents)control).LogError += (code, message, en) => { lock (logs) logs.Add(en); };
            // ID 244 gives the AD2 configuration, whose commands carry channel 2.
            control.SetConfigSettings(ConfigXml(244));
            control.InitializeDevice();
            ((ICbmModule)control).SetCbm(cbm);
            // The connection targets the loopback listener's chosen port and must connect before
            // any status is read.
            cbm.Address = controller.Address;
            Assert.True(cbm.Connect());
            try
            {
                // Sets the status word and channel 2's signal in the monitor bytes at the offsets
                // the module reads.
                controller.SetMonitor(0x24b, BitConverter.GetBytes(LMON.STATUS1_RUN));
                controller.SetMonitor(0x58B, BitConverter.GetBytes(12.5f));       // channel 2's signal
                XElement status = null;
                // Polls because the module reads the monitor on its own schedule, and each file
                // open takes a new snapshot.
                Assert.True(WaitFor(() =>
                {
                    string xml;
                    ((IUCControlDeviceStatus)control).GetDeviceStatus(out xml);
                    status = XElement.Parse(xml);
                    return status.Element("Signal").Value == "12.5";
                }));
                // With a running status word, the module reports online, running, no error and
                // ready.
                Assert.Equal(new[] { "eOnline", "eRRun", "eNoError", "eReady" },
                    new[] { "ConnectionState", "RunState", "ErrorState", "ReadyState" }.Select(n => status.Element(n).Value));

                string response;
                ((IUCControlDeviceControl)control).DoRequestResponse(ControlRequestHelper.CreateXmlRequest("Zero", string.Empty), out response);
                // The listener answers "K 0\r" with an empty value, which the module reports as OK
                // after sending the zero command for channel 2.
                Assert.Equal("OK", Result(response));
                Assert.True(controller.Received("KOPZERO=2"));
                ((IUCControlDeviceControl)control).DoRequestResponse(ControlRequestHelper.CreateXmlRequest("Free", string.Empty), out response);
                Assert.Equal("OK", Result(response));
                Assert.True(controller.Received("KOPFREE=2"));
                // Log messages arrive asynchronously, so they are awaited rather than checked
                // once.
                Assert.True(WaitFor(() => { lock (logs) return logs.Contains("AD2: Zero adjustment") && logs.Contains("AD2: Zero free"); }));
            }
            finally { cbm.Disconnect(); }
        }
    }

    [Fact]
    public void StatusUIShowsTheChannelAndSendsZeroAndFree()
    {
        // RequestResponse only collects the request XML here; nothing is sent to a device.
        var ui = Create<IUCUIStatusBase>("StatusUI");
        var requests = new List<string>();
        ((IUCUIStatusControl)ui).RequestResponse += xml => requests.Add(xml);
        // The tile shows ModelShortName when it is present, so the override is visible as "AD-1".
        ui.SetConfigSettings(With(ConfigXml(), "ModelShortName", "AD-1").ToString());
        using (Form form = Show((Control)ui))
        {
            // 12.34 should show as "12.3", one decimal.
            ui.SetDeviceStatus(Status("eOnline", 12.34));
            Application.DoEvents();
            // The tile is the status control's first child, and its parts are looked up by control
            // name.
            Control tile = ((Control)ui).Controls[0];
            Assert.Equal(new[] { "AD-1", "12.3" }, new[] { tile.Controls["labelModelName"].Text, tile.Controls["labelSignal"].Text });
            Button zero = (Button)tile.Controls["buttonZero"];
            Assert.True(zero.Enabled);
            zero.PerformClick();
            ((Button)tile.Controls["buttonZeroFree"]).PerformClick();
            // The buttons raise requests whose commands are "Zero" and "Free".
            Assert.Equal(new[] { "Zero", "Free" }, requests.Select(r => ControlRequestHelper.Deserialize(r).Command));
        }

        // The status panel's tile data (its view is a XAML tile) follows the same status.
        var tileData = Create<StatusTileDataBase>("StatusTileData");
        // The tile data keeps the unrounded 12.34 and takes its tab label "AD" from the
        // configuration.
        tileData.SetConfigSettings(With(ConfigXml(), "ModelShortName", "AD-1").ToString());
        tileData.SetDeviceStatus(Status("eOnline", 12.34));
        Func<string, object> get = name => tileData.GetType().GetProperty(name).GetValue(tileData, null);
        Assert.Equal(new object[] { "AD-1", 12.34, false, "AD" }, new[] { get("ModelName"), get("Signal"), get("IsOfflineStatus"), tileData.GetTabLabel(false) });
        // Offline sets the signal to 0.0 and turns off direct control.
        tileData.SetDeviceStatus(Status("eOffline", 12.34));
        Assert.Equal(new object[] { 0.0, true, false }, new[] { get("Signal"), get("IsOfflineStatus"), get("CanDirectControl") });
    }

    // ---- rules and error paths ----

    [Fact]
    public void AutoConfigurationTakesTheChannelFromTheDeviceIdAndAnUnconfiguredBoardIsRefused()
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(244, "AD board"));
        // An unknown ID with an empty name should yield AD1 while the earlier name stays.
        config.SetAutoConfigSettings(AutoConfig(999, ""));                  // unknown ID, no name
        string xml;
        config.GetConfigSettings(out xml);
        XElement x = XElement.Parse(xml);
        Assert.Equal(new[] { "AD1", "AD board" }, new[] { x.Element("Model").Value, x.Element("ModelName").Value });

        string unconfigured;
        // A fresh module's default configuration has no device configuration: control refuses it,
        // the form fails validation and won't return it, and method XML is refused as a
        // configuration.
        Create<IUCConfigIFBase>("ConfigIF").GetDefaultConfigSettings(out unconfigured);
        Assert.Equal("false", XElement.Parse(unconfigured).Element("HasDeviceConfig").Value);
        Assert.ThrowsAny<Exception>(() => Create<IUCControlIFBase>("ControlIF").SetConfigSettings(unconfigured));
        var ui = Create<IUCUIConfigBase>("ConfigUI");
        ui.SetConfigSettings(unconfigured);
        Assert.False(ui.ValidateConfigSettings());
        Assert.ThrowsAny<Exception>(() => { string s; ui.GetConfigSettings(out s); });
        Assert.ThrowsAny<Exception>(() => ui.SetConfigSettings("<ADMethod/>"));
    }

    [Fact]
    public void MethodFormsCheckTheEndTimeOnlyWhileItIsUsed()
    {
        // All forms and the process module share the same configuration XML, which the method
        // later carries back.
        string config = ConfigXml();
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(config);
        string method;
        process.GetDefaultMethodSettings(out method);

        var ui = Create<IUCUIMethodBase>("MethodUI");
        var simple = Create<IUCUIMethodBase>("SimpleMethodUI");
        ui.SetConfigSettings(config);
        simple.SetConfigSettings(config);
        using (Form form = Show((Control)ui))
        using (Form form2 = Show((Control)simple))
        {
            // Applies the pairs to the default method, loads it into the form and returns the
            // form's verdict.
            Func<IUCUIMethodBase, object[], bool> valid = (m, values) => { m.SetMethodSettings(With(method, values).ToString()); return m.ValidateMethodSettings(); };
            // 9999.99 passes and -1 fails. 10000 passes when the stop time is unused or
            // acquisition is off.
            Assert.True(valid(ui, new object[] { "UseAcquisitionStopTime", "true", "AcquisitionStopTime", 9999.99 }));
            Assert.False(valid(ui, new object[] { "UseAcquisitionStopTime", "true", "AcquisitionStopTime", -1 }));
            Assert.True(valid(ui, new object[] { "UseAcquisitionStopTime", "false", "AcquisitionStopTime", 10000 }));   // same as the LC stop time
            Assert.True(valid(ui, new object[] { "UseAcquisitionStopTime", "true", "AcquisitionStopTime", 10000, "DataAcquisition", "false" }));
            // The simple form refuses 10000 unless acquisition is off.
            Assert.False(valid(simple, new object[] { "AcquisitionStopTime", 10000 }));
            Assert.True(valid(simple, new object[] { "AcquisitionStopTime", 10000, "DataAcquisition", "false" }));

            // A valid method comes back with the configuration it was made for.
            ui.SetMethodSettings(With(method, "SamplingRateSelectMode", 1, "SamplingRate", 3).ToString());
            // Reading back a valid method leaves the form clean and embeds the configuration.
            string back;
            ui.GetMethodSettings(out back);
            XElement b = XElement.Parse(back);
            Assert.Equal(new[] { "1", "3" }, new[] { b.Element("SamplingRateSelectMode").Value, b.Element("SamplingRate").Value });
            Assert.Contains("<ADConfig", b.Element("ConfigurationXml").Value);
            Assert.False(((IUCUIMethodModifyState)ui).IsDirty());
        }
        // A process module without configuration throws InvalidOperationException on
        // SetMethodSettings.
        Assert.Throws<InvalidOperationException>(() => Create<IUCProcessIFMethod>("ProcessIF").SetMethodSettings(method));   // no configuration yet
    }

    [Fact]
    public void ReportShowsTheSamplingRateInTheChosenUnitAndTheStopTimeOnlyWithAcquisition()
    {
        // Each report call applies its pairs to the same default method before formatting.
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(ConfigXml());
        string method;
        process.GetDefaultMethodSettings(out method);
        Func<object[], string> report = values =>
        {
            process.SetMethodSettings(With(method, values).ToString());
            return ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        };

        // Index 3 reads 1 Hz in mode 0 and 1000 ms in mode 1: the same rate in two units.
        string hz = report(new object[] { "SamplingRateSelectMode", 0, "SamplingRate", 3 });
        Assert.Matches(@"Sampling Rate:\s+1 Hz", hz);
        Assert.Matches(@"Acquisition Stop Time:\s+Same", hz);               // the LC stop time applies
        Assert.Matches(@"Sampling Rate:\s+1000 ms", report(new object[] { "SamplingRateSelectMode", 1, "SamplingRate", 3 }));
        // Turning acquisition off drops the stop time line, and the last method set leaves the
        // trace not acquiring.
        Assert.DoesNotContain("Acquisition Stop Time", report(new object[] { "DataAcquisition", "false" }));
        IUCChromTraceRunInfo run;
        ((IUCProcessIFChromTrace)process).GetChromTraceRunInfo(1, out run);
        Assert.False(run.Acquire);
    }

    [Fact]
    public void DirectCommandsSayWhyTheyFail()
    {
        // The command results depend on the link state, which changes through the test.
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(ConfigXml());
        var device = (IUCControlDeviceControl)control;
        // Sends a command by name with empty parameters and returns only the result text.
        Func<string, string> send = command => { string r; device.DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, string.Empty), out r); return Result(r); };

        // Without a link, commands report Unavailable.
        Assert.Equal("Unavailable", send("Zero"));                             // no controller link yet
        using (var demo = new DemoEngine())
        {
            ((ICbmModule)control).SetCbm(demo);
            // Command names are case-sensitive: "zero" gives UnknownID.
            Assert.Equal(new[] { "OK", "OK", "UnknownID" }, new[] { send("Zero"), send("Free"), send("zero") });
            // With the key lock on, both commands report AccessDenied.
            demo.KeyLock = true;
            Assert.Equal(new[] { "AccessDenied", "AccessDenied" }, new[] { send("Zero"), send("Free") });
            // XML that is not a request makes DoRequestResponse throw.
            Assert.ThrowsAny<Exception>(() => { string r; device.DoRequestResponse("<ADStatus/>", out r); });

            // The channel is taken: a second board module on it is refused.
            var other = Create<IUCControlIFBase>("ControlIF");
            // The same configuration means the same channel.
            other.SetConfigSettings(ConfigXml());
            // The demo link already has this channel's module, so attaching the second one throws
            // UCControlException.
            Assert.Throws<UCControlException>(() => ((ICbmModule)other).SetCbm(demo));
        }
    }

    [Fact]
    public void StatusTileRoundsTheSignalAndBlanksItOfflineOrLocked()
    {
        // An empty handler, so the buttons have a subscriber.
        var ui = Create<IUCUIStatusBase>("StatusUI");
        ((IUCUIStatusControl)ui).RequestResponse += xml => { };
        ui.SetConfigSettings(ConfigXml());
        using (Form form = Show((Control)ui))
        {
            // Applies a status, pumps messages and returns the signal text and zero button state.
            Func<string, double, bool, string[]> show = (connection, signal, keyLock) =>
            {
                ui.SetDeviceStatus(Status(connection, signal, keyLock));
                Application.DoEvents();
                Control tile = ((Control)ui).Controls[0];
                return new[] { tile.Controls["labelSignal"].Text, tile.Controls["buttonZero"].Enabled.ToString() };
            };
            // -10000.04 shows as "-10000" and 10000.06 as "OVER". 10000.05 with the key lock shows
            // "10000.0" and disables the button. Offline blanks the signal.
            Assert.Equal(new[] { "-10000", "True" }, show("eOnline", -10000.04, false));
            Assert.Equal(new[] { "OVER", "True" }, show("eOnline", 10000.06, false));
            Assert.Equal(new[] { "10000.0", "False" }, show("eOnline", 10000.05, true));
            Assert.Equal(new[] { "", "False" }, show("eOffline", 5, false));
            Assert.Equal(new[] { "5.0", "True" }, show("eOnline", 5, false));
            // XML that is not a status is ignored, so the last status, 5.0, stays.
            ui.SetDeviceStatus("<ADConfig/>");                                 // not a status: ignored
            Assert.Equal("5.0", ((Control)ui).Controls[0].Controls["labelSignal"].Text);
        }
    }

    /// <summary>
    /// Builds the status XML the status form and tile data read, with the signal in invariant
    /// culture.
    /// </summary>
    static string Status(string connection, double signal, bool keyLock = false)
    {
        return new XElement("ADStatus", new XElement("ConnectionState", connection), new XElement("KeyLock", keyLock ? "true" : "false"),
            new XElement("Signal", signal.ToString(System.Globalization.CultureInfo.InvariantCulture))).ToString();
    }
}
