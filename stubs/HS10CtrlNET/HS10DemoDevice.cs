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
    /// what was written to it (serial number, properties, heaters, counter thresholds). Heaters
    /// reach their targets at once; a batch starts and stops with its events but runs no vial; a
    /// system check finishes at once.
    /// </summary>
    internal class HS10DemoDevice : IDeviceNET
    {
        private const int R_REJECTED = unchecked((int)0x90128807);
        private const int SAMPLING_LOG_SIZE = 74;
        private const int SYSTEM_CHECK_RESULT_SIZE = 40;

        private MemoryStream _output = new MemoryStream();
        private Dictionary<uint, object> _properties = new Dictionary<uint, object>();
        private Dictionary<ushort, double> _heaterTargets = new Dictionary<ushort, double>();
        private Dictionary<ushort, uint> _counterThresholds = new Dictionary<ushort, uint>();
        private bool _heaterOn;
        private bool _batchRunning;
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

        private void WriteEvent(EKind kind)
        {
            WriteFrame(HS10CtrlObj.EVENT_FRAME, BitConverter.GetBytes((ushort)kind), BitConverter.GetBytes(0u));
        }

        private int Answer(HS10Command command, BinaryReader request, BinaryWriter answer)
        {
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
                    SystemStatusID status = _batchRunning ? SystemStatusID.WaitGCReadyNextSchedule
                        : _heaterOn ? SystemStatusID.Ready : SystemStatusID.HeaterOff;
                    answer.Write((uint)status);
                    answer.Write((uint)SystemStatusSubInfoID.None);
                    break;
                case HS10Command.StartBatch:
                    if (_batchRunning || !_heaterOn)
                    {
                        return R_REJECTED;
                    }
                    _batchRunning = true;
                    WriteEvent(EKind.BatchStarted);
                    break;
                case HS10Command.StopBatch:
                    if (_batchRunning)
                    {
                        _batchRunning = false;
                        WriteEvent(EKind.BatchFinished);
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
                    // No vial is run, so every line's log is empty and not injected.
                    var log = new byte[SAMPLING_LOG_SIZE];
                    BitConverter.GetBytes(request.ReadUInt16()).CopyTo(log, 0);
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
                    // Downloads, valves, counter resets, functions and direct commands are taken.
                    break;
            }
            return 0;
        }

        /// <summary>
        /// The status record (HS10StatusStruct) with the heaters filled in.
        /// </summary>
        private byte[] CreateStatusRecord()
        {
            var record = new byte[Marshal.SizeOf(typeof(HS10StatusStruct))];
            PutHeater(record, HeaterID.Transfer, 0x3B, 0x12C);
            PutHeater(record, HeaterID.Valve, 0x3F, 0x132);
            PutHeater(record, HeaterID.Oven, 0x43, 0x138);
            record[0x80] = (byte)(_heaterOn ? ModeID.Ready : ModeID.PowerOn);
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
