/*
 * Checks the controller and detector link classes against small TCP servers on loopback, each
 * running on background threads inside the test process. StandIn does the framing and threading;
 * Controller answers text commands and a byte-level file protocol over an in-memory file table;
 * Pda answers two-letter commands with configured replies and queued refusals. Jobs change monitor
 * bytes or replies, poll with WaitFor until the connection's background monitoring picks the
 * change up, and then inspect the request log for which commands were sent and in what order.
 * State shared between the test thread and the server threads is guarded by locks on the
 * collections themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.CbmNet;
using Xunit;

public class LCDriverLC2030CbmNetTests
{
    // ---- plain stand-ins on 127.0.0.1 (ephemeral port) for the LC-2030 system controller and its
    //      PDA. Both speak the framing 163 defines: an 8-byte header (device info, command or
    //      answer code, payload length, little-endian), then the payload. ----

    sealed class StandIn : IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system choose a free port, which Address reads back after
        /// Start.
        /// </summary>
        readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        readonly Func<byte[], byte[], byte[]> _answer;     // (header, payload) -> reply; null: stay silent
        /// <summary>
        /// Accepted clients are kept so that Dispose can close them, which ends any Talk thread
        /// blocked in Read.
        /// </summary>
        readonly List<TcpClient> _clients = new List<TcpClient>();

        public StandIn(Func<byte[], byte[], byte[]> answer)
        {
            _answer = answer;
            _listener.Start();
            // The background thread lets the test run finish even while Serve is blocked in
            // AcceptTcpClient.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Address { get { return "127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        /// <summary>
        /// Each accepted client gets its own thread; the loop ends only when Stop makes
        /// AcceptTcpClient throw.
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
        /// Reads the 8-byte header first, then the payload length from header bytes 4 to 7; for
        /// example, a length field of 05 00 00 00 reads five more bytes. A null from ReadExactly
        /// means the peer closed, which ends the thread quietly.
        /// </summary>
        void Talk(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                while (true)
                {
                    byte[] head = ReadExactly(stream, 8);
                    // If the header read already returned null, the payload is never read.
                    byte[] payload = head == null ? null : ReadExactly(stream, BitConverter.ToInt32(head, 4));
                    if (payload == null) return;
                    byte[] reply = _answer(head, payload);
                    if (reply != null) stream.Write(reply, 0, reply.Length);
                }
            }
            catch (Exception) { }   // the code or the test closed the link
        }

        /// <summary>
        /// Loops because Read may return fewer bytes than asked for; a zero-byte read means the
        /// stream closed, and that yields null even in the middle of a frame. A count of 0 returns
        /// an empty array without reading.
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

        public void Dispose()
        {
            // The listener is stopped first, so no new client can be added while the list is being
            // closed.
            _listener.Stop();
            lock (_clients) foreach (TcpClient c in _clients) c.Close();
        }
    }

    /// <summary>
    /// Writes info and answer as two bytes each and the length as four bytes, the same layout Talk
    /// reads; info 1, answer 0 and a 3-byte payload give an 11-byte frame.
    /// </summary>
    static byte[] Frame(ushort info, ushort answer, byte[] payload)
    {
        return BitConverter.GetBytes(info).Concat(BitConverter.GetBytes(answer))
            .Concat(BitConverter.GetBytes((uint)payload.Length)).Concat(payload).ToArray();
    }

    /// <summary>
    /// The system controller: commands answer with a status digit ('0' unless StatusOf says
    /// otherwise), G and M requests with the value Values holds (0 if none), and files are served
    /// and taken by the file protocol CBMFile speaks. Requests logs commands and file opens.
    /// </summary>
    sealed class Controller : IDisposable
    {
        readonly StandIn _link;
        /// <summary>
        /// Maps file names to contents; the server thread and the test thread both lock on this
        /// dictionary.
        /// </summary>
        readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>();
        /// <summary>
        /// Maps each open handle to its file name, and the handle is removed again on close.
        /// </summary>
        readonly Dictionary<byte, string> _open = new Dictionary<byte, string>();
        /// <summary>
        /// Holds the read position per handle, which advances by each chunk served.
        /// </summary>
        readonly Dictionary<byte, int> _pos = new Dictionary<byte, int>();
        readonly List<string> _requests = new List<string>();
        /// <summary>
        /// Handles count up from 1 with every open; as a byte, the counter wraps after 255 opens.
        /// </summary>
        byte _nextHandle;
        public readonly Dictionary<string, float> Values = new Dictionary<string, float>();
        /// <summary>
        /// Jobs replace this to make one chosen command fail, as the stop command does in the
        /// command job.
        /// </summary>
        public Func<string, char> StatusOf = request => '0';
        /// <summary>
        /// Volatile because the test thread sets it while the link threads read it on every frame.
        /// </summary>
        public volatile bool Silent;

        public Controller(byte[] lcnf)
        {
            // The files are preloaded with zeroed contents of fixed sizes before the link starts,
            // so no early request finds a missing entry.
            _files["lcnf."] = lcnf;
            _files["lmon."] = new byte[1615];
            _files["lenv."] = new byte[161];
            _files["lpar.0"] = new byte[2362];
            _files["ltbl."] = new byte[36];
            _files["lel2."] = new byte[946];
            _files["lchk."] = new byte[232];
            _files["lfc2."] = new byte[27];
            _link = new StandIn(Answer);
        }

        public string Address { get { return _link.Address; } }
        public string[] Requests { get { lock (_requests) return _requests.ToArray(); } }
        public void SetFile(string name, byte[] data) { lock (_files) _files[name] = data; }
        /// <summary>
        /// Writes four bytes in machine byte order at that byte offset of the monitor file; 0x0101
        /// at 587 becomes 01 01 00 00 in bytes 587 to 590.
        /// </summary>
        public void SetMonitor(int index, uint value) { lock (_files) Array.Copy(BitConverter.GetBytes(value), 0, _files["lmon."], index, 4); }
        public void SetMonitorByte(int index, byte value) { lock (_files) _files["lmon."][index] = value; }

        void Log(string request) { lock (_requests) _requests.Add(request); }

        byte[] Answer(byte[] head, byte[] p)
        {
            // When Silent is set the server still reads each frame but sends nothing back.
            if (Silent) return null;
            // Payloads starting with byte 0x49 go to the file protocol, and only their opens are
            // logged.
            if (p[0] == 0x49) return FileAnswer(p);
            // Other payloads are ASCII commands ending in a carriage return, and they are logged
            // without it.
            string request = Encoding.ASCII.GetString(p).TrimEnd('\r');
            Log(request);
            char status = StatusOf(request);
            string data = "";
            // Only G and M requests with status '0' carry a value: Values["SLOOP.V"] = 100 makes
            // "GSLOOP.V" answer "G 0" followed by MakeValueText(100), and an unknown key answers
            // with 0.
            if ((p[0] == 'G' || p[0] == 'M') && status == '0')
            {
                float value;
                Values.TryGetValue(request.Substring(1), out value);
                data = CBMCommand.MakeValueText(value);
            }
            return Frame(1, 0, Encoding.ASCII.GetBytes((char)p[0] + " " + status + data + "\r"));
        }

        byte[] FileAnswer(byte[] p)
        {
            lock (_files)
            {
                // p[1] selects the operation, and p[2] is the mode for an open or the handle for
                // anything else.
                byte h = p[2];
                switch ((char)p[1])
                {
                    case 'O':
                        // The file name runs from byte 4 up to the last byte, which is dropped.
                        string name = Encoding.ASCII.GetString(p, 4, p.Length - 5);
                        Log("open " + (char)p[2] + " " + name);
                        h = ++_nextHandle;
                        _open[h] = name;
                        _pos[h] = 0;
                        // A write open empties the file, so later writes rebuild it from nothing.
                        if (p[2] == 'W') _files[name] = new byte[0];
                        // The reply carries the new handle in its last byte.
                        return Frame(1, 0, new byte[] { 0x49, 0x4F, 0x30, 0, h });
                    case 'R':
                        byte[] file;
                        // A file missing from the table reads as four zero bytes.
                        if (!_files.TryGetValue(_open[h], out file)) file = new byte[4];     // an empty report or log
                        // Bytes 3 and 4 give the requested length, low byte first, clipped to what
                        // remains; with the 36-byte ltbl. file and the position at 32, a request
                        // for 32 bytes returns 4.
                        int n = Math.Min(p[3] | p[4] << 8, file.Length - _pos[h]);
                        byte[] chunk = file.Skip(_pos[h]).Take(n).ToArray();
                        _pos[h] += n;
                        return Frame(1, 0, new byte[] { 0x49, 0x52, 0x30, 0 }.Concat(chunk).ToArray());
                    case 'W':
                        // Everything from byte 3 onward is appended to the open file.
                        _files[_open[h]] = _files[_open[h]].Concat(p.Skip(3)).ToArray();
                        return Frame(1, 0, new byte[] { 0x49, 0x57, 0x30, 0 });
                    default:
                        // Any other operation closes the handle and answers with the same
                        // operation byte.
                        _open.Remove(h);
                        return Frame(1, 0, new byte[] { 0x49, p[1], 0x30, 0 });
                }
            }
        }

        public void Dispose() { _link.Dispose(); }
    }

    /// <summary>
    /// The PDA: each two-letter command answers with code 0 and the bytes Replies holds for it (none
    /// if absent); Refusals gives answer codes to return, in turn, before a command is accepted.
    /// Both are changed under lock (Replies) while the link runs.
    /// </summary>
    sealed class Pda : IDisposable
    {
        readonly StandIn _link;
        /// <summary>
        /// Records every command with its payload in arrival order, including refused ones.
        /// </summary>
        readonly List<KeyValuePair<string, byte[]>> _commands = new List<KeyValuePair<string, byte[]>>();
        public readonly Dictionary<string, byte[]> Replies = new Dictionary<string, byte[]>();
        public readonly Dictionary<string, Queue<ushort>> Refusals = new Dictionary<string, Queue<ushort>>();

        public Pda()
        {
            // The element-to-wavelength table (count, then 0.01 nm per element): 1024 elements from
            // 180 nm in 0.8 nm steps.
            Replies["WH"] = BitConverter.GetBytes((ushort)1024).Concat(Enumerable.Range(0, 1024).SelectMany(i => BitConverter.GetBytes(18000 + 80 * i))).ToArray();
            _link = new StandIn(Answer);
        }

        public string Address { get { return _link.Address; } }
        public string[] Commands { get { lock (_commands) return _commands.Select(c => c.Key).ToArray(); } }
        public byte[][] Sent(string command) { lock (_commands) return _commands.Where(c => c.Key == command).Select(c => c.Value).ToArray(); }

        byte[] Answer(byte[] head, byte[] payload)
        {
            // The command code is header bytes 2 and 3 read as two ASCII characters.
            string command = Encoding.ASCII.GetString(head, 2, 2);
            ushort answer = 0;
            byte[] data;
            lock (_commands) _commands.Add(new KeyValuePair<string, byte[]>(command, payload));
            lock (Replies)
            {
                Queue<ushort> refusals;
                // A queued refusal is used up before any reply; a refused command gets an empty
                // payload along with the refusal code.
                if (Refusals.TryGetValue(command, out refusals) && refusals.Count > 0) answer = refusals.Dequeue();
                if (answer != 0 || !Replies.TryGetValue(command, out data)) data = new byte[0];
            }
            return Frame(4098, answer, data);
        }

        public void Dispose() { _link.Dispose(); }
    }

    // ---- controller configuration (LCNF): the controller record, then one record per unit ----

    const int Pump = LCID.LC2030_PUMP, Sampler = LCID.LC2030_SIL, Oven = LCID.LC2030_CTO, Detector = LCID.SPD20A;

    /// <summary>
    /// Returns a zeroed 4236-byte block with the controller id at a fixed offset and one unit id
    /// every 0x30 bytes from offset 2; the third unit lands at offset 98.
    /// </summary>
    static byte[] Lcnf(params int[] units)
    {
        byte[] lcnf = new byte[4236];
        lcnf[0x264] = (byte)LCID.LC2030_CTR;
        for (int i = 0; i < units.Length; i++)
        {
            lcnf[2 + 0x30 * i] = (byte)units[i];        // unit i gets channel i + 1
        }
        return lcnf;
    }

    static CbmConnection_LC2030 Connected(Controller lc)
    {
        // The assertion sits inside the helper, so a job using it fails at setup if the connection
        // cannot be made.
        var cbm = new CbmConnection_LC2030();
        cbm.Address = lc.Address;
        Assert.True(cbm.Connect());
        return cbm;
    }

    static bool WaitFor(Func<bool> condition, int milliseconds = 8000)
    {
        // Same polling as in the autosampler tests: 50 ms steps, with the condition checked before
        // each sleep.
        for (int waited = 0; !condition(); waited += 50)
        {
            if (waited > milliseconds) return false;
            Thread.Sleep(50);
        }
        return true;
    }

    /// <summary>Collects what the connection reports through CbmErrorEvent (raised on its own thread).</summary>
    sealed class Reports
    {
        /// <summary>
        /// Locked because the connection raises its events on its own thread while the test thread
        /// reads the list.
        /// </summary>
        readonly List<KeyValuePair<int, ICbmErrorInfo>> _list = new List<KeyValuePair<int, ICbmErrorInfo>>();
        public Reports(CbmConnection_LC2030 cbm) { cbm.CbmErrorEvent += (code, error) => { lock (_list) _list.Add(new KeyValuePair<int, ICbmErrorInfo>(code, error)); }; }
        public int[] Codes { get { lock (_list) return _list.Select(r => r.Key).ToArray(); } }
        /// <summary>
        /// Returns the first report with that code, and throws if none has arrived yet.
        /// </summary>
        public ICbmErrorInfo Error(int code) { lock (_list) return _list.First(r => r.Key == code).Value; }
    }

    // ---- jobs ----

    [Fact]
    public void TheControllerConnectsTakesItsSetupAnswersCommandsAndIsMonitored()
    {
        using (var lc = new Controller(Lcnf(Pump, Sampler, Oven)))
        using (var cbm = new CbmConnection_LC2030())
        {
            // This value is what the connection reads with GSLOOP.V while connecting, and it
            // becomes AuxConfig.MaximumInjectionVolume.
            lc.Values["SLOOP.V"] = 100.0f;
            cbm.Address = lc.Address;

            Assert.True(cbm.Connect());
            // The first 17 requests fix the connect order: channel fix, configuration and monitor
            // reads, environment read and write-back, parameter files, check file read and
            // write-back, then the panel lock and a buffer end. lrck. is not in the table and is
            // served as four zero bytes.
            Assert.Equal(new[]
            {
                "KFIX.CH -1", "KFIX.CH 1", "open R lcnf.", "open R lfc2.", "GSLOOP.V", "open R lmon.",
                "open R lenv.", "open W lenv.", "GSLVMOD", "open R lpar.0", "open R ltbl.", "open R lrck.",
                "open R lel2.", "open R lchk.", "open W lchk.", "KKEYLOK 3", "KBUFEND",
            }, lc.Requests.Take(17));
            Assert.Equal(100.0, cbm.AuxConfig.MaximumInjectionVolume);

            lc.SetMonitor(587, 0x0101);     // STATUS1: ready and activated
            Assert.True(WaitFor(() => cbm.Mon.STATUS1 == 0x0101));
            Assert.True(cbm.IsReady);

            Assert.True(cbm.Rinse());
            Assert.Contains("KRINSE", lc.Requests);

            cbm.Disconnect();
            Assert.False(cbm.Connected);
            // Disconnect releases the connection in reverse order: buffer end, panel unlock, then
            // channel release.
            Assert.Equal(new[] { "KBUFEND", "KKEYLOK -3", "KFIX.CH -1" }, lc.Requests.Skip(lc.Requests.Length - 3));
        }
    }

    [Fact]
    public void ThePdaConnectsReadsItsIdentityAndTheControllerNamesItsServer()
    {
        using (var device = new Pda())
        using (var pda = new PdaConnection_LC2030())
        using (var cbm = new CbmConnection_LC2030())
        {
            // A reply of "123" is reported as RomVersion "1.23".
            device.Replies["VV"] = Encoding.ASCII.GetBytes("123");
            // The serial number text follows a three-byte prefix and is padded with zeros after
            // it.
            device.Replies["SP"] = new byte[] { 1, 0, 12 }.Concat(Encoding.ASCII.GetBytes("L20555512345")).Concat(new byte[9]).ToArray();
            // The server name starts at byte 16 of the reply, with zero padding after it.
            device.Replies["CG"] = new byte[16].Concat(Encoding.ASCII.GetBytes("PDA-L2030")).Concat(new byte[103]).ToArray();
            pda.Address = device.Address;

            Assert.True(pda.Connect());
            Assert.Equal("1.23", pda.RomVersion);
            Assert.Equal("L20555512345", pda.InstInfoPC.SerialNumber);
            // These 14 commands fix the identity and setup order of a PDA connect.
            Assert.Equal(new[] { "SA", "ST", "VV", "SP", "CG", "WH", "WH", "SS", "AQ", "VI", "VI", "AE", "AX", "AB" }, device.Commands.Take(14));
            // SA carries the local UTC offset in minutes as an Int16 at byte 4.
            Assert.Equal((short)DateTimeOffset.Now.Offset.TotalMinutes, BitConverter.ToInt16(device.Sent("SA")[0], 4));
            // The wavelength table is requested twice, first with payload 0 and then with payload
            // 1.
            Assert.Equal(new byte[] { 0 }, device.Sent("WH")[0]);
            Assert.Equal(new byte[] { 1 }, device.Sent("WH")[1]);

            cbm.SetPda(pda);
            // The controller takes its PDA server name from the name the PDA reported at connect.
            Assert.Equal("PDA-L2030", cbm.PdaServerName);

            Assert.True(pda.ClearError());
            Assert.Contains("SX", device.Commands);
            pda.Disconnect();
            Assert.False(pda.Connected);
        }
    }

    // ---- rules and error paths of the controller link ----

    [Theory]
    [InlineData(new[] { Sampler, Oven }, false, CbmError.ERRORCODE_UNITNOTPRESENT, UNITID.PUMP, 0)]
    [InlineData(new[] { Pump, Oven }, false, CbmError.ERRORCODE_UNITNOTPRESENT, UNITID.SIL, 0)]
    [InlineData(new[] { Pump, Sampler }, false, CbmError.ERRORCODE_UNITNOTPRESENT, UNITID.CTO, 0)]
    [InlineData(new[] { Pump, Sampler, Oven }, true, CbmError.ERRORCODE_UNITNOTPRESENT, UNITID.DET, 0)]
    [InlineData(new[] { Pump, Sampler, Oven, Detector }, false, CbmError.ERRORCODE_UNCONFIGUREDUNIT, 0, 4)]
    public void AConfigurationThatDoesNotMatchTheModulesIsRefusedAndTheLinkReleased(int[] units, bool detectorModule, int code, int unit, int port)
    {
        using (var lc = new Controller(Lcnf(units)))
        using (var cbm = new CbmConnection_LC2030())
        {
            var reports = new Reports(cbm);
            if (detectorModule) cbm.ConnectModule(EnumComponentID.UV, 0, new[] { "" });
            cbm.Address = lc.Address;

            // A refused connect ends with the channel release and never locks the panel.
            Assert.False(cbm.Connect());
            Assert.False(cbm.Connected);
            Assert.Equal("KFIX.CH -1", lc.Requests.Last());
            Assert.DoesNotContain("KKEYLOK 3", lc.Requests);
            Assert.True(WaitFor(() => reports.Codes.Contains(code)));
            Assert.Equal(new[] { unit, port }, new[] { (int)reports.Error(code).ID, reports.Error(code).Port });
        }
    }

    [Fact]
    public void EachLinkStateChangeOfAUnitIsReportedOnceAndSetsNotReadyOrError()
    {
        using (var lc = new Controller(Lcnf(Pump, Sampler, Oven)))
        using (var cbm = Connected(lc))
        {
            var reports = new Reports(cbm);

            // Byte 405 plus the channel index holds each channel's link state: 1 gives not ready,
            // 2 gives an error, and 0 restores the channel.
            lc.SetMonitorByte(405 + 1, 1);      // the sampler (channel 2) stops
            Assert.True(WaitFor(() => cbm.NotReadyStatus == 1));
            lc.SetMonitorByte(405 + 1, 2);
            Assert.True(WaitFor(() => cbm.ErrorStatus == 1 && cbm.NotReadyStatus == 0));
            Assert.False(cbm.IsReady);
            Thread.Sleep(1500);                 // further polls of the same state report nothing
            lc.SetMonitorByte(405 + 1, 0);
            Assert.True(WaitFor(() => cbm.ErrorStatus == 0 && reports.Codes.Length == 3));

            // Exactly one report is raised per state change, in order: going local, the link
            // error, then returning to remote.
            Assert.Equal(new[] { CbmError.ERRORCODE_INSTLOCAL, CbmError.ERRORCODE_LINKERROR, CbmError.ERRORCODE_INSTREMOTE }, reports.Codes);
        }
    }

    [Theory]
    [InlineData(0, true)]       // attribute 0: a warning, cleared on the controller at once
    [InlineData(2, false)]      // an error is kept until the user clears it
    public void AControllerErrorIsReadAndReportedAndOnlyAWarningIsClearedAtOnce(int attr, bool cleared)
    {
        using (var lc = new Controller(Lcnf(Pump, Sampler, Oven)))
        using (var cbm = Connected(lc))
        {
            var reports = new Reports(cbm);
            // The error record is served as lerr., which the connection reads when STATUS1 flags
            // an error.
            var lerr = new LERR_LC2030();
            lerr.Code = 0x2345;
            lerr.Attr = (ushort)attr;
            lc.SetFile("lerr.", lerr.Buffer);

            lc.SetMonitor(587, 0x0040);         // STATUS1: error
            Assert.True(WaitFor(() => reports.Codes.Contains(CbmError.ERRORCODE_CBMERROR)));
            Assert.Equal(0x2345, reports.Error(CbmError.ERRORCODE_CBMERROR).Code);
            Assert.True(cbm.IsError);
            // Waits over several monitor passes so that any clear or repeated read would already
            // have happened.
            Thread.Sleep(2500);

            // The controller's error clear is sent only for attribute 0.
            Assert.Equal(cleared, lc.Requests.Contains("KERRCD"));
            if (!cleared) Assert.Equal(1, lc.Requests.Count(r => r == "open R lerr."));   // a held error is not read again
        }
    }

    [Theory]
    [InlineData(0x0101u, 0u, 0u, true, false, false)]             // ready and activated
    [InlineData(0x0105u, 0u, 0u, false, true, false)]             // running
    [InlineData(0x0101u, 0u, 0x10u, false, false, false)]         // waiting for the cooler
    [InlineData(0x0141u, 0u, 0u, false, false, true)]             // error
    [InlineData(0x4101u, 0u, 0u, false, false, false)]            // waiting for the oven
    public void TheStatusWordsDecideReadyBusyAndError(uint status1, uint status2, uint status4, bool ready, bool busy, bool error)
    {
        using (var lc = new Controller(Lcnf(Pump, Sampler, Oven)))
        using (var cbm = Connected(lc))
        {
            // STATUS1 is written last because the wait below watches only that word.
            lc.SetMonitor(591, status2);
            lc.SetMonitor(1199, status4);
            lc.SetMonitor(587, status1);
            Assert.True(WaitFor(() => cbm.Mon.STATUS1 == status1));

            Assert.Equal(new[] { ready, busy, error }, new[] { cbm.IsReady, cbm.IsBusy, cbm.IsError });
        }
    }

    [Fact]
    public void CommandsNeedTheLinkAnUnlockedPanelAndAKnownPort()
    {
        using (var lc = new Controller(Lcnf(Pump, Sampler, Oven)))
        using (var cbm = new CbmConnection_LC2030())
        {
            cbm.Address = lc.Address;
            // Without a connection, commands return false without sending anything.
            Assert.False(cbm.Rinse());
            Assert.True(cbm.Connect());

            // Ports 0 and 1 are accepted and port 2 is refused; DetZero(0), DetZero(1), ADZero(1)
            // and Balance(0) map to KAZERO, KBZERO, KOPZERO=2 and KABALANC.
            Assert.True(cbm.DetZero(0));
            Assert.True(cbm.DetZero(1));
            Assert.True(cbm.ADZero(1));
            Assert.True(cbm.Balance(0));
            Assert.False(cbm.DetZero(2));
            // Setting KeyLock sends a panel lock, and while it holds both Rinse and LCStop are
            // refused without being sent.
            cbm.KeyLock = true;
            Assert.False(cbm.Rinse());
            Assert.False(cbm.LCStop());
            cbm.KeyLock = false;
            // The stop command is sent, but a status digit of '4' makes LCStop return false.
            lc.StatusOf = r => r == "KSTOP" ? '4' : '0';
            Assert.False(cbm.LCStop());

            // Skip(3) drops the K commands from connecting (channel fix twice and the panel lock)
            // and keeps only those sent by this job.
            string[] sent = lc.Requests.Where(r => r.StartsWith("K") && !r.StartsWith("KBUFEND")).Skip(3).ToArray();
            Assert.Equal(new[] { "KAZERO", "KBZERO", "KOPZERO=2", "KABALANC", "KKEYLOK 4", "KKEYLOK -4", "KSTOP" }, sent);
        }
    }

    [Fact]
    public void AnAutoPurgeSetsUpRunsAndFinishesItsLinesFromTheStatusWords()
    {
        using (var lc = new Controller(Lcnf(Pump, Sampler, Oven)))
        using (var cbm = Connected(lc))
        {
            var reports = new Reports(cbm);
            cbm.AutoPurge.Method.PurgeLine[0] = 101;      // solvent A, first line
            cbm.AutoPurge.Method.PurgeTime[0] = 2;

            // DoAutoPurge returns at once while the purge runs in the background, so the job waits
            // for the line command to appear.
            Assert.True(cbm.AutoPurge.DoAutoPurge(true));
            Assert.True(WaitFor(() => lc.Requests.Any(r => r.StartsWith("KPPURGE="))));
            Assert.Equal(EnumAutoPurgeRunState.Run, cbm.AutoPurge.State);
            Assert.True(cbm.IsBusy);
            // A second start is refused while a purge is running.
            Assert.False(cbm.AutoPurge.DoAutoPurge(true));
            Assert.Equal(EnumAutoPurgeStatus.Wait, cbm.AutoPurge.Status.LineStatus[AutoPurgeLine.LINE1]);

            lc.SetMonitor(591, 0x01);            // STATUS2: line A purging
            Assert.True(WaitFor(() => cbm.AutoPurge.Status.LineStatus[AutoPurgeLine.LINE1] == EnumAutoPurgeStatus.Purging));
            lc.SetMonitor(591, 0);
            Assert.True(WaitFor(() => cbm.AutoPurge.State == EnumAutoPurgeRunState.Done));

            Assert.Equal(EnumAutoPurgeStatus.Done, cbm.AutoPurge.Status.LineStatus[AutoPurgeLine.LINE1]);
            Assert.Equal(100, cbm.AutoPurge.Status.LineProgress[AutoPurgeLine.LINE1]);
            // The purge time is sent for line A as KDPURG.A, and the line code is sent with
            // KPPURGE.
            Assert.Contains("KDPURG.A=" + CBMCommand.MakeValueText(2.0f), lc.Requests);
            Assert.Contains("KPPURGE=" + CBMCommand.MakeValueText(101.0f), lc.Requests);
            Assert.True(WaitFor(() => reports.Codes.Contains(CbmError.ERRORCODE_AUTOPURGE_FINISHED)));
            Assert.Equal(CbmError.ERRORCODE_AUTOPURGE_STARTED, reports.Codes[0]);
        }
    }

    [Fact]
    public void CancellingAllLinesStopsThePurgeAndItEndsCancelled()
    {
        using (var lc = new Controller(Lcnf(Pump, Sampler, Oven)))
        using (var cbm = Connected(lc))
        {
            var reports = new Reports(cbm);
            cbm.AutoPurge.Method.PurgeLine[0] = 101;
            cbm.AutoPurge.Method.PurgeTime[0] = 2;
            Assert.True(cbm.AutoPurge.DoAutoPurge(true));
            Assert.True(WaitFor(() => lc.Requests.Any(r => r.StartsWith("KPPURGE="))));

            // Cancelling all lines sends KPPURGE with 0; the purge ends as Cancel, not as
            // finished, and the connection is no longer busy.
            cbm.AutoPurge.CancelAutoPurge(AutoPurgeLine.ALL_LINE);
            Assert.True(WaitFor(() => cbm.AutoPurge.State == EnumAutoPurgeRunState.Cancel));

            Assert.Equal(EnumAutoPurgeStatus.Cancel, cbm.AutoPurge.Status.LineStatus[AutoPurgeLine.LINE1]);
            Assert.Contains("KPPURGE=" + CBMCommand.MakeValueText(0.0f), lc.Requests);
            Assert.True(WaitFor(() => reports.Codes.Contains(CbmError.ERRORCODE_AUTOPURGE_CANCELED_ALL)));
            Assert.DoesNotContain(CbmError.ERRORCODE_AUTOPURGE_FINISHED, reports.Codes);
            Assert.False(cbm.IsBusy);
        }
    }

    [Theory]
    [InlineData(EnumSystemCheckMode.NoCheck, FlagSystemCheckReportType.UnitCheck, true)]
    [InlineData(EnumSystemCheckMode.NoCheck, FlagSystemCheckReportType.Consume, false)]
    [InlineData(EnumSystemCheckMode.Check, FlagSystemCheckReportType.UnitCheck, true)]
    public void ASystemCheckReadsTheControllersReportAndSummarisesIt(EnumSystemCheckMode mode, FlagSystemCheckReportType report, bool fail)
    {
        // Builds fixed-width report lines of 20, 14, 4, 14 and 8 characters, which is 60 per line.
        Func<string, string, string, string, string, string> line = (key, date, status, v1, v2) =>
            key.PadRight(20) + date.PadRight(14) + status.PadRight(4) + v1.PadLeft(14) + v2.PadLeft(8);
        string[] lines =
        {
            line("VPREPO_5", "", "", "L20455100123", ""),            // the controller's serial number
            line("LEAK SENSOR", "201506031405", "NG", "3", "1"),
        };
        using (var lc = new Controller(Lcnf(Pump, Sampler, Oven)))
        using (var cbm = new CbmConnection_LC2030())
        {
            // The report file is a four-byte prefix followed by the two lines, with no separators.
            lc.SetFile("lvpr.0", new byte[] { 0, 0, 0, 2 }.Concat(Encoding.ASCII.GetBytes(string.Concat(lines))).ToArray());
            var reports = new Reports(cbm);
            cbm.ConnectModule(EnumComponentID.SYSCON, 0, new[] { "L2030" });
            cbm.Address = lc.Address;
            Assert.True(cbm.Connect());

            // The check runs in the background and signals its end through a finished report, so
            // the job waits for that report and then for the Idle state.
            Assert.True(cbm.SystemCheck.DoSystemCheck(mode, report));
            Assert.True(WaitFor(() => reports.Codes.Contains(CbmError.ERRORCODE_SYSTEMCHECK_FINISHED), 15000));
            Assert.True(WaitFor(() => cbm.SystemCheck.State == EnumSystemCheckState.Idle));

            SystemCheckReportData result = cbm.SystemCheck.GetResult();
            // For a UnitCheck report the NG line makes the result fail, while a Consume report
            // passes with the same lines.
            string expected = fail ? SystemCheckSummary.RESULT_FAIL : SystemCheckSummary.RESULT_PASS;
            Assert.Equal(expected, result.CheckSummary.Result);
            Assert.Equal(expected, cbm.SystemCheck.LastResult);
            Assert.Equal("L20455100123", result.CheckResults.Single().Info.SerialNumber);
            string[] vp = lc.Requests.Where(r => r.StartsWith("KVP")).ToArray();
            // NoCheck only reads the report file; Check first sends KVPREPO 0 and then KVPLOG 1 to
            // 4, in that order.
            Assert.Equal(mode == EnumSystemCheckMode.NoCheck ? new string[0] : new[] { "KVPREPO 0", "KVPLOG 1", "KVPLOG 2", "KVPLOG 3", "KVPLOG 4" }, vp);
            Assert.Equal(CbmError.ERRORCODE_SYSTEMCHECK_STARTED, reports.Codes.First());
        }
    }

    [Fact]
    public void AControllerThatStopsAnsweringDropsTheConnectionAndIsReported()
    {
        using (var lc = new Controller(Lcnf(Pump, Sampler, Oven)))
        using (var cbm = Connected(lc))
        {
            var fault = new ManualResetEvent(false);
            cbm.CbmCommErrorEvent += code => fault.Set();

            // From here on the controller reads frames but never answers, so the connection's own
            // timeout has to detect it.
            lc.Silent = true;

            Assert.True(fault.WaitOne(10000));
            Assert.True(WaitFor(() => !cbm.Connected));
            // After the drop, commands are refused just as they are before any connect.
            Assert.False(cbm.Rinse());
        }
    }

    [Fact]
    public void ModulesClaimTheirSlotOnceAndTheSystemNeedsControllerPumpAndOven()
    {
        using (var cbm = new CbmConnection_LC2030())
        {
            // Slots are fixed per component: the system controller takes 0, the sampler 9, and
            // pump, oven and detector slots come from CNFNO; a slot that is already taken returns
            // -1.
            Assert.Equal(0, cbm.ConnectModule(EnumComponentID.SYSCON, 0, new[] { "" }));
            Assert.Equal(CNFNO.PUMP(0), cbm.ConnectModule(EnumComponentID.PUMP, 0, new[] { "" }));
            Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.PUMP, 0, new[] { "" }));
            // The configuration is incomplete until the oven has claimed its slot as well.
            Assert.False(cbm.CheckConfig());
            Assert.Equal(9, cbm.ConnectModule(EnumComponentID.SAMPLER, 0, new[] { "" }));
            Assert.Equal(CNFNO.CTO(0), cbm.ConnectModule(EnumComponentID.OVEN, 0, new[] { "" }));
            Assert.Equal(CNFNO.DET(1), cbm.ConnectModule(EnumComponentID.RID, 1, new[] { "" }));
            Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.UV, 1, new[] { "" }));      // detectors share the port's slot
            Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.AD, 0, new[] { "" }));
            Assert.True(cbm.CheckConfig());
        }
    }

    // ---- rules and error paths of the PDA link ----

    static PdaConnection_LC2030 Connected(Pda device)
    {
        var pda = new PdaConnection_LC2030();
        pda.Address = device.Address;
        Assert.True(pda.Connect());
        return pda;
    }

    [Theory]
    [InlineData(new ushort[] { 65526, 65526 }, true, 3)]     // busy with another command: tried again
    [InlineData(new ushort[] { 65534 }, false, 1)]           // any other refusal ends it
    public void AMethodThePdaRefusesWhileBusyIsSentAgainUntilAccepted(ushort[] refusals, bool accepted, int sent)
    {
        using (var device = new Pda())
        using (var pda = Connected(device))
        {
            // AP commands already sent while connecting are counted first, so only this call's
            // sends are compared.
            int before = device.Sent("AP").Length;
            // Locked on Replies because Answer reads Refusals under that same lock on the link
            // thread.
            lock (device.Replies) device.Refusals["AP"] = new Queue<ushort>(refusals);

            Assert.Equal(accepted, pda.SetCellTemp(40));
            byte[][] methods = device.Sent("AP").Skip(before).ToArray();

            // Refusal 65526 is retried until accepted, giving two refusals and then the accepted
            // send; 65534 ends after one send and returns false.
            Assert.Equal(sent, methods.Length);
            // Every retry resends the same method, with CellTemp 40 in each payload.
            Assert.All(methods, m => Assert.Equal(40, PdaMethod_BELRARO.FromByteArray(m).CellTemp));
        }
    }

    [Fact]
    public void APdaThatRefusesItsIdentityIsNotConnected()
    {
        using (var device = new Pda())
        using (var pda = new PdaConnection_LC2030())
        {
            device.Refusals["ST"] = new Queue<ushort>(new ushort[] { 65534 });
            pda.Address = device.Address;

            Assert.False(pda.Connect());
            Assert.False(pda.Connected);
            // A refused identity stops the connect right after SA and ST.
            Assert.Equal(new[] { "SA", "ST" }, device.Commands);
            Assert.True(pda.ClearError());                      // without a link only the local queue is trimmed
            Assert.Equal(2, device.Commands.Length);
        }
    }

    [Theory]
    [InlineData(2, false)]      // a device error is reported and kept
    [InlineData(1, true)]       // a lamp error is cleared on the device at once
    public void DeviceErrorsAreFetchedWhenTheStatusFlagsThemAndReported(int errorFlag, bool cleared)
    {
        using (var device = new Pda())
        using (var pda = Connected(device))
        {
            var reported = new List<KeyValuePair<int, PdaErrorInfo>>();
            pda.ErrorEvent += (code, error) => { lock (reported) reported.Add(new KeyValuePair<int, PdaErrorInfo>(code, error)); };
            // The error reply holds a count of 1 at byte 0, then one 16-byte record with the code
            // at offset 2 and the level at offset 4.
            byte[] errors = new byte[2 + 16];
            errors[0] = 1;
            Array.Copy(BitConverter.GetBytes((ushort)0x0A01), 0, errors, 2, 2);
            Array.Copy(BitConverter.GetBytes((ushort)5), 0, errors, 4, 2);
            byte[] status = new byte[80];
            // Status byte 8 carries the error flag that makes the monitoring fetch the error list.
            status[8] = (byte)errorFlag;
            lock (device.Replies) { device.Replies["SE"] = errors; device.Replies["SS"] = status; }

            Assert.True(WaitFor(() => { lock (reported) return reported.Count > 0; }));
            Assert.True(pda.IsError);
            Assert.Equal(11, reported[0].Key);
            // The reported code and level match the record: 0x0A01 and 5.
            Assert.Equal(new[] { 0x0A01, 5 }, new[] { (int)reported[0].Value.Code, reported[0].Value.ErrLevel });
            Thread.Sleep(1500);
            Assert.Equal(1, device.Commands.Count(c => c == "SE"));     // a level-5 error stays queued: not fetched again
            // Only the lamp flag (1) makes the connection send the clear command.
            Assert.Equal(cleared, device.Commands.Contains("SX"));
        }
    }
}
