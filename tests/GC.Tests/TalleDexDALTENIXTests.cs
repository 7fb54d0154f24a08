/*
 * Tests the DALTENIX stack of a GC-Z instrument at several levels. GCStandIn is a TCP server that
 * carries the GC-Z framing. The scripted ICDeviceNET and ICRComm classes record each request and
 * return fixed replies, so tests can compare the exact request text and the decoded results.
 * Further tests check error mapping when a device fails to open, the command-ID tables, a CBMObjZ
 * opened through OpenDemo, and the parsers for chromatogram records, analysis logs and stored
 * system-check results. Tests that replace shared state put it back before they finish: the
 * command table is reloaded and each connection gets its own device name.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Calvetix.Driver.CommunicationInterfaces;
using Calvetix.GCDriver;
using Calvetix.GCDriver.NCBMNET;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.Command_ParameterID;
using Calvetix.TalleDex.DALTENIX.DataAcq;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.TalleDex.DALTENIX.SystemCheck;
using Calvetix.TalleDex.DALTENIX.Tools;
using Calvetix.TalleDex.GC2Def;
using Xunit;

/// <summary>
/// xUnit builds a new instance of this class for each test. The only shared state lies in static
/// tables and static fields, so a test that changes them has to restore them itself.
/// </summary>
public class TalleDexDALTENIXTests
{
    // A GC on 127.0.0.1 in the GC-Z framing (8-byte header: device info, command/answer code,
    // data length). Text commands ("G"/"M"/"K" + code + '\r') are answered by the script with the
    // reply payload; "F" requests are file operations on an in-memory file store.
    private sealed class GCStandIn : IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system choose a free loopback port. Port reads back the chosen
        /// number once the listener has started.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Maps each text request, including its trailing '\r', to the reply payload. It is called
        /// on the per-connection threads.
        /// </summary>
        private readonly Func<string, string> _script;
        /// <summary>
        /// Filled from the per-connection threads, so it is appended under a lock. Tests read it
        /// only after closing the device.
        /// </summary>
        public readonly List<string> Requests = new List<string>();
        /// <summary>
        /// Holds file contents by name and is not locked. Tests seed it before connecting, and a
        /// file changes only when a write-mode open is closed.
        /// </summary>
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        /// <summary>
        /// Copied into the answer field of every reply to code 0x9314, for both text and file
        /// requests. The other tests work with the default of 0, and a test sets another value to
        /// make the exchange fail.
        /// </summary>
        public ushort AnswerCode;

        /// <summary>
        /// The listener starts before the constructor returns, so Port is valid at once.
        /// Connections are accepted in the background from then on.
        /// </summary>
        public GCStandIn(Func<string, string> script)
        {
            _script = script;
            _listener.Start();
            Thread accept = new Thread(() =>
            {
                try
                {
                    // Loops until AcceptSocket throws, which happens once Dispose stops the
                    // listener.
                    while (true)
                    {
                        Socket peer = _listener.AcceptSocket();
                        // Each connection gets its own thread and its own open-file state. A
                        // retried open in Connect therefore starts from a clean state.
                        Thread serve = new Thread(() => Serve(peer));
                        serve.IsBackground = true;
                        serve.Start();
                    }
                }
                catch (Exception)   // the listener stopped (also before the first accept)
                {
                }
            });
            // Background threads so the test process can exit while these threads are still
            // blocked in Accept or Receive.
            accept.IsBackground = true;
            accept.Start();
        }

        public uint Port
        {
            get { return (uint)((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Loops because Socket.Receive may return fewer bytes than asked. It returns null when the
        /// peer closes before count bytes arrive. A count of 0 returns an empty array without
        /// touching the socket.
        /// </summary>
        private static byte[] Receive(Socket peer, int count)
        {
            byte[] data = new byte[count];
            int got = 0;
            while (got < count)
            {
                int n = peer.Receive(data, got, count - got, SocketFlags.None);
                if (n == 0)
                {
                    return null;
                }
                got += n;
            }
            return data;
        }

        private void Serve(Socket peer)
        {
            // Only one file is open per connection at a time. written is non-null only while a
            // write-mode open is in progress.
            string openFile = null;
            int position = 0;
            List<byte> written = null;
            try
            {
                while (true)
                {
                    // The header is three fields read with BitConverter in the machine's byte
                    // order: UInt16 device info at offset 0, UInt16 code at 2, Int32 body length
                    // at 4. The device info is echoed back unchanged.
                    byte[] header = Receive(peer, 8);
                    if (header == null)
                    {
                        return;
                    }
                    ushort deviceInfo = BitConverter.ToUInt16(header, 0);
                    ushort code = BitConverter.ToUInt16(header, 2);
                    byte[] data = Receive(peer, BitConverter.ToInt32(header, 4));
                    byte[] reply = new byte[0];
                    ushort answer = 0;
                    // Only this code carries a payload. Any other code gets an empty body with
                    // answer 0.
                    if (code == 0x9314)
                    {
                        answer = AnswerCode;
                        // A file request starts with 'F' and an operation letter. The reply begins
                        // with those two bytes and a status byte, where 0 means success and 1
                        // means the open failed.
                        if (data[0] == 'F')
                        {
                            List<byte> r = new List<byte>() { data[0], data[1], 0 };
                            // The argument text after the two letters, without the trailing '\r'.
                            // It is used only by the open case, because the read case takes its
                            // count as binary.
                            string arg = Encoding.ASCII.GetString(data, 2, data.Length - 2).TrimEnd('\r');
                            switch ((char)data[1])
                            {
                                case 'O':
                                    // The first character of the argument is the mode and the name
                                    // starts at index 2, so "W DSET" opens DSET for writing.
                                    openFile = arg.Substring(2);
                                    position = 0;
                                    // A write open starts an empty buffer. Any other mode reads,
                                    // and an unknown name sets status 1, which the client reports
                                    // as CBM_E_FILEOP_FILENOTFOUND.
                                    written = (arg[0] == 'W') ? new List<byte>() : null;
                                    if (written == null && !Files.ContainsKey(openFile))
                                    {
                                        r[2] = 1;
                                    }
                                    break;
                                case 'R':
                                    // The Int32 count follows the two letters. take is clipped to
                                    // what is left: with a 9-byte file at position 0, asking for
                                    // 16 returns 9 bytes, and the next read returns none.
                                    int count = BitConverter.ToInt32(data, 2);
                                    byte[] file = Files[openFile];
                                    int take = Math.Min(count, file.Length - position);
                                    for (int i = 0; i < take; i++)
                                    {
                                        r.Add(file[position + i]);
                                    }
                                    position += take;
                                    break;
                                // Appends everything after the two letters. Nothing is stored
                                // until the file is closed.
                                case 'W':
                                    for (int i = 2; i < data.Length; i++)
                                    {
                                        written.Add(data[i]);
                                    }
                                    break;
                                case 'C':
                                    // Closing a write-mode open commits the bytes and replaces any
                                    // earlier contents. Closing after a read-mode open changes
                                    // nothing.
                                    if (written != null)
                                    {
                                        Files[openFile] = written.ToArray();
                                    }
                                    break;
                            }
                            reply = r.ToArray();
                        }
                        else
                        {
                            // Text requests are logged verbatim, '\r' included. File requests are
                            // not logged, so Requests holds only commands.
                            string request = Encoding.ASCII.GetString(data);
                            lock (Requests)
                            {
                                Requests.Add(request);
                            }
                            reply = Encoding.ASCII.GetBytes(_script(request));
                        }
                    }
                    // The reply frame mirrors the request header: the same device info, then the
                    // answer code and the body length.
                    byte[] packet = new byte[8 + reply.Length];
                    BitConverter.GetBytes(deviceInfo).CopyTo(packet, 0);
                    BitConverter.GetBytes(answer).CopyTo(packet, 2);
                    BitConverter.GetBytes(reply.Length).CopyTo(packet, 4);
                    reply.CopyTo(packet, 8);
                    peer.Send(packet);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Any error ends only this connection. The socket is closed whichever way the loop
                // ends.
                peer.Close();
            }
        }

        public void Dispose()
        {
            // Stopping the listener makes the pending AcceptSocket throw, which ends the accept
            // thread. Connections that are already open stay open until their peer closes them.
            _listener.Stop();
        }
    }

    // An ICDeviceNET that records each request as text and answers with a fixed reply.
    private sealed class ScriptDevice : ICDeviceNET
    {
        /// <summary>
        /// Each PutGet request, decoded as ASCII, so tests can compare the exact command text.
        /// </summary>
        public readonly List<string> Sent = new List<string>();
        /// <summary>
        /// The default reply is mode 'G', a space, status byte 0, no payload and the closing '\r'.
        /// </summary>
        public byte[] Reply = Encoding.ASCII.GetBytes("G \0\r");

        public uint MaxPacketSize { get { return 256; } }
        public bool IsOpened() { return true; }
        public CRError Open(IDeviceNET ideviceNET, IDeviceSettings settings) { return CRError.OK; }
        public CRError Close() { return CRError.OK; }
        public CRError Write(byte[] txBuf, uint txLen, out uint written) { written = txLen; return CRError.OK; }
        public CRError Read(ref byte[] rxBuf, uint rxLen, out uint actual) { actual = 0; return CRError.OK; }
        public void Lock() { }
        public void Unlock() { }

        /// <summary>
        /// Only PutGet carries data in these tests, because Write and Read do nothing. The reply is
        /// copied up to the caller's buffer length, and any longer reply is cut without an error.
        /// </summary>
        public CRError PutGet(byte[] txBuf, uint txLen, ref byte[] rxBuf, uint rxLen, out uint actual)
        {
            Sent.Add(Encoding.ASCII.GetString(txBuf, 0, (int)txLen));
            actual = (uint)Math.Min(Reply.Length, rxBuf.Length);
            Buffer.BlockCopy(Reply, 0, rxBuf, 0, (int)actual);
            return CRError.OK;
        }
    }

    // An IDeviceNET whose Open fails with the given exception (with none, it opens).
    private sealed class FailingDevice : IDeviceNET
    {
        /// <summary>
        /// With a null exception Open succeeds. Otherwise Open throws it, which lets tests see how
        /// CDeviceNET maps each failure.
        /// </summary>
        private readonly Exception _error;
        public FailingDevice(Exception error) { _error = error; }
        public uint MaxPacketSize { get { return 0; } }
        public void Open(IDeviceSettings settings) { if (_error != null) throw _error; }
        public void Close() { }
        public void Write(byte[] data, uint length, out uint written) { written = 0; }
        public void Read(ref byte[] data, out uint actual) { actual = 0; }
    }

    /// <summary>
    /// Builds reply text: the mode letter, a space, the status byte as a character, the payload and
    /// '\r'. Status('G', 0, "28H") gives "G \028H\r".
    /// </summary>
    private static string Status(char mode, byte status, string payload)
    {
        return string.Format("{0} {1}{2}\r", mode, (char)status, payload);
    }

    // Joins the classes as InstrumentZ.ConnectDevice does. GC-Z allows one connection per address
    // name, and other tests hold "127.0.0.1", so the stand-in is reached as "localhost" (IPv4,
    // hence 127.0.0.1) and the open is retried for a while.
    private static CCRCommNET Connect(GCStandIn gc, out CDeviceNET device, short branchNo = 0)
    {
        IGCZDeviceSettings settings = new IDeviceSettingsFactory().CreateEthernetSettings("localhost");
        // The connection goes to the ephemeral port the server actually bound.
        settings.PortNo = gc.Port;
        CRError er = CRError.E_UNEXPECTED;
        device = null;
        // Up to 50 tries 100 ms apart, about five seconds in all. Each try uses a new device name
        // carrying a GUID, and a failed device is closed before the next try.
        for (int i = 0; i < 50 && er != CRError.OK; i++)
        {
            device = new CDeviceNET("DALTENIX" + Guid.NewGuid().ToString("N"));
            er = device.Open(new GCZProtocol(), settings);
            if (er != CRError.OK)
            {
                device.Close();
                Thread.Sleep(100);
            }
        }
        Assert.Equal(CRError.OK, er);
        // The caller owns device and must close it. CCRCommNET only adds the branch number on top
        // of it.
        return new CCRCommNET(device, branchNo);
    }

    [Fact]
    public void Wire_CommandsAndFilesTravelThroughGCZProtocol()
    {
        // SBC1 answers "28H", BR1$ answers a quoted string, and every other command, such as the
        // Set and Exec calls, gets an empty 'K' reply with status 0.
        using (GCStandIn gc = new GCStandIn(request =>
        {
            switch (request)
            {
                case "GSBC1\r": return Status('G', 0, "28H");
                case "MBR1$\r": return Status('M', 0, "\"QC-01\"");
                default: return Status('K', 0, string.Empty);
            }
        }))
        {
            CDeviceNET device;
            CCRCommNET comm = Connect(gc, out device);
            try
            {
                // A float Set goes out as its IEEE bits in hex with an 'L' suffix, as the final
                // Requests check shows.
                Assert.Equal(CRError.OK, comm.Set<float>("CITP", 1.0f));
                Assert.Equal(CRError.OK, comm.Exec("STAR"));
                int baseRate;
                Assert.Equal(CRError.OK, comm.Get<int>("SBC1", out baseRate));
                // "28H" is read as hexadecimal 0x28, which is 40.
                Assert.Equal(40, baseRate);
                string barcode;
                Assert.Equal(CRError.OK, comm.Monit<string>("BR1$", out barcode));
                Assert.Equal("QC-01", barcode);

                // A file larger than one packet goes out and comes back in chunks.
                byte[] file = new byte[3000];
                // A fixed seed keeps the file contents the same on every run.
                new Random(7).NextBytes(file);
                uint written;
                // The server stores the bytes only when the file is closed, so the Read that
                // follows sees the whole 3000 bytes.
                Assert.Equal(CRError.OK, comm.Write("DSET", file, (uint)file.Length, out written));
                Assert.Equal((uint)file.Length, written);
                // The buffer is larger than the file, so actual reports the file size. Only the
                // first actual bytes are compared.
                byte[] read = new byte[4096];
                uint actual;
                Assert.Equal(CRError.OK, comm.Read("DSET", ref read, (uint)read.Length, out actual));
                Assert.Equal(file, new List<byte>(read).GetRange(0, (int)actual).ToArray());
            }
            finally
            {
                device.Close();
            }
            // The four text commands appear in the order they were sent. The file traffic is not
            // recorded.
            Assert.Equal(new[] { "KCITP=03F800000L\r", "KSTAR\r", "GSBC1\r", "MBR1$\r" }, gc.Requests.ToArray());
        }
    }

    [Fact]
    public void Wire_FileHeadersAndFailuresFollowTheFileRules()
    {
        // Every text request is answered with value 1 in hex.
        using (GCStandIn gc = new GCStandIn(request => Status('G', 0, "1H")))
        {
            // The first UInt16 is the whole size (header included); the UInt16 at offset 2 is the
            // header length that Read_SkipHeader drops.
            gc.Files["GERR"] = new byte[] { 8, 0, 6, 0, 0xAA, 0xBB, 0xCC, 0xDD, 0xEE };
            gc.Files["TINY"] = new byte[] { 4, 0, 0, 0 };
            CDeviceNET device;
            CCRCommNET comm = Connect(gc, out device);
            try
            {
                byte[] data;
                // GERR holds 9 bytes but its size field says 8. Read returns the first 8 bytes,
                // header included, and drops the trailing 0xEE.
                Assert.Equal(CRError.OK, comm.Read("GERR", out data));
                Assert.Equal(new byte[] { 8, 0, 6, 0, 0xAA, 0xBB, 0xCC, 0xDD }, data);
                Assert.Equal(CRError.OK, comm.Read("TINY", out data));
                // For TINY the test expects Read to succeed with null data.
                Assert.Null(data);

                byte[] body = new byte[16];
                uint actual;
                // The header length at offset 2 is 6, so the first 6 bytes are dropped. Of the 9
                // stored bytes, the last 3 remain, and the size field is not applied here.
                Assert.Equal(CRError.OK, comm.Read_SkipHeader("GERR", ref body, (uint)body.Length, out actual));
                Assert.Equal(3u, actual);
                Assert.Equal(new byte[] { 0xCC, 0xDD, 0xEE }, new List<byte>(body).GetRange(0, 3).ToArray());

                // The server sets status 1 for an unknown file, which maps to
                // CBM_E_FILEOP_FILENOTFOUND with nothing read.
                Assert.Equal(CRError.CBM_E_FILEOP_FILENOTFOUND, comm.Read("NOSUCH", ref body, (uint)body.Length, out actual));
                Assert.Equal(0u, actual);

                // An answer code other than OK in the GC-Z header fails the exchange.
                gc.AnswerCode = 0xFFFF;
                int value;
                // A nonzero answer code in the reply header turns even a well-formed text reply
                // into E_ABORT.
                Assert.Equal(CRError.E_ABORT, comm.Get<int>("SBC1", out value));
            }
            finally
            {
                device.Close();
            }
        }
    }

    [Theory]
    [InlineData(1.0f, "KCODE=03F800000L\r")]
    [InlineData(-1, "KCODE=0ffffffffH\r")]
    [InlineData((ushort)26, "KCODE=01aH\r")]
    [InlineData("AB", "KCODE=\"AB\"\r")]
    public void Set_EncodesTheValueByItsType(object value, string expected)
    {
        // Every Set receives an empty 'K' reply with status 0, so only the request text varies
        // between cases.
        ScriptDevice device = new ScriptDevice();
        device.Reply = Encoding.ASCII.GetBytes(Status('K', 0, string.Empty));
        CCRCommNET comm = new CCRCommNET(device);
        CRError er;
        // The value arrives boxed, so its runtime type picks the generic Set overload. That gives
        // 1.0f as IEEE bits plus 'L', -1 as 32-bit hex "0ffffffff" plus 'H', 26 as "01a" plus 'H',
        // and a string in quotes.
        if (value is float) er = comm.Set("CODE", (float)value);
        else if (value is int) er = comm.Set("CODE", (int)value);
        else if (value is ushort) er = comm.Set("CODE", (ushort)value);
        else er = comm.Set("CODE", (string)value);
        Assert.Equal(CRError.OK, er);
        Assert.Equal(new[] { expected }, device.Sent.ToArray());
    }

    [Fact]
    public void Get_DecodesTheReplyBySuffix()
    {
        ScriptDevice device = new ScriptDevice();
        CCRCommNET comm = new CCRCommNET(device);

        // A reply ending in 'H' is read as hex, so "1A" gives 26. Get accepts upper case although
        // Set writes lower case.
        device.Reply = Encoding.ASCII.GetBytes(Status('G', 0, "1AH"));
        int hex;
        Assert.Equal(CRError.OK, comm.Get("X", out hex));
        Assert.Equal(26, hex);

        // An 'L' suffix carries the float's IEEE bits, so 40490FDB gives 3.14159274f.
        device.Reply = Encoding.ASCII.GetBytes(Status('G', 0, "40490FDBL"));
        float bits;
        Assert.Equal(CRError.OK, comm.Get("X", out bits));
        Assert.Equal(3.14159274f, bits);

        // Without a suffix the payload is read as decimal text.
        device.Reply = Encoding.ASCII.GetBytes(Status('G', 0, "12.5"));
        float text;
        Assert.Equal(CRError.OK, comm.Monit("X", out text));
        Assert.Equal(12.5f, text);
        // Get sends 'G' plus the code and Monit sends 'M' plus the code, each ending in '\r'.
        Assert.Equal(new[] { "GX\r", "GX\r", "MX\r" }, device.Sent.ToArray());
    }

    [Theory]
    [InlineData(0x30, CRError.OK)]
    [InlineData(0x32, CRError.CBM_E_INVALIDVALUE)]
    [InlineData(0x04, CRError.CBM_E_INVALIDFUNC)]
    [InlineData(0x08, CRError.CBM_E_INVALIDFUNC)]
    [InlineData(0x01, CRError.CBM_E_NOTACCEPTED)]
    public void StatusByte_LowNibbleGivesTheResult(byte status, CRError expected)
    {
        ScriptDevice device = new ScriptDevice();
        // The status is the third character of the reply. By the cases above, 0x30 and 0x00 both
        // give OK, 2 gives CBM_E_INVALIDVALUE, 4 and 8 give CBM_E_INVALIDFUNC, and 1 gives
        // CBM_E_NOTACCEPTED.
        device.Reply = Encoding.ASCII.GetBytes(Status('K', status, string.Empty));
        Assert.Equal(expected, new CCRCommNET(device).Exec("STOP"));
    }

    [Fact]
    public void MalformedRepliesAndValues_AreRejected()
    {
        ScriptDevice device = new ScriptDevice();
        CCRCommNET comm = new CCRCommNET(device);
        int value;

        // A reply without the closing '\r' is rejected.
        device.Reply = Encoding.ASCII.GetBytes("G \0");
        Assert.Equal(CRError.E_UNEXPECTED, comm.Get("X", out value));
        // A quoted string cannot fill an int, so the reply is rejected.
        device.Reply = Encoding.ASCII.GetBytes(Status('G', 0, "\"AB\""));
        Assert.Equal(CRError.E_UNEXPECTED, comm.Get("X", out value));
        // 'G' is not a hex digit, so "1GH" is rejected.
        device.Reply = Encoding.ASCII.GetBytes(Status('G', 0, "1GH"));
        Assert.Equal(CRError.E_UNEXPECTED, comm.Get("X", out value));
        // Set checks the reply framing as well and rejects a 'K' reply that lacks '\r'.
        device.Reply = Encoding.ASCII.GetBytes("K \0");
        Assert.Equal(CRError.E_UNEXPECTED, comm.Set("X", 1));

        // A type the protocol cannot carry is refused before anything is sent.
        device.Sent.Clear();
        // A double has no encoding here. Set returns E_INVALIDARG, and device.Sent stays empty.
        Assert.Equal(CRError.E_INVALIDARG, comm.Set("X", 1.0d));
        Assert.Empty(device.Sent);
    }

    [Fact]
    public void BranchNumber_AddressesAChainedUnit()
    {
        ScriptDevice device = new ScriptDevice();
        device.Reply = Encoding.ASCII.GetBytes(Status('G', 0, "1H"));
        int value;
        // The branch goes after the name as "#12" and before any index in parentheses.
        new CCRCommNET(device, 12).Get("ABC(1)", out value);
        // With branch 33 the test expects "#1" in the request.
        new CCRCommNET(device, 33).Get("ABC", out value);
        device.Reply = Encoding.ASCII.GetBytes(Status('K', 0, string.Empty));
        // A Set on a branch becomes a LET command with the branch placed before the code:
        // "KLET#12ABC=01H".
        new CCRCommNET(device, 12).Set("ABC", 1);
        Assert.Equal(new[] { "GABC#12(1)\r", "GABC#1\r", "KLET#12ABC=01H\r" }, device.Sent.ToArray());

        CCRCommNET comm = new CCRCommNET(device);
        // The type comes from a '$' or '%' at the end of the name, before any branch or index. A
        // '$' in the middle of the name, as in "TE$MP", leaves the type as Normal.
        Assert.Equal(CommandValueType.String, comm.GetVarType("NAME$(1)"));
        Assert.Equal(CommandValueType.Integer, comm.GetVarType("CNT%#2"));
        Assert.Equal(CommandValueType.Normal, comm.GetVarType("TE$MP"));
    }

    [Theory]
    [InlineData(IDeviceException.Reason.PROT_E_TIMEOUT, CRError.CBM_E_PROT_TIMEOUT)]
    [InlineData(IDeviceException.Reason.PROT_E_BUSY, CRError.CBM_E_PROT_BUSY)]
    [InlineData(IDeviceException.Reason.PROT_E_INVALID_DATA, CRError.CBM_E_SIZEMISMATCH)]
    [InlineData(IDeviceException.Reason.PROT_E_NOTENOUCH_SPEED, CRError.CBM_E_TYPEMISMATCH)]
    [InlineData(IDeviceException.Reason.USB_READ_ERROR, CRError.E_ABORT)]
    public void DeviceReasons_MapToCRError(IDeviceException.Reason reason, CRError expected)
    {
        // Each case uses a fresh device name so the cases do not share a connection.
        CDeviceNET device = new CDeviceNET("DALTENIX" + Guid.NewGuid().ToString("N"));
        // Open catches the exception thrown by the inner device and returns a CRError for its
        // Reason instead of passing the exception on.
        Assert.Equal(expected, device.Open(new FailingDevice(new IDeviceExceptionEx("open", reason)), new GCZDeviceSettings()));
    }

    [Fact]
    public void DeviceComErrors_MapByHResult()
    {
        // These exceptions carry a COMException. For them the mapping follows the HResult rather
        // than a Reason.
        IDeviceException timeout = new IDeviceException("open", new COMException("t", unchecked((int)0x8004041D)));
        IDeviceException abort = new IDeviceException("open", new COMException("a", unchecked((int)0x80004004)));
        Assert.Equal(CRError.CBM_E_TIMEOUT, new CDeviceNET("DALTENIXa").Open(new FailingDevice(timeout), new GCZDeviceSettings()));
        Assert.Equal(CRError.CBM_E_PROT_NOT_LINKED, new CDeviceNET("DALTENIXb").Open(new FailingDevice(abort), new GCZDeviceSettings()));
        // An exception of any other type gives E_ABORT.
        Assert.Equal(CRError.E_ABORT, new CDeviceNET("DALTENIXc").Open(new FailingDevice(new InvalidOperationException()), new GCZDeviceSettings()));
    }

    [Fact]
    public void Device_OpensAgainAfterAFailedOrAnEarlierOpen()
    {
        CDeviceNET device = new CDeviceNET("DALTENIX" + Guid.NewGuid().ToString("N"));
        // A failed Open leaves the device closed, so IsOpened is false.
        Assert.Equal(CRError.E_ABORT, device.Open(new FailingDevice(new InvalidOperationException()), new GCZDeviceSettings()));
        Assert.False(device.IsOpened());
        Assert.Equal(CRError.OK, device.Open(new FailingDevice(null), new GCZDeviceSettings()));
        // Opening a device that is already open also returns OK.
        Assert.Equal(CRError.OK, device.Open(new FailingDevice(null), new GCZDeviceSettings()));
        Assert.True(device.IsOpened());
    }

    [Fact]
    public void CommandTable_ResolvesCommandsIdsAndFiles()
    {
        // The monitor ID of STTS must map back to the same command name.
        ushort monit = CommandParameterIDProvider.CommandToID("STTS", ECommandType.Monit);
        Assert.Equal("STTS", CommandParameterIDProvider.IDtoCommand(monit));
        Assert.Equal("MONIT", CommandFileNameProvider.CommandToFileName("STTS", ECommandType.Monit));
        Assert.Equal("CONFG", CommandFileNameProvider.CommandToFileName("FCON", ECommandType.GetSet));
        Assert.Contains("FRDY", CommandFileNameProvider.FileNameToCommands("STATS"));
        // An unknown file name throws rather than returning an empty list.
        Assert.Throws<IndexOutOfRangeException>(() => FileNameParameterIDProvider.FileNameToIDs("NOFILE"));

        // The built-in table is read from the assembly resources so the finally block can load it
        // back.
        string original = new System.Resources.ResourceManager(
            "Calvetix.TalleDex.DALTENIX.Command_ParameterID.Command_ParameterID_Resource",
            typeof(CommandParameterIDProvider).Assembly).GetString("Command_ParameterID");
        try
        {
            // AAA has setting ID 1 and monitor ID 2, BBB has only monitor ID 3, and CCC has no
            // IDs.
            CommandParameterIDProvider.LoadFromXML(
                "<ArrayOfCID><CID><Cmd>AAA</Cmd><K>1</K><M>2</M></CID><CID><Cmd>BBB</Cmd><M>3</M></CID>" +
                "<CID><Cmd>CCC</Cmd></CID></ArrayOfCID>");
            // A command with a setting and a monitor ID needs the type to be named.
            Assert.Throws<InvalidOperationException>(() => CommandParameterIDProvider.CommandToID("AAA"));
            Assert.Equal(2, CommandParameterIDProvider.CommandToID("AAA", ECommandType.Monit));
            // BBB has a single ID, so no type is needed to find it, and asking for its missing
            // setting ID throws.
            Assert.Equal(3, CommandParameterIDProvider.CommandToID("BBB"));
            Assert.Throws<InvalidOperationException>(() => CommandParameterIDProvider.CommandToID("BBB", ECommandType.GetSet));
            Assert.False(CommandParameterIDProvider.HasParamID("BBB", ECommandType.GetSet));
            Assert.Equal("BBB", CommandParameterIDProvider.IDtoCommand(3));
            // A command without IDs counts as both kinds, under ID 0.
            Assert.Equal(0, CommandParameterIDProvider.CommandToID("CCC"));
            Assert.Equal(0, CommandParameterIDProvider.CommandToID("CCC", ECommandType.Monit));
            Assert.Equal("CCC", CommandParameterIDProvider.IDtoCommand(0));
            // STTS is gone after loading, so LoadFromXML replaces the whole table rather than
            // merging into it.
            Assert.Throws<InvalidOperationException>(() => CommandParameterIDProvider.CommandToID("STTS", ECommandType.Monit));
        }
        finally
        {
            CommandParameterIDProvider.LoadFromXML(original);
        }
        // After the built-in table is reloaded, STTS has the same monitor ID as before.
        Assert.Equal(monit, CommandParameterIDProvider.CommandToID("STTS", ECommandType.Monit));
    }

    /// <summary>
    /// AutoConfig fills a default GCZConfig for the GC-Z unit. SetConfig must then report no
    /// differences, so any detector edits have to be accepted as given. The tests built on this
    /// method use no socket server.
    /// </summary>
    private static CBMObjZ OpenDemo(bool withDetector = false)
    {
        CBMObjZ gc = new CBMObjZ();
        gc.OpenPort("DALTENIXDEMO", HWConnectType.HwEthernet, "127.0.0.1", true);
        GCZConfig config;
        gc.AutoConfig(Unit_ID.GCZ, out config);
        if (withDetector)
        {
            // An FID on line 1 sampled every 40 ms, as the host would configure it.
            GCZDetectorConfig det;
            config.GetDetector(DetNo.Det1, out det);
            det.DetType = Det_ID.FID;
            det.BaseRate = 40;
            config.SetDetector(DetNo.Det1, det);
            GCZGeneralConfig general;
            config.GetGCConfig(out general);
            GCZLineInfo lines = general.LineInfo;
            // Each line entry packs the detector type into the upper 16 bits and the detector
            // number into the lower 16 bits. The other three slots stay 0.
            lines.Line1Item.Det = new uint[] { ((uint)Det_ID.FID << 16) | (uint)DetNo.Det1, 0, 0, 0 };
            general.LineInfo = lines;
            config.SetGCConfig(general);
        }
        DifferentConfigFlags diff;
        gc.SetConfig(config, out diff);
        Assert.Equal(DifferentConfigFlags.None, diff);
        return gc;
    }

    /// <summary>
    /// Polls up to 100 times 100 ms apart, about ten seconds in all. The final assert checks the
    /// condition once more, so a state reached on the last poll still passes.
    /// </summary>
    private static void WaitFor(Func<bool> condition)
    {
        for (int i = 0; i < 100 && !condition(); i++)
        {
            Thread.Sleep(100);
        }
        Assert.True(condition());
    }

    [Fact]
    public void Demo_InstrumentFollowsSwitchesAndCommandsWithoutHardware()
    {
        CBMObjZ gc = OpenDemo();
        try
        {
            Assert.True(gc.IsConnect());
            // The instrument reports NotReady until it is switched on.
            Assert.Equal(GCStatus.NotReady, gc.MonitGCStatus());

            // The soft switch comes before the system is switched on. The status changes
            // asynchronously, so the test waits for Ready.
            gc.SoftSwitchOn();
            gc.SystemOn();
            WaitFor(() => gc.MonitGCStatus() == GCStatus.Ready);
            Assert.True(gc.IsSystemOn());

            gc.ExecuteCommand("STAR");
            WaitFor(() => gc.MonitGCStatus() == GCStatus.Run);
            gc.ExecuteCommand("STOP");
            WaitFor(() => gc.MonitGCStatus() == GCStatus.Ready);

            // A value that was set reads back unchanged.
            gc.SetValue<float>("CITP", 55.0f);
            Assert.Equal(55.0f, gc.GetValue<float>("CITP"));

            gc.SystemOff();
            WaitFor(() => gc.MonitGCStatus() == GCStatus.NotReady);
        }
        finally
        {
            gc.ClosePort();
        }
        Assert.False(gc.IsConnect());
        // A CBMObjZ that was never opened throws when asked for a value.
        Assert.Throws<InvalidOperationException>(() => new CBMObjZ().GetValue<float>("CITP"));
    }

    [Fact]
    public void Demo_ARelaySwitchedReadsBackFromTheEventMonitor()
    {
        CBMObjZ gc = OpenDemo();
        try
        {
            // Only Event3 is switched. Event2 is still in its default OpenOrPtB state.
            gc.RelayOnOff(RelayEventNo.Event3, RelayStatus.CloseOrPtA);
            Assert.Equal(RelayStatus.CloseOrPtA, gc.MonitRelay(RelayEventNo.Event3));
            Assert.Equal(RelayStatus.OpenOrPtB, gc.MonitRelay(RelayEventNo.Event2));
            gc.RelayOnOff(RelayEventNo.Event3, RelayStatus.OpenOrPtB);
            Assert.Equal(RelayStatus.OpenOrPtB, gc.MonitRelay(RelayEventNo.Event3));
        }
        finally
        {
            gc.ClosePort();
        }
    }

    [Fact]
    public void Demo_AcquisitionDeliversTheChromatogram()
    {
        CBMObjZ gc = OpenDemo(true);
        List<PlotData> points = new List<PlotData>();
        ((IGCZInstrumentEvents)gc).DataAcquired += data =>
        {
            // The handler runs on the acquisition thread while the test polls on its own thread,
            // so both sides lock points.
            lock (points)
            {
                if (data.HasChromData(DetNo.Det1))
                {
                    points.AddRange(data.GetChromData(DetNo.Det1));
                }
            }
        };
        try
        {
            gc.StartAD();
            WaitFor(() => { lock (points) { return points.Count >= 50; } });
        }
        finally
        {
            // Acquisition stops before the port is closed.
            gc.StopAD();
            gc.ClosePort();
        }
        lock (points)
        {
            // Outside a run every point is an interval record at the 40 ms base rate.
            Assert.All(points, p => Assert.Equal(40, p.Interval));
            Assert.All(points, p => Assert.False(p.InAnalysis));
            // Points that follow one another are one base-rate step of 40 ms apart.
            Assert.Equal(40, points[2].RT - points[1].RT);
        }
    }

    // An ICRComm whose chromatogram reads fail while Fail is set; the status log reads no data.
    private sealed class ChromReadFails : ICRComm
    {
        /// <summary>
        /// Volatile, because the test thread sets it while the acquisition thread reads it.
        /// </summary>
        public volatile bool Fail = true;
        public CRError Get<T>(string code, out T value) { value = default(T); return CRError.OK; }
        public CRError Monit<T>(string code, out T value) { value = default(T); return CRError.OK; }
        public CRError Set<T>(string code, T value) { return CRError.OK; }
        public CRError Exec(string code) { return CRError.OK; }
        public CommandValueType GetVarType(string code) { return CommandValueType.Normal; }
        public CRError Read(string filename, out byte[] data) { data = null; return CRError.OK; }
        public CRError Write(string filename, byte[] buffer, uint writeSize, out uint written) { written = writeSize; return CRError.OK; }

        public CRError Read(string filename, ref byte[] buffer, uint maxReadSize, out uint actual)
        {
            actual = 0;
            // GBUFS reads return no data whether or not Fail is set.
            if (filename == "GBUFS")
            {
                return CRError.OK;
            }
            if (Fail)
            {
                return CRError.E_ABORT;
            }
            // On success the read returns a single 12-byte record with an interval of 40 and a
            // value of 1.0.
            Record(-40, 1.0).CopyTo(buffer, 0);
            actual = 12;
            return CRError.OK;
        }
    }

    [Fact]
    public void Acquisition_EndsOnAReadErrorAndRunsAgainOnTheNextStart()
    {
        ChromReadFails comm = new ChromReadFails();
        GCAD ad = new GCAD("DALTENIXAD", comm, false);
        ManualResetEvent failed = new ManualResetEvent(false);
        ManualResetEvent acquired = new ManualResetEvent(false);
        // Both events fire on acquisition threads. The wait handles let the test wait up to five
        // seconds for each.
        ad.DataAcqErrorOccurred += (sender, e) => failed.Set();
        ad.DataAcquired += (sender, e) => { if (e.HasChromData(EChromDataChannel.Ch1)) { acquired.Set(); } };
        DataAcqSettings settings = new DataAcqSettings() { AcquireCh1 = true, AcquireStatusLog = true };
        try
        {
            ad.Start(settings);
            // The first start ends with a read error, and the error is reported through
            // DataAcqErrorOccurred.
            Assert.True(failed.WaitOne(5000));
            comm.Fail = false;
            // Starting again after the failure runs acquisition once more, and Ch1 data now
            // arrives.
            ad.Start(settings);
            Assert.True(acquired.WaitOne(5000));
        }
        finally
        {
            ad.Stop();
        }
    }

    /// <summary>
    /// A record is 12 bytes: an Int32 time followed by a double value, both in the machine's byte
    /// order.
    /// </summary>
    private static byte[] Record(int rt, double value)
    {
        List<byte> bytes = new List<byte>(BitConverter.GetBytes(rt));
        bytes.AddRange(BitConverter.GetBytes(value));
        return bytes.ToArray();
    }

    [Fact]
    public void ChromData_RecordsDecodeToPoints()
    {
        ChromDataHolder holder = new ChromDataHolder();
        List<byte> buf = new List<byte>();
        buf.AddRange(Record(-40, 1.5));
        buf.AddRange(Record(-40, 2.5));
        buf.AddRange(Record(-40, 3.5));
        // A negative time gives the interval, so each record of -40 is one 40 ms step starting
        // from 0: 0, 40 and 80.
        holder.Append(buf.ToArray(), buf.Count);
        List<PlotData> points = holder.Retrieve();
        Assert.Equal(new[] { 0, 40, 80 }, points.ConvertAll(p => p.RT).ToArray());
        Assert.Equal(new[] { 1.5, 2.5, 3.5 }, points.ConvertAll(p => p.Intensity).ToArray());
        Assert.True(points[0].Is1stData);
        // Retrieve hands out the buffered points only once.
        Assert.Empty(holder.Retrieve());

        // A new interval restarts the time; a record that is cut short rejects the buffer.
        holder.Append(Record(-100, 9.0), 12);
        // A record with a new interval restarts the time at 0.
        Assert.Equal(0, holder.Retrieve()[0].RT);
        // 13 bytes leave a cut record after the 12-byte one, so the whole buffer is rejected.
        Assert.Throws<InvalidOperationException>(() => holder.Append(new byte[13], 13));
    }

    [Fact]
    public void AnalysisLog_ParsesHeaderAndErrorRecords()
    {
        List<byte> bytes = new List<byte>();
        // The header holds six UInt16 values for year, month, day, hour, minute and second. They
        // are read as local time and converted to UTC.
        foreach (ushort v in new ushort[] { 2024, 1, 2, 3, 4, 5 })
        {
            bytes.AddRange(BitConverter.GetBytes(v));
        }
        bytes.AddRange(BitConverter.GetBytes(12.5f));
        bytes.AddRange(BitConverter.GetBytes((ushort)3));
        bytes.AddRange(BitConverter.GetBytes((ushort)AnlLogErrFlg.Failed));
        bytes.AddRange(BitConverter.GetBytes((ushort)1));
        bytes.AddRange(new byte[2]);
        // The error record holds the track flag, the error code, then the retention time, monitor
        // value and target value as floats.
        bytes.AddRange(BitConverter.GetBytes((ushort)AnlLogTrackFlg.NoGood));
        bytes.AddRange(BitConverter.GetBytes((ushort)0x1234));
        bytes.AddRange(BitConverter.GetBytes(1.25f));
        bytes.AddRange(BitConverter.GetBytes(99.0f));
        bytes.AddRange(BitConverter.GetBytes(100.0f));

        AnalysisLogReadData log = new AnalysisLogReadData();
        Assert.True(log.SetBytes(bytes.ToArray()));
        Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Local).ToUniversalTime(), log.AnalysisDateTime);
        Assert.Equal(12.5f, log.AnalysisTime);
        Assert.Equal(AnlLogErrFlg.Failed, log.Result);
        AnalysisLogReadData.ErrorData error = Assert.Single(log.ErrorDataList);
        Assert.Equal(0x1234, error.ErrorCode);
        Assert.Equal(AnlLogTrackFlg.NoGood, error.TrackResult);
        Assert.Equal(new[] { 1.25f, 99.0f, 100.0f }, new[] { error.RetensionTime, error.MonitorValue, error.TargetValue });

        // A cut error record or an impossible date makes the log invalid.
        Assert.False(log.SetBytes(bytes.GetRange(0, bytes.Count - 2).ToArray()));
        // Byte 2 is the low byte of the month, so setting it to 13 gives an impossible date.
        bytes[2] = 13;
        Assert.False(log.SetBytes(bytes.ToArray()));
    }

    [Serializable]
    private sealed class ForeignRecord
    {
        /// <summary>
        /// Static, so the test can see whether any instance was built during deserialization.
        /// </summary>
        public static bool Restored;

        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserialized(System.Runtime.Serialization.StreamingContext context) { Restored = true; }
    }

    [Fact]
    public void SystemCheckResult_StoredBytesReadBackAndForeignTypesAreRefused()
    {
        // A buffer of the minimum size. The float at offset 84 is read back as the CAR1Septum
        // threshold.
        byte[] bytes = new byte[SystemCheckResult.MinimumByteSize];
        BitConverter.GetBytes(3.5f).CopyTo(bytes, 84);
        BitConverter.GetBytes(1.0f).CopyTo(bytes, 1028);
        SystemCheckResult result = new SystemCheckResult();
        Assert.True(result.SetBytes(bytes));

        // Serialize and Deserialize must round-trip the result items and the local-start setting.
        SystemCheckResult read = SystemCheckResult.Deserialize(SystemCheckResult.Serialize(result));
        Assert.NotNull(read);
        Assert.Equal(3.5f, read.GetResultItem(ESystemCheckResultItemID.CAR1Septum).Threashold);
        Assert.Equal(result.AllResultItem.Count, read.AllResultItem.Count);
        Assert.Equal(SystemCheckResult.LocalStartSettingsData.eLocalStartValue.Forbid, read.LocalStartSettings.Value);

        // A stored file that holds any other type is not read, and that type is never built.
        System.IO.MemoryStream gzipped = new System.IO.MemoryStream();
        // leaveOpen keeps gzipped usable once the GZip stream is disposed, and disposing it
        // flushes the compressed bytes.
        using (System.IO.Compression.GZipStream zip = new System.IO.Compression.GZipStream(gzipped, System.IO.Compression.CompressionMode.Compress, true))
        {
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(zip, new ForeignRecord());
        }
        ForeignRecord.Restored = false;
        // Deserialize returns null for the foreign type. The unset Restored flag shows no instance
        // of it was built.
        Assert.Null(SystemCheckResult.Deserialize(gzipped.ToArray()));
        Assert.False(ForeignRecord.Restored);
    }
}
