// Stands in for the HS-20 headspace sampler's native controller library (not part of this code), compiled into HS20CtrlNET.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calvetix.Driver.CommunicationInterfaces;
using Calvetix.GCDriver.HS20Definitions;

namespace Calvetix.GCDriver.HS20CtrlNET
{
    /// <summary>
    /// The controller's demo mode: an HS-20 held in memory, of the model SetDemoMode chose, that
    /// answers HS20CtrlObj's frames from what was written to it (serial number, properties,
    /// heaters, valves, counter thresholds). Heaters reach their targets at once. A batch runs its
    /// start line at once: the line's vial is injected, the GC triggered, the log fixed and the
    /// batch finished, with their events; the batch status shows the vial injecting for the line's
    /// injection time. A system check runs for SYSTEM_CHECK_SECONDS (executing,
    /// with its remaining time and progress), shows 100 % for SYSTEM_CHECK_CLOSING_SECONDS more (the
    /// driver takes the result of a check at 100 %) and is then finished.
    /// </summary>
    internal class HS20DemoDevice : IDeviceNET
    {
        private const int R_REJECTED = unchecked((int)0x90128807);
        private const int SAMPLING_LOG_SIZE = 90;
        private const uint VALVE_TYPE_PROPERTY = (18 << 16) | 0x000D;
        private const int SYSTEM_CHECK_SECONDS = 5;
        private const int SYSTEM_CHECK_CLOSING_SECONDS = 2;

        /// <summary>
        /// Status record offsets: heater blocks, six-port valve and solenoid valve blocks, and each
        /// counter's count (its threshold follows 4 bytes later).
        /// </summary>
        private static readonly Dictionary<HeaterID, int> HEATER_OFFSETS = new Dictionary<HeaterID, int>
            { { HeaterID.Oven, 548 }, { HeaterID.Valve, 572 }, { HeaterID.TrLine, 596 } };
        private static readonly int[] VALVE_POSITION_OFFSETS = { 0, 388 + 12, 424 + 12, 460 + 4, 476 + 4, 492 + 4 };
        private static readonly Dictionary<CounterID, int> COUNTER_OFFSETS = new Dictionary<CounterID, int>
        {
            { CounterID.Inj, 696 }, { CounterID.V1, 412 }, { CounterID.V2, 448 }, { CounterID.Needle, 708 },
            { CounterID.LoopValve, 720 }, { CounterID.Trap, 732 }, { CounterID.SV1, 468 }, { CounterID.SV2, 484 },
            { CounterID.SV3, 500 },
        };
        /// <summary>
        /// The counters in the order of the system check's count checks (the needle check, fourth,
        /// has none).
        /// </summary>
        private static readonly CounterID?[] CHECKED_COUNTERS =
        {
            CounterID.Inj, CounterID.V1, CounterID.V2, null, CounterID.Needle, CounterID.LoopValve,
            CounterID.Trap, CounterID.SV1, CounterID.SV2, CounterID.SV3,
        };

        private readonly ushort[] _model;
        private MemoryStream _output = new MemoryStream();
        private Dictionary<uint, object> _properties = new Dictionary<uint, object>();
        private Dictionary<HeaterID, double> _heaterTargets = new Dictionary<HeaterID, double>();
        private ushort[] _valvePositions = new ushort[VALVE_POSITION_OFFSETS.Length];
        private Dictionary<CounterID, uint> _counts = new Dictionary<CounterID, uint>();
        private Dictionary<CounterID, uint> _counterThresholds = new Dictionary<CounterID, uint>();
        private Dictionary<ushort, byte[]> _samplingLogs = new Dictionary<ushort, byte[]>();
        private byte[] _batch = new byte[0];
        private bool _heaterOn;
        private bool[] _selectedChecks = new bool[CHECKED_COUNTERS.Length];
        private HS20SystemCheckStatus.ExecStates _systemCheckState = HS20SystemCheckStatus.ExecStates.NotExec;
        private DateTime _systemCheckStart;
        private ushort _injectingLine;
        private ushort _injectingVial;
        private DateTime _injectionEnd;

        /// <param name="model">Instrument type, transfer line type, valve type, barcode reader (0/1).</param>
        public HS20DemoDevice(ushort[] model)
        {
            _model = model;
            _properties[(uint)InstPropertyID.kROM_VER] = "DEMO";
            _properties[(uint)InstPropertyID.kBARCODE_READER] = model[3];
            _properties[VALVE_TYPE_PROPERTY] = model[2];
        }

        public uint MaxPacketSize
        {
            get { return 8192; }
        }

