/*
 * Drives HS20Ctrl against HS20StandIn, a TCP listener on the loopback address that reads each
 * command frame, records it, and answers with the bytes its reply table gives for the frame's
 * code. Each test gets a new class instance, so each has its own listener, port and settings file.
 * The constructor writes the connection settings beside HS20Ctrl's assembly so the controller
 * dials that port, and registers a Connect reply; each test then adds the replies it needs. Frame,
 * Answer, Refuse and Event build the byte frames those replies return. Asynchronous controller
 * events are queued into a BlockingCollection and taken with Wait, whose timeout keeps a missing
 * event from hanging the run.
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
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Definitions;
using Xunit;

// The HS-20 control link (HS20Ctrl -> proxy -> controller object -> frames over 127.0.0.1).
[Collection("GC NLog configuration")]
public class GCDriverHS20CtrlNETTests : IDisposable
{
    /// <summary>
    /// Each value is written as the first word of a frame and keys both the listener's Replies and
    /// its recorded Requests.
    /// </summary>
    private enum Cmd : ushort
    {
        GetDeviceList = 1, Connect = 2, GetStatus = 5, GetInstProperty = 6, SetInstProperty = 7, HeaterOnOff = 8,
        IsHeaterOn = 9, ResetCounter = 13, GetError = 15, GetSystemStatus = 19, DownloadBatch = 20, StartBatch = 21,
        StopBatch = 22, CanStartBatch = 23, IsBatchRunning = 24, GetSamplingLog = 25, StartSystemCheck = 26,
        GetSystemCheckStatus = 28, GetSystemCheckResult = 29,
    }

    /// <summary>
    /// Kinds of event frame built by Event under code 0xFFFF; a test raises one by putting its
    /// frame in the bytes a reply returns.
    /// </summary>
    private const ushort BatchStarted = 1, BatchFinished = 2, Disconnect = 3, SamplingLogCreated = 4, ErrorOccurred = 5, CheckPowerPlug = 6;
    /// <summary>
    /// The literal exceeds int.MaxValue, so unchecked gives the negative int the listener writes
    /// and the controller reports as COMException.ErrorCode.
    /// </summary>
    private const int R_REJECTED = unchecked((int)0x90128807);
    /// <summary>
    /// Byte sizes of the records a GetStatus answer carries (instrument, then batch) and of one
    /// sampling log; every offset passed to Put must stay inside them.
    /// </summary>
    private const int InstStatusSize = 740, BatchStatusSize = 512, SamplingLogSize = 90;

    // A plain HS-20 on 127.0.0.1: it takes the controller's connections one after another, reads
    // its frames (code, 0, length, payload) and sends what Replies gives for the code (default:
    // refused with E_NOTIMPL); a null reply hangs up.
    private sealed class HS20StandIn : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port; Port reads it back once the listener has
        /// started.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// A handler gets a reader over the request payload and returns the bytes to send, which
        /// may be several frames joined, or null to hang up. Tests fill the table while the serving
        /// thread reads it, hence the concurrent dictionary.
        /// </summary>
        public readonly ConcurrentDictionary<Cmd, Func<BinaryReader, byte[]>> Replies = new ConcurrentDictionary<Cmd, Func<BinaryReader, byte[]>>();
        /// <summary>
        /// Every received frame in arrival order, refused ones included, so tests can check exactly
        /// what the controller sent.
        /// </summary>
        public readonly ConcurrentQueue<KeyValuePair<Cmd, byte[]>> Requests = new ConcurrentQueue<KeyValuePair<Cmd, byte[]>>();

        public HS20StandIn()
        {
            // Started before the thread so Port is valid as soon as the constructor returns; the
            // thread is a background one so a blocked accept never keeps the process alive.
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Payloads for one code in arrival order; tests call Single() on it to assert a command
        /// went out exactly once.
        /// </summary>
        public byte[][] Received(Cmd code)
        {
            return Requests.Where(r => r.Key == code).Select(r => r.Value).ToArray();
        }

        /// <summary>
        /// Serves one connection at a time: the next accept happens only after the current client
        /// hangs up, a read fails, or a reply returns null.
        /// </summary>
        private void Serve()
        {
            while (true)
            {
                Socket client;
                try
                {
                    // Throws once Dispose stops the listener, which ends this thread.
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
                            // Header as Frame writes it: code, a reserved word read and dropped,
                            // the payload length, then the payload. Reading a header past the end
                            // of the stream throws, which the catch below treats as the controller
                            // hanging up.
                            var code = (Cmd)reader.ReadUInt16();
                            reader.ReadUInt16();
                            byte[] payload = reader.ReadBytes((int)reader.ReadUInt32());
                            Requests.Enqueue(new KeyValuePair<Cmd, byte[]>(code, payload));
                            Func<BinaryReader, byte[]> reply;
                            // A code with no registered handler is refused with E_NOTIMPL.
                            byte[] answer = Replies.TryGetValue(code, out reply)
                                ? reply(new BinaryReader(new MemoryStream(payload)))
                                : Refuse(code, unchecked((int)0x80004001));
                            // Leaving the loop disposes the socket through the using block, so the
                            // controller loses the link in mid-call.
                            if (answer == null)
                            {
                                break;
                            }
                            // Events and the answer go out in one write, so the controller reads
                            // them in the order they were joined.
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
            _listener.Stop();
        }
    }

    /// <summary>
    /// Created per test instance, so no listener or registered reply carries over between tests.
    /// </summary>
    private readonly HS20StandIn _device = new HS20StandIn();
    /// <summary>
    /// The file the controller reads to find its instrument; a test that deletes it checks what
    /// happens with no link configured.
    /// </summary>
    private readonly string _settingsFile =
        Path.Combine(Path.GetDirectoryName(typeof(HS20Ctrl).Assembly.Location), "Calvetix.HS20Driver.ConnectionSettings.xml");
    /// <summary>
    /// The first argument turns demo mode off, so this controller talks to the listener; the demo
    /// test passes true instead.
    /// </summary>
    private readonly HS20DemoConfigData _noDemo = new HS20DemoConfigData(false, HS20InstType.Loop, HS20TransferType.Normal, HS20ValveType.MiddleTemp, false);

    public GCDriverHS20CtrlNETTests()
    {
        File.WriteAllText(_settingsFile, "<ConnectionSettings><IPAddress>127.0.0.1</IPAddress><PortNo>" + _device.Port +
            "</PortNo></ConnectionSettings>");
        // ReadString reads the length-prefixed serial number the controller sends first; only
        // "HS20-0001" is accepted, anything else is refused with R_REJECTED.
        _device.Replies[Cmd.Connect] = r => r.ReadString() == "HS20-0001" ? Answer(Cmd.Connect) : Refuse(Cmd.Connect, R_REJECTED);
    }

    public void Dispose()
    {
        // Deleted before the listener stops; File.Delete does not throw when a test has already
        // removed the file.
        File.Delete(_settingsFile);
        _device.Dispose();
    }

    /// <summary>
    /// Same layout Serve reads. Example: Refuse's payload is one 4-byte int, so its frame is 2 + 2
    /// + 4 + 4 = 12 bytes.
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
        // The leading 0 is the result, which marks the answer as a success.
        return Frame((ushort)code, w =>
        {
            w.Write(0);
            // dynamic picks the BinaryWriter.Write overload for each value's runtime type, so int
            // and uint take 4 bytes and a string gets a length prefix. Example:
            // Answer(GetDeviceList, 1, "HS20-0001") has a payload of 4 + 4 + 1 + 9 = 18 bytes.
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

    /// <summary>
    /// The payload is the failure result alone, with no values after it.
    /// </summary>
    private static byte[] Refuse(Cmd code, int hresult)
    {
        return Frame((ushort)code, w => w.Write(hresult));
    }

    /// <summary>
    /// Code 0xFFFF sets an event apart from command answers; its payload is the kind as a ushort,
    /// then a uint sub-info, 6 bytes in all.
    /// </summary>
    private static byte[] Event(ushort kind, uint subInfo)
    {
        return Frame(0xFFFF, w => { w.Write(kind); w.Write(subInfo); });
    }

    /// <summary>
    /// Each int is cut to 16 bits and written in host byte order, so Words(1, 1, 52) yields 6
    /// bytes.
    /// </summary>
    private static byte[] Words(params int[] words)
    {
        return words.SelectMany(w => BitConverter.GetBytes((short)w)).ToArray();
    }

    /// <summary>
    /// The GetBytes overload, and so the width written, follows the value's runtime type: (ushort)2
    /// writes 2 bytes, while an uncast literal such as 85500 writes a 4-byte int.
    /// </summary>
    private static void Put(byte[] record, int offset, object value)
    {
        byte[] bytes = BitConverter.GetBytes((dynamic)value);
        bytes.CopyTo(record, offset);
    }

    /// <summary>
    /// A 90-byte log with the line, vial and run log words at offsets 4, 6 and 42 and every other
    /// byte zero.
    /// </summary>
    private static byte[] SamplingLog(ushort line, ushort vial, ushort runLog)
    {
        var log = new byte[SamplingLogSize];
        Put(log, 4, line);
        Put(log, 6, vial);
        Put(log, 42, runLog);
        return log;
    }

    /// <summary>
    /// Relies on the constructor's Connect reply accepting "HS20-0001".
    /// </summary>
    private HS20Ctrl Connected()
    {
        var ctrl = new HS20Ctrl();
        Assert.True(ctrl.Connect("HS20-0001", "KEY", _noDemo));
        return ctrl;
    }

    /// <summary>
    /// Waits at most 10 s, so a missing event fails with "no event" instead of blocking.
    /// </summary>
    private static T Wait<T>(BlockingCollection<T> events)
    {
        T next;
        Assert.True(events.TryTake(out next, 10000), "no event");
        return next;
    }

    [Fact]
    public void ListedInstrumentConnectsAndItsStatusIsDecoded()
    {
        // Zeroed instrument record with only the fields below set; offsets follow the record
        // layout the controller decodes.
        var inst = new byte[InstStatusSize];
        Put(inst, 0, (ushort)HS20InstType.Trap);
        Put(inst, 548 + 8, 85500);              // oven monitor (thousandths)
        Put(inst, 548 + 12, 85000);             // oven setting
        Put(inst, 548 + 18, (ushort)2);         // oven ready
        Put(inst, 388 + 12, (ushort)1);         // V1 at inject
        Put(inst, 708, 120u);                   // needle count ...
        Put(inst, 712, 7000u);                  // ... and threshold
        var batch = new byte[BatchStatusSize];
        // The controller reports the vial of this holder entry as the current vial, 5.
        Put(batch, 64, (ushort)1);              // holder 1: line 1 ...
        Put(batch, 66, (ushort)5);              // ... vial 5
        // The answer carries a count of 1 followed by one length-prefixed serial number.
        _device.Replies[Cmd.GetDeviceList] = r => Answer(Cmd.GetDeviceList, 1, "HS20-0001");
        _device.Replies[Cmd.GetStatus] = r => Answer(Cmd.GetStatus, inst, batch);
        // Status and sub-info are sent as two uints after the result.
        _device.Replies[Cmd.GetSystemStatus] = r => Answer(Cmd.GetSystemStatus, (uint)SystemStatusID.Injecting, (uint)SystemStatusSubInfoID.Stopping);
        _device.Replies[Cmd.IsHeaterOn] = r => Answer(Cmd.IsHeaterOn, 1);
        var ctrl = new HS20Ctrl();
        try
        {
            List<string> serialNos;
            ctrl.GetDeviceList(out serialNos);
            Assert.Equal(new[] { "HS20-0001" }, serialNos);

            Assert.True(ctrl.Connect(serialNos[0], "KEY", _noDemo));
            Assert.True(ctrl.IsConnect());
            Assert.False(ctrl.IsDemoMode());
            // The Connect payload carries the serial number, then the key, as two strings.
            var connect = new BinaryReader(new MemoryStream(_device.Received(Cmd.Connect).Single()));
            Assert.Equal(new[] { "HS20-0001", "KEY" }, new[] { connect.ReadString(), connect.ReadString() });

            HS20Status status;
            ctrl.GetStatus(out status);
            Assert.Equal(HS20InstType.Trap, status.InstType);
            // Values sent in thousandths come back divided by 1000: 85500 is read as 85.5.
            Assert.Equal(new[] { 85.5, 85 }, new[] { status.OvenHeaterStatus.MonitorValue, status.OvenHeaterStatus.SettingValue });
            Assert.True(status.OvenHeaterStatus.IsReady);
            Assert.Equal(SixValvePosition.InjectOrTrap, status.V1Position);
            Assert.Equal(new[] { 120u, 7000u }, new[] { status.CounterStatus.NeedleCount, status.CounterStatus.NeedleThreashold });
            Assert.Equal(5, status.GetCurrentVialNo());

            SystemStatusID systemStatus = SystemStatusID.NotConnected;
            SystemStatusSubInfoID subInfo = SystemStatusSubInfoID.None;
            ctrl.GetSystemStatus(ref systemStatus, ref subInfo);
            HeaterState heater = HeaterState.Off;
            ctrl.IsHeaterOn(ref heater);
            Assert.Equal(SystemStatusID.Injecting, systemStatus);
            Assert.Equal(SystemStatusSubInfoID.Stopping, subInfo);
            Assert.Equal(HeaterState.On, heater);
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void BatchIsDownloadedStartedAndItsLineReportedInjectedThenFixed()
    {
        // Incremented with Interlocked because the reply runs on the serving thread.
        int reads = 0;
        _device.Replies[Cmd.DownloadBatch] = r => Answer(Cmd.DownloadBatch);
        // StartBatch answers with BatchStarted and SamplingLogCreated events ahead of its reply;
        // the log event's sub-info is the line read from the request, 1 here, and the controller
        // then asks GetSamplingLog for that line.
        _device.Replies[Cmd.StartBatch] = r => Event(BatchStarted, 0).Concat(Event(SamplingLogCreated, r.ReadUInt16()))
            .Concat(Answer(Cmd.StartBatch)).ToArray();
        // The first read shows the GC triggered, later reads the log fixed as well.
        _device.Replies[Cmd.GetSamplingLog] = r => Answer(Cmd.GetSamplingLog,
            SamplingLog(r.ReadUInt16(), 9, Interlocked.Increment(ref reads) == 1 ? (ushort)0x0005 : (ushort)0x8007));
        // BatchFinished arrives just before the StopBatch answer.
        _device.Replies[Cmd.StopBatch] = r => Event(BatchFinished, 0).Concat(Answer(Cmd.StopBatch)).ToArray();
        var events = new BlockingCollection<string>();
        HS20Ctrl ctrl = Connected();
        try
        {
            ctrl.BatchStarted += (s, e) => events.Add("started");
            ctrl.SamplingLogInjected += (s, e) => events.Add("injected vial " + e.SamplingLog.VialNumber + (e.SamplingLog.SamplingLogFixed ? " fixed" : ""));
            ctrl.SamplingLogFixed += (s, e) => events.Add("fixed line " + e.SamplingLog.BatchLineNumber);
            ctrl.BatchFinished += (s, e) => events.Add("finished");
            var table = new HS20BatchTable();
            table.ClearPreProcess();
            table.AddPreProcess(new HS20BatchPreprocess { VialNumber = 9 });

            Assert.True(ctrl.DownloadBatch(table));
            ctrl.StartBatch(1);
            Assert.Equal(new[] { "started", "injected vial 9", "fixed line 1" }, new[] { Wait(events), Wait(events), Wait(events) });
            ctrl.StopBatch(BatchStopOptions.AfterCurrentRun);
            Assert.Equal("finished", Wait(events));
            HS20SamplingLog log = null;
            ctrl.GetSamplingLog(1, ref log);

            Assert.True(log.GCTriggerred);
            byte[] batch = _device.Received(Cmd.DownloadBatch).Single();
            // The downloaded batch is 132 bytes, with the one preprocess row's vial number as a
            // ushort at offset 36.
            Assert.Equal(4 + 32 + 96, batch.Length);
            Assert.Equal(9, BitConverter.ToUInt16(batch, 4 + 32));
            Assert.Equal(BitConverter.GetBytes((uint)BatchStopOptions.AfterCurrentRun), _device.Received(Cmd.StopBatch).Single());
            // Zero left over means no event fired beyond the four awaited.
            Assert.Equal(0, events.Count);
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
        // The status words come back as Executing, 60 remaining and 75 percent, as the asserts
        // below show.
        _device.Replies[Cmd.GetSystemCheckStatus] = r => Answer(Cmd.GetSystemCheckStatus, Words(1, 1, 240, 60, 75));
        // Version 1: header, the analysis count check, then V1, V2 and the needle check.
        byte[] result = Words(1, 1, 52)
            .Concat(Words(2)).Concat(BitConverter.GetBytes(0u)).Concat(BitConverter.GetBytes(0u))
            .Concat(Words(12, 2)).Concat(BitConverter.GetBytes(0u)).Concat(BitConverter.GetBytes(0u))
            .Concat(Words(12, 2)).Concat(BitConverter.GetBytes(0u)).Concat(BitConverter.GetBytes(0u))
            .Concat(Words(12, 1)).Concat(BitConverter.GetBytes(35u)).Concat(BitConverter.GetBytes(30u)).ToArray();
        _device.Replies[Cmd.GetSystemCheckResult] = r => Answer(Cmd.GetSystemCheckResult, result);
        HS20Ctrl ctrl = Connected();
        try
        {
            ctrl.StartSystemCheck(new HS20SystemCheckSettings { DoNeedleCheck = true, DoSV1CountCheck = true });
            HS20SystemCheckStatus status;
            ctrl.GetSystemCheckStatus(out status);
            HS20SystemCheckResult checkResult;
            ctrl.GetSystemCheckResult(out checkResult);

            // The request payload is an int of 24, then the twelve 16-bit words it counts.
            Assert.Equal(BitConverter.GetBytes(24).Concat(Words(1, 0, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0)), _device.Received(Cmd.StartSystemCheck).Single());
            Assert.Equal(HS20SystemCheckStatus.ExecStates.Executing, status.State);
            Assert.Equal(new[] { 60, 75 }, new int[] { status.RemainTime, status.ProgressPercent });
            Assert.Equal(HS20SystemCheckResult.Results.Fail, checkResult.TotalResult);
            // A failed needle check makes the total result Fail; actual and threshold come back as
            // sent, 35 and 30.
            Assert.Equal(HS20SystemCheckResult.Results.Fail, checkResult.NeedleCheckResult);
            Assert.Equal(new[] { 35u, 30u }, new[] { checkResult.NeedleCheckActual, checkResult.NeedleCheckThreshold });
            Assert.Equal(HS20SystemCheckResult.Results.NotSelected, checkResult.V1CountResult);
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void DemoModeRunsAndChecksWithoutAnInstrument()
    {
        var events = new BlockingCollection<string>();
        var ctrl = new HS20Ctrl();
        try
        {
            ctrl.BatchStarted += (s, e) => events.Add("started");
            ctrl.SamplingLogInjected += (s, e) => events.Add("injected vial " + e.SamplingLog.VialNumber);
            ctrl.SamplingLogFixed += (s, e) => events.Add("fixed");
            ctrl.BatchFinished += (s, e) => events.Add("finished");
            // With demo on, the controller keeps its state locally: no frame reaches the listener,
            // which the final Empty(Requests) asserts.
            Assert.True(ctrl.Connect("DEMO-1", "", new HS20DemoConfigData(true, HS20InstType.Trap, HS20TransferType.Long, HS20ValveType.HighTemp, true)));
            Assert.True(ctrl.IsDemoMode());
            // False until a batch has been downloaded, true after.
            Assert.False(ctrl.CanStartBatch());
            ctrl.HeaterOnOff(true);
            ctrl.SetHeaterTargetValue(HeaterID.Oven, 150);
            ctrl.SetHeaterTargetValue(HeaterID.Trap, 40);
            ctrl.ValveOnOff(ValveID.Valve3, true);
            ctrl.SetCounterThreshold(CounterID.Inj, 1);
            object serialNo, barcode;
            ctrl.GetInstProperty(InstPropertyID.kSERIAL_NO, out serialNo);
            ctrl.GetInstProperty(InstPropertyID.kBARCODE_READER, out barcode);
            HS20Status status;
            ctrl.GetStatus(out status);

            Assert.Equal("DEMO-1", serialNo);
            Assert.Equal((ushort)1, barcode);
            Assert.Equal(new object[] { HS20InstType.Trap, HS20TransferType.Long, HS20ValveType.HighTemp },
                new object[] { status.InstType, status.TransferType, status.ValveType });
            Assert.Equal(150d, status.OvenHeaterStatus.SettingValue);
            Assert.True(status.OvenHeaterStatus.IsReady);
            Assert.Equal(40d, status.TrapTempControlStatus.WaitingSettingValue);
            Assert.Equal(SVPosition.On, status.SV1Position);

            var table = new HS20BatchTable();
            table.ClearPreProcess();
            table.AddPreProcess(new HS20BatchPreprocess { VialNumber = 9 });
            Assert.True(ctrl.DownloadBatch(table));
            Assert.True(ctrl.CanStartBatch());
            ctrl.StartBatch(1);
            // In demo mode the whole batch runs by itself and all four events arrive without a
            // stop.
            Assert.Equal(new[] { "started", "injected vial 9", "fixed", "finished" }, new[] { Wait(events), Wait(events), Wait(events), Wait(events) });

            // One injection reached the injection counter's threshold of 1.
            ctrl.StartSystemCheck(new HS20SystemCheckSettings { DoAnalysisCountCheck = true });
            HS20SystemCheckResult checkResult;
            ctrl.GetSystemCheckResult(out checkResult);
            // Resetting the injection counter brings AnalysisCount back to 0 in the next status.
            ctrl.ResetCounter(CounterID.Inj);
            ctrl.GetStatus(out status);

            Assert.Equal(HS20SystemCheckResult.Results.Fail, checkResult.AnalysisCountResult);
            Assert.Equal(new[] { 1u, 1u }, new[] { checkResult.AnalysisCountActual, checkResult.AnalysisCountThreshold });
            Assert.Equal(HS20SystemCheckResult.Results.NotSelected, checkResult.SV3CountResult);
            Assert.Equal(0u, status.CounterStatus.AnalysisCount);
            Assert.Empty(_device.Requests);
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void TheIniFileBesideTheAssemblyGivesTheDemoSettings()
    {
        // The file is read from beside HS20CtrlINI's assembly and deleted afterwards so other
        // tests see no demo settings.
        string iniFile = Path.Combine(Path.GetDirectoryName(typeof(HS20CtrlINI).Assembly.Location), "HS20Ctrl.ini");
        // Demo and InstrumentType sit in the [mode] section, with spaces around the second "=";
        // ValveType sits in another section and EnableBCR has a non-numeric value.
        File.WriteAllText(iniFile, "[Other]\r\nValveType=1\r\n[mode]\r\nDemo=1\r\nInstrumentType = 1\r\nEnableBCR=x\r\n");
        try
        {
            var ini = new HS20CtrlINI();

            Assert.True(ini.IsDemoMode);
            Assert.Equal(HS20InstType.Loop, ini.InstrumentType);
            // The ValveType line under [Other] leaves the value at MiddleTemp.
            Assert.Equal(HS20ValveType.MiddleTemp, ini.ValveType);
            Assert.False(ini.EnableBCR);
        }
        finally
        {
            File.Delete(iniFile);
        }
    }

    [Fact]
    public void StatusWatcherReportsChangesButNotMovesAmongHeaterOffWaitTempReadyAndReady()
    {
        // The replies read this captured local on every poll, so assigning it changes what the
        // controller sees next.
        SystemStatusID current = SystemStatusID.HeaterOff;
        var batch = new byte[BatchStatusSize];
        _device.Replies[Cmd.GetSystemStatus] = r => Answer(Cmd.GetSystemStatus, (uint)current, 0u);
        _device.Replies[Cmd.IsBatchRunning] = r => Answer(Cmd.IsBatchRunning, current == SystemStatusID.Injecting ? 1 : 0);
        _device.Replies[Cmd.GetStatus] = r => Answer(Cmd.GetStatus, new byte[InstStatusSize], batch);
        var changes = new BlockingCollection<SystemStatusChangedEventArgs>();
        HS20Ctrl ctrl = Connected();
        try
        {
            ctrl.SystemStatusChanged += (s, e) => changes.Add(e);
            // The controller polls without being asked, and the first event reports the starting
            // state.
            SystemStatusChangedEventArgs first = Wait(changes);
            current = SystemStatusID.WaitTempReady;
            // Each sleep gives the watcher time to poll; quiet holds only if no event came for
            // either move.
            Thread.Sleep(1500);
            current = SystemStatusID.Ready;
            Thread.Sleep(1500);
            bool quiet = changes.Count == 0;
            current = SystemStatusID.Injecting;
            SystemStatusChangedEventArgs injecting = Wait(changes);
            var moved = new byte[BatchStatusSize];
            Put(moved, 64, (ushort)1);          // oven holder 1: line 1, vial 7
            Put(moved, 66, (ushort)7);
            Put(moved, 448, (ushort)2);         // transport: line 2, vial 3, carrying out
            Put(moved, 450, (ushort)3);
            Put(moved, 452, (ushort)BatchActionPhase.CarryOut);
            // Swapping in a whole new array means each poll answers from one batch record or the
            // other, never a partly filled one.
            batch = moved;
            SystemStatusChangedEventArgs vialIn = Wait(changes);

            Assert.Equal(SystemStatusID.HeaterOff, first.SystemStatus);
            Assert.True(quiet);
            Assert.Equal(SystemStatusID.Injecting, injecting.SystemStatus);
            Assert.True(injecting.IsBatchRunning);
            Assert.Empty(injecting.OvenHolderStatus);
            Assert.Null(injecting.TransportStatus);
            // A change in the batch record alone raises an event whose SystemStatus is null.
            Assert.Null(vialIn.SystemStatus);
            Assert.Equal(7, vialIn.OvenHolderStatus.Single().VialNumber);
            Assert.Equal(BatchActionPhase.CarryOut, vialIn.TransportStatus.ActionPhase);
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
        HS20Ctrl ctrl = Connected();
        try
        {
            ctrl.StopBatch(BatchStopOptions.Immediately);
            ctrl.StopBatch(BatchStopOptions.Immediately);
            // The second immediate stop is dropped within the 500 ms window; after 600 ms the
            // third goes out, so two are sent in all.
            int sentAtOnce = _device.Received(Cmd.StopBatch).Length;
            Thread.Sleep(600);
            ctrl.StopBatch(BatchStopOptions.AfterCurrentRun);

            Assert.Equal(1, sentAtOnce);
            Assert.Equal(2, _device.Received(Cmd.StopBatch).Length);
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void WithoutAConfiguredLinkNothingConnectsAndStatusReadsNotConnected()
    {
        // With no settings file, nothing can be dialled.
        File.Delete(_settingsFile);
        var ctrl = new HS20Ctrl();
        try
        {
            List<string> serialNos;
            ctrl.GetDeviceList(out serialNos);
            bool connected = ctrl.Connect("HS20-0001", "KEY", _noDemo);
            // Preset to values other than the expected ones, so the asserts show GetSystemStatus
            // overwrote them.
            SystemStatusID systemStatus = SystemStatusID.Ready;
            SystemStatusSubInfoID subInfo = SystemStatusSubInfoID.Stopping;
            ctrl.GetSystemStatus(ref systemStatus, ref subInfo);
            HS20Status status;
            ctrl.GetStatus(out status);
            HS20SystemCheckStatus checkStatus;
            ctrl.GetSystemCheckStatus(out checkStatus);
            HS20SystemCheckResult checkResult;
            ctrl.GetSystemCheckResult(out checkResult);

            Assert.Empty(serialNos);
            Assert.False(connected);
            Assert.False(ctrl.IsConnect());
            Assert.Equal(SystemStatusID.NotConnected, systemStatus);
            Assert.Equal(SystemStatusSubInfoID.None, subInfo);
            Assert.Equal(HS20InstType.NotDefined, status.InstType);
            Assert.Equal(HS20SystemCheckStatus.ExecStates.NotExec, checkStatus.State);
            Assert.Null(checkResult);
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void AnotherSerialNumberIsRefusedAndTheLinkClosed()
    {
        var ctrl = new HS20Ctrl();
        try
        {
            // The Connect reply refuses this serial number, and the controller reports no
            // connection afterwards.
            Assert.False(ctrl.Connect("HS20-0002", "KEY", _noDemo));
            Assert.False(ctrl.IsConnect());
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void RefusedPropertiesReportFalseAndRefusedCommandsThrow()
    {
        var properties = new ConcurrentDictionary<uint, byte[]>();
        _device.Replies[Cmd.SetInstProperty] = r =>
        {
            // The property ID comes first in the payload; kALARM is refused and every other ID is
            // stored.
            uint id = r.ReadUInt32();
            if (id == (uint)InstPropertyID.kALARM)
            {
                return Refuse(Cmd.SetInstProperty, R_REJECTED);
            }
            // Stores at most 100 bytes of value.
            properties[id] = r.ReadBytes(100);
            return Answer(Cmd.SetInstProperty);
        };
        _device.Replies[Cmd.GetInstProperty] = r =>
        {
            byte[] value;
            // The stored bytes follow the 0 result with no length prefix; an ID never set is
            // refused.
            return properties.TryGetValue(r.ReadUInt32(), out value)
                ? Frame((ushort)Cmd.GetInstProperty, w => { w.Write(0); w.Write(value); })
                : Refuse(Cmd.GetInstProperty, R_REJECTED);
        };
        _device.Replies[Cmd.ResetCounter] = r => Refuse(Cmd.ResetCounter, R_REJECTED);
        HS20Ctrl ctrl = Connected();
        try
        {
            bool written = ctrl.SetInstProperty(InstPropertyID.kEXT_IO1_MODE, SignalPolarity.Open);
            object polarity, alarm;
            bool read = ctrl.GetInstProperty(InstPropertyID.kEXT_IO1_MODE, out polarity);
            bool alarmWritten = ctrl.SetInstProperty(InstPropertyID.kALARM, (ushort)1);
            bool alarmRead = ctrl.GetInstProperty(InstPropertyID.kALARM, out alarm);
            // Refused property calls return false and leave the out value null, while a refused
            // command throws COMException carrying R_REJECTED, and the link stays up.
            var refused = Assert.Throws<COMException>(() => ctrl.ResetCounter(CounterID.Needle));

            Assert.True(written && read);
            Assert.Equal((ushort)SignalPolarity.Open, polarity);
            Assert.False(alarmWritten || alarmRead);
            Assert.Null(alarm);
            Assert.Equal(R_REJECTED, refused.ErrorCode);
            Assert.True(ctrl.IsConnect());
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void InstrumentErrorsPowerPlugAndDisconnectArePassedOn()
    {
        var error = new byte[32];
        // A zeroed 32-byte error record with 0x1234 at offset 4 and the values 5 and 6 at offsets
        // 8 and 12.
        Put(error, 4, (ushort)0x1234);
        Put(error, 8, 5u);
        Put(error, 12, 6u);
        // Three events precede the CanStartBatch answer, so the call still returns true while they
        // are delivered in order.
        _device.Replies[Cmd.CanStartBatch] = r => Event(ErrorOccurred, 0).Concat(Event(CheckPowerPlug, 0)).Concat(Event(Disconnect, 0))
            .Concat(Answer(Cmd.CanStartBatch, 1)).ToArray();
        // The answer carries a count of 1, then the length-prefixed record; the handler formats it
        // as "1234 error 5/6".
        _device.Replies[Cmd.GetError] = r => Answer(Cmd.GetError, 1, error);
        var events = new BlockingCollection<string>();
        HS20Ctrl ctrl = Connected();
        try
        {
            ctrl.ErrorOccurred += (s, e) => events.Add(string.Join(",", e.Errors.Select(x => x.ErrorID.ToString("X") + (x.IsWarning ? " warning" : " error") + " " + string.Join("/", x.AddInfo))));
            ctrl.CheckPowerPlug += (s, e) => events.Add("power plug");
            ctrl.Disconnected += (s, e) => events.Add("disconnected");

            Assert.True(ctrl.CanStartBatch());
            Assert.Equal(new[] { "1234 error 5/6", "power plug", "disconnected" }, new[] { Wait(events), Wait(events), Wait(events) });
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void ALostLinkDisconnects()
    {
        // A null reply makes the listener hang up mid-call, so CanStartBatch returns false,
        // Disconnected fires, and IsConnect turns false.
        _device.Replies[Cmd.CanStartBatch] = r => null;
        var events = new BlockingCollection<string>();
        HS20Ctrl ctrl = Connected();
        try
        {
            ctrl.Disconnected += (s, e) => events.Add("disconnected");

            Assert.False(ctrl.CanStartBatch());
            Assert.Equal("disconnected", Wait(events));
            Assert.False(ctrl.IsConnect());
        }
        finally
        {
            ctrl.Dispose();
        }
    }
}
