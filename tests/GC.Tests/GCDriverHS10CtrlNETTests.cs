/*
 * Drives the HS-10 controller class against a loopback TCP device and checks what crosses the wire
 * in both directions. Each test gets a listener on a free port. The constructor writes the
 * connection settings file beside the controller's assembly so the controller dials that port, and
 * it installs a default Connect reply. Tests add per-command reply functions before connecting.
 * Frames are built by Frame, Answer, Refuse and Event and decoded by the listener thread, which
 * records every request for later assertions. Events the controller raises on its own threads are
 * collected in blocking collections and awaited with a ten-second limit.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;
using Xunit;

// The HS-10 control link (HS10Ctrl -> proxy -> controller object -> frames over 127.0.0.1).
[Collection("GC NLog configuration")]
public class GCDriverHS10CtrlNETTests : IDisposable
{
    /// <summary>
    /// Command codes carried in the first 16-bit word of every request and reply frame; the device
    /// keys its reply table by these values, so they must match what the controller sends.
    /// </summary>
    private enum Cmd : ushort
    {
        GetDeviceList = 1, Connect = 2, GetStatus = 5, GetInstProperty = 6, SetInstProperty = 7, GetError = 13,
        GetSystemStatus = 17, DownloadBatch = 18, StartBatch = 19, CanStartBatch = 20, IsBatchRunning = 21,
        StopBatch = 25, GetSamplingLog = 26, ExecuteFunction = 28, CanExecuteFunction = 29,
        StartSystemCheck = 31, GetSystemCheckStatus = 33, GetSystemCheckResult = 34,
    }

    /// <summary>
    /// Event kinds written into the first field of an event frame, which uses code 0xFFFF (see
    /// Event); the tests expect the controller to raise its matching .NET events for them.
    /// </summary>
    private const ushort BatchStarted = 1, BatchFinished = 2, Disconnect = 3, SamplingLogCreated = 4, ErrorOccurred = 5;
    /// <summary>
    /// One error result serves to refuse a connection with the wrong serial number and to refuse
    /// property access; tests compare COMException.ErrorCode against it.
    /// </summary>
    private const int R_REJECTED = unchecked((int)0x90128807);
    /// <summary>
    /// Length of the instrument status record; every offset the tests write into it (0x43, 0x138,
    /// 0x180 and so on) must stay below this.
    /// </summary>
    private const int StatusRecordSize = 510;

    // A plain HS-10 on 127.0.0.1: it takes the controller's connections one after another, reads
    // its frames (code, 0, length, payload) and sends what Replies gives for the code (default:
    // refused with E_NOTIMPL); a null reply hangs up.
    private sealed class HS10StandIn : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS choose a free port, read back through Port and written into the
        /// settings file, so repeated runs do not collide.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Reply factories keyed by command. Each gets a reader over the request payload only (the
        /// header is already consumed) and returns the complete bytes to write back, which may be
        /// several frames joined together, or null to close the connection. It is concurrent
        /// because the serve thread reads it while tests change entries.
        /// </summary>
        public readonly ConcurrentDictionary<Cmd, Func<BinaryReader, byte[]>> Replies = new ConcurrentDictionary<Cmd, Func<BinaryReader, byte[]>>();
        /// <summary>
        /// Every frame received, in arrival order, refused ones included; Received filters it by
        /// code.
        /// </summary>
        public readonly ConcurrentQueue<KeyValuePair<Cmd, byte[]>> Requests = new ConcurrentQueue<KeyValuePair<Cmd, byte[]>>();

        public HS10StandIn()
        {
            _listener.Start();
            // Background thread, so a blocked AcceptSocket never keeps the process alive; it ends
            // when Dispose stops the listener and AcceptSocket throws.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Payloads of all requests with the given code, in arrival order; it is a snapshot, so
        /// requests arriving later are not in it.
        /// </summary>
        public byte[][] Received(Cmd code)
        {
            return Requests.Where(r => r.Key == code).Select(r => r.Value).ToArray();
        }

        /// <summary>
        /// Serves one connection at a time; a second connection waits in the accept backlog until
        /// the first one closes.
        /// </summary>
        private void Serve()
        {
            while (true)
            {
                Socket client;
                try
                {
                    client = _listener.AcceptSocket();
                }
                catch (Exception)
                {
                    return;                     // stopped
                }
                using (client)
                {
                    try
                    {
                        var stream = new NetworkStream(client);
                        var reader = new BinaryReader(stream);
                        while (true)
                        {
                            // Header: 16-bit code, a 16-bit word that is read and ignored, then a
                            // 32-bit payload length, all little-endian as BinaryReader reads them.
                            // Reading past the end of the stream throws, which ends this
                            // connection.
                            var code = (Cmd)reader.ReadUInt16();
                            reader.ReadUInt16();
                            byte[] payload = reader.ReadBytes((int)reader.ReadUInt32());
                            // Recorded before the reply is built, so a request shows up in
                            // Received even when its reply hangs up.
                            Requests.Enqueue(new KeyValuePair<Cmd, byte[]>(code, payload));
                            Func<BinaryReader, byte[]> reply;
                            // The reply function reads its own copy of the payload, so whatever it
                            // consumes does not alter the recorded bytes.
                            byte[] answer = Replies.TryGetValue(code, out reply)
                                ? reply(new BinaryReader(new MemoryStream(payload)))
                                : Refuse(code, unchecked((int)0x80004001));
                            // A null reply leaves the loop, and the using block closes the socket,
                            // which the controller sees as a lost link.
                            if (answer == null)
                            {
                                break;
                            }
                            stream.Write(answer, 0, answer.Length);
                        }
                    }
                    catch (Exception)
                    {
                        // The controller hung up.
                    }
                }
            }
        }

        public void Dispose()
        {
            // Stopping the listener makes the pending AcceptSocket throw, which ends Serve; a
            // connection that is already open is not closed here.
            _listener.Stop();
        }
    }

    private readonly HS10StandIn _device = new HS10StandIn();
    /// <summary>
    /// Written in the constructor and deleted in Dispose; tests that need no configured link delete
    /// it early.
    /// </summary>
    private readonly string _settingsFile =
        Path.Combine(Path.GetDirectoryName(typeof(HS10Ctrl).Assembly.Location), "Calvetix.HS10Driver.ConnectionSettings.xml");

    public GCDriverHS10CtrlNETTests()
    {
        // The port comes from the listener created in the field initializer, so the file always
        // points at this test's device.
        File.WriteAllText(_settingsFile, "<ConnectionSettings><IPAddress>127.0.0.1</IPAddress><PortNo>" + _device.Port +
            "</PortNo></ConnectionSettings>");
        // Default connect reply: reads the serial number as a length-prefixed string and accepts
        // only HS10-0001; any other serial is refused with R_REJECTED.
        _device.Replies[Cmd.Connect] = r => r.ReadString() == "HS10-0001" ? Answer(Cmd.Connect) : Refuse(Cmd.Connect, R_REJECTED);
    }

    public void Dispose()
    {
        File.Delete(_settingsFile);
        _device.Dispose();
    }

    /// <summary>
    /// Builds one frame: code, a zero word, the payload length as uint, then the payload. The body
    /// is written to its own stream first so its length is known before the header; an Answer with
    /// no values has only the int result as its body and makes a 12-byte frame (2 + 2 + 4 + 4).
    /// </summary>
    private static byte[] Frame(ushort code, Action<BinaryWriter> body)
    {
        var payload = new MemoryStream();
        body(new BinaryWriter(payload));
        var frame = new MemoryStream();
        var writer = new BinaryWriter(frame);
        writer.Write(code);
        writer.Write((ushort)0);
        writer.Write((uint)payload.Length);
        writer.Write(payload.ToArray());
        return frame.ToArray();
    }

    // Result 0, then the values: byte[] as a length-prefixed record, the rest as BinaryWriter writes them.
    private static byte[] Answer(Cmd code, params object[] values)
    {
        return Frame((ushort)code, w =>
        {
            w.Write(0);
            // Dynamic dispatch picks the BinaryWriter.Write overload from each value's runtime
            // type. So 1 writes four bytes, a uint writes four, a string writes a length-prefixed
            // string, and a byte[] writes its raw bytes after the length added below. A type with
            // no overload fails at run time.
            foreach (dynamic value in values)
            {
                if (value is byte[])
                {
                    w.Write(((byte[])value).Length);
                }
                w.Write(value);
            }
        });
    }

    private static byte[] Refuse(Cmd code, int hresult)
    {
        // A refusal carries only the result, with no values after it.
        return Frame((ushort)code, w => w.Write(hresult));
    }

    private static byte[] Event(ushort kind, uint subInfo)
    {
        // Events use code 0xFFFF instead of a command code, then the kind as ushort and a 32-bit
        // sub-info; for SamplingLogCreated the sub-info is the row number.
        return Frame(0xFFFF, w => { w.Write(kind); w.Write(subInfo); });
    }

    /// <summary>
    /// Each value is narrowed to 16 bits and laid out in machine byte order, which is little-endian
    /// on the usual platforms; Words(1, 1) is the four bytes 01 00 01 00.
    /// </summary>
    private static byte[] Words(params int[] words)
    {
        return words.SelectMany(w => BitConverter.GetBytes((short)w)).ToArray();
    }

    /// <summary>
    /// Connects with the serial number the default Connect reply accepts, and fails the test at
    /// once if the connection is refused.
    /// </summary>
    private static HS10Ctrl Connected()
    {
        var ctrl = new HS10Ctrl();
        Assert.True(ctrl.Connect("HS10-0001", new HS10DemoConfigData(false)));
        return ctrl;
    }

    /// <summary>
    /// Writes a value's BitConverter bytes at an offset; the static type of the caller's cast
    /// decides the width, so (short)148 writes two bytes and 1u &lt;&lt; 22 writes four.
    /// </summary>
    private static void Put(byte[] record, int offset, object value)
    {
        byte[] bytes = BitConverter.GetBytes((dynamic)value);
        bytes.CopyTo(record, offset);
    }

    /// <summary>
    /// Waits up to ten seconds for the next event raised on the controller's threads; a timeout
    /// fails the test instead of blocking the run.
    /// </summary>
    private static T Wait<T>(BlockingCollection<T> events)
    {
        T next;
        Assert.True(events.TryTake(out next, 10000), "no event");
        return next;
    }

    [Fact]
    public void ListedInstrumentConnectsAndItsStatusAndSystemStatusAreDecoded()
    {
        // Only the fields this test checks are set; every other byte stays zero.
        var record = new byte[StatusRecordSize];
        Put(record, 0x43, (short)148);          // oven monitor
        Put(record, 0x45, (short)150);          // oven setting
        Put(record, 0x138, (ushort)3);          // oven control on + ready
        Put(record, 0x53, 1u << 22);            // six-port valve at load
        // Device list reply: the count 1 as int, then the serial as a length-prefixed string.
        _device.Replies[Cmd.GetDeviceList] = r => Answer(Cmd.GetDeviceList, 1, "HS10-0001");
        _device.Replies[Cmd.GetStatus] = r => Answer(Cmd.GetStatus, record);
        // The system status and its sub-info go back as two uints.
        _device.Replies[Cmd.GetSystemStatus] = r => Answer(Cmd.GetSystemStatus, (uint)SystemStatusID.Injecting, (uint)SystemStatusSubInfoID.Stopping);
        var ctrl = new HS10Ctrl();
        try
        {
            List<string> serialNos;
            ctrl.GetDeviceList(out serialNos);
            Assert.Equal(new[] { "HS10-0001" }, serialNos);

            Assert.True(ctrl.Connect(serialNos[0], new HS10DemoConfigData(false)));
            Assert.True(ctrl.IsConnect());
            Assert.False(ctrl.IsDemoMode());

            HS10Status status;
            ctrl.GetStatus(out status);
            Assert.Equal(new[] { 148d, 150d }, new[] { status.OvenHeaterStatus.MonitorValue, status.OvenHeaterStatus.SettingValue });
            Assert.True(status.OvenHeaterStatus.IsReady);
            Assert.Equal(SixValvePosition.Load, status.V1Position);

            SystemStatusID systemStatus;
            SystemStatusSubInfoID subInfo;
            ctrl.GetSystemStatus(out systemStatus, out subInfo);
            Assert.Equal(SystemStatusID.Injecting, systemStatus);
            Assert.Equal(SystemStatusSubInfoID.Stopping, subInfo);
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void BatchIsDownloadedStartedLoggedAndFinished()
    {
        // A 74-byte sampling log: ushort row number at 0, vial number at 2 and the injected flag
        // at 38.
        var log = new byte[74];
        Put(log, 0, (ushort)3);
        log[2] = 7;                              // vial number
        Put(log, 38, (ushort)1);                 // injected
        _device.Replies[Cmd.DownloadBatch] = r => Answer(Cmd.DownloadBatch);
        // The start reply echoes the row number from the request as the SamplingLogCreated
        // sub-info and puts both events ahead of the answer, so the controller must handle events
        // that arrive while it waits for a reply.
        _device.Replies[Cmd.StartBatch] = r => Event(BatchStarted, 0).Concat(Event(SamplingLogCreated, r.ReadUInt16()))
            .Concat(Answer(Cmd.StartBatch)).ToArray();
        _device.Replies[Cmd.GetSamplingLog] = r => Answer(Cmd.GetSamplingLog, log);
        // The finished event likewise comes before the stop answer.
        _device.Replies[Cmd.StopBatch] = r => Event(BatchFinished, 0).Concat(Answer(Cmd.StopBatch)).ToArray();
        var events = new BlockingCollection<string>();
        HS10Ctrl ctrl = Connected();
        try
        {
            ctrl.BatchStarted += (s, e) => events.Add("started");
            ctrl.SamplingLogCreated += (s, e) => events.Add("created " + e.RowNumber);
            ctrl.SamplingLogInjected += (s, e) => events.Add("injected vial " + e.SamplingLog.VialNumber);
            ctrl.BatchFinished += (s, e) => events.Add("finished");
            var table = new HS10BatchTable();
            table.AddRowData(new HS10BatchRowData { VialNo = 7, MethodID = 1 });

            Assert.True(ctrl.DownloadBatch(table));
            ctrl.StartBatch(3);
            // Order matters: started, then the created row, then the log read back through
            // GetSamplingLog with vial 7.
            Assert.Equal(new[] { "started", "created 3", "injected vial 7" }, new[] { Wait(events), Wait(events), Wait(events) });
            ctrl.StopBatch(BatchStopOptions.Stop);
            Assert.Equal("finished", Wait(events));

            byte[] batch = _device.Received(Cmd.DownloadBatch).Single();
            // The download payload is a 4-byte int ahead of the table, then 241 rows of 8 bytes
            // and one trailing byte; the first row starts with vial 7 and method 1.
            Assert.Equal(4 + 241 * 8 + 1, batch.Length);
            Assert.Equal(new byte[] { 7, 1 }, batch.Skip(4).Take(2));
            // The stop option travels as a uint.
            Assert.Equal(BitConverter.GetBytes((uint)BatchStopOptions.Stop), _device.Received(Cmd.StopBatch).Single());
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void ASamplingLogThatCannotBeReadIsReadAgainAtTheNextPass()
    {
        var log = new byte[74];
        Put(log, 0, (ushort)3);
        log[2] = 7;                              // vial number
        Put(log, 38, (ushort)1);                 // injected
        // Counts GetSamplingLog requests on the device thread; the first is refused, and later
        // ones answer with the log.
        int reads = 0;
        _device.Replies[Cmd.DownloadBatch] = r => Answer(Cmd.DownloadBatch);
        _device.Replies[Cmd.StartBatch] = r => Event(BatchStarted, 0).Concat(Event(SamplingLogCreated, r.ReadUInt16()))
            .Concat(Answer(Cmd.StartBatch)).ToArray();
        _device.Replies[Cmd.GetSamplingLog] = r => Interlocked.Increment(ref reads) == 1
            ? Refuse(Cmd.GetSamplingLog, unchecked((int)0x80004005)) : Answer(Cmd.GetSamplingLog, log);
        var events = new BlockingCollection<string>();
        HS10Ctrl ctrl = Connected();
        try
        {
            ctrl.SamplingLogInjected += (s, e) => events.Add("injected vial " + e.SamplingLog.VialNumber);
            var table = new HS10BatchTable();
            table.AddRowData(new HS10BatchRowData { VialNo = 7, MethodID = 1 });

            Assert.True(ctrl.DownloadBatch(table));
            ctrl.StartBatch(3);

            // The injected event still arrives, so a failed read must leave the log pending until
            // a later pass reads it.
            Assert.Equal("injected vial 7", Wait(events));
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void SystemCheckIsStartedAndItsProgressAndResultComeBack()
    {
        _device.Replies[Cmd.StartSystemCheck] = r => Answer(Cmd.StartSystemCheck);
        // Two leading words of 1 give the Executing state; then total 240, remaining 60 and
        // progress 75.
        _device.Replies[Cmd.GetSystemCheckStatus] = r => Answer(Cmd.GetSystemCheckStatus, Words(1, 1, 240, 60, 75));
        // Result record: a word pair for the total, then one block per check of a word pair and
        // two uints (actual, threshold). The second word of each pair is the result code: 0 pass,
        // 1 fail, 2 not selected. Here the needle check fails with 5100 against 5000, and the loop
        // check is not selected.
        byte[] result = Words(1, 1)
            .Concat(Words(1, 0)).Concat(BitConverter.GetBytes(10u)).Concat(BitConverter.GetBytes(100u))
            .Concat(Words(1, 1)).Concat(BitConverter.GetBytes(5100u)).Concat(BitConverter.GetBytes(5000u))
            .Concat(Words(1, 2)).Concat(BitConverter.GetBytes(0u)).Concat(BitConverter.GetBytes(0u)).ToArray();
        _device.Replies[Cmd.GetSystemCheckResult] = r => Answer(Cmd.GetSystemCheckResult, result);
        HS10Ctrl ctrl = Connected();
        try
        {
            ctrl.StartSystemCheck(new HS10SystemCheckSettings { DoNeedleCountCheck = true });
            HS10SystemCheckStatus status;
            ctrl.GetSystemCheckStatus(out status);
            HS10SystemCheckResult checkResult;
            ctrl.GetSystemCheckResult(out checkResult);

            // The request is the 10-byte settings record behind its int length; words three to
            // five select the V1, needle and loop checks, so needle alone gives 0, 1, 0.
            Assert.Equal(BitConverter.GetBytes(10).Concat(Words(1, 0, 0, 1, 0)), _device.Received(Cmd.StartSystemCheck).Single());
            Assert.Equal(HS10SystemCheckStatus.ExecStates.Executing, status.State);
            Assert.Equal(new[] { 60, 75 }, new int[] { status.RemainTime, status.ProgressPercent });
            Assert.Equal(HS10SystemCheckResult.Results.Fail, checkResult.TotalResult);
            Assert.Equal(HS10SystemCheckResult.Results.Fail, checkResult.NeedleCountResult);
            Assert.Equal(new[] { 5100u, 5000u }, new[] { checkResult.NeedleCountActual, checkResult.NeedleCountThreshold });
            Assert.Equal(HS10SystemCheckResult.Results.NotSelected, checkResult.LoopCountResult);
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void DemoModeRunsWithoutAnInstrument()
    {
        var events = new BlockingCollection<string>();
        var ctrl = new HS10Ctrl();
        try
        {
            ctrl.BatchStarted += (s, e) => events.Add("started");
            Assert.True(ctrl.Connect("DEMO-1", new HS10DemoConfigData(true)));
            Assert.True(ctrl.IsDemoMode());
            // Before the heater is on and at its target, the demo reports that a batch cannot
            // start.
            Assert.False(ctrl.CanStartBatch());
            ctrl.HeaterOnOff(true);
            ctrl.SetHeaterTargetValue(HeaterID.Oven, 150);
            HS10Status status;
            ctrl.GetStatus(out status);
            object serialNo;
            ctrl.GetInstProperty(InstPropertyID.SerialNo, out serialNo);

            Assert.Equal(150d, status.OvenHeaterStatus.SettingValue);
            Assert.True(status.OvenHeaterStatus.IsReady);
            Assert.Equal("DEMO-1", serialNo);
            Assert.True(ctrl.CanStartBatch());
            ctrl.StartBatch(1);
            Assert.Equal("started", Wait(events));
            Assert.True(ctrl.IsBatchRunning());
            // Demo mode never used the link: the device received no request at all.
            Assert.Empty(_device.Requests);
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void PropertiesKeepTheirTypeAndARefusedWriteIsRethrown()
    {
        var properties = new ConcurrentDictionary<uint, byte[]>();
        // Set handler: reads the property id as uint and keeps the next 100 bytes as the value
        // record; the buzzer id is refused.
        _device.Replies[Cmd.SetInstProperty] = r =>
        {
            uint id = r.ReadUInt32();
            if (id == (uint)InstPropertyID.Buzzer)
            {
                return Refuse(Cmd.SetInstProperty, R_REJECTED);
            }
            properties[id] = r.ReadBytes(100);
            return Answer(Cmd.SetInstProperty);
        };
        // Get handler returns the stored 100 bytes raw after result 0, with no length prefix
        // unlike Answer with a byte[], or refuses an unknown id.
        _device.Replies[Cmd.GetInstProperty] = r =>
        {
            byte[] value;
            return properties.TryGetValue(r.ReadUInt32(), out value)
                ? Frame((ushort)Cmd.GetInstProperty, w => { w.Write(0); w.Write(value); })
                : Refuse(Cmd.GetInstProperty, R_REJECTED);
        };
        HS10Ctrl ctrl = Connected();
        try
        {
            ctrl.SetInstProperty(InstPropertyID.LoopVolume, (ushort)3);
            object loop, buzzer;
            ctrl.GetInstProperty(InstPropertyID.LoopVolume, out loop);
            // The refused write surfaces as a COMException that carries the device's result.
            var refused = Assert.Throws<COMException>(() => ctrl.SetInstProperty(InstPropertyID.Buzzer, 1));
            ctrl.GetInstProperty(InstPropertyID.Buzzer, out buzzer);

            Assert.IsType<ushort>(loop);
            Assert.Equal((ushort)3, loop);
            Assert.Equal(R_REJECTED, refused.ErrorCode);
            // A refused read gives null instead of throwing, and neither refusal drops the
            // connection.
            Assert.Null(buzzer);
            Assert.True(ctrl.IsConnect());
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void ASecondStopWithin500msIsNotSent()
    {
        _device.Replies[Cmd.StopBatch] = r => Answer(Cmd.StopBatch);
        HS10Ctrl ctrl = Connected();
        try
        {
            // The two Abort calls come back to back, well inside the window, so only the first may
            // reach the device.
            ctrl.StopBatch(BatchStopOptions.Abort);
            ctrl.StopBatch(BatchStopOptions.Abort);
            int sentAtOnce = _device.Received(Cmd.StopBatch).Length;
            // Once the window has passed, a stop is sent again.
            Thread.Sleep(600);
            ctrl.StopBatch(BatchStopOptions.Stop);

            Assert.Equal(1, sentAtOnce);
            Assert.Equal(2, _device.Received(Cmd.StopBatch).Length);
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void OnlyAnAnswerOfExactly1CountsAsTrue()
    {
        // The answer 2 is nonzero, yet it must read as false.
        _device.Replies[Cmd.CanStartBatch] = r => Answer(Cmd.CanStartBatch, 2);
        _device.Replies[Cmd.IsBatchRunning] = r => Answer(Cmd.IsBatchRunning, 1);
        HS10Ctrl ctrl = Connected();
        try
        {
            Assert.False(ctrl.CanStartBatch());
            Assert.True(ctrl.IsBatchRunning());
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void VialTrayTurnsOnlyWhenTheInstrumentCanExecuteIt()
    {
        // Captured by the reply closure and read on the device thread each time CanExecuteFunction
        // arrives.
        int canExecute = 0;
        _device.Replies[Cmd.CanExecuteFunction] = r => Answer(Cmd.CanExecuteFunction, canExecute);
        _device.Replies[Cmd.ExecuteFunction] = r => Answer(Cmd.ExecuteFunction);
        HS10Ctrl ctrl = Connected();
        try
        {
            ctrl.RotateVialTray();
            int turnedWhenNot = _device.Received(Cmd.ExecuteFunction).Length;
            canExecute = 1;
            ctrl.RotateVialTray();

            Assert.Equal(0, turnedWhenNot);
            // Only the second call sent ExecuteFunction, with the function id as the first ushort
            // of its payload.
            Assert.Equal((ushort)ExecuteFunctionID.RotateVialTray, BitConverter.ToUInt16(_device.Received(Cmd.ExecuteFunction).Single(), 0));
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void StatusWatcherReportsChangesButNotMovesAmongHeaterOffWaitTempReadyAndReady()
    {
        // The replies read these captured variables when polled, so assigning them here changes
        // what the controller's status watcher sees on its next poll.
        SystemStatusID current = SystemStatusID.HeaterOff;
        var record = new byte[StatusRecordSize];
        _device.Replies[Cmd.GetSystemStatus] = r => Answer(Cmd.GetSystemStatus, (uint)current, 0u);
        _device.Replies[Cmd.IsBatchRunning] = r => Answer(Cmd.IsBatchRunning, current == SystemStatusID.Injecting ? 1 : 0);
        _device.Replies[Cmd.GetStatus] = r => Answer(Cmd.GetStatus, record);
        var changes = new BlockingCollection<SystemStatusChangedEventArgs>();
        var ctrl = new HS10Ctrl();
        try
        {
            ctrl.SystemStatusChanged += (s, e) => changes.Add(e);
            Assert.True(ctrl.Connect("HS10-0001", new HS10DemoConfigData(false)));
            SystemStatusChangedEventArgs first = Wait(changes);
            current = SystemStatusID.WaitTempReady;
            // Sleeps of 1.5 s give the watcher time to poll through WaitTempReady and then Ready;
            // neither move may raise an event.
            Thread.Sleep(1500);
            current = SystemStatusID.Ready;
            Thread.Sleep(1500);
            bool quiet = changes.Count == 0;
            current = SystemStatusID.Injecting;
            SystemStatusChangedEventArgs injecting = Wait(changes);
            var withVial = new byte[StatusRecordSize];
            withVial[0x180] = 1;                // oven holder 1 holds a vial ...
            withVial[0x182] = 7;                // ... number 7
            // The next GetStatus poll reports holder 0 holding vial 7: 0x180 is holder 0's vial
            // status and 0x182 its vial number.
            record = withVial;
            SystemStatusChangedEventArgs vialIn = Wait(changes);

            Assert.Equal(SystemStatusID.HeaterOff, first.SystemStatus);
            Assert.True(quiet);
            Assert.Equal(SystemStatusID.Injecting, injecting.SystemStatus);
            Assert.True(injecting.IsBatchRunning);
            Assert.Empty(injecting.OvenHolderStatus);
            // A change in a holder alone carries no system status.
            Assert.Null(vialIn.SystemStatus);
            Assert.Equal(7, vialIn.OvenHolderStatus.Single().VialNumber);
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void InstrumentErrorsAreReadAndDisconnectIsPassedOn()
    {
        // Two 16-byte error records: uint id, int level and a long of seconds since 1970 UTC, so
        // 86400 is 1970-01-02. The second record has level 4, which is reported as a warning.
        byte[] errors = BitConverter.GetBytes(0x1234u).Concat(BitConverter.GetBytes(2)).Concat(BitConverter.GetBytes(86400L))
            .Concat(BitConverter.GetBytes(0x55u)).Concat(BitConverter.GetBytes(4)).Concat(BitConverter.GetBytes(0L)).ToArray();
        // Error and disconnect events arrive ahead of the CanStartBatch answer; the error event
        // makes the controller fetch the list with GetError, whose reply is the count 2 and the
        // records.
        _device.Replies[Cmd.CanStartBatch] = r => Event(ErrorOccurred, 0).Concat(Event(Disconnect, 0)).Concat(Answer(Cmd.CanStartBatch, 0)).ToArray();
        _device.Replies[Cmd.GetError] = r => Answer(Cmd.GetError, 2, errors);
        var events = new BlockingCollection<string>();
        HS10Ctrl ctrl = Connected();
        try
        {
            ctrl.ErrorOccurred += (s, e) => events.Add(string.Join(",", e.Errors.Select(x => x.ErrorID.ToString("X") + (x.IsWarning ? " warning" : " " + x.ErrorTime.ToString("yyyy-MM-dd")))));
            ctrl.Disconnected += (s, e) => events.Add("disconnected");
            ctrl.CanStartBatch();

            Assert.Equal("1234 1970-01-02,55 warning", Wait(events));
            Assert.Equal("disconnected", Wait(events));
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void WithoutAConfiguredLinkNothingConnects()
    {
        // With no settings file, the controller has no address to dial.
        File.Delete(_settingsFile);
        var ctrl = new HS10Ctrl();
        try
        {
            List<string> serialNos;
            ctrl.GetDeviceList(out serialNos);

            Assert.Empty(serialNos);
            Assert.False(ctrl.Connect("HS10-0001", new HS10DemoConfigData(false)));
            Assert.False(ctrl.IsConnect());
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void AnotherSerialNumberIsRefusedAndTheLinkClosed()
    {
        var ctrl = new HS10Ctrl();
        try
        {
            // The default Connect reply refuses any serial but HS10-0001.
            Assert.False(ctrl.Connect("HS10-0002", new HS10DemoConfigData(false)));
            Assert.False(ctrl.IsConnect());
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ALostLinkDisconnects(bool answerAnotherCommand)
    {
        // The device either hangs up on IsBatchRunning or answers with a frame whose code does not
        // match the request; both cases must count as a lost link.
        _device.Replies[Cmd.IsBatchRunning] = r => answerAnotherCommand ? Answer(Cmd.CanStartBatch, 1) : null;
        _device.Replies[Cmd.CanStartBatch] = r => Answer(Cmd.CanStartBatch, 1);
        var events = new BlockingCollection<string>();
        HS10Ctrl ctrl = Connected();
        try
        {
            ctrl.Disconnected += (s, e) => events.Add("disconnected");

            Assert.False(ctrl.IsBatchRunning());
            Assert.Equal("disconnected", Wait(events));
            Assert.False(ctrl.IsConnect());
            Assert.False(ctrl.CanStartBatch());
            // After the link is lost, CanStartBatch returns false without reaching the device.
            Assert.Empty(_device.Received(Cmd.CanStartBatch));
        }
        finally
        {
            ctrl.Dispose();
        }
    }
}
