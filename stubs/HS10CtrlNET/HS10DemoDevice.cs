// Stands in for the HS-10 headspace sampler's native controller library (not part of this code), compiled into part 119.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Calvetix.Driver.CommunicationInterfaces;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10CtrlNET
{
    /// <summary>
    /// The controller's demo mode: an HS-10 held in memory that answers HS10CtrlObj's frames from
    /// what was written to it (serial number, properties, heaters, counter thresholds, methods,
    /// batch). Heaters reach their targets at once. A batch runs its start line's vial with the
    /// line's method: the heaters go to the method's temperatures, then the vial goes through the
    /// method's steps (equilibration, mixing when on, pressurization, loading, each with its time)
    /// and is injected, the GC triggered and the log fixed; after the method's injection time the
    /// batch is finished. Time moves on as the HS-10 is called; the status shows the vial's step in
    /// the first oven holder. A line without a downloaded method runs no vial. A system check
    /// finishes at once.
    /// </summary>
    internal class HS10DemoDevice : IDeviceNET
    {
        private const int R_REJECTED = unchecked((int)0x90128807);
        private const int SAMPLING_LOG_SIZE = 74;
        private const int SYSTEM_CHECK_RESULT_SIZE = 40;
        private const int BATCH_ROW_SIZE = 8;
        private const int METHOD_SIZE = 65;
        private const int OVEN_HOLDER_OFFSET = 0x180;

        /// <summary>
        /// A vial's steps: each one's time in the method record (HS10BatchPreprocess, hundredths of a
        /// minute), the vial's mode and the HS-10's system status during it. The last is the injection.
        /// </summary>
        private static readonly int[] STEP_TIME_OFFSETS = { 11, 16, 21, 27, 31, 41, 47, 51 };
        private static readonly ModeID[] STEP_MODES =
        {
            ModeID.Equilib, ModeID.Mixing, ModeID.MixingEquilib, ModeID.Pressurize, ModeID.PressurizeEquilib,
            ModeID.Sampling, ModeID.SamplingEquilib, ModeID.Inject,
        };
        private static readonly SystemStatusID[] STEP_STATUSES =
        {
            SystemStatusID.Equilib, SystemStatusID.Mixing, SystemStatusID.MixingEquilib, SystemStatusID.Pressurizing,
            SystemStatusID.PressEquilib, SystemStatusID.Loading, SystemStatusID.LoadEquilib, SystemStatusID.Injecting,
        };

        private MemoryStream _output = new MemoryStream();
        private Dictionary<uint, object> _properties = new Dictionary<uint, object>();
        private Dictionary<ushort, double> _heaterTargets = new Dictionary<ushort, double>();
        private Dictionary<ushort, uint> _counterThresholds = new Dictionary<ushort, uint>();
        private bool _heaterOn;
        private bool _batchRunning;
        private Dictionary<ushort, byte[]> _methods = new Dictionary<ushort, byte[]>();
        private byte[] _batch = new byte[0];
        private Dictionary<ushort, byte[]> _samplingLogs = new Dictionary<ushort, byte[]>();
        private ushort _line;
        private byte _vial;
        private DateTime _lineStart;
        private DateTime[] _stepEnds = new DateTime[0];
        private HS10SystemCheckStatus.ExecStates _systemCheckState = HS10SystemCheckStatus.ExecStates.NotExec;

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
            var request = new BinaryReader(new MemoryStream(data, HS10CtrlObj.HEADER_SIZE, (int)length - HS10CtrlObj.HEADER_SIZE));
            var answer = new MemoryStream();
            int result = Answer((HS10Command)command, request, new BinaryWriter(answer));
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
            WriteFrame(HS10CtrlObj.EVENT_FRAME, BitConverter.GetBytes((ushort)kind), BitConverter.GetBytes(subInfo));
        }

        private int Answer(HS10Command command, BinaryReader request, BinaryWriter answer)
        {
            RunLine();
            switch (command)
            {
                case HS10Command.Connect:
                    _properties[(uint)InstPropertyID.SerialNo] = request.ReadString();
                    // Like a real unit, the demo HS-10 has a ROM version and a sample loop from the start.
                    if (!_properties.ContainsKey((uint)InstPropertyID.RomVersion)) _properties[(uint)InstPropertyID.RomVersion] = "1.00";
                    if (!_properties.ContainsKey((uint)InstPropertyID.LoopVolume)) _properties[(uint)InstPropertyID.LoopVolume] = (ushort)1;
                    break;
                case HS10Command.GetStatus:
                    HS10CtrlObj.WriteBlob(answer, CreateStatusRecord());
                    break;
                case HS10Command.GetInstProperty:
                    object value;
                    if (!_properties.TryGetValue(request.ReadUInt32(), out value))
                    {
                        return HS10CtrlObj.E_INVALIDARG;
                    }
                    HS10CtrlObj.WriteValue(answer, value);
                    break;
                case HS10Command.SetInstProperty:
                    _properties[request.ReadUInt32()] = HS10CtrlObj.ReadValue(request);
                    break;
                case HS10Command.HeaterOnOff:
                    _heaterOn = (request.ReadInt32() != 0);
                    break;
                case HS10Command.IsHeaterOn:
                    answer.Write(_heaterOn ? 1 : 0);
                    break;
                case HS10Command.SetHeaterTargetValue:
                    _heaterTargets[request.ReadUInt16()] = request.ReadDouble();
                    break;
                case HS10Command.SetCounterThreshold:
                    _counterThresholds[request.ReadUInt16()] = request.ReadUInt32();
                    break;
                case HS10Command.GetError:
                    answer.Write(0);
                    HS10CtrlObj.WriteBlob(answer, new byte[0]);
                    break;
                case HS10Command.GetSystemStatus:
                    SystemStatusID status = _batchRunning ? STEP_STATUSES[CurrentStep()]
                        : _heaterOn ? SystemStatusID.Ready : SystemStatusID.HeaterOff;
                    answer.Write((uint)status);
                    answer.Write((uint)SystemStatusSubInfoID.None);
                    break;
                case HS10Command.DownloadMethod:
                    ushort methodID = request.ReadUInt16();
                    _methods[methodID] = HS10CtrlObj.ReadBlob(request) ?? new byte[0];
                    break;
                case HS10Command.DownloadBatch:
                    _batch = HS10CtrlObj.ReadBlob(request) ?? new byte[0];
                    break;
                case HS10Command.StartBatch:
                    if (_batchRunning || !_heaterOn)
                    {
                        return R_REJECTED;
                    }
                    StartLine(request.ReadUInt16());
                    break;
                case HS10Command.StopBatch:
                    if (_batchRunning)
                    {
                        _batchRunning = false;
                        WriteEvent(EKind.BatchFinished, 0);
                    }
                    break;
                case HS10Command.CanStartBatch:
                    answer.Write((_heaterOn && !_batchRunning) ? 1 : 0);
                    break;
                case HS10Command.IsBatchRunning:
                    answer.Write(_batchRunning ? 1 : 0);
                    break;
                case HS10Command.IsBatchStopping:
                case HS10Command.IsBatchAborting:
                    answer.Write(0);
                    break;
                case HS10Command.CanExecuteFunction:
                    answer.Write(_batchRunning ? 0 : 1);
                    break;
                case HS10Command.GetSamplingLog:
                    ushort line = request.ReadUInt16();
                    byte[] log;
                    if (!_samplingLogs.TryGetValue(line, out log))
                    {
                        // A line not run yet has an empty log, not injected.
                        log = new byte[SAMPLING_LOG_SIZE];
                        BitConverter.GetBytes(line).CopyTo(log, 0);
                    }
                    HS10CtrlObj.WriteBlob(answer, log);
                    break;
                case HS10Command.StartSystemCheck:
                    _systemCheckState = HS10SystemCheckStatus.ExecStates.Finished;
                    break;
                case HS10Command.StopSystemCheck:
                    _systemCheckState = HS10SystemCheckStatus.ExecStates.Stopped;
                    break;
                case HS10Command.GetSystemCheckStatus:
                    var checkStatus = new MemoryStream();
                    var checkWriter = new BinaryWriter(checkStatus);
                    checkWriter.Write((ushort)1);
                    checkWriter.Write((short)_systemCheckState);
                    checkWriter.Write((ushort)0);
                    checkWriter.Write((ushort)0);
                    checkWriter.Write((ushort)(_systemCheckState == HS10SystemCheckStatus.ExecStates.Finished ? 100 : 0));
                    HS10CtrlObj.WriteBlob(answer, checkStatus.ToArray());
                    break;
                case HS10Command.GetSystemCheckResult:
                    HS10CtrlObj.WriteBlob(answer, CreateSystemCheckResult());
                    break;
                default:
                    // Valves, counter resets, functions and direct commands are taken.
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Starts the line's vial (row line of the downloaded batch: vial number, method ID) with its
        /// method (downloaded under that ID): temperatures (whole degrees at 4, 6, 8) and the end of
        /// each step from now; mixing steps only with mixing on (byte 15). Its log is created, not
        /// injected yet. A line without a row or method runs no vial: the batch stays started until
        /// it is stopped.
        /// </summary>
        private void StartLine(ushort line)
        {
            int row = (line - 1) * BATCH_ROW_SIZE;
            byte[] method = null;
            bool hasMethod = (0 < line && row + 2 <= _batch.Length && _methods.TryGetValue(_batch[row + 1], out method)
                && METHOD_SIZE <= method.Length);
            _line = line;
            _vial = hasMethod ? _batch[row] : (byte)0;
            if (hasMethod)
            {
                _heaterTargets[(ushort)HeaterID.Oven] = BitConverter.ToInt16(method, 4);
                _heaterTargets[(ushort)HeaterID.Valve] = BitConverter.ToInt16(method, 6);
                _heaterTargets[(ushort)HeaterID.Transfer] = BitConverter.ToInt16(method, 8);
            }
            bool mixing = (hasMethod && method[15] == (byte)MixingModes.On);
            _lineStart = DateTime.Now;
            _stepEnds = new DateTime[STEP_TIME_OFFSETS.Length];
            DateTime end = hasMethod ? _lineStart : DateTime.MaxValue;
            for (int step = 0; step < STEP_TIME_OFFSETS.Length; step++)
            {
                bool mixingStep = (STEP_MODES[step] == ModeID.Mixing || STEP_MODES[step] == ModeID.MixingEquilib);
                if (hasMethod && (mixing || !mixingStep))
                {
                    end = end.AddMilliseconds(BitConverter.ToInt32(method, STEP_TIME_OFFSETS[step]) * 600.0);
                }
                _stepEnds[step] = end;
            }
            var log = new byte[SAMPLING_LOG_SIZE];
            BitConverter.GetBytes(line).CopyTo(log, 0);
            log[2] = _vial;
            _samplingLogs[line] = log;
            _batchRunning = true;
            WriteEvent(EKind.BatchStarted, 0);
            WriteEvent(EKind.SamplingLogCreated, line);
        }

        /// <summary>
        /// Moves the running line on to now: once its injection step has begun, its log is fixed
        /// (equilibration and mixing seconds, injected: the GC is triggered); once the step has
        /// ended, the batch is finished.
        /// </summary>
        private void RunLine()
        {
            if (!_batchRunning)
            {
                return;
            }
            int inject = STEP_MODES.Length - 1;
            byte[] log = _samplingLogs[_line];
            if (_stepEnds[inject - 1] <= DateTime.Now && BitConverter.ToInt16(log, 38) == 0)
            {
                BitConverter.GetBytes((_stepEnds[0] - _lineStart).TotalSeconds).CopyTo(log, 4);
                BitConverter.GetBytes((_stepEnds[1] - _stepEnds[0]).TotalSeconds).CopyTo(log, 12);
                BitConverter.GetBytes((_stepEnds[2] - _stepEnds[1]).TotalSeconds).CopyTo(log, 20);
                BitConverter.GetBytes((short)HS10SamplingLog.InjectionResultCode.Injected).CopyTo(log, 38);
            }
            if (_stepEnds[inject] <= DateTime.Now)
            {
                _batchRunning = false;
                WriteEvent(EKind.BatchFinished, 0);
            }
        }

        /// <summary>
        /// The running line's step now (the injection once all have ended).
        /// </summary>
        private int CurrentStep()
        {
            int step = 0;
            while (step < _stepEnds.Length - 1 && _stepEnds[step] <= DateTime.Now)
            {
                step++;
            }
            return step;
        }

        /// <summary>
        /// The status record (HS10StatusStruct) with the heaters filled in and, while a batch runs,
        /// its vial in the first oven holder (16-byte records: has vial, schedule, vial, mode, type,
        /// elapsed time in 600 ms units) and the vial's mode.
        /// </summary>
        private byte[] CreateStatusRecord()
        {
            var record = new byte[Marshal.SizeOf(typeof(HS10StatusStruct))];
            PutHeater(record, HeaterID.Transfer, 0x3B, 0x12C);
            PutHeater(record, HeaterID.Valve, 0x3F, 0x132);
            PutHeater(record, HeaterID.Oven, 0x43, 0x138);
            record[0x80] = (byte)(_batchRunning ? STEP_MODES[CurrentStep()] : _heaterOn ? ModeID.Ready : ModeID.PowerOn);
            if (_batchRunning && _vial != 0)
            {
                record[OVEN_HOLDER_OFFSET] = 1;
                record[OVEN_HOLDER_OFFSET + 1] = (byte)_line;
                record[OVEN_HOLDER_OFFSET + 2] = _vial;
                record[OVEN_HOLDER_OFFSET + 3] = record[0x80];
                BitConverter.GetBytes((int)((DateTime.Now - _lineStart).TotalMilliseconds / 600)).CopyTo(record, OVEN_HOLDER_OFFSET + 5);
            }
            return record;
        }

        /// <summary>
        /// Monitor temperature at monitorOffset, setting right after it, control status (on and
        /// ready) at statusOffset.
        /// </summary>
        private void PutHeater(byte[] record, HeaterID heater, int monitorOffset, int statusOffset)
        {
            double target;
            _heaterTargets.TryGetValue((ushort)heater, out target);
            BitConverter.GetBytes((short)(_heaterOn ? target : 0)).CopyTo(record, monitorOffset);
            BitConverter.GetBytes((short)target).CopyTo(record, monitorOffset + 2);
            BitConverter.GetBytes((ushort)(_heaterOn ? 3 : 0)).CopyTo(record, statusOffset);
        }

        /// <summary>
        /// All pass: each counter (V1, needle, sample loop) at 0 of its threshold.
        /// </summary>
        private byte[] CreateSystemCheckResult()
        {
            var result = new MemoryStream(SYSTEM_CHECK_RESULT_SIZE);
            var writer = new BinaryWriter(result);
            writer.Write((ushort)1);
            writer.Write((short)HS10SystemCheckResult.Results.Pass);
            foreach (CounterID counter in new[] { CounterID.V1, CounterID.Needle, CounterID.SampleLoop })
            {
                uint threshold;
                _counterThresholds.TryGetValue((ushort)counter, out threshold);
                writer.Write((ushort)1);
                writer.Write((short)HS10SystemCheckResult.Results.Pass);
                writer.Write(0u);
                writer.Write(threshold);
            }
            return result.ToArray();
        }
    }
}