        public void Open(IDeviceSettings settings)
        {
        }

        public void Close()
        {
        }

        public void Write(byte[] data, uint length, out uint written)
        {
            ushort command = BitConverter.ToUInt16(data, 0);
            var request = new BinaryReader(new MemoryStream(data, HS20CtrlObj.HEADER_SIZE, (int)length - HS20CtrlObj.HEADER_SIZE));
            var answer = new MemoryStream();
            int result = Answer((HS20Command)command, request, new BinaryWriter(answer));
            WriteFrame(command, BitConverter.GetBytes(result), result == 0 ? answer.ToArray() : new byte[0]);
            written = length;
        }

        public void Read(ref byte[] data, out uint actual)
        {
            byte[] output = _output.ToArray();
            _output = new MemoryStream();
            Buffer.BlockCopy(output, 0, data, 0, output.Length);
            actual = (uint)output.Length;
        }

        private void WriteFrame(ushort code, byte[] head, byte[] rest)
        {
            var writer = new BinaryWriter(_output);
            writer.Write(code);
            writer.Write((ushort)0);
            writer.Write((uint)(head.Length + rest.Length));
            writer.Write(head);
            writer.Write(rest);
        }

        private void WriteEvent(EKind kind, uint subInfo)
        {
            WriteFrame(HS20CtrlObj.EVENT_FRAME, BitConverter.GetBytes((ushort)kind), BitConverter.GetBytes(subInfo));
        }

        private int Answer(HS20Command command, BinaryReader request, BinaryWriter answer)
        {
            switch (command)
            {
                case HS20Command.Connect:
                    _properties[(uint)InstPropertyID.kSERIAL_NO] = request.ReadString();
                    break;
                case HS20Command.GetStatus:
                    HS20CtrlObj.WriteBlob(answer, CreateStatusRecord());
                    HS20CtrlObj.WriteBlob(answer, CreateBatchStatusRecord());
                    break;
                case HS20Command.GetInstProperty:
                    object value;
                    if (!_properties.TryGetValue(request.ReadUInt32(), out value))
                    {
                        return HS20CtrlObj.E_INVALIDARG;
                    }
                    HS20CtrlObj.WriteValue(answer, value);
                    break;
                case HS20Command.SetInstProperty:
                    _properties[request.ReadUInt32()] = HS20CtrlObj.ReadValue(request);
                    break;
                case HS20Command.HeaterOnOff:
                    _heaterOn = (request.ReadInt32() != 0);
                    break;
                case HS20Command.IsHeaterOn:
                    answer.Write(_heaterOn ? 1 : 0);
                    break;
                case HS20Command.SetHeaterTargetValue:
                    _heaterTargets[(HeaterID)request.ReadUInt16()] = request.ReadDouble();
                    break;
                case HS20Command.ValveOnOff:
                    ushort valve = request.ReadUInt16();
                    if (valve == 0 || _valvePositions.Length <= valve)
                    {
                        return HS20CtrlObj.E_INVALIDARG;
                    }
                    _valvePositions[valve] = request.ReadUInt16();
                    break;
                case HS20Command.ValveForceReset:
                    Array.Clear(_valvePositions, 0, _valvePositions.Length);
                    break;
                case HS20Command.ResetCounter:
                    _counts[(CounterID)request.ReadUInt16()] = 0;
                    break;
                case HS20Command.SetCounterThreshold:
                    _counterThresholds[(CounterID)request.ReadUInt16()] = request.ReadUInt32();
                    break;
                case HS20Command.GetError:
                    answer.Write(0);
                    HS20CtrlObj.WriteBlob(answer, new byte[0]);
                    break;
                case HS20Command.GetSystemStatus:
                    answer.Write((uint)(_heaterOn ? SystemStatusID.Ready : SystemStatusID.HeaterOff));
                    answer.Write((uint)SystemStatusSubInfoID.None);
                    break;
                case HS20Command.DownloadBatch:
                    _batch = HS20CtrlObj.ReadBlob(request) ?? new byte[0];
                    break;
                case HS20Command.StartBatch:
                    if (!_heaterOn)
                    {
                        return R_REJECTED;
                    }
                    RunLine(request.ReadUInt16());
                    break;
                case HS20Command.CanStartBatch:
                    answer.Write(_heaterOn ? 1 : 0);
                    break;
                case HS20Command.IsBatchRunning:
                    answer.Write(0);
                    break;
                case HS20Command.GetSamplingLog:
                    ushort line = request.ReadUInt16();
                    byte[] log;
                    if (!_samplingLogs.TryGetValue(line, out log))
                    {
                        // A line not run yet has an empty log, not injected.
                        log = new byte[SAMPLING_LOG_SIZE];
                        BitConverter.GetBytes(line).CopyTo(log, 4);
                    }
                    HS20CtrlObj.WriteBlob(answer, log);
                    break;
                case HS20Command.StartSystemCheck:
                    // Settings: two header words, then one word per check.
                    byte[] settings = HS20CtrlObj.ReadBlob(request);
                    _selectedChecks = CHECKED_COUNTERS.Select((counter, i) => BitConverter.ToInt16(settings, 4 + 2 * i) != 0).ToArray();
                    _systemCheckState = HS20SystemCheckStatus.ExecStates.Executing;
                    _systemCheckStart = DateTime.Now;
                    break;
                case HS20Command.StopSystemCheck:
                    _systemCheckState = HS20SystemCheckStatus.ExecStates.Stopped;
                    break;
                case HS20Command.GetSystemCheckStatus:
                    // Fixed word, state, total and remaining seconds, progress in percent.
                    int elapsed = (int)(DateTime.Now - _systemCheckStart).TotalSeconds;
                    if (_systemCheckState == HS20SystemCheckStatus.ExecStates.Executing && SYSTEM_CHECK_SECONDS + SYSTEM_CHECK_CLOSING_SECONDS <= elapsed)
                    {
                        _systemCheckState = HS20SystemCheckStatus.ExecStates.Finished;
                    }
                    bool executing = (_systemCheckState == HS20SystemCheckStatus.ExecStates.Executing);
                    var checkStatus = new byte[HS20CtrlObj.SYSTEM_CHECK_STATUS_SIZE];
                    BitConverter.GetBytes((short)_systemCheckState).CopyTo(checkStatus, 2);
                    BitConverter.GetBytes((ushort)SYSTEM_CHECK_SECONDS).CopyTo(checkStatus, 4);
                    BitConverter.GetBytes((ushort)(executing ? Math.Max(0, SYSTEM_CHECK_SECONDS - elapsed) : 0)).CopyTo(checkStatus, 6);
                    BitConverter.GetBytes((ushort)(executing ? Math.Min(100, elapsed * 100 / SYSTEM_CHECK_SECONDS)
                        : _systemCheckState == HS20SystemCheckStatus.ExecStates.Finished ? 100 : 0)).CopyTo(checkStatus, 8);
                    HS20CtrlObj.WriteBlob(answer, checkStatus);
                    break;
                case HS20Command.GetSystemCheckResult:
                    HS20CtrlObj.WriteBlob(answer, CreateSystemCheckResult());
                    break;
                default:
                    // Disconnect, method downloads and stops are taken; nothing runs to stop.
                    break;
            }
            return 0;
        }

