/*
 * Exercises GCZProtocol against a loopback TCP listener that decodes each GC-Z header and replies
 * from a per-test script, so a test can check both what the driver sent and how it treats good,
 * broken, split or missing answers. A test builds a GCStandIn with a script (usually from
 * Answering), opens a GCZProtocol through EthernetTo, writes and reads, then inspects the recorded
 * requests through Taken. Failures are checked through IDeviceExceptionEx debug strings and
 * reasons, which Causes and Innermost pull out of the exception chain. Several tests also check
 * that a failed Open or a Close releases the instrument, so a later Open succeeds.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Calvetix.Driver.CommunicationInterfaces;
using Calvetix.GCDriver;
using Xunit;

public class GCDriverTests
{
    /// <summary>
    /// Command codes as read from request headers; Answering treats OPEN and CLOSE specially, and
    /// NORMAL is the code a write carries when CommandCode was never set.
    /// </summary>
    private const ushort OPEN = 0x1001;
    private const ushort CLOSE = 0x1002;
    private const ushort NORMAL = 0x9314;

    /// <summary>
    /// One decoded request; Data holds exactly the length the header announced, so it is an empty
    /// array for a header-only request such as Open.
    /// </summary>
    private class Request
    {
        public ushort DeviceInfo;
        public ushort CommandCode;
        public byte[] Data;
    }

    // A GC on 127.0.0.1 speaking the GC-Z framing: each request is an 8-byte header (device info,
    // command code, data length) and its data. The script gives the chunks to send back; they go
    // out 300 ms apart, a null chunk hangs up, and a null script result leaves the GC silent.
    private sealed class GCStandIn : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS pick a free port, which Port reads back once Start has bound it.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Func<Request, byte[][]> _script;
        /// <summary>
        /// Appended by the serving threads and read by the test thread, so every access goes
        /// through a lock on this list.
        /// </summary>
        public readonly List<Request> Requests = new List<Request>();

        public GCStandIn(Func<Request, byte[][]> script)
        {
            _script = script;
            _listener.Start();
            // Each accepted connection gets its own background thread, so a second connection can
            // be served while the first stays open. Background threads do not keep the test
            // process alive.
            Thread accept = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        Socket peer = _listener.AcceptSocket();
                        Thread serve = new Thread(() => Serve(peer));
                        serve.IsBackground = true;
                        serve.Start();
                    }
                }
                catch (Exception)   // the listener stopped (also before the first accept)
                {
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }

        public uint Port
        {
            get { return (uint)((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Loops because one Receive may return fewer bytes than asked. Returns false when the peer
        /// closes before the buffer is full; a zero-length buffer returns true without receiving,
        /// which is how an empty Data is accepted.
        /// </summary>
        private static bool ReceiveAll(Socket peer, byte[] buffer)
        {
            int got = 0;
            while (got < buffer.Length)
            {
                int n = peer.Receive(buffer, got, buffer.Length - got, SocketFlags.None);
                if (n == 0)
                {
                    return false;
                }
                got += n;
            }
            return true;
        }

        private void Serve(Socket peer)
        {
            try
            {
                // A client that stops sending ends this thread through a SocketException after 20
                // s instead of blocking it forever.
                peer.ReceiveTimeout = 20000;
                byte[] header = new byte[8];
                // Fields are decoded with BitConverter, the same byte order Packet uses to build
                // replies.
                while (ReceiveAll(peer, header))
                {
                    Request request = new Request
                    {
                        DeviceInfo = BitConverter.ToUInt16(header, 0),
                        CommandCode = BitConverter.ToUInt16(header, 2),
                        Data = new byte[BitConverter.ToInt32(header, 4)],
                    };
                    if (!ReceiveAll(peer, request.Data))
                    {
                        break;
                    }
                    lock (Requests)
                    {
                        Requests.Add(request);
                    }
                    // The script runs after the request is recorded, so Taken also lists requests
                    // the GC chose not to answer.
                    byte[][] chunks = _script(request);
                    // A null script result sends nothing but keeps the connection open for the
                    // next request.
                    if (chunks == null)
                    {
                        continue;
                    }
                    for (int i = 0; i < chunks.Length; i++)
                    {
                        // The 300 ms gap makes each chunk likely to arrive in a separate receive
                        // on the client, so the driver's reassembly of split answers is exercised.
                        if (0 < i)
                        {
                            Thread.Sleep(300);
                        }
                        // Returning here lets finally close the socket, so the client sees the
                        // connection end partway through an answer.
                        if (chunks[i] == null)
                        {
                            return;
                        }
                        peer.Send(chunks[i]);
                    }
                }
            }
            catch (SocketException)
            {
            }
            finally
            {
                peer.Close();
            }
        }

        public Request[] Taken()
        {
            lock (Requests)
            {
                return Requests.ToArray();
            }
        }

        public void Dispose()
        {
            // Stopping the listener makes the pending AcceptSocket throw, which ends the accept
            // thread; connections already accepted keep running until their peer closes.
            _listener.Stop();
        }
    }

    /// <summary>
    /// Plain settings types let tests pass GCZProtocol settings that are not GCZDeviceSettings.
    /// </summary>
    private class EthernetSettings : IEthernetDeviceSettings
    {
        public string IPAddress { get; set; }
        public uint PortNo { get; set; }
        public EthernetDeviceSettingsOptionalItems SpecifiedOptionalItems { get; set; }
        public uint SocketBufferSize { get; set; }
        public uint T1 { get; set; }
        public uint T2 { get; set; }
        public uint T3 { get; set; }
    }

    /// <summary>
    /// Implements both the Ethernet and the USB interface, used to check that settings naming both
    /// transports are refused.
    /// </summary>
    private class EthernetAndUSBSettings : EthernetSettings, IUSBDeviceSettings
    {
        public uint ProductID { get; set; }
        public string SerialNo { get; set; }
        public USBSpeed MinSpeed { get; set; }
        public uint Timeout { get; set; }
    }

    /// <summary>
    /// Names no transport at all, the other refused case.
    /// </summary>
    private class NoTransportSettings : IDeviceSettings
    {
    }

    /// <summary>
    /// The announced length is written apart from the data so a test can make them disagree: length
    /// -1 with no data, or 0 with 4 data bytes after the header.
    /// </summary>
    private static byte[] Packet(ushort deviceInfo, ushort code, int length, byte[] data)
    {
        byte[] packet = new byte[8 + data.Length];
        BitConverter.GetBytes(deviceInfo).CopyTo(packet, 0);
        BitConverter.GetBytes(code).CopyTo(packet, 2);
        BitConverter.GetBytes(length).CopyTo(packet, 4);
        data.CopyTo(packet, 8);
        return packet;
    }

    // Open and Close are answered OK from the device info they carry; a command gets the given chunks.
    private static Func<Request, byte[][]> Answering(params byte[][] commandReply)
    {
        // Open and Close get a header with answer code 0, no data and their own device info.
        // Called with no arguments, commandReply is an empty array, not null, so a command gets no
        // bytes back while the connection stays open.
        return request => request.CommandCode == OPEN || request.CommandCode == CLOSE
            ? new[] { Packet(request.DeviceInfo, 0, 0, new byte[0]) }
            : commandReply;
    }

    private static GCZDeviceSettings EthernetTo(GCStandIn gc)
    {
        return new GCZDeviceSettings { ConnectionType = GCZConnectionType.Ethernet, IPAddress = "127.0.0.1", PortNo = gc.Port };
    }

    /// <summary>
    /// Used in finally after a failed read, where Close may itself throw; swallowing that keeps the
    /// test's own assertion failure as the reported one.
    /// </summary>
    private static void CloseQuietly(GCZProtocol protocol)
    {
        try
        {
            protocol.Close();
        }
        catch (IDeviceException)
        {
        }
    }

    /// <summary>
    /// Walks the whole InnerException chain from the outermost exception down, keeping only reasons
    /// that are marked as specified.
    /// </summary>
    private static List<IDeviceException.Reason> Causes(Exception ex)
    {
        List<IDeviceException.Reason> reasons = new List<IDeviceException.Reason>();
        for (; ex != null; ex = ex.InnerException)
        {
            IDeviceExceptionEx deviceException = ex as IDeviceExceptionEx;
            if (deviceException != null && deviceException.IsReasonSpecified)
            {
                reasons.Add(deviceException.ReasonValue);
            }
        }
        return reasons;
    }

    private static Exception Innermost(Exception ex)
    {
        while (ex.InnerException != null)
        {
            ex = ex.InnerException;
        }
        return ex;
    }

    [Fact]
    public void SendsACommandOverEthernetAndDecodesTheAnswer()
    {
        byte[] answer = Encoding.ASCII.GetBytes("GANR 0 1 2");
        using (GCStandIn gc = new GCStandIn(Answering(Packet(0x3001, 0, answer.Length, answer))))
        {
            GCZProtocol protocol = new GCZProtocol();
            protocol.Open(EthernetTo(gc));
            // MaxPacketSize is 8192 while open and drops back to 0 after Close.
            Assert.Equal(8192u, protocol.MaxPacketSize);

            byte[] command = Encoding.ASCII.GetBytes("GANR");
            uint written;
            protocol.Write(command, (uint)command.Length, out written);
            byte[] data = new byte[64];
            uint actual;
            protocol.Read(ref data, out actual);
            protocol.Close();

            // Written counts the 8-byte header as well as the data: 8 + 4 bytes of "GANR" = 12.
            Assert.Equal(12u, written);
            Assert.Equal("GANR 0 1 2", Encoding.ASCII.GetString(data, 0, (int)actual));
            Assert.Equal(0u, protocol.MaxPacketSize);
            Request[] requests = gc.Taken();
            Assert.Equal(new ushort[] { OPEN, NORMAL, CLOSE }, Array.ConvertAll(requests, r => r.CommandCode));
            // Open, the command and Close all carry the default device info 0x3001 when none was
            // set.
            Assert.All(requests, r => Assert.Equal(0x3001, r.DeviceInfo));
            Assert.Equal("GANR", Encoding.ASCII.GetString(requests[1].Data));
            // Open is a header-only request.
            Assert.Empty(requests[0].Data);
        }
    }

    [Fact]
    public void USBFindsNoDeviceAndLeavesTheInstrumentFree()
    {
        GCZProtocol protocol = new GCZProtocol();
        GCZDeviceSettings settings = new GCZDeviceSettings { ConnectionType = GCZConnectionType.USB, SerialNo = "A123" };

        List<IUSBDeviceInfo> list;
        // The assertion requires GetList to report no USB device here.
        protocol.GetList(out list);
        Assert.Empty(list);

        // Both tries reach the USB layer: the first failure released the instrument's lock.
        for (int i = 0; i < 2; i++)
        {
            IDeviceExceptionEx ex = Assert.Throws<IDeviceExceptionEx>(() => protocol.Open(settings));
            // The innermost exception's HResult equals the integer value of PROT_E_NO_TARGET.
            Assert.Equal(unchecked((int)IDeviceException.Reason.PROT_E_NO_TARGET), Innermost(ex).HResult);
        }
        Assert.Equal(0u, protocol.MaxPacketSize);
    }

    [Fact]
    public void AnOpenWithoutAnswerFailsAndFreesTheInstrument()
    {
        int opens = 0;
        Func<Request, byte[][]> answerFromSecondOpen = Answering();
        // The first Open gets no answer, so the driver's Open fails; later Opens are answered
        // normally. Interlocked is used because each connection is served on its own thread.
        using (GCStandIn gc = new GCStandIn(r => r.CommandCode == OPEN && Interlocked.Increment(ref opens) == 1 ? null : answerFromSecondOpen(r)))
        {
            GCZProtocol protocol = new GCZProtocol();
            IDeviceExceptionEx ex = Assert.Throws<IDeviceExceptionEx>(() => protocol.Open(EthernetTo(gc)));
            Assert.Contains("<SendSpecialCommandCode(GCCommandCode.Open)>", ex.DebugString);
            // SelectMode may be on any exception in the chain, so Causes searches all of them.
            Assert.Contains(IDeviceException.Reason.SelectMode, Causes(ex));
            Assert.Equal(0u, protocol.MaxPacketSize);

            protocol.Open(EthernetTo(gc));
            protocol.Close();
            // Only two Opens and one Close arrive: the failed Open sent no Close.
            Assert.Equal(new ushort[] { OPEN, OPEN, CLOSE }, Array.ConvertAll(gc.Taken(), r => r.CommandCode));
        }
    }

    /// <summary>
    /// Each row gives the answer's device info, answer code, announced length and data bytes
    /// actually sent. Row one uses 0x3002, which matches neither the default 0x3001 nor 0xFFFF; row
    /// three announces and sends 17 bytes into a 16-byte read buffer; row five sends 4 data bytes
    /// after a header announcing 0.
    /// </summary>
    [Theory]
    [InlineData((ushort)0x3002, (ushort)0x0000, 0, 0, "<deviceInfo != _settings.DeviceInfo && deviceInfo != 0xFFFF>", IDeviceException.Reason.USB_READ_ERROR)]
    [InlineData((ushort)0x3001, (ushort)0xFFFF, 0, 0, "<AnswerCode:65535>", IDeviceException.Reason.GC_COMMAND_NOT_EXECUTED)]
    [InlineData((ushort)0x3001, (ushort)0x0000, 17, 17, "<data.Length < dataLength>", IDeviceException.Reason.ARGUMENT_EXCEPTION)]
    [InlineData((ushort)0x3001, (ushort)0x0000, -1, 0, "<dataLength < 0>", IDeviceException.Reason.USB_READ_ERROR)]
    [InlineData((ushort)0x3001, (ushort)0x0000, 0, 4, "<totalRecvLength != HEADER_SIZE>", IDeviceException.Reason.USB_READ_ERROR)]
    public void AWrongAnswerIsRefused(ushort deviceInfo, ushort answerCode, int length, int sent, string tag, IDeviceException.Reason reason)
    {
        using (GCStandIn gc = new GCStandIn(Answering(Packet(deviceInfo, answerCode, length, new byte[sent]))))
        {
            GCZProtocol protocol = new GCZProtocol();
            protocol.Open(EthernetTo(gc));
            try
            {
                uint written;
                // A one-byte write makes the GC send the row's answer for the following Read.
                protocol.Write(new byte[] { 1 }, 1, out written);
                byte[] data = new byte[16];
                uint actual;
                IDeviceExceptionEx ex = Assert.Throws<IDeviceExceptionEx>(() => protocol.Read(ref data, out actual));
                Assert.Contains(tag, ex.DebugString);
                Assert.Equal(reason, ex.ReasonValue);
            }
            finally
            {
                CloseQuietly(protocol);
            }
        }
    }

    [Fact]
    public void AHeaderCutOffByAHangUpIsAReadError()
    {
        byte[] reply = Packet(0x3001, 0, 0, new byte[0]);
        // Only the first three header bytes are sent, then the null chunk hangs up.
        using (GCStandIn gc = new GCStandIn(Answering(new byte[] { reply[0], reply[1], reply[2] }, null)))
        {
            GCZProtocol protocol = new GCZProtocol();
            protocol.Open(EthernetTo(gc));
            try
            {
                uint written;
                protocol.Write(new byte[] { 1 }, 1, out written);
                byte[] data = new byte[16];
                uint actual;
                IDeviceExceptionEx ex = Assert.Throws<IDeviceExceptionEx>(() => protocol.Read(ref data, out actual));
                Assert.Contains("<Receive(2)>", ex.DebugString);
                IDeviceExceptionEx inner = Assert.IsType<IDeviceExceptionEx>(ex.InnerException);
                Assert.Contains("<recvDataLength == 0>", inner.DebugString);
                // The outer exception carries the Receive tag; the reason sits on its inner
                // exception.
                Assert.Equal(IDeviceException.Reason.USB_READ_ERROR, inner.ReasonValue);
            }
            finally
            {
                CloseQuietly(protocol);
            }
        }
    }

    [Fact]
    public void HeadersCarryTheSetCodesAndAnAnswerInPiecesIsJoined()
    {
        byte[] payload = Encoding.ASCII.GetBytes("0123456789AB");
        // Device info 0xFFFF is accepted in place of the set value. The 20-byte reply (8 header +
        // 12 data) is split 3/10/7: the first piece cuts the header, the second ends it and starts
        // the data.
        byte[] reply = Packet(0xFFFF, 0, payload.Length, payload);
        byte[][] pieces = { new byte[3], new byte[10], new byte[7] };
        Buffer.BlockCopy(reply, 0, pieces[0], 0, 3);
        Buffer.BlockCopy(reply, 3, pieces[1], 0, 10);
        Buffer.BlockCopy(reply, 13, pieces[2], 0, 7);
        using (GCStandIn gc = new GCStandIn(Answering(pieces)))
        {
            GCZProtocol protocol = new GCZProtocol();
            protocol.Open(EthernetTo(gc));
            // Set after Open, so Open still carried 0x3001 while the command and Close carry
            // 0x3005.
            protocol.DeviceInfo = 0x3005;
            protocol.CommandCode = 0x9320;
            uint written;
            protocol.Write(new byte[] { 7, 8 }, 2, out written);
            byte[] data = new byte[16];
            uint actual;
            protocol.Read(ref data, out actual);
            protocol.Close();

            Assert.Equal("0123456789AB", Encoding.ASCII.GetString(data, 0, (int)actual));
            Request[] requests = gc.Taken();
            Assert.Equal(new ushort[] { OPEN, 0x9320, CLOSE }, Array.ConvertAll(requests, r => r.CommandCode));
            Assert.Equal(new ushort[] { 0x3001, 0x3005, 0x3005 }, Array.ConvertAll(requests, r => r.DeviceInfo));
            Assert.Equal(new byte[] { 7, 8 }, requests[1].Data);
        }
    }

    [Fact]
    public void OneInstrumentTakesOneConnectionAtATime()
    {
        using (GCStandIn gc = new GCStandIn(Answering()))
        {
            // Plain Ethernet settings lock the instrument by its address just as GC-Z settings do.
            GCZProtocol first = new GCZProtocol();
            first.Open(new EthernetSettings { IPAddress = "127.0.0.1", PortNo = gc.Port });
            GCZProtocol second = new GCZProtocol();
            try
            {
                // The second Open fails while the first connection holds the instrument's lock.
                IDeviceExceptionEx ex = Assert.Throws<IDeviceExceptionEx>(() => second.Open(EthernetTo(gc)));
                Assert.Contains("<!CreateMutex()>", ex.GetAllDebugString());
            }
            finally
            {
                first.Close();
            }
            // First's Close released the lock, so the same Open now succeeds.
            second.Open(EthernetTo(gc));
            second.Close();
            // The refused Open reached the GC with no request, since only two Open/Close pairs
            // were recorded.
            Assert.Equal(new ushort[] { OPEN, CLOSE, OPEN, CLOSE }, Array.ConvertAll(gc.Taken(), r => r.CommandCode));
        }
    }

    [Fact]
    public void SettingsAndStateAreCheckedBeforeAnyTransfer()
    {
        GCZProtocol protocol = new GCZProtocol();

        // Null settings surface as an ArgumentNullException wrapped in an IDeviceExceptionEx.
        Assert.IsType<ArgumentNullException>(Assert.Throws<IDeviceExceptionEx>(() => protocol.Open(null)).InnerException);
        // Settings naming both transports and settings naming neither are refused with the same
        // message.
        foreach (IDeviceSettings settings in new IDeviceSettings[] { new EthernetAndUSBSettings { SerialNo = "A123" }, new NoTransportSettings() })
        {
            IDeviceExceptionEx ex = Assert.Throws<IDeviceExceptionEx>(() => protocol.Open(settings));
            Assert.Contains("<usbSettings and ethernetSettings are null or specified>", ex.GetAllDebugString());
        }
        // USB settings without a SerialNo are refused before any device is touched.
        IDeviceExceptionEx noSerial = Assert.Throws<IDeviceExceptionEx>(() => protocol.Open(new GCZDeviceSettings { ConnectionType = GCZConnectionType.USB }));
        Assert.Contains("<SerialNo is null or Empty 1>", noSerial.GetAllDebugString());

        uint written;
        // Write on a protocol that was never opened fails with USB_INTERFACE_ERROR.
        IDeviceExceptionEx notOpen = Assert.Throws<IDeviceExceptionEx>(() => protocol.Write(new byte[] { 1 }, 1, out written));
        Assert.Equal(IDeviceException.Reason.USB_INTERFACE_ERROR, notOpen.ReasonValue);
        // Closing what is not open sends nothing and does not fail.
        protocol.Close();
    }
}
