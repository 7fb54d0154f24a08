/*
 * Tests the driver's Ethernet and USB links and its nested device exception against a real
 * loopback socket. Each TCP test starts a TcpListener on a free port. StartDevice runs a
 * background thread that accepts one connection, records the request and sends a fixed reply, and
 * OpenOnLoopback then connects a WSAProtNET to that port. The test writes, reads and closes in
 * that order, because the device thread waits for the close before it ends. The finally block
 * stops the listener, so a thread still waiting in AcceptSocket fails out of its wait.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Calvetix.Driver.CommunicationInterfaces;
using Xunit;

public class CommunicationTests
{
    /// <summary>
    /// Settings bag for WSAProtNET.Open; the tests set only IPAddress and PortNo, and the other
    /// members keep their zero or null defaults.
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
    /// Every member stays at its default: the object only serves to hand a link settings of the
    /// other kind.
    /// </summary>
    private class USBSettings : IUSBDeviceSettings
    {
        public uint ProductID { get; set; }
        public string SerialNo { get; set; }
        public USBSpeed MinSpeed { get; set; }
        public uint Timeout { get; set; }
    }

    // A device on 127.0.0.1 that takes one connection, reads one request and answers with reply.
    private static Thread StartDevice(TcpListener listener, byte[] reply, byte[] received, int[] receivedLength)
    {
        // Results leave the thread through the received buffer and receivedLength[0], because a
        // lambda cannot capture out or ref parameters; the caller reads them only after Join has
        // returned.
        Thread thread = new Thread(() =>
        {
            try
            {
                using (Socket peer = listener.AcceptSocket())
                {
                    // Without this 10 s limit, a driver that never sends would block the thread
                    // for good; the timeout throws and lands in the empty catch.
                    peer.ReceiveTimeout = 10000;
                    // One Receive takes the request, for example the 7 bytes of "STATUS?", and its
                    // byte count is what the test later decodes.
                    receivedLength[0] = peer.Receive(received);
                    peer.Send(reply);
                    // Wait until the driver closes its side.
                    peer.Receive(new byte[16]);
                }
            }
            catch (Exception)   // the listener stopped (also before the first accept)
            {
            }
        });
        // Background, so a thread still blocked when the test ends does not keep the test process
        // alive.
        thread.IsBackground = true;
        thread.Start();
        return thread;
    }

    private static WSAProtNET OpenOnLoopback(TcpListener listener)
    {
        WSAProtNET wsa = new WSAProtNET();
        // The listener was bound to port 0 and has been started, so LocalEndpoint now carries the
        // port the system picked, and that is the port the driver must connect to.
        wsa.Open(new EthernetSettings { IPAddress = "127.0.0.1", PortNo = (uint)((IPEndPoint)listener.LocalEndpoint).Port });
        return wsa;
    }

    [Fact]
    public void WSAProtNETWritesAndReadsBackOverTcp()
    {
        // Port 0 asks the system for any free port, so parallel runs do not collide.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            byte[] received = new byte[64];
            int[] receivedLength = new int[1];
            Thread device = StartDevice(listener, Encoding.ASCII.GetBytes("OK 42"), received, receivedLength);

            WSAProtNET wsa = OpenOnLoopback(listener);
            byte[] request = Encoding.ASCII.GetBytes("STATUS?");
            uint written;
            wsa.Write(request, (uint)request.Length, out written);
            // The buffer is MaxPacketSize long, so the 5-byte reply fits; Read reports in actual
            // how many bytes it filled.
            byte[] data = new byte[wsa.MaxPacketSize];
            uint actual;
            wsa.Read(ref data, out actual);
            // Close must come before Join: the device thread sits in its last Receive until the
            // driver's side closes, and otherwise Join would wait out the receive timeout.
            wsa.Close();

            // Join returns false if the thread still runs after 10 s; once it returns true, the
            // values the thread wrote can be read.
            Assert.True(device.Join(10000));
            Assert.Equal((uint)request.Length, written);
            Assert.Equal("STATUS?", Encoding.ASCII.GetString(received, 0, receivedLength[0]));
            Assert.Equal("OK 42", Encoding.ASCII.GetString(data, 0, (int)actual));

            // Once closed the link refuses to write, with the reason set.
            IDeviceExceptionEx ex = Assert.Throws<IDeviceExceptionEx>(() => wsa.Write(request, (uint)request.Length, out written));
            Assert.True(ex.IsReasonSpecified);
            Assert.Equal(IDeviceException.Reason.PROT_E_UNEXPECTED, ex.ReasonValue);
        }
        finally
        {
            // Stopping the listener also makes a pending AcceptSocket throw, and the device thread
            // swallows that exception.
            listener.Stop();
        }
    }

    [Fact]
    public void WSAProtNETReadIntoATooSmallArrayFailsWithTheSizeMismatchInside()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            StartDevice(listener, Encoding.ASCII.GetBytes("0123456789"), new byte[64], new int[1]);
            WSAProtNET wsa = OpenOnLoopback(listener);
            uint written;
            // One byte is enough to release the device's Receive, so the device sends its 10-byte
            // reply into a read that has room for only 4.
            wsa.Write(new byte[] { 1 }, 1, out written);
            byte[] data = new byte[4];
            uint actual;
            IDeviceExceptionEx ex = Assert.Throws<IDeviceExceptionEx>(() => wsa.Read(ref data, out actual));
            wsa.Close();

            // The debug text carries both sizes: 4 is data.Length and 10 is the length of
            // "0123456789".
            Assert.Contains("<data.Length < actual> <4 < 10>", ex.GetAllDebugString());
            // The ArgumentException sits two levels down, so the read failure is wrapped twice
            // before it reaches the caller.
            Assert.IsType<ArgumentException>(ex.InnerException.InnerException);
        }
        finally
        {
            listener.Stop();
        }
    }

    [Fact]
    public void WSAProtNETRefusesUSBSettings()
    {
        // USB settings handed to the Ethernet link are reported as a missing Ethernet settings
        // object.
        IDeviceExceptionEx ex = Assert.Throws<IDeviceExceptionEx>(() => new WSAProtNET().Open(new USBSettings()));
        Assert.Contains("<ethernetSettings == null>", ex.DebugString);
    }

    [Fact]
    public void USBProtNETReportsEthernetSettingsAsANullArgument()
    {
        // In the reverse case, Ethernet settings passed to the USB link come back as an
        // ArgumentNullException for the parameter named settings.
        IDeviceExceptionEx ex = Assert.Throws<IDeviceExceptionEx>(() => new USBProtNET().Open(new EthernetSettings()));
        ArgumentNullException inner = Assert.IsType<ArgumentNullException>(ex.InnerException);
        Assert.Equal("settings", inner.ParamName);
    }

    [Fact]
    public void GetAllDebugStringListsTheInnermostCauseFirst()
    {
        Exception root = new InvalidOperationException("socket gone");
        IDeviceExceptionEx middle = new IDeviceExceptionEx("Read failed", root);
        IDeviceExceptionEx outer = new IDeviceExceptionEx("Command failed", middle);

        string[] lines = outer.GetAllDebugString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

        // The non-device root comes first with its "(Not IDeviceExceptionEx)" mark, then each
        // wrapper outward, all between the two marker lines.
        Assert.Equal(new[] { "DebugString -->", "(Not IDeviceExceptionEx)socket gone", "Read failed", "Command failed", "DebugString <--" }, lines);
    }
}