        /// <summary>
        /// The line's vial (row line of the downloaded batch: 32-byte header, 96-byte rows with the
        /// vial number first) is injected now: its log is injected, returned, GC triggered and fixed.
        /// </summary>
        private void RunLine(ushort line)
        {
            int row = 32 + (line - 1) * 96;
            var log = new byte[SAMPLING_LOG_SIZE];
            BitConverter.GetBytes(line).CopyTo(log, 4);
            if (0 < line && row + 2 <= _batch.Length)
            {
                Buffer.BlockCopy(_batch, row, log, 6, 2);
            }
            // Inject time: set flag, then seconds since 1970 (UTC).
            BitConverter.GetBytes((ushort)1).CopyTo(log, 12);
            BitConverter.GetBytes((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).CopyTo(log, 16);
            // One injection; run log: injected, vial returned, GC triggered (bits 0-2), fixed (bit 15).
            BitConverter.GetBytes((ushort)1).CopyTo(log, 36);
            BitConverter.GetBytes((ushort)0x8007).CopyTo(log, 42);
            _samplingLogs[line] = log;
            _injectingLine = line;
            _injectingVial = BitConverter.ToUInt16(log, 6);
            _injectionEnd = (0 < line && row + 60 <= _batch.Length)
                ? DateTime.Now.AddMilliseconds(BitConverter.ToUInt32(_batch, row + 56)) : DateTime.Now;
            uint count;
            _counts.TryGetValue(CounterID.Inj, out count);
            _counts[CounterID.Inj] = count + 1;
            WriteEvent(EKind.BatchStarted, 0);
            WriteEvent(EKind.SamplingLogCreated, line);
            WriteEvent(EKind.BatchFinished, 0);
        }

        /// <summary>
        /// The batch status record: for the injection time of the line that ran (its row's
        /// milliseconds at 56), its line and vial in the first oven holder (32-byte holder records
        /// from 64) and in the injector (480), injecting; then empty.
        /// </summary>
        private byte[] CreateBatchStatusRecord()
        {
            var record = new byte[HS20CtrlObj.BATCH_STATUS_SIZE];
            if (DateTime.Now < _injectionEnd)
            {
                foreach (int offset in new[] { 64, 480 })
                {
                    BitConverter.GetBytes(_injectingLine).CopyTo(record, offset);
                    BitConverter.GetBytes(_injectingVial).CopyTo(record, offset + 2);
                    BitConverter.GetBytes((ushort)BatchActionPhase.Inject).CopyTo(record, offset + 4);
                    BitConverter.GetBytes((ushort)BatchInjectionPhase.Injecting).CopyTo(record, offset + 6);
                }
            }
            return record;
        }

        /// <summary>
        /// The instrument status record: model, heaters (thousandths of a degree, ready word 2),
        /// trap (waiting at its target), valve positions and counters.
        /// </summary>
        private byte[] CreateStatusRecord()
        {
            var record = new byte[HS20CtrlObj.INST_STATUS_SIZE];
            BitConverter.GetBytes(_model[0]).CopyTo(record, 0);
            BitConverter.GetBytes(_model[1]).CopyTo(record, 4);
            BitConverter.GetBytes(_model[2]).CopyTo(record, 6);
            foreach (var heater in HEATER_OFFSETS)
            {
                PutTemperature(record, heater.Key, heater.Value + 8, heater.Value + 12, heater.Value + 18);
            }
            PutTemperature(record, HeaterID.Trap, 648, 660, 672);
            BitConverter.GetBytes((uint)TrapControlLevel.Waiting).CopyTo(record, 652);
            for (int valve = 1; valve < _valvePositions.Length; valve++)
            {
                BitConverter.GetBytes(_valvePositions[valve]).CopyTo(record, VALVE_POSITION_OFFSETS[valve]);
            }
            foreach (var counter in COUNTER_OFFSETS)
            {
                uint value;
                _counts.TryGetValue(counter.Key, out value);
                BitConverter.GetBytes(value).CopyTo(record, counter.Value);
                _counterThresholds.TryGetValue(counter.Key, out value);
                BitConverter.GetBytes(value).CopyTo(record, counter.Value + 4);
            }
            return record;
        }

        private void PutTemperature(byte[] record, HeaterID heater, int monitorOffset, int settingOffset, int readyOffset)
        {
            double target;
            _heaterTargets.TryGetValue(heater, out target);
            BitConverter.GetBytes((int)((_heaterOn ? target : 0) * 1000)).CopyTo(record, monitorOffset);
            BitConverter.GetBytes((int)(target * 1000)).CopyTo(record, settingOffset);
            BitConverter.GetBytes((ushort)(_heaterOn ? 2 : 0)).CopyTo(record, readyOffset);
        }

        /// <summary>
        /// Version 2 result: a selected count check fails once its count reached a threshold set,
        /// the needle check passes, checks not selected are NotSelected.
        /// </summary>
        private byte[] CreateSystemCheckResult()
        {
            var checks = new MemoryStream();
            var writer = new BinaryWriter(checks);
            var total = HS20SystemCheckResult.Results.Pass;
            for (int i = 0; i < CHECKED_COUNTERS.Length; i++)
            {
                uint count = 0, threshold = 0;
                if (CHECKED_COUNTERS[i].HasValue)
                {
                    _counts.TryGetValue(CHECKED_COUNTERS[i].Value, out count);
                    _counterThresholds.TryGetValue(CHECKED_COUNTERS[i].Value, out threshold);
                }
                var result = !_selectedChecks[i] ? HS20SystemCheckResult.Results.NotSelected
                    : (threshold != 0 && threshold <= count) ? HS20SystemCheckResult.Results.Fail
                    : HS20SystemCheckResult.Results.Pass;
                if (result == HS20SystemCheckResult.Results.Fail)
                {
                    total = result;
                }
                if (0 < i)
                {
                    writer.Write((ushort)12);
                }
                writer.Write((short)result);
                writer.Write(count);
                writer.Write(threshold);
            }
            var head = new MemoryStream();
            var headWriter = new BinaryWriter(head);
            headWriter.Write((ushort)2);
            headWriter.Write((short)total);
            headWriter.Write((ushort)(6 + checks.Length));
            headWriter.Write(checks.ToArray());
            return head.ToArray();
        }
    }
}
