/*
 * Checks the CbmNet links to the CBM-20A system controller (CbmConnection) and to the PDA
 * (PdaConnection_M20A, and PDADevice with PDACommand_M20A) against DeviceStandIn. DeviceStandIn is
 * a loopback TCP server that decodes each frame into a Request, records it and replies through a
 * supplied function. Controller supplies the controller's replies, answering text commands and
 * serving file reads, while Pda and PdaReplies answer two-letter commands from a dictionary. Tests
 * connect, then assert the recorded request order and payloads, and use WaitFor to poll state that
 * the drivers change on their own threads. The last tests cover module slot rules, the M20A record
 * layouts and the lamp energy judge, called by reflection.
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
using Calvetix.LCDriver.CBM20A.CbmNet;
using Xunit;

public class LCDriverCBM20ACbmNetTests
{
    // ---- a plain stand-in of a device (the system controller or the PDA) on 127.0.0.1, ephemeral
    //      port. It speaks CbmNet's framing: an 8-byte header (device info, command or answer
    //      code, payload length, little-endian), then the payload. ----

    sealed class Request
    {
        /// <summary>
        /// Bytes 0-1 of the header as a little-endian ushort; Code holds bytes 2-3 raw, and Payload
        /// holds the bytes whose count came from bytes 4-7.
        /// </summary>
        public ushort DeviceInfo;
        public byte[] Code;
        public byte[] Payload;
        /// <summary>The PDA's two-letter command.</summary>
        public string Command { get { return Encoding.ASCII.GetString(Code); } }
        /// <summary>The controller's text command.</summary>
        public string Text { get { return Encoding.ASCII.GetString(Payload); } }
    }

    sealed class DeviceStandIn : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS choose a free port, which Address reads back.
        /// </summary>
        readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        readonly Func<Request, byte[]> _answer;    // request -> reply frame; null: hang up
        /// <summary>
        /// Every request of every connection, in arrival order. The serving thread adds to it while
        /// tests read it, so all access takes the lock.
        /// </summary>
        readonly List<Request> _requests = new List<Request>();
        /// <summary>
        /// volatile because the serving thread writes it while test threads poll it through Closed.
        /// </summary>
        volatile bool _closed;

        public DeviceStandIn(Func<Request, byte[]> answer)
        {
            _answer = answer;
            _listener.Start();
            // A background thread, so a blocked AcceptTcpClient cannot keep the test process
            // alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>The address as the code's setting holds it: "host:port".</summary>
        public string Address { get { return "127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port; } }
        /// <summary>
        /// Returns a copy taken under the lock, so callers can enumerate it while new requests keep
        /// arriving.
        /// </summary>
        public Request[] Requests { get { lock (_requests) return _requests.ToArray(); } }
        /// <summary>True once the driver has closed the link.</summary>
        public bool Closed { get { return _closed; } }

        /// <summary>
        /// Serves one client at a time in an endless loop. For each frame it reads the header, then
        /// exactly the payload length the header gives, records the request and answers it. A
        /// connection ends when the peer closes, a read fails, or the answer function returns null.
        /// Stopping the listener in Dispose makes AcceptTcpClient throw, which ends the thread
        /// through the catch.
        /// </summary>
        void Serve()
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = _listener.AcceptTcpClient())
                    {
                        // Reset for each connection, so Closed describes the current link and a
                        // reconnect turns it back to false.
                        _closed = false;
                        NetworkStream stream = client.GetStream();
                        while (true)
                        {
                            byte[] head = ReadExactly(stream, 8);
                            // Bytes 4-7 hold the payload length. A null header skips the second
                            // read and ends the connection.
                            byte[] payload = head == null ? null : ReadExactly(stream, BitConverter.ToInt32(head, 4));
                            if (payload == null) break;
                            Request r = new Request { DeviceInfo = BitConverter.ToUInt16(head, 0), Code = head.Skip(2).Take(2).ToArray(), Payload = payload };
                            lock (_requests) _requests.Add(r);
                            byte[] reply = _answer(r);
                            // A null reply stands for a lost link: shutting down both directions
                            // makes the driver see the connection drop.
                            if (reply == null) { client.Client.Shutdown(SocketShutdown.Both); break; }
                            stream.Write(reply, 0, reply.Length);
                        }
                        _closed = true;
                    }
                }
            }
            catch (Exception) { }   // the test is over and the listener stopped
        }

        /// <summary>
        /// Loops until count bytes are in, because one Read may return fewer. It returns null when
        /// the stream ends (Read gives 0) or throws IOException, and Serve treats that as the end
        /// of the connection. A count of 0 returns an empty array at once.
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
            catch (System.IO.IOException) { return null; }
            return buf;
        }

        /// <summary>
        /// Stopping the listener makes a waiting AcceptTcpClient throw and so ends Serve; a client
        /// already accepted stays open until its own loop ends.
        /// </summary>
        public void Dispose() { _listener.Stop(); }
    }

    /// <summary>
    /// Builds a reply frame: device info 1, the answer code, the payload length as a 4-byte uint,
    /// then the payload. BitConverter uses host byte order, which is little-endian on x86 and x64.
    /// Example: a 5-byte payload with answer 0 gets the header 01 00 00 00 05 00 00 00.
    /// </summary>
    static byte[] Frame(byte[] payload, ushort answer = 0)
    {
        return BitConverter.GetBytes((ushort)1).Concat(BitConverter.GetBytes(answer))
            .Concat(BitConverter.GetBytes((uint)payload.Length)).Concat(payload).ToArray();
    }

    /// <summary>
    /// Polls condition every 50 ms until it holds or ms has passed, then checks once more, so a
    /// condition that turns true at the very end still passes. The default 8000 ms allows at most
    /// 160 sleeps. The last result is returned for the caller to assert.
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

    // ---- the system controller: text commands answered "<letter> 0<data>CR", files served from
    //      a table (unknown files read as zeros). ----

    sealed class Controller
    {
        /// <summary>
        /// Text returned for the D query; the refusal test replaces it with a handle that is not a
        /// CBM-20A.
        /// </summary>
        public string Handle = "CBM20A Ver2.00";
        /// <summary>
        /// Backing bytes of the lmon. file. Opening the file hands out a clone, so a later Status2
        /// write shows up only in files opened after it.
        /// </summary>
        public readonly byte[] Lmon = new byte[1615];
        /// <summary>
        /// Names of files opened with W in payload byte 2; it is locked where the serving thread
        /// adds to it.
        /// </summary>
        public readonly List<string> Written = new List<string>();
        /// <summary>
        /// Open file contents and read positions, both keyed by the handle handed out from _next,
        /// which starts at 1 and grows with each open.
        /// </summary>
        readonly Dictionary<int, byte[]> _open = new Dictionary<int, byte[]>();
        readonly Dictionary<int, int> _pos = new Dictionary<int, int>();
        int _next = 1;

        public byte[] Answer(Request r)
        {
            byte[] p = r.Payload;
            // Payloads starting with 0x49 take the file branch, dispatched on byte 1; anything
            // else is a text command.
            if (p[0] == 0x49)
            {
                // Byte 2 is the handle for reads; it defaults to 0 for payloads of two bytes or
                // fewer.
                byte h = p.Length > 2 ? p[2] : (byte)0;
                switch ((char)p[1])
                {
                    case 'O':
                        // The name runs from byte 4 to the byte before the last, so the final byte
                        // is left out of the name.
                        string name = Encoding.ASCII.GetString(p, 4, p.Length - 5);
                        if (p[2] == (byte)'W') lock (Written) Written.Add(name);
                        // Only lmon. gets real content; every other file is 4236 zero bytes, which
                        // is how unknown files read as zeros.
                        lock (Lmon) _open[_next] = name == "lmon." ? (byte[])Lmon.Clone() : new byte[4236];
                        _pos[_next] = 0;
                        // The reply carries the new handle at byte 4, and the driver sends it back
                        // in byte 2 of its reads.
                        return Frame(new byte[] { 0x49, 0x4F, 0x30, 0, (byte)_next++ });
                    case 'R':
                        // Bytes 3 and 4 give the requested count, low byte first, capped at what
                        // is left. For example, asking for 2000 bytes of the 1615-byte lmon. at
                        // position 0 returns 1615 bytes, and a further read returns none.
                        int n = Math.Min(p[3] | p[4] << 8, _open[h].Length - _pos[h]);
                        byte[] data = _open[h].Skip(_pos[h]).Take(n).ToArray();
                        _pos[h] += n;
                        return Frame(new byte[] { 0x49, 0x52, 0x30, 0 }.Concat(data).ToArray());
                    default:
                        // Any other file command is acknowledged with its own command byte and no
                        // data.
                        return Frame(new byte[] { 0x49, p[1], 0x30, 0 });
                }
            }
            string text = Encoding.ASCII.GetString(p);
            string value = "";
            // D is answered with the handle text. G and M commands containing a dollar sign get an
            // empty quoted string, other G and M commands get 00000000L, and every other command
            // gets an empty value. The reply is the first letter, a space, 0, the value and CR,
            // for example D 0CBM20A Ver2.00 followed by CR.
            if (text == "D\r") value = Handle;
            else if (text[0] == 'G' || text[0] == 'M') value = text.Contains("$") ? "\"\"" : "00000000L";
            return Frame(Encoding.ASCII.GetBytes(text[0] + " 0" + value + "\r"));
        }

        public uint Status2
        {
            // Writes the value as 4 little-endian bytes at offset 591 of Lmon, under the same lock
            // the open takes, so a clone never catches a half-written value.
            set { lock (Lmon) Array.Copy(BitConverter.GetBytes(value), 0, Lmon, 591, 4); }
        }
    }

    static CbmConnection ConnectCbm(DeviceStandIn cbm)
    {
        // Fails the test at once if Connect returns false. The caller owns the returned connection
        // and must dispose it.
        CbmConnection connection = new CbmConnection();
        connection.Address = cbm.Address;
        Assert.True(connection.Connect());
        return connection;
    }

    // ---- the PDA (M20A commands): each command answered with its table entry, else an empty
    //      payload. ----

    static Dictionary<string, byte[]> PdaReplies()
    {
        // Replies for the commands the connect sequence reads. ST gives a 64-byte block with the
        // product name at offset 10; VV gives the digits the driver is expected to report as 1.23.
        // SP gives a block with 1 at byte 0 and the serial number from offset 3. WH gives a count
        // of 512 followed by 512 ints, 1900, 1912, up to 8032. AQ gives the method block.
        byte[] inst = new byte[64];
        Encoding.ASCII.GetBytes("SPD-M20A").CopyTo(inst, 10);
        byte[] serial = new byte[24];
        serial[0] = 1;
        Encoding.ASCII.GetBytes("L20145000123").CopyTo(serial, 3);
        byte[] table = BitConverter.GetBytes((ushort)512)
            .Concat(Enumerable.Range(0, 512).SelectMany(i => BitConverter.GetBytes(1900 + i * 12))).ToArray();
        byte[] method = new byte[64];
        method[0] = 1;                                   // slit 1 nm
        method[8] = 1;                                   // D2 lamp
        return new Dictionary<string, byte[]>
        {
            { "ST", inst }, { "VV", Encoding.ASCII.GetBytes("123") }, { "SP", serial },
            { "WH", table }, { "AQ", method },
        };
    }

    static Func<Request, byte[]> Pda(Dictionary<string, byte[]> replies, Func<Request, ushort> answerCode = null)
    {
        // Looks the command up under a lock, since tests edit the dictionary between runs. An
        // unknown command gets an empty payload, and answerCode fills the frame's code field, 0
        // when none is given.
        return r =>
        {
            byte[] data;
            lock (replies) replies.TryGetValue(r.Command, out data);
            return Frame(data ?? new byte[0], answerCode == null ? (ushort)0 : answerCode(r));
        };
    }

    static byte[] Status(ushort errorCode)
    {
        // A 68-byte status block with errorCode in its first two bytes and zeros elsewhere.
        byte[] status = new byte[68];
        Array.Copy(BitConverter.GetBytes(errorCode), status, 2);
        return status;
    }

    static byte[] Errors(params ushort[] m20aCodes)
    {
        // An error list: the count as a ushort, then each code as a ushort, so Errors(0x2001) is
        // 01 00 01 20.
        return BitConverter.GetBytes((ushort)m20aCodes.Length).Concat(m20aCodes.SelectMany(c => BitConverter.GetBytes(c))).ToArray();
    }

    // ---- jobs ----

    [Fact]
    public void PdaConnectsWithTheM20ACommandsAndReadsTheDevice()
    {
        using (var pda = new DeviceStandIn(Pda(PdaReplies())))
        using (var connection = new PdaConnection_M20A())
        {
            connection.Address = pda.Address;
            Assert.True(connection.Connect());

            Assert.Equal(new object[] { "SPD-M20A", "1.23", "L20145000123", 1 },
                new object[] { connection.InstInfo.ProductIdLC, connection.RomVersion, connection.InstInfoPC.SerialNumber, connection.Method.SlitWidth });
            // Connect must send the full M20A sequence in this order; only the first 15 requests
            // are compared, since polling may have added more.
            Assert.Equal(new[] { "SA", "ST", "VV", "SP", "WH", "WH", "SS", "AQ", "VI", "VI", "VI", "VI", "AE", "AX", "AB" },
                pda.Requests.Take(15).Select(r => r.Command));
            Assert.All(pda.Requests, r => Assert.Equal(4097, r.DeviceInfo));      // the M20A's model code
            // Requests 4 and 5 are the two WH reads, one for each slit, with payload 0 and then 1.
            Assert.Equal(new[] { 0, 1 }, new[] { pda.Requests[4].Payload.Single(), pda.Requests[5].Payload.Single() }.Select(b => (int)b));   // both slits

            connection.Disconnect();
            Assert.False(connection.Connected);
            // The serving thread sets Closed only after the driver's socket closes, so the flag is
            // polled.
            Assert.True(WaitFor(() => pda.Closed));
            Request[] all = pda.Requests, last = all.Skip(all.Length - 2).ToArray();
            // The last two requests before hang-up put the device back to its defaults.
            Assert.Equal(new[] { "AB", "AE" }, last.Select(r => r.Command));
            Assert.Equal(new byte[] { 1 }, last[0].Payload);                    // no data rate switching
            Assert.Equal(new byte[] { 0, 0 }, last[1].Payload);                 // events enabled again
        }
    }

    [Fact]
    public void CbmConnectsToTheControllerAndReleasesItOnDisconnect()
    {
        var controller = new Controller();
        using (var cbm = new DeviceStandIn(controller.Answer))
        {
            CbmConnection connection = ConnectCbm(cbm);
            try
            {
                string[] texts = cbm.Requests.Select(r => r.Text).ToArray();
                // The handshake releases the channel, asks for the handle, takes the channel again
                // and reads lcnf. through a file open.
                Assert.Equal(new[] { "KFIX.CH -1\r", "D\r", "KSETCBM\r", "KFIX.CH 1\r", "IOR lcnf.\r" }, texts.Take(5));
                Assert.Contains("KBUFEND\r", texts);
                Assert.Contains("lenv.", controller.Written);                  // the environment goes back down
                Assert.True(connection.Connected);

                connection.Disconnect();
                Assert.False(connection.Connected);
                // Disconnect ends with a channel release.
                Assert.Equal("KFIX.CH -1\r", cbm.Requests.Last().Text);
                Assert.True(WaitFor(() => cbm.Closed));
            }
            finally { connection.Dispose(); }
        }
    }

    [Fact]
    public void CbmAutoPurgeRunsALineUntilTheControllerEndsIt()
    {
        var controller = new Controller();
        using (var cbm = new DeviceStandIn(controller.Answer))
        {
            CbmConnection connection = ConnectCbm(cbm);
            try
            {
                var codes = new List<int>();
                connection.CbmErrorEvent += (code, error) => { lock (codes) codes.Add(code); };
                var method = new AutoPurgeMethodData();
                // Only line index 0 is set, with purge time 1; every other line stays unused.
                method.PurgeLine[0] = 1;
                method.PurgeTime[0] = 1;
                connection.AutoPurge.Method = method;

                // DoAutoPurge returns true once the run has started; the KPPURGE command itself is
                // sent later, so it is waited for.
                Assert.True(connection.AutoPurge.DoAutoPurge(true));
                Assert.True(WaitFor(() => cbm.Requests.Any(r => r.Text.StartsWith("KPPURGE="))));
                Assert.Equal(EnumAutoPurgeRunState.Run, connection.AutoPurge.State);
                // The keys stay locked for the whole run.
                Assert.True(connection.KeyLock);
                Assert.Contains(cbm.Requests, r => r.Text.StartsWith("KDPURG.A="));

                // The driver polls lmon., so each Status2 change is seen on its next read.
                controller.Status2 = 1;                                          // line A purging
                Assert.True(WaitFor(() => connection.AutoPurge.Status.LineStatus[0] == EnumAutoPurgeStatus.Purging));
                controller.Status2 = 0;                                          // and done
                Assert.True(WaitFor(() => connection.AutoPurge.State == EnumAutoPurgeRunState.Done));

                Assert.Equal(EnumAutoPurgeStatus.Done, connection.AutoPurge.Status.LineStatus[0]);
                Assert.Equal(100, connection.AutoPurge.Status.LineProgress[0]);
                Assert.True(WaitFor(() => !connection.KeyLock));                  // released just after Done
                Assert.True(WaitFor(() => { lock (codes) return codes.Contains(CbmError.ERRORCODE_AUTOPURGE_FINISHED); }));
                // STARTED must be the first purge event raised.
                Assert.Equal(CbmError.ERRORCODE_AUTOPURGE_STARTED, codes[0]);
            }
            finally { connection.Dispose(); }
        }
    }

    // ---- rules and error paths ----

    [Fact]
    public void CbmAutoPurgeCancelledBeforeAnyLineRanEndsAsCancel()
    {
        var controller = new Controller();
        using (var cbm = new DeviceStandIn(controller.Answer))
        {
            CbmConnection connection = ConnectCbm(cbm);
            try
            {
                var codes = new List<int>();
                connection.CbmErrorEvent += (code, error) => { lock (codes) codes.Add(code); };
                var method = new AutoPurgeMethodData();
                method.PurgeLine[1] = 2;
                method.PurgeTime[1] = 1;
                connection.AutoPurge.Method = method;

                Assert.True(connection.AutoPurge.DoAutoPurge(true));
                Assert.True(WaitFor(() => cbm.Requests.Any(r => r.Text.StartsWith("KPPURGE="))));
                // A second start while the first is running returns false.
                Assert.False(connection.AutoPurge.DoAutoPurge(true));                // one purge at a time
                // The pause gives the run time to get past its start before it is cancelled.
                Thread.Sleep(300);
                connection.AutoPurge.CancelAutoPurge(AutoPurgeLine.ALL_LINE);

                Assert.True(WaitFor(() => connection.AutoPurge.State == EnumAutoPurgeRunState.Cancel));
                Assert.Equal(EnumAutoPurgeStatus.Cancel, connection.AutoPurge.Status.LineStatus[1]);
                Assert.Equal(EnumAutoPurgeStatus.None, connection.AutoPurge.Status.LineStatus[0]);
                // The last KPPURGE clears every line with zeros.
                Assert.Equal("KPPURGE=000000000L\r", cbm.Requests.Last(r => r.Text.StartsWith("KPPURGE=")).Text);
                Assert.True(WaitFor(() => { lock (codes) return codes.Contains(CbmError.ERRORCODE_AUTOPURGE_CANCELED_ALL); }));
                Assert.DoesNotContain(CbmError.ERRORCODE_AUTOPURGE_FINISHED, codes);
                Assert.DoesNotContain(CbmError.ERRORCODE_AUTOPURGE_ABORTED_BYERROR, codes);
            }
            finally { connection.Dispose(); }
        }
    }

    [Fact]
    public void CbmRefusesAControllerThatIsNotACbm20AAndAnUnreachableOne()
    {
        var controller = new Controller { Handle = "LC-2030 Ver1.00" };
        using (var cbm = new DeviceStandIn(controller.Answer))
        using (var connection = new CbmConnection())
        {
            connection.Address = cbm.Address;
            Assert.False(connection.Connect());
            Assert.False(connection.Connected);
            // Any handle that is not a CBM-20A makes Connect fail right after the D query, and the
            // channel is released again.
            Assert.Equal(new[] { "KFIX.CH -1\r", "D\r", "KFIX.CH -1\r" }, cbm.Requests.Select(r => r.Text));
            Assert.True(WaitFor(() => cbm.Closed));
        }

        int port;
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // A port just freed by a stopped listener has nobody answering, so Connect returns false
        // instead of throwing.
        listener.Stop();                                                         // nobody listens there now
        using (var connection = new CbmConnection())
        {
            connection.Address = "127.0.0.1:" + port;
            Assert.False(connection.Connect());
        }
    }

    [Fact]
    public void CbmModulesClaimSlotsByThePumpModeRules()
    {
        using (var cbm = new CbmConnection())
        {
            string[] one = { "U1" }, two = { "U1", "U2" }, three = { "U1", "U2", "U3" };
            // ConnectModule returns the slot a module takes, or -1 when the rules refuse it. The
            // controller takes slot 0, but only once. A BGE pair at port 0 takes PUMP(0) and sets
            // BGE, after which LPGE fails because the mode is no longer ISO. A second BGE pair at
            // port 2 switches to BGEx2, which refuses a single ISO pump and a TGE trio. The
            // sampler gets 9 and RID at port 1 gets DET(1), which UV cannot share. The PDA gets
            // 39.
            Assert.Equal(0, cbm.ConnectModule(EnumComponentID.SYSCON, 0, one));
            Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.SYSCON, 0, one));       // one controller
            Assert.Equal(CNFNO.PUMP(0), cbm.ConnectModule(EnumComponentID.BGE, 0, two));
            Assert.Equal(EnumSolventDeliveryMode.BGE, cbm.SlvMod);
            Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.LPGE, 0, one));         // only while ISO
            Assert.Equal(CNFNO.PUMP(2), cbm.ConnectModule(EnumComponentID.BGE, 2, two));
            Assert.Equal(EnumSolventDeliveryMode.BGEx2, cbm.SlvMod);
            Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.ISO, 3, one));          // refused under BGEx2
            Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.TGE, 0, three));        // pumps taken
            Assert.Equal(9, cbm.ConnectModule(EnumComponentID.SAMPLER, 0, one));
            Assert.Equal(CNFNO.DET(1), cbm.ConnectModule(EnumComponentID.RID, 1, one));
            Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.UV, 1, one));           // same detector slot
            Assert.Equal(39, cbm.ConnectModule(EnumComponentID.PDA, 0, one));

            // The 2ch detector needs the 1ch detector.
            Assert.False(cbm.CheckConfig());
            Assert.Equal(CNFNO.DET(0), cbm.ConnectModule(EnumComponentID.UV, 0, one));
            Assert.True(cbm.CheckConfig());
        }
        using (var cbm = new CbmConnection())
        {
            // On a fresh connection TGE fails away from port 0, while LPGE at port 0 and ISO at
            // port 2 are accepted but still leave CheckConfig false.
            Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.TGE, 1, new[] { "A", "B", "C" }));   // port 0 only
            Assert.Equal(CNFNO.PUMP(0), cbm.ConnectModule(EnumComponentID.LPGE, 0, new[] { "A" }));
            Assert.Equal(EnumSolventDeliveryMode.LPGE, cbm.SlvMod);
            Assert.Equal(CNFNO.PUMP(2), cbm.ConnectModule(EnumComponentID.ISO, 2, new[] { "B" }));
            Assert.False(cbm.CheckConfig());                                     // no controller, and pump 1 missing
        }
    }

    [Fact]
    public void PdaWarningsAreClearedAtOnceAndErrorsAreReportedOnceUntilCleared()
    {
        var replies = PdaReplies();
        // SS carries error code 1, so the polling driver goes on to read the SE list.
        replies["SS"] = Status(1);
        replies["SE"] = Errors(0x2001);                                          // a warning (level 3)
        using (var pda = new DeviceStandIn(Pda(replies)))
        using (var connection = new PdaConnection_M20A())
        {
            var reported = new List<PdaErrorInfo>();
            // Only event code 11 is collected, as a device error report; other codes are ignored.
            connection.ErrorEvent += (code, error) => { if (code == 11) lock (reported) reported.Add(error); };
            connection.Address = pda.Address;
            Assert.True(connection.Connect());

            // A warning is cleared with SX without any user action.
            Assert.True(WaitFor(() => pda.Requests.Any(r => r.Command == "SX")));
            Assert.True(WaitFor(() => { lock (reported) return reported.Count > 0; }));
            // The device code is reported translated, here as 35105 at level 3.
            Assert.Equal(new[] { 35105, 3 }, new[] { (int)reported[0].Code, (int)reported[0].ErrLevel });
            connection.Disconnect();
        }

        replies["SE"] = Errors(0x0013, 0x5002);                                  // an error (level 4) and an info
        using (var pda = new DeviceStandIn(Pda(replies)))
        using (var connection = new PdaConnection_M20A())
        {
            var reported = new List<PdaErrorInfo>();
            connection.ErrorEvent += (code, error) => { if (code == 11) lock (reported) reported.Add(error); };
            connection.Address = pda.Address;
            Assert.True(connection.Connect());
            // The error is already flagged when Connect returns.
            Assert.True(connection.IsError);

            Assert.True(WaitFor(() => pda.Requests.Count(r => r.Command == "SS") >= 6));
            Assert.Equal(1, pda.Requests.Count(r => r.Command == "SE"));         // held until cleared
            Assert.DoesNotContain(pda.Requests, r => r.Command == "SX");
            // Both entries of the list are reported, the info as well as the error.
            Assert.True(WaitFor(() => { lock (reported) return reported.Count == 2; }));
            Assert.Equal(new[] { 35076, 35154 }, reported.Select(e => (int)e.Code));

            Assert.True(connection.ClearError());                                // the device still reports it
            // After ClearError the device still answers with the same list, so SE is read a second
            // time and both entries are reported again, four in all.
            Assert.True(WaitFor(() => pda.Requests.Count(r => r.Command == "SE") == 2));
            Assert.True(WaitFor(() => { lock (reported) return reported.Count == 4; }));
            connection.Disconnect();
        }
    }

    [Fact]
    public void PdaRefusesADeviceThatAnswersWithAnErrorAndDropsALostLink()
    {
        // Only ST gets the nonzero answer code 0xFFF0, and Connect stops right after it.
        using (var pda = new DeviceStandIn(Pda(PdaReplies(), r => r.Command == "ST" ? (ushort)0xFFF0 : (ushort)0)))
        using (var connection = new PdaConnection_M20A())
        {
            connection.Address = pda.Address;
            Assert.False(connection.Connect());
            Assert.Equal(new[] { "SA", "ST" }, pda.Requests.Select(r => r.Command));
            Assert.True(WaitFor(() => pda.Closed));
        }

        // Setting hangUp makes every later request shut the socket, so the driver's polling finds
        // the link gone, raises CommErrorEvent and drops the connection.
        bool hangUp = false;
        Func<Request, byte[]> answer = Pda(PdaReplies());
        using (var pda = new DeviceStandIn(r => hangUp ? null : answer(r)))
        using (var connection = new PdaConnection_M20A())
        {
            var commErrors = new List<int>();
            connection.CommErrorEvent += code => { lock (commErrors) commErrors.Add(code); };
            connection.Address = pda.Address;
            Assert.True(connection.Connect());

            hangUp = true;
            Assert.True(WaitFor(() => { lock (commErrors) return commErrors.Count > 0; }));
            Assert.True(WaitFor(() => !connection.Connected));
        }
    }

    [Fact]
    public void M20ASpectraAndErrorsUseTheM20ARecordLayouts()
    {
        var replies = PdaReplies();
        // Two records of 2056 bytes each, after a ushort count of 2. Each record holds a time int
        // (1000, then 2000), four zero bytes, and 512 data ints s*10000+i, so Data[511] is 511 for
        // the first record and 10511 for the second.
        replies["AD"] = BitConverter.GetBytes((ushort)2)
            .Concat(Enumerable.Range(0, 2).SelectMany(s => BitConverter.GetBytes(1000 * (s + 1)).Concat(new byte[4])
                .Concat(Enumerable.Range(0, 512).SelectMany(i => BitConverter.GetBytes(s * 10000 + i))))).ToArray();
        replies["SE"] = BitConverter.GetBytes((ushort)9).Concat(new byte[18]).ToArray();     // more than 8: none
        using (var pda = new DeviceStandIn(Pda(replies)))
        {
            PDADevice device = new PDADevice();
            device.M20AMode = true;
            // PDADevice is opened directly over WSAProtNET in M20A mode, with no connection class
            // in between.
            Assert.Equal(0, device.Open(pda.Address, new WSAProtNET()));
            var command = new PDACommand_M20A(device);

            PdaSpectrumBuffer buffer = new PdaSpectrumBuffer();
            Assert.Equal(0, command.GetSpectrum(2, buffer));                     // 512 elements, 2056 bytes each
            Assert.Equal(new[] { 2, 1000, 2000, 511, 10511 },
                new[] { buffer.DataNum, buffer.Spectrum[0].Time, buffer.Spectrum[1].Time, buffer.Spectrum[0].Data[511], buffer.Spectrum[1].Data[511] });
            // Six exceeds the limit, so the call is refused before anything is sent, and the
            // server sees only AD and SE.
            Assert.Equal(CRError.E_INVALIDARG, command.GetSpectrum(6, buffer));  // at most five at a time

            PdaErrorInfo[] errors;
            Assert.Equal(0, command.GetError(out errors));
            Assert.Empty(errors);
            device.Close();

            Assert.Equal(new[] { "AD", "SE" }, pda.Requests.Select(r => r.Command));
            // The AD payload is the requested count as a little-endian ushort.
            Assert.Equal(new byte[] { 2, 0 }, pda.Requests[0].Payload);
        }
    }

    [Fact]
    public void LampEnergyCheckReadsTheEnergyOfTheResampledSpectrum()
    {
        // A smooth rise from 21000 to 31000 with flat ends, sampled at uneven wavelengths: the
        // resampling spline gives it back exactly, 22871.8 (22872) at 24100, the top of the D2 window.
        int[] wave = { 21000, 25000, 26000, 28000, 31000 };
        var table = new PdaEleToWaveTable(wave.Length);
        wave.CopyTo(table.Wave, 0);
        // A smoothstep over t=(w-21000)/10000, scaled by 100000 and rounded, so the five samples
        // are 0, 35200, 50000, 78400 and 100000.
        int[] data = wave.Select(w => { double t = (w - 21000) / 10000.0; return (int)Math.Round(100000 * (3 * t * t - 2 * t * t * t)); }).ToArray();

        // Arguments for JudgeLampEnergy. The last one is the out result, which Invoke writes back
        // into args[5].
        object[] args = { 1, data, table, 0, 0, null };
        // PDASysChk is reached by name through reflection, and GetType throws if it is missing;
        // JudgeLampEnergy is invoked with a null target, so it is static.
        Type judge = typeof(PdaConnection_M20A).Assembly.GetType("Calvetix.LCDriver.CBM20A.CbmNet.PDASysChk", true);
        Assert.Equal(0, judge.GetMethod("JudgeLampEnergy").Invoke(null, args));
        Assert.Equal(22872, ((PdaLampEnergyCheckResult)args[5]).Energy);
    }
}
