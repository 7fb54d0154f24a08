/*
 * Drives the driver's controller link end to end over a real loopback TCP socket, with
 * ControllerStandIn playing the controller for one connection and recording every frame it
 * receives. Each test gives ControllerStandIn a function that maps a request payload to a reply
 * frame, opens a CBMDevice on its address through Connect, and drives CBMCommand or CBMFile. It
 * then checks both the results and the exact bytes that went out. Frame and Reply build replies in
 * the same 8-byte-header framing the requests use. The later tests cover the helpers the jobs rest
 * on: report line parsing, detector and status log buffers, float value text and the RSA
 * connection key, which is checked against a key computed independently with BigInteger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.ConnectionKeyCreator;
using Xunit;

public class LCDriverCbmNetTests
{
    // ---- a plain stand-in of the system controller on 127.0.0.1 (ephemeral port). It speaks the
    //      framing CBMDevice defines: an 8-byte header (device info, command or answer code,
    //      payload length, little-endian), then the payload. ----

    sealed class ControllerStandIn : IDisposable
    {
        /// <summary>
        /// Port 0 makes the OS pick a free port; Address reads the chosen one back from
        /// LocalEndpoint, which only holds it once Start has run in the constructor.
        /// </summary>
        readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        readonly Func<byte[], byte[]> _answer;     // payload -> reply frame; null: stay silent; empty: hang up
        /// <summary>
        /// Every received frame, header and payload together, in arrival order; guarded by a lock
        /// because Serve appends from its own thread while the test reads.
        /// </summary>
        readonly List<byte[]> _frames = new List<byte[]>();

        public ControllerStandIn(Func<byte[], byte[]> answer)
        {
            _answer = answer;
            _listener.Start();
            // A background thread, so a Serve still blocked in Accept or Read cannot keep the test
            // process from exiting.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>The controller address as the code's setting holds it: "host:port".</summary>
        public string Address { get { return "127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port; } }
        /// <summary>
        /// Takes a snapshot under the lock so the test can enumerate while Serve may still be
        /// appending.
        /// </summary>
        public byte[][] Frames { get { lock (_frames) return _frames.ToArray(); } }
        /// <summary>
        /// Strips the 8-byte header and reads the rest as text, so a command frame yields e.g.
        /// "GSTEP\r".
        /// </summary>
        public string[] Requests { get { return Frames.Select(f => Ascii(f.Skip(8).ToArray())).ToArray(); } }

        /// <summary>
        /// Accepts a single client only: once that connection ends the thread returns, and later
        /// connects to this address are never accepted.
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
                        // A null header or payload means the peer closed mid-frame, which ends the
                        // loop; the payload length is the int in header bytes 4 to 7.
                        byte[] head = ReadExactly(stream, 8);
                        byte[] payload = head == null ? null : ReadExactly(stream, BitConverter.ToInt32(head, 4));
                        if (payload == null) return;
                        lock (_frames) _frames.Add(head.Concat(payload).ToArray());
                        // The frame is recorded before the answer is asked for, so Requests also
                        // lists requests that got no reply or a hang-up; an answer that throws
                        // ends the connection through the catch below.
                        byte[] reply = _answer(payload);
                        if (reply == null) continue;
                        // Shutting down both directions makes the driver's next read see end of
                        // stream instead of waiting.
                        if (reply.Length == 0) { client.Client.Shutdown(SocketShutdown.Both); return; }
                        stream.Write(reply, 0, reply.Length);
                    }
                }
            }
            catch (Exception) { }   // the test is over and the listener stopped
        }

        static byte[] ReadExactly(NetworkStream stream, int count)
        {
            byte[] buf = new byte[count];
            // Stream.Read may return fewer bytes than asked, so the loop reads until count bytes
            // have arrived; a 0 return is end of stream and yields null.
            for (int got = 0, n; got < count; got += n)
            {
                if ((n = stream.Read(buf, got, count - got)) == 0) return null;
            }
            return buf;
        }

        /// <summary>
        /// Stopping the listener makes a pending AcceptTcpClient throw, which Serve swallows.
        /// </summary>
        public void Dispose() { _listener.Stop(); }
    }

    static string Ascii(byte[] b) { return Encoding.ASCII.GetString(b); }

    /// <summary>
    /// Builds the header the requests also use: ushort 1, the answer code (0 for a normal reply),
    /// the payload length as uint, then the payload; a 4-byte payload makes a 12-byte frame.
    /// </summary>
    static byte[] Frame(byte[] payload, ushort answer = 0)
    {
        return BitConverter.GetBytes((ushort)1).Concat(BitConverter.GetBytes(answer))
            .Concat(BitConverter.GetBytes((uint)payload.Length)).Concat(payload).ToArray();
    }

    /// <summary>A command reply: the request's letter, a blank, the status digit, the data, CR.</summary>
    static byte[] Reply(byte[] request, char status, string data = "")
    {
        // For a request "GSTEP\r" with status '0' and data "0001AH" this gives the payload "G
        // 00001AH\r".
        return Frame(Encoding.ASCII.GetBytes((char)request[0] + " " + status + data + "\r"));
    }

    /// <summary>
    /// Fails the test at once if Open does not return 0, so the later asserts only run on a live
    /// link.
    /// </summary>
    static CBMDevice Connect(ControllerStandIn cbm)
    {
        CBMDevice device = new CBMDevice();
        Assert.Equal(0, device.Open(cbm.Address, new WSAProtNET()));
        return device;
    }

    // ---- jobs ----

    [Fact]
    public void CommandsGoOutFramedAndRepliesAreParsedAsTheControllerSpeaks()
    {
        // Keys are the exact request texts (letter, name, optional =value, CR), values the data
        // sent back; the final check expects the keys in the order they were added, which is the
        // order of the calls below.
        var replies = new Dictionary<string, string>
        {
            { "KLMONLVL=040400000L\r", "" },        // 3.0f sent as its IEEE bits
            { "KSLVMOD=0FFFFH\r", "" },              // an int keeps its low 16 bits
            { "GSLOOP.V\r", "042C80000L" },          // 100.0f
            { "GSTEP\r", "0001AH" },                 // 26
            { "GVER\r", "\"CBM-20A\"" },
        };
        // Looking replies up by request text makes any unexpected request throw inside Serve,
        // which ends the connection and fails the commands after it.
        using (var cbm = new ControllerStandIn(p => Reply(p, '0', replies[Ascii(p)])))
        {
            CBMDevice device = Connect(cbm);
            CBMCommand command = new CBMCommand(device);
            float f; int i; string s;

            // The int literal 3 binds to the float Set, so it goes out as 3.0f's value text;
            // SetInt uses the H form, Get and GetInt send G, and the string Get returns the text
            // without its quotes.
            Assert.Equal(0, command.Set("LMONLVL", 3));
            Assert.Equal(0, command.SetInt("SLVMOD", -1));
            Assert.Equal(0, command.Get("SLOOP.V", out f));
            Assert.Equal(0, command.GetInt("STEP", out i));
            Assert.Equal(0, command.Get("VER", out s));

            Assert.Equal(new object[] { 100.0f, 26, "CBM-20A" }, new object[] { f, i, s });
            Assert.Equal(replies.Keys.ToArray(), cbm.Requests);
            byte[] first = cbm.Frames[0];
            // Header of the first request: device info 1, code 1 and the payload length, 20 bytes
            // for "KLMONLVL=040400000L\r".
            Assert.Equal(new[] { 1, 1, "KLMONLVL=040400000L\r".Length },
                new[] { (int)BitConverter.ToUInt16(first, 0), BitConverter.ToUInt16(first, 2), BitConverter.ToInt32(first, 4) });
            device.Close();
        }
    }

    [Fact]
    public void ConnectsAndReadsTheMonitorFileOverTcp()
    {
        // 1615 bytes, what the driver reads in total: 1020 in the first read and 595 in the
        // second, as the frame checks below show.
        byte[] lmonFile = new byte[1615];
        Array.Copy(BitConverter.GetBytes(0x00040001u), 0, lmonFile, 587, 4);   // STATUS1
        Array.Copy(BitConverter.GetBytes(0x00000002u), 0, lmonFile, 1199, 4);  // STATUS4, in the second chunk
        // How much of lmonFile the read replies have handed out, so the second read continues at
        // byte 1020.
        int offset = 0;
        Func<byte[], byte[]> controller = p =>
        {
            // Payloads not starting with 0x49 are treated as commands and answered with status
            // '0'; only "D\r", which GetHandleID sends, gets data back.
            if (p[0] != 0x49) return Reply(p, '0', Ascii(p) == "D\r" ? "CBM20A Ver2.00" : "");
            // For file packets the second byte picks the operation; in the read and close requests
            // the third byte carries the handle.
            switch ((char)p[1])
            {
                case 'O': return Frame(new byte[] { 0x49, 0x4F, 0x30, 0, 7 });           // handle 7
                case 'R':
                    // The requested count is the little-endian ushort in bytes 3 and 4, capped by
                    // what is left: 0x03FC asks for 1020 at offset 0, then 0x0253 takes the last
                    // 595.
                    int n = Math.Min(p[3] | p[4] << 8, lmonFile.Length - offset);
                    byte[] data = new byte[] { 0x49, 0x52, 0x30, 0 }.Concat(lmonFile.Skip(offset).Take(n)).ToArray();
                    offset += n;
                    return Frame(data);
                // Any other file operation, such as the close, gets a success packet that echoes
                // its operation byte.
                default: return Frame(new byte[] { 0x49, p[1], 0x30, 0 });
            }
        };
        using (var cbm = new ControllerStandIn(controller))
        {
            CBMDevice device = Connect(cbm);
            CBMCommand command = new CBMCommand(device);
            CBMFile file = new CBMFile(device);
            LMON lmon = new LMON();
            string handle;

            Assert.Equal(0, command.Exec("FIX.CH -1"));
            Assert.Equal(0, command.GetHandleID(out handle));
            // Read asks for the whole LMON buffer and splits it into reads of at most 1020 bytes,
            // as frames 3 and 4 show.
            Assert.Equal(0, file.Open("lmon.", 'R'));
            Assert.Equal(0, file.Read(lmon.Buffer, lmon.Buffer.Length));
            Assert.Equal(0, file.Close());
            Assert.Equal(0, device.Close());

            Assert.Equal("CBM20A Ver2.00", handle);
            // STATUS1 lies at offset 587 in the first chunk and STATUS4 at 1199 in the second, so
            // both values are right only if the chunks are placed back to back in lmon.Buffer.
            Assert.Equal(new[] { 0x00040001u, 2u }, new[] { lmon.STATUS1, lmon.STATUS4 });
            byte[][] frames = cbm.Frames;
            // Only the first three requests are text; the reads and the close are binary and are
            // checked byte by byte.
            Assert.Equal(new[] { "KFIX.CH -1\r", "D\r", "IOR lmon.\r" }, cbm.Requests.Take(3));
            Assert.Equal(new byte[] { 0x49, 0x52, 7, 0xFC, 0x03 }, frames[3].Skip(8));        // 1020 bytes
            Assert.Equal(new byte[] { 0x49, 0x52, 7, 0x53, 0x02 }, frames[4].Skip(8));        // the other 595
            // The close carries only the handle 7 that the open reply assigned.
            Assert.Equal(new byte[] { 0x49, 0x43, 7 }, frames[5].Skip(8));
            // Closing the device clears Opened.
            Assert.False(device.Opened);
        }
    }

    // The connection key is "serial/creator" raised to the private exponent (RSA with the key
    // pair's private half); the driver reads it as PCKEY$ and undoes it with the public key that
    // the optional settings hold. The stand-in makes it with the framework's RSA key and BigInteger.
    [Fact]
    public void ConnectionKeyFromTheControllerIsCheckedWithTheConfiguredPublicKey()
    {
        // A fresh 1024-bit key pair per run: its private half makes the key the controller sends,
        // its public half is what the settings are given.
        using (var rsa = new RSACryptoServiceProvider(1024))
        {
            string pckey = SignWithFramework(rsa.ExportParameters(true), "L20455100123/KeyTool 1.0");
            // Every command gets the key back in double quotes, as string values arrive.
            using (var cbm = new ControllerStandIn(p => Reply(p, '0', "\"" + pckey + "\"")))
            {
                CBMDevice device = Connect(cbm);
                string fromDevice, message;
                Assert.Equal(0, new CBMCommand(device).MonitText("PCKEY$", out fromDevice));
                device.Close();

                WithConnectionKey(rsa.ToXmlString(false), () =>
                {
                    // Opening the key with the public key gives serial and creator; the serial
                    // matches, so the check passes with an empty message.
                    Assert.True(RSAKeyEncryptorWrapper.CheckConnectionKey(fromDevice, "L20455100123", out message));
                    Assert.Equal("", message);
                    // Same key, other expected serial: the check fails and the message still names
                    // the serial and creator read from the key.
                    Assert.False(RSAKeyEncryptorWrapper.CheckConnectionKey(fromDevice, "L20455100999", out message));
                    Assert.EndsWith(":Serial=L20455100123, Creator=KeyTool 1.0", message);
                });
                // MonitText sends the name after the letter M.
                Assert.Equal(new[] { "MPCKEY$\r" }, cbm.Requests);
            }
        }
    }

    /// <summary>
    /// Treats the UTF-8 text as one big-endian number m and computes m^D mod N; ToByteArray gives
    /// little-endian bytes with a possible sign byte, so they are reversed and leading zero bytes
    /// dropped before Base64.
    /// </summary>
    static string SignWithFramework(RSAParameters key, string text)
    {
        BigInteger m = Unsigned(Encoding.UTF8.GetBytes(text));
        byte[] le = BigInteger.ModPow(m, Unsigned(key.D), Unsigned(key.Modulus)).ToByteArray();
        return Convert.ToBase64String(Enumerable.Reverse(le).SkipWhile(b => b == 0).ToArray());
    }

    /// <summary>
    /// Reverses big-endian bytes into the little-endian order BigInteger reads and appends a zero
    /// byte so the top bit is never taken as a sign: {0x80} alone would read as -128, {0x80, 0x00}
    /// reads as 128.
    /// </summary>
    static BigInteger Unsigned(byte[] bigEndian) { return new BigInteger(Enumerable.Reverse(bigEndian).Concat(new byte[] { 0 }).ToArray()); }

    static void WithConnectionKey(string publicKeyXml, Action action)
    {
        // The connection key lives in a process-wide settings object; both tests that change it
        // are in this class, which xUnit runs one test at a time.
        var settings = (OptionalSettingsType)OptionalSettings.Settings;
        string old = settings.ConnectionKey;
        settings.ConnectionKey = publicKeyXml;
        // The finally restores the old key even when an assertion inside throws, so no later test
        // sees the swapped value.
        try { action(); } finally { settings.ConnectionKey = old; }
    }

    // ---- error paths: no answer, bad answer, disconnect ----

    [Fact]
    public void NoAnswerTimesOutClosesTheLinkAndReportsTheFault()
    {
        // Answering null leaves every request unanswered, so the command can only end by timing
        // out.
        using (var cbm = new ControllerStandIn(p => null))
        {
            CBMDevice device = Connect(cbm);
            int reported = 0;
            var raised = new ManualResetEvent(false);
            // The event may be raised on another thread, so the handler signals an event the test
            // waits on for up to 5 seconds.
            device.CommErrorEvent += code => { reported = code; raised.Set(); };

            // A timed-out exchange returns E_ABORT and closes the link, whereas the bad-answer
            // cases below keep it open.
            Assert.Equal(CRError.E_ABORT, new CBMCommand(device).Exec("FIX.CH -1"));
            Assert.False(device.Opened);
            Assert.True(raised.WaitOne(5000));
            Assert.NotEqual(0, reported);
        }
    }

    [Fact]
    public void NoControllerAtTheAddressFailsTheFirstExchangeAndLeavesNoLink()
    {
        // Binding port 0 and stopping at once yields a local port with nothing listening, so the
        // connect is refused.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string address = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        CBMDevice device = new CBMDevice();

        // Where the socket layer reports a refused connect as writable (Mono on Linux), Open
        // succeeds and the first command finds the socket unconnected.
        int open = device.Open(address, new WSAProtNET());
        // Whether the failure shows in Open or in the first Exec, the combined result must be
        // non-zero and no link left open.
        int result = open == 0 ? new CBMCommand(device).Exec("SETCBM") : open;

        Assert.NotEqual(0, result);
        Assert.False(device.Opened);
    }

    /// <summary>
    /// Every request is answered with the given header answer code and payload; each case must fail
    /// the command while the link stays open.
    /// </summary>
    [Theory]
    [InlineData(0x8001, "K 0\r", -2147219668)]   // controller rejects the function
    [InlineData(0x8002, "K 0\r", -2147219710)]   // controller rejects the value
    [InlineData(0x1234, "K 0\r", CRError.E_UNEXPECTED)]  // unknown answer code
    [InlineData(0, "K\r", CRError.E_UNEXPECTED)]        // an execute reply is exactly 4 bytes
    public void BadAnswersFailTheCommandButKeepTheLink(int answerCode, string reply, int expected)
    {
        // The answer code goes into header bytes 2 and 3 through Frame.
        using (var cbm = new ControllerStandIn(p => Frame(Encoding.ASCII.GetBytes(reply), (ushort)answerCode)))
        {
            CBMDevice device = Connect(cbm);

            Assert.Equal(expected, new CBMCommand(device).Exec("SETCBM"));
            Assert.True(device.Opened);
            device.Close();
        }
    }

    [Theory]
    [InlineData("042C80000", CRError.E_UNEXPECTED)]    // a float reply must end in 'L'
    [InlineData("042c80000L", CRError.E_UNEXPECTED)]   // hex digits are upper case only
    [InlineData("042C80000L", 0)]
    public void MalformedValueRepliesAreCommunicationErrors(string data, int expected)
    {
        using (var cbm = new ControllerStandIn(p => Reply(p, '0', data)))
        {
            CBMDevice device = Connect(cbm);
            float value;

            Assert.Equal(expected, new CBMCommand(device).Get("SLOOP.V", out value));
            // On failure the out value is 0.0f; only the valid text yields 100.0f.
            Assert.Equal(expected == 0 ? 100.0f : 0.0f, value);
            device.Close();
        }
    }

    [Fact]
    public void ControllerHangingUpFailsTheCommands()
    {
        // The empty reply makes the listener shut the socket after the first request.
        using (var cbm = new ControllerStandIn(p => new byte[0]))
        {
            CBMDevice device = Connect(cbm);
            CBMCommand command = new CBMCommand(device);
            string handle;

            // GetHandleID sees the connection end, returns E_UNEXPECTED and leaves handle null.
            Assert.Equal(CRError.E_UNEXPECTED, command.GetHandleID(out handle));
            Assert.Null(handle);
            // The next Exec fails too, as the peer has closed the connection.
            Assert.NotEqual(0, command.Exec("SETCBM"));
            device.Close();
        }
    }

    // ---- rules the jobs rest on ----

    [Theory]
    [InlineData('0', 0)]
    [InlineData('2', CRError.E_INVALIDARG)]
    [InlineData('4', -2147219668)]
    [InlineData('8', -2147219668)]
    [InlineData('1', -2147219669)]
    public void TheStatusDigitOfAReplyDecidesTheResult(char status, int expected)
    {
        // Reply puts the status digit right after the blank with no data: '0' is success, '2' maps
        // to E_INVALIDARG, '4' and '8' share one code and '1' has its own.
        using (var cbm = new ControllerStandIn(p => Reply(p, status)))
        {
            CBMDevice device = Connect(cbm);

            Assert.Equal(expected, new CBMCommand(device).Exec("SETCBM"));
            device.Close();
        }
    }

    [Fact]
    public void ASettingTheControllerCallsInvalidIsSentOnceMore()
    {
        using (var cbm = new ControllerStandIn(p => Reply(p, '2')))
        {
            CBMDevice device = Connect(cbm);

            // A status '2' reply makes Set send the same request a second time before returning
            // E_INVALIDARG; a string value goes out in double quotes.
            Assert.Equal(CRError.E_INVALIDARG, new CBMCommand(device).Set("NAME", "A"));
            Assert.Equal(new[] { "KNAME=\"A\"\r", "KNAME=\"A\"\r" }, cbm.Requests);
            device.Close();
        }
    }

    [Fact]
    public void RequestsLongerThanTheBufferAreRefusedUnsent()
    {
        using (var cbm = new ControllerStandIn(p => Reply(p, '0')))
        {
            CBMDevice device = Connect(cbm);
            CBMCommand command = new CBMCommand(device);
            float f;

            // With K in front and CR behind, 254 characters make a 256-byte request and are sent,
            // while 255 would make 257 and are refused before sending.
            Assert.Equal(CRError.E_INVALIDARG, command.Exec(new string('X', 255)));
            // Get has a lower limit: a 63-character name is already refused.
            Assert.Equal(CRError.E_INVALIDARG, command.Get(new string('X', 63), out f));
            Assert.Equal(0, command.Exec(new string('X', 254)));
            // Only the 254-character request reached the listener.
            Assert.Single(cbm.Requests);
            device.Close();
        }
    }

    [Fact]
    public void ALinkIsOpenedOnceAndUnopenedOnesRefuseTraffic()
    {
        using (var cbm = new ControllerStandIn(p => Reply(p, '0')))
        {
            CBMDevice device = new CBMDevice();
            int actual;

            // Before Open every traffic call is refused.
            Assert.Equal(CRError.E_UNEXPECTED, device.Write(new byte[1], 0, 1, out actual));
            Assert.Equal(CRError.E_INVALIDARG, new CBMCommand(device).Exec("SETCBM"));   // no packet fits a closed link
            Assert.Equal(0, device.Open(cbm.Address, new WSAProtNET()));
            // A second Open on an open device is refused instead of replacing the link.
            Assert.Equal(CRError.E_UNEXPECTED, device.Open(cbm.Address, new WSAProtNET()));
            Assert.Equal(0, device.Close());
            // Open and Close exchange no frames.
            Assert.Empty(cbm.Requests);
        }
    }

    [Theory]
    [InlineData(0x41, -2147219647)]
    [InlineData(0x34, CRError.E_INVALIDARG)]
    [InlineData(0x99, CRError.E_UNEXPECTED)]
    public void AFileOpenWithADetailCodeFailsAndLeavesNoHandle(int detail, int expected)
    {
        // The open reply carries a non-zero detail in its fourth byte while the status byte stays
        // 0x30 and a handle is still given.
        using (var cbm = new ControllerStandIn(p => Frame(new byte[] { 0x49, 0x4F, 0x30, (byte)detail, 3 })))
        {
            CBMDevice device = Connect(cbm);
            CBMFile file = new CBMFile(device);

            // Each known detail maps to its own result and an unknown one to E_UNEXPECTED; the
            // handle is not kept either way.
            Assert.Equal(expected, file.Open("lcnf.", 'R'));
            Assert.False(file.Opened);
            device.Close();
        }
    }

    [Fact]
    public void ReportFileLinesAreSplitIntoTheirColumns()
    {
        // Builds one 60-character report line: key in 20, date in 14, status in 4, then two values
        // right-aligned in 14 and 8.
        Func<string, string, string, string, string, string> line = (key, date, status, v1, v2) =>
            key.PadRight(20) + date.PadRight(14) + status.PadRight(4) + v1.PadLeft(14) + v2.PadLeft(8);
        // A serial line, a normal entry and an error log line whose first 38 characters (20 + 14 +
        // 4) hold key, date and status and whose last 22 hold the message.
        string[] lines =
        {
            line("SERIAL NUMBER", "", "", "L20455100123", ""),
            line("LEAK SENSOR", "201506031405", "NG", "3", "1"),     // an entry of the report's string table
            line("ERROR LOG No.3", "T1234", "", "", "").Substring(0, 38) + "LEAK DETECTED".PadRight(22),
        };
        // The 4-byte header is followed by the 60-character lines back to back.
        byte[] file = new byte[] { 0, 0, 0, 9 }.Concat(Encoding.ASCII.GetBytes(string.Concat(lines))).ToArray();

        LVPR lvpr = LVPR.FromByteArray(file);
        var items = Enumerable.Range(0, lvpr.Count).Select(i =>
        {
            VPReport.VPReportItem item;
            // ParseLine returns the kind of line, chosen from its key, and fills the item.
            int type = VPReport.ParseLine(lvpr.GetLine(i), out item);
            return new { type, item };
        }).ToArray();

        Assert.Equal(3, lvpr.Count);     // the header claims 9; only 3 lines are there
        Assert.Equal(new[] { VPReport.DESCTYPE_SERIALNUMBER, VPReport.DESCTYPE_NORMAL, VPReport.DESCTYPE_ELOG }, items.Select(x => x.type));
        Assert.Equal("L20455100123", items[0].item.Value);
        // The upper-case key is shown by its string-table name, the 12-digit date field is
        // reformatted as month/day/year and hours:minutes, and status NG reads as (Fail).
        Assert.Equal(new[] { "Leak sensor", "06/03/2015 14:05", "(Fail)", "3", "1" },
            new[] { items[1].item.Name, items[1].item.Date, items[1].item.Result, items[1].item.Value, items[1].item.Criterion });
        // For an error log the number after "No." becomes the name, "(h)" is added to the date
        // field and the message becomes the value.
        Assert.Equal(new[] { "3", "T1234(h)", "LEAK DETECTED" }, new[] { items[2].item.Name, items[2].item.Date, items[2].item.Value });
    }

    [Fact]
    public void PointsQueuedBeforeASamplingRateChangeStillReachTheReader()
    {
        // A detector's line buffer: factor 1.0, start at a 100 period, three points, a rate
        // change to 200, two more points (each data byte adds 1 to the running value).
        byte[] stream = new byte[] { 0xC5 }.Concat(BitConverter.GetBytes(1.0f)).Concat(BitConverter.GetBytes(1.0f))
            .Concat(new byte[] { 0xC1, 100, 0, 0, 0, 1, 1, 1, 0xC4, 200, 0, 1, 1 }).ToArray();
        // The bytes are copied into the LBUF's own buffer and Update is told how many are valid.
        var lbuf = new LBUF();
        Array.Copy(stream, lbuf.Buffer, stream.Length);
        lbuf.Update(stream.Length);
        var buffer = new ADBuf();

        Assert.True(buffer.SetData(lbuf));
        double[] time, data;
        bool end;
        // With a period of 100 the points are 0.1 apart (0, 0.1, 0.2); after the change to 200
        // they step by 0.2 from the last one, giving 0.4 and 0.6.
        buffer.GetTraceData(out time, out data, out end);

        Assert.Equal(new[] { 1.0, 2.0, 3.0, 4.0, 5.0 }, data);
        // Rounded to 3 places because summed steps such as 0.1 + 0.1 are not exact in double.
        Assert.Equal(new[] { 0.0, 0.1, 0.2, 0.4, 0.6 }, time.Select(t => Math.Round(t, 3)));
    }

    [Fact]
    public void TheRecordAfterAStatusLogStopRecordIsReadNotSkipped()
    {
        // Three 40-byte status log records: a run's stop, the next run's start (first RT 5,
        // A pressure 12.0 MPa) and its next point (12.3 MPa).
        var lbuf = new LBufSt();
        // Record 0 at offset 0 carries the stop flag, record 1 at 40 the start flag with the first
        // RT in its low bits, and record 2 at 80 only a value.
        BitConverter.GetBytes((ushort)0x8000).CopyTo(lbuf.Buffer, 0);
        BitConverter.GetBytes((ushort)0xC005).CopyTo(lbuf.Buffer, 40);
        // The A pressure at offset 2 of a record is in tenths: 120 reads as 12.0 and 123 as 12.3.
        BitConverter.GetBytes((ushort)120).CopyTo(lbuf.Buffer, 40 + 2);
        BitConverter.GetBytes((ushort)123).CopyTo(lbuf.Buffer, 80 + 2);
        // Three records of 40 bytes are valid.
        lbuf.Update(120);
        var buffer = new ADBufSt();

        Assert.True(buffer.SetData(lbuf));
        double[] time, data;
        bool end;
        buffer.GetADBuf(LBufSt.INDEX_STLOG_APRESS).GetTraceData(out time, out data, out end);

        // The 5 from the start record reads back as 500.
        Assert.Equal(500, lbuf.FirstRT);
        // Both points of the run after the stop arrive, so the start record was read and not
        // skipped.
        Assert.Equal(new[] { 12.0, 12.3 }, data.Select(v => Math.Round(v, 3)));
    }

    [Fact]
    public void ValueTextIsTheFloatsBitsInHex()
    {
        float value;

        // 1.0f has the bits 0x3F800000; the text is a leading 0, the eight upper-case hex digits
        // and L.
        Assert.Equal("03F800000L", CBMCommand.MakeValueText(1.0f));
        Assert.Equal(0, CBMCommand.ParseText(CBMCommand.MakeValueText(-2.5f), out value));
        Assert.Equal(-2.5f, value);
        // Nine characters is the wrong length and gives E_INVALIDARG; the right length with a
        // non-hex digit gives E_UNEXPECTED.
        Assert.Equal(CRError.E_INVALIDARG, CBMCommand.ParseText("3F800000L", out value));
        Assert.Equal(CRError.E_UNEXPECTED, CBMCommand.ParseText("03F80000XL", out value));
    }

    [Fact]
    public void ConnectionKeysTheCodeMakesOpenWithTheFrameworksPublicKeyOperation()
    {
        using (var rsa = new RSACryptoServiceProvider(1024))
        {
            string error;
            // Made with the full key pair's XML and opened below with only the public exponent and
            // modulus.
            string key = RSAKeyEncryptor.CreateConnectionKey("L20455100123", "KeyTool 1.0", "", rsa.ToXmlString(true), out error);
            RSAParameters pub = rsa.ExportParameters(false);
            // Raising the key to e mod N undoes it; the little-endian result is reversed and
            // stripped of leading zeros as in SignWithFramework.
            byte[] le = BigInteger.ModPow(Unsigned(Convert.FromBase64String(key)), Unsigned(pub.Exponent), Unsigned(pub.Modulus)).ToByteArray();

            Assert.Equal("", error);
            Assert.Equal("L20455100123/KeyTool 1.0", Encoding.UTF8.GetString(Enumerable.Reverse(le).SkipWhile(b => b == 0).ToArray()));
            // A 40-character serial is refused: the result is empty and an error text is set.
            Assert.Equal("", RSAKeyEncryptor.CreateConnectionKey(new string('1', 40), "KeyTool 1.0", "", rsa.ToXmlString(true), out error));
            Assert.NotEqual("", error);
        }
    }

    [Fact]
    public void AKeyThatCannotBeOpenedOrNoConfiguredKeyFailsTheCheck()
    {
        string serial, creator, message;

        // Text that is not Base64 gives an empty result, an empty serial and the creator
        // "Unknown".
        Assert.Equal("", RSAKeyEncryptor.DecryptConnectionKey("not base64!", "<RSAKeyValue/>", out serial, out creator));
        Assert.Equal(new[] { "", "Unknown" }, new[] { serial, creator });
        // With no public key configured the check fails and the message shows a blank serial and
        // creator.
        WithConnectionKey("", () =>
        {
            Assert.False(RSAKeyEncryptorWrapper.CheckConnectionKey("abc", "L20455100123", out message));
            Assert.EndsWith(":Serial= , Creator= ", message);
        });
    }
}
