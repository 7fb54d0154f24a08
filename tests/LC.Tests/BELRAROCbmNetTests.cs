/*
 * Runs CBMDevice, CBMCommand, PDADevice and PDACommand against a loopback TCP server that reads
 * each framed request, records it and sends back whatever a per-test function returns for the
 * request text. A test starts that server, opens a device on its address, issues commands, then
 * checks the integer result codes and the recorded frames or their decoded text. The server serves
 * one accepted client on a background thread, so each test works over a single connection, and
 * stopping the listener through Dispose ends it. One test works on status log buffers in memory
 * and needs no server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Xunit;

public class BELRAROCbmNetTests
{
    // ---- a plain stand-in of the CBM system controller on 127.0.0.1 (ephemeral port). It speaks the
    //      framing CBMDevice writes: an 8-byte header (device info, command or answer code, payload
    //      length, little-endian), then the payload. ----

    sealed class ControllerStandIn : IDisposable
    {
        /// <summary>
        /// Bound to the loopback address; with the default port 0 the operating system picks a free
        /// port, which Address reads back after Start.
        /// </summary>
        readonly TcpListener _listener;
        readonly Func<string, byte[]> _answer;     // request text -> reply frame; null: stay silent
        /// <summary>
        /// Every frame received, header included, in arrival order; locked because Serve adds to it
        /// on its own thread while the test reads it through Frames.
        /// </summary>
        readonly List<byte[]> _frames = new List<byte[]>();

        /// <summary>
        /// Start runs before the thread so that Address is valid as soon as the constructor
        /// returns, and a client may connect before AcceptTcpClient is reached because pending
        /// connections wait in the listener's backlog.
        /// </summary>
        public ControllerStandIn(Func<string, byte[]> answer, int port = 0)
        {
            _answer = answer;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            // A background thread does not keep the test process alive if the client never closes
            // and the listener is never stopped.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Address { get { return "127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port; } }
        /// <summary>
        /// Returns a copy taken under the lock, so the caller can enumerate it while Serve keeps
        /// appending.
        /// </summary>
        public byte[][] Frames { get { lock (_frames) return _frames.ToArray(); } }
        /// <summary>
        /// Skips the 8-byte header and decodes the rest as ASCII, e.g. a frame whose payload is
        /// "D\r" yields "D\r"; a frame whose length field is zero yields an empty string.
        /// </summary>
        public string[] Requests { get { return Frames.Select(f => Encoding.ASCII.GetString(f, 8, f.Length - 8)).ToArray(); } }

        /// <summary>
        /// Accepts exactly one client, then loops: read the header, read as many payload bytes as
        /// the header's length field gives, record the frame, hand the decoded payload to the
        /// answer function and write its reply.
        /// </summary>
        void Serve()
        {
            try
            {
                using (TcpClient client = _listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    while (true)
                    {
                        byte[] head = ReadExactly(stream, 8);
                        // BitConverter reads the length at offset 4 in the machine's byte order;
                        // the null check keeps a closed connection from reaching the conversion.
                        byte[] payload = head == null ? null : ReadExactly(stream, BitConverter.ToInt32(head, 4));
                        // Null means the client closed, either between frames or inside one;
                        // returning ends the session and disposes the client.
                        if (payload == null) return;
                        // Recorded before the answer function runs, so a request stays visible
                        // even when that function throws, for example when a reply Queue is
                        // already empty; the catch below then ends the session.
                        lock (_frames) _frames.Add(head.Concat(payload).ToArray());
                        byte[] reply = _answer(Encoding.ASCII.GetString(payload));
                        // A null reply sends nothing, which is how the silent-controller test lets
                        // the device's receive time out.
                        if (reply != null) stream.Write(reply, 0, reply.Length);
                    }
                }
            }
            catch (Exception) { }   // the test is over and the listener stopped
        }

        /// <summary>
        /// Loops because NetworkStream.Read may return fewer bytes than asked for; 0 from Read
        /// means end of stream and gives null. With count 0 the loop never runs and an empty array
        /// comes back, so a frame with no payload is still recorded and answered.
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
        /// Stopping the listener makes a pending AcceptTcpClient throw, which Serve swallows; a
        /// session already accepted ends when the device closes its side.
        /// </summary>
        public void Dispose() { _listener.Stop(); }
    }

    /// <summary>A reply frame: header (device info 1, answer code, length) + ASCII payload.</summary>
    static byte[] Frame(string payload, ushort answer = 0)
    {
        // Writes two bytes of device info (always 1 here), two bytes of answer code, four bytes of
        // payload length, then the payload; Frame("K 0\r") is 8 + 4 = 12 bytes with length field
        // 4.
        byte[] data = Encoding.ASCII.GetBytes(payload);
        return BitConverter.GetBytes((ushort)1).Concat(BitConverter.GetBytes(answer))
            .Concat(BitConverter.GetBytes((uint)data.Length)).Concat(data).ToArray();
    }

    /// <summary>The controller's answer to a request: echo of the command letter, a blank, the status
    /// character ('0' = done) and the value text.</summary>
    static byte[] Answer(string request, char status = '0', string value = "")
    {
        // Takes the first character of the request text, so for "GSLOOP.V\r" with value text v the
        // reply payload is "G 0" + v + "\r"; an empty request text would make Substring throw.
        return Frame(request.Substring(0, 1) + " " + status + value + "\r");
    }

    /// <summary>
    /// Result codes the devices return, compared as 32-bit signed values; unchecked lets hex
    /// literals above int.MaxValue convert to int.
    /// </summary>
    const int E_COMM = unchecked((int)0x8000FFFF);
    const int E_INVALIDARG = unchecked((int)0x80070057);
    const int E_BUSY = unchecked((int)0x8004072C);
    const int E_OTHER = unchecked((int)0x8004072B);
    const int E_RANGE = unchecked((int)0x80040702);
    const int RESULT_INVALID_SOCKET = unchecked((int)0x80070006);
    const int RESULT_ABORT = unchecked((int)0x80004004);

    /// <summary>
    /// Fails the test at once unless Open returns 0 and Opened turns true, so every caller starts
    /// from an open link.
    /// </summary>
    static CBMDevice Connect(ControllerStandIn controller)
    {
        CBMDevice cbm = new CBMDevice(false);
        Assert.Equal(0, cbm.Open(controller.Address, new WSAProtNET()));
        Assert.True(cbm.Opened);
        return cbm;
    }

    // ---- jobs ----

    [Fact]
    public void Connect_SendsCommandsAndReadsAnswers_AsTheModulesJoinThem()
    {
        // The reply depends only on the request's prefix: "D" gets a handle text, "GSLOOP.V" a
        // value made by CBMCommand.MakeValueText, everything else a bare done status.
        using (var controller = new ControllerStandIn(req =>
            req.StartsWith("D") ? Answer(req, value: "CBM-20A 01") :
            req.StartsWith("GSLOOP.V") ? Answer(req, value: CBMCommand.MakeValueText(50.0f)) :
            Answer(req)))
        {
            CBMDevice cbm = Connect(controller);
            CBMCommand cmd = new CBMCommand(cbm);

            // Exec puts "K" before the command text and ends it with "\r", as the first expected
            // request below shows.
            Assert.Equal(0, cmd.Exec("FIX.CH -1"));
            string handle;
            Assert.Equal(0, cmd.GetHandleID(out handle));
            Assert.Equal("CBM-20A 01", handle);
            float volume;
            // Get sends "G" plus the name and parses the value text back, so 50.0f made by
            // MakeValueText comes back unchanged.
            Assert.Equal(0, cmd.Get("SLOOP.V", out volume));
            Assert.Equal(50.0f, volume);
            // Set goes out as a "K" request of the form name=value text, the last entry checked
            // below.
            Assert.Equal(0, cmd.Set("PMAX", 1.0f));
            Assert.Equal(0, cbm.Close());
            Assert.False(cbm.Opened);

            // Requests arrive in the order of the calls; Close adds none.
            Assert.Equal(new[] { "KFIX.CH -1\r", "D\r", "GSLOOP.V\r", "KPMAX=03F800000L\r" }, controller.Requests);
            byte[] first = controller.Frames[0];
            Assert.Equal(1, BitConverter.ToUInt16(first, 0));                  // device info: LC controller
            Assert.Equal(1, BitConverter.ToUInt16(first, 2));                  // command code
            Assert.Equal((uint)"KFIX.CH -1\r".Length, BitConverter.ToUInt32(first, 4));
        }
    }

    [Fact]
    public void Monit_ReadsTheControllerStatusValue()
    {
        using (var controller = new ControllerStandIn(req => Answer(req, value: CBMCommand.MakeValueText(-12.5f))))
        {
            CBMDevice cbm = Connect(controller);
            float pressure;
            Assert.Equal(0, new CBMCommand(cbm).Monit("PRES.A", out pressure));
            Assert.Equal(-12.5f, pressure);
            // Monit puts "M" before the name, and only one frame crosses the link.
            Assert.Equal("MPRES.A\r", controller.Requests.Single());
            cbm.Close();
        }
    }

    [Fact]
    public void PdaLink_ConnectsOnItsOwnPort_AndReadsTheRomVersion()
    {
        const int PDA_PORT = 5006;      // PDADevice appends the detector's fixed port to the address
        // Binds a fixed port, so this test fails if something else already listens there; every
        // request gets a frame with answer code 0 and payload "123".
        using (var detector = new ControllerStandIn(req => Frame("123"), PDA_PORT))
        {
            PDADevice pda = new PDADevice(false);
            Assert.Equal(0, pda.Open("127.0.0.1", new WSAProtNET()));
            string version;
            Assert.Equal(0, new PDACommand(pda).GetRomVersion(out version));
            // The reply characters come back with a point after the first: "123" gives "1.23".
            Assert.Equal("1.23", version);
            Assert.Equal(0, pda.Close());

            // Single: GetRomVersion sends one frame and Close sends none.
            byte[] request = detector.Frames.Single();
            Assert.Equal(0x1002, BitConverter.ToUInt16(request, 0));          // device info: PDA
            Assert.Equal("VV", Encoding.ASCII.GetString(request, 2, 2));      // command word
            // A length of zero: the request carries no payload, which ReadExactly(0) still
            // accepts.
            Assert.Equal(0u, BitConverter.ToUInt32(request, 4));
        }
    }

    // ---- rules and error paths ----

    [Fact]
    public void PdaAnswerCodes_MapToTheirErrors()
    {
        // The replies are handed out in request order, one per command that reaches the wire; the
        // fourth command is refused before sending, so the queue is never read when empty. Only
        // the server thread dequeues after construction.
        var replies = new Queue<byte[]>(new[] { Frame("", 0xFFF6), Frame("", 0xFFF5), Frame("", 0xFFFE) });
        using (var detector = new ControllerStandIn(req => replies.Dequeue(), 5006))
        {
            PDADevice pda = new PDADevice(false);
            Assert.Equal(0, pda.Open("127.0.0.1", new WSAProtNET()));
            byte[] buf = new byte[16];
            int actual;
            ushort ans;

            // Each call sends a two-letter command word and gets the next queued reply; ans
            // returns the answer code from the reply header.
            Assert.Equal(unchecked((int)0x80045516), pda.ExecuteCommand("DD", null, 0, 0, buf, 0, 16, out actual, out ans)); // busy with another command
            Assert.Equal(0xFFF6, ans);
            Assert.Equal(E_INVALIDARG, pda.ExecuteCommand("XX", null, 0, 0, buf, 0, 16, out actual, out ans));               // undefined command
            Assert.Equal(unchecked((int)0x80045518), pda.ExecuteCommand("AS", null, 0, 0, buf, 0, 16, out actual, out ans)); // instrument error
            Assert.Equal(E_INVALIDARG, pda.ExecuteCommand("V", null, 0, 0, buf, 0, 16, out actual, out ans));                // one-letter command: not sent
            // Only the three two-letter commands reached the server.
            Assert.Equal(3, detector.Frames.Length);
            Assert.True(pda.Opened);
            pda.Close();
        }
    }

    [Fact]
    public void AnswerCodes_AndStatusCharacters_MapToTheirErrors()
    {
        // Eight replies for eight Exec calls, taken in order whatever the request text; the first
        // three carry a done status with a non-zero answer code, so their errors come from the
        // answer code alone.
        var replies = new Queue<byte[]>(new[]
        {
            Frame("K 0\r", 0x8001), Frame("K 0\r", 0x8002), Frame("K 0\r", 0x8003),
            Frame("K 2\r"), Frame("K 4\r"), Frame("K 8\r"), Frame("K 1\r"), Frame("K0"),
        });
        using (var controller = new ControllerStandIn(req => replies.Dequeue()))
        {
            CBMDevice cbm = Connect(controller);
            CBMCommand cmd = new CBMCommand(cbm);

            Assert.Equal(E_BUSY, cmd.Exec("A"));          // answer code: invalid function -> not executable
            Assert.Equal(E_RANGE, cmd.Exec("A"));         // answer code: invalid value -> out of range
            Assert.Equal(E_COMM, cmd.Exec("A"));          // any other answer code
            Assert.Equal(E_INVALIDARG, cmd.Exec("A"));    // status '2'
            Assert.Equal(E_BUSY, cmd.Exec("A"));          // status '4'
            Assert.Equal(E_BUSY, cmd.Exec("A"));          // status '8'
            Assert.Equal(E_OTHER, cmd.Exec("A"));         // any other status
            Assert.Equal(E_COMM, cmd.Exec("A"));          // a reply that is not 4 bytes long
            Assert.True(cbm.Opened);                      // answered errors keep the link
            cbm.Close();
        }
    }

    [Fact]
    public void GetAndMonit_RejectRepliesThatAreNotFloatText()
    {
        // Each reply is consumed by the next call, whatever that call sends.
        var replies = new Queue<byte[]>(new[] { Frame("G 0123\r"), Frame("M 0\r"), Frame("G 0zz3F800000L\r") });
        using (var controller = new ControllerStandIn(req => replies.Dequeue()))
        {
            CBMDevice cbm = Connect(controller);
            CBMCommand cmd = new CBMCommand(cbm);
            float value;

            Assert.Equal(E_COMM, cmd.Get("X", out value));      // no 'L' float marker
            Assert.Equal(E_COMM, cmd.Monit("X", out value));    // no value after the status
            Assert.Equal(E_COMM, cmd.Get("X", out value));      // not upper-case hex
            // After the last failed parse the out value is 0.
            Assert.Equal(0f, value);
            cbm.Close();
        }
    }

    [Fact]
    public void TheRecordAfterAStatusLogStopRecordIsReadNotSkipped()
    {
        // Three 40-byte status log records: a run's stop, the next run's start (first RT 5,
        // A pressure 12.0 MPa) and its next point (12.3 MPa).
        var lbuf = new LBufSt();
        // Records start at byte offsets 0, 40 and 80; each gets its first word at offset 0 and its
        // A pressure word at offset 2, and bytes not written stay zero.
        BitConverter.GetBytes((ushort)0x8000).CopyTo(lbuf.Buffer, 0);
        BitConverter.GetBytes((ushort)0xC005).CopyTo(lbuf.Buffer, 40);
        // The test expects the pressure word scaled by a tenth: 120 reads as 12.0 and 123 as 12.3.
        BitConverter.GetBytes((ushort)120).CopyTo(lbuf.Buffer, 40 + 2);
        BitConverter.GetBytes((ushort)123).CopyTo(lbuf.Buffer, 80 + 2);
        // 120 bytes is three 40-byte records.
        lbuf.Update(120);
        var buffer = new ADBufSt();

        Assert.True(buffer.SetData(lbuf));
        double[] time, data;
        bool end;
        buffer.GetADBuf(LBufSt.INDEX_STLOG_APRESS).GetTraceData(out time, out data, out end);

        // FirstRT comes from the record right after the stop record, so skipping that record would
        // lose it.
        Assert.Equal(500, lbuf.FirstRT);
        // Rounded because scaling by a tenth may not give exact doubles; two points means the stop
        // record adds none and the start record after it is kept.
        Assert.Equal(new[] { 12.0, 12.3 }, data.Select(v => Math.Round(v, 3)));
    }

    [Fact]
    public void Set_RetriesOnceWhenTheControllerRefusesTheValue()
    {
        // Every request is refused with status '2', so the retry fails too and the refusal is
        // returned.
        using (var controller = new ControllerStandIn(req => Answer(req, '2')))
        {
            CBMDevice cbm = Connect(controller);
            Assert.Equal(E_INVALIDARG, new CBMCommand(cbm).Set("FLOW", 1.0f));
            // Two requests: the first attempt and exactly one retry.
            Assert.Equal(2, controller.Requests.Length);
            cbm.Close();
        }
    }

    [Fact]
    public void Commands_CheckLengthAndOpenState_BeforeSending()
    {
        // Never opened: Write and Read fail without a socket, and Close on it still returns 0.
        CBMDevice closed = new CBMDevice(false);
        int actual;
        Assert.Equal(E_COMM, closed.Write(new byte[1], 0, 1, out actual));
        Assert.Equal(E_COMM, closed.Read(new byte[1], 0, 1, out actual));
        Assert.Equal(0, closed.Close());

        using (var controller = new ControllerStandIn(req => Answer(req)))
        {
            CBMDevice cbm = Connect(controller);
            Assert.Equal(E_COMM, cbm.Open(controller.Address, new WSAProtNET()));   // second Open refused
            // An overlong command is refused before anything is written, as the empty request list
            // shows.
            Assert.Equal(E_INVALIDARG, new CBMCommand(cbm).Exec(new string('A', 255)));
            Assert.Empty(controller.Requests);
            Assert.True(cbm.Opened);
            cbm.Close();
        }
    }

    [Fact]
    public void SilentController_TimesOut_ClosesTheLinkAndReportsTheCommError()
    {
        using (var controller = new ControllerStandIn(req => null))
        using (var reported = new ManualResetEvent(false))
        {
            // The server records requests but never replies.
            CBMDevice cbm = Connect(controller);
            int code = 0;
            // The handler may run on another thread, so the test waits on the event before reading
            // code; Set and WaitOne order the write before the read.
            cbm.CommErrorEvent += c => { code = c; reported.Set(); };

            Assert.Equal(RESULT_ABORT, new CBMCommand(cbm).Exec("RUN"));   // receive timeout (3 s)
            Assert.False(cbm.Opened);
            Assert.True(reported.WaitOne(5000));
            // the socket's own error: timed out (Mono reports the expired receive as would-block)
            Assert.Contains((SocketError)code, new[] { SocketError.TimedOut, SocketError.WouldBlock });
        }
    }

    [Fact]
    public void RefusedConnection_FailsAtOpenOrAtTheFirstCommand()
    {
        // Takes a port from the system and frees it again, so a connect there is refused; another
        // process could take the port in between.
        int port;
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();

        CBMDevice cbm = new CBMDevice(false);
        using (var reported = new ManualResetEvent(false))
        {
            cbm.CommErrorEvent += c => reported.Set();
            int open = cbm.Open("127.0.0.1:" + port, new WSAProtNET());
            // Both outcomes are accepted because the refusal surfaces either at Open or at the
            // first send.
            if (open == 0)
            {
                // Mono reports the non-blocking connect as writable; the refusal shows on first use.
                Assert.Equal(RESULT_INVALID_SOCKET, new CBMCommand(cbm).Exec("FIX.CH -1"));
                Assert.True(reported.WaitOne(5000));
            }
            else
            {
                Assert.Equal(unchecked((int)0x80070005), open);
            }
            // Either way the device ends closed.
            Assert.False(cbm.Opened);
        }
    }
}
