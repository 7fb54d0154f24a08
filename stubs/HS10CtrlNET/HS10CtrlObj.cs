// Stands in for the HS-10 headspace sampler's native controller library (not part of this code), compiled into part 119.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Xml.Linq;
using Calvetix.Driver.CommunicationInterfaces;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.HS10CtrlNET
{
    /// <summary>
    /// Command codes of the frames, numbered in the order of IHS10CtrlWrap.
    /// </summary>
    internal enum HS10Command : ushort
    {
        GetDeviceList = 1, Connect, Disconnect, IsConnect, GetStatus, GetInstProperty, SetInstProperty,
        HeaterOnOff, IsHeaterOn, SetHeaterTargetValue, ValveOnOff, ResetCounter, GetError, DownloadMethod,
        AdviseEventSink, UnadviseEventSink, GetSystemStatus, DownloadBatch, StartBatch, CanStartBatch,
        IsBatchRunning, IsBatchStopping, IsBatchAborting, ExecDirectCommand, StopBatch, GetSamplingLog,
        ExecDirectStrCommand, ExecuteFunction, CanExecuteFunction, SetCounterThreshold, StartSystemCheck,
        StopSystemCheck, GetSystemCheckStatus, GetSystemCheckResult, SetDemoMode, GetDemoMode, ClearError,
    }

    /// <summary>
    /// The controller object HS10CtrlProxy creates. The instrument's own controller (a C++/CLI
    /// assembly) is not among these sources: this class carries each IHS10CtrlWrap call to the
    /// HS-10 as one frame and decodes the answer. A frame is an 8-byte header (command code, 0,
    /// payload length) and the payload, little-endian. The answer repeats the command code and its
    /// payload starts with the result: 0 is done, anything else is an HRESULT thrown as
    /// COMException. Frames with code 0xFFFF are events (kind, sub info), handed to the advised
    /// sinks in arrival order. The link is Ethernet (WSAProtNET) to the IPAddress and PortNo of
    /// Calvetix.HS10Driver.ConnectionSettings.xml beside this assembly; in demo mode it is an
    /// HS-10 held in memory (HS10DemoDevice).
    /// </summary>
    internal class HS10CtrlObj : MarshalByRefObject, IHS10CtrlWrap
    {
        internal const ushort EVENT_FRAME = 0xFFFF;
        internal const int HEADER_SIZE = 8;
        internal const int E_INVALIDARG = unchecked((int)0x80070057);
        public readonly string SETTINGS_FILE_NAME = "Calvetix.HS10Driver.ConnectionSettings.xml";

        private IDeviceNET _device;
        private int _demoMode;
        private uint _lastCookie;
        private Dictionary<uint, IHS10CtrlEventWrap> _sinks = new Dictionary<uint, IHS10CtrlEventWrap>();
        private Task _eventDelivery = Task.FromResult(0);
        private MemoryStream _received = new MemoryStream();
        private byte[] _readBuffer = new byte[0x10000];

        /// <summary>
        /// Lives as long as the proxy that registered it, however long the calls pause.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void GetDeviceList(out object listSerialNo)
        {
            // Asks the instrument on the configured link, over a link opened for this call when
            // none is open. With no link configured the list is empty.
            var serialNos = new List<object>();
            IEthernetDeviceSettings settings = ReadSettings();
            if (settings != null)
            {
                bool opened = (_device == null);
                if (opened)
                {
                    _device = OpenLink(false);
                }
                try
                {
                    BinaryReader answer = Call(HS10Command.GetDeviceList, null);
                    for (int count = answer.ReadInt32(); 0 < count; count--)
                    {
                        serialNos.Add(answer.ReadString());
                    }
                }
                finally
                {
                    if (opened)
                    {
                        CloseLink();
                    }
                }
            }
            listSerialNo = serialNos.ToArray();
        }

        public void Connect(string serialNo)
        {
            // A link already open is replaced. The instrument refuses another serial number.
            CloseLink();
            _device = OpenLink(0 < _demoMode);
            try
            {
                Call(HS10Command.Connect, w => w.Write(serialNo ?? string.Empty));
            }
            catch (Exception)
            {
                CloseLink();
                throw;
            }
        }

        public void Disconnect()
        {
            // The instrument is told when it can be; the link is closed either way.
            if (_device == null)
            {
                return;
            }
            try
            {
                Call(HS10Command.Disconnect, null);
            }
            catch (COMException)
            {
            }
            finally
            {
                CloseLink();
            }
        }

        public void IsConnect(out int isConnect)
        {
            isConnect = (_device != null) ? 1 : 0;
        }

        public void GetStatus(out object instStatus)
        {
            // Before a link is open the controller gives a blank status record (as the HS-20's does).
            if (_device == null)
            {
                instStatus = new byte[Marshal.SizeOf(typeof(Calvetix.GCDriver.HS10Definitions.HS10StatusStruct))];
                return;
            }
            instStatus = ReadBlob(Call(HS10Command.GetStatus, null));
        }

        public void GetInstProperty(uint propID, out object propValue)
        {
            propValue = ReadValue(Call(HS10Command.GetInstProperty, w => w.Write(propID)));
        }

        public void SetInstProperty(uint propID, object propValue)
        {
            Call(HS10Command.SetInstProperty, w => { w.Write(propID); WriteValue(w, propValue); });
        }

        public void HeaterOnOff(int onOff)
        {
            Call(HS10Command.HeaterOnOff, w => w.Write(onOff));
        }

        public void IsHeaterOn(out int on)
        {
            on = Call(HS10Command.IsHeaterOn, null).ReadInt32();
        }

        public void SetHeaterTargetValue(ushort heaterID, double value)
        {
            Call(HS10Command.SetHeaterTargetValue, w => { w.Write(heaterID); w.Write(value); });
        }

        public void ValveOnOff(ushort valveID, ushort onOff)
        {
            Call(HS10Command.ValveOnOff, w => { w.Write(valveID); w.Write(onOff); });
        }

        public void ResetCounter(ushort counterID)
        {
            Call(HS10Command.ResetCounter, w => w.Write(counterID));
        }

        public void GetError(out int num, out object errorInfo)
        {
            BinaryReader answer = Call(HS10Command.GetError, null);
            num = answer.ReadInt32();
            errorInfo = ReadBlob(answer);
        }

        public void DownloadMethod(ushort methodID, object method)
        {
            Call(HS10Command.DownloadMethod, w => { w.Write(methodID); WriteBlob(w, method); });
        }

        public void AdviseEventSink(IntPtr iunknown, out uint cookie)
        {
            var sink = Marshal.GetObjectForIUnknown(iunknown) as IHS10CtrlEventWrap;
            if (sink == null)
            {
                throw new COMException("The sink has no IHS10CtrlEventWrap", unchecked((int)0x80004002));
            }
            lock (_sinks)
            {
                cookie = ++_lastCookie;
                _sinks.Add(cookie, sink);
            }
        }

        public void UnadviseEventSink(uint cookie)
        {
            lock (_sinks)
            {
                _sinks.Remove(cookie);
            }
        }

        public void GetSystemStatus(out uint status, out uint addInfo)
        {
            BinaryReader answer = Call(HS10Command.GetSystemStatus, null);
            status = answer.ReadUInt32();
            addInfo = answer.ReadUInt32();
        }

        public void DownloadBatch(object scheduleInfo)
        {
            Call(HS10Command.DownloadBatch, w => WriteBlob(w, scheduleInfo));
        }

        public void StartBatch(ushort startLineNo)
        {
            Call(HS10Command.StartBatch, w => w.Write(startLineNo));
        }

        public void CanStartBatch(out int ok)
        {
            ok = Call(HS10Command.CanStartBatch, null).ReadInt32();
        }

        public void IsBatchRunning(out int running)
        {
            running = Call(HS10Command.IsBatchRunning, null).ReadInt32();
        }

        public void IsBatchStopping(out int stopping)
        {
            stopping = Call(HS10Command.IsBatchStopping, null).ReadInt32();
        }

        public void IsBatchAborting(out int aborting)
        {
            aborting = Call(HS10Command.IsBatchAborting, null).ReadInt32();
        }

        public void ExecDirectCommand(int command, int param)
        {
            Call(HS10Command.ExecDirectCommand, w => { w.Write(command); w.Write(param); });
        }

        public void StopBatch(uint option)
        {
            Call(HS10Command.StopBatch, w => w.Write(option));
        }

        public void GetSamplingLog(ushort lineNo, out object samplingLog)
        {
            samplingLog = ReadBlob(Call(HS10Command.GetSamplingLog, w => w.Write(lineNo)));
        }

        public void ExecDirectStrCommand(int command, string param)
        {
            Call(HS10Command.ExecDirectStrCommand, w => { w.Write(command); w.Write(param ?? string.Empty); });
        }

        public void ExecuteFunction(ushort functionID, string param)
        {
            Call(HS10Command.ExecuteFunction, w => { w.Write(functionID); w.Write(param ?? string.Empty); });
        }

        public void CanExecuteFunction(ushort functionID, out int ok)
        {
            ok = Call(HS10Command.CanExecuteFunction, w => w.Write(functionID)).ReadInt32();
        }

        public void SetCounterThreshold(ushort counterID, uint threshold)
        {
            Call(HS10Command.SetCounterThreshold, w => { w.Write(counterID); w.Write(threshold); });
        }

        public void StartSystemCheck(object settings)
        {
            Call(HS10Command.StartSystemCheck, w => WriteBlob(w, settings));
        }

        public void StopSystemCheck()
        {
            Call(HS10Command.StopSystemCheck, null);
        }

        public void GetSystemCheckStatus(out object systemCheckStatus)
        {
            // Before a link is open: a blank record (version, state, total, remaining, progress).
            systemCheckStatus = (_device == null) ? new byte[10]
                : ReadBlob(Call(HS10Command.GetSystemCheckStatus, null));
        }

        public void GetSystemCheckResult(out object systemCheckResult)
        {
            systemCheckResult = ReadBlob(Call(HS10Command.GetSystemCheckResult, null));
        }

        public void SetDemoMode(int demoMode)
        {
            // Takes effect at the next Connect.
            _demoMode = demoMode;
        }

        public void GetDemoMode(out int demoMode)
        {
            demoMode = _demoMode;
        }

        public void ClearError()
        {
            Call(HS10Command.ClearError, null);
        }

        /// <summary>
        /// Null when the settings file is missing; PortNo defaults to GCZDeviceSettings' port.
        /// </summary>
        private IEthernetDeviceSettings ReadSettings()
        {
            string path = PathCreator.CreateUnderThis(SETTINGS_FILE_NAME);
            if (!File.Exists(path))
            {
                return null;
            }
            XElement root = XElement.Load(path);
            var settings = new GCZDeviceSettings();
            settings.ConnectionType = GCZConnectionType.Ethernet;
            settings.IPAddress = (string)root.Element("IPAddress");
            settings.PortNo = (uint?)root.Element("PortNo") ?? settings.PortNo;
            return settings;
        }

        private IDeviceNET OpenLink(bool demo)
        {
            IEthernetDeviceSettings settings = demo ? null : ReadSettings();
            if (!demo && settings == null)
            {
                throw new COMException("No HS-10 link is configured in " + SETTINGS_FILE_NAME,
                    unchecked((int)IDeviceException.Reason.PROT_E_NO_TARGET));
            }
            IDeviceNET device = demo ? (IDeviceNET)new HS10DemoDevice() : new WSAProtNET();
            try
            {
                device.Open(settings);
            }
            catch (IDeviceException e)
            {
                throw new COMException("Failed to open the HS-10 link: " + e.Message, e.HResult);
            }
            return device;
        }

        private void CloseLink()
        {
            IDeviceNET device = _device;
            _device = null;
            _received = new MemoryStream();
            if (device != null)
            {
                device.Close();
            }
        }

        /// <summary>
        /// Sends one command and returns its answer positioned after the result. A refused command
        /// leaves the link open; a link failure or an answer to another command closes it and
        /// raises Disconnect.
        /// </summary>
        private BinaryReader Call(HS10Command command, Action<BinaryWriter> writeArgs)
        {
            if (_device == null)
            {
                throw new COMException("HS-10 is not connected",
                    unchecked((int)IDeviceException.Reason.StoppedReceiving));
            }
            var request = new MemoryStream();
            var writer = new BinaryWriter(request);
            writer.Write((ushort)command);
            writer.Write((ushort)0);
            writer.Write(0u);
            if (writeArgs != null)
            {
                writeArgs(writer);
            }
            writer.Seek(4, SeekOrigin.Begin);
            writer.Write((uint)(request.Length - HEADER_SIZE));
            byte[] frame = request.ToArray();
            try
            {
                uint written;
                _device.Write(frame, (uint)frame.Length, out written);
                while (true)
                {
                    ushort code;
                    BinaryReader answer = ReadFrame(out code);
                    if (code == EVENT_FRAME)
                    {
                        PostEvent(answer.ReadUInt16(), answer.ReadUInt32());
                        continue;
                    }
                    if (code != (ushort)command)
                    {
                        throw new IDeviceExceptionEx(string.Format("Answer {0} to command {1}", code, command),
                            IDeviceException.Reason.PROT_E_INVALID_DATA);
                    }
                    int result = answer.ReadInt32();
                    if (result != 0)
                    {
                        throw new COMException(string.Format("HS-10 refused {0} (0x{1:X8})", command, result), result);
                    }
                    return answer;
                }
            }
            catch (COMException)
            {
                throw;
            }
            catch (Exception e)
            {
                CloseLink();
                PostEvent((ushort)EKind.Disconnect, 0);
                throw new COMException(string.Format("HS-10 link lost on {0}: {1}", command, e.Message), e.HResult);
            }
        }

        /// <summary>
        /// Reads until one whole frame is buffered; bytes of a following frame stay for the next
        /// call. A link closed by the instrument reads 0 bytes.
        /// </summary>
        private BinaryReader ReadFrame(out ushort code)
        {
            while (_received.Length < HEADER_SIZE ||
                _received.Length < HEADER_SIZE + BitConverter.ToUInt32(_received.GetBuffer(), 4))
            {
                uint actual;
                _device.Read(ref _readBuffer, out actual);
                if (actual == 0)
                {
                    throw new IDeviceExceptionEx("HS-10 closed the link", IDeviceException.Reason.StoppedReceiving);
                }
                _received.Write(_readBuffer, 0, (int)actual);
            }
            byte[] buffered = _received.ToArray();
            int length = HEADER_SIZE + (int)BitConverter.ToUInt32(buffered, 4);
            code = BitConverter.ToUInt16(buffered, 0);
            _received = new MemoryStream();
            _received.Write(buffered, length, buffered.Length - length);
            return new BinaryReader(new MemoryStream(buffered, HEADER_SIZE, length - HEADER_SIZE));
        }

        /// <summary>
        /// Sinks are called in arrival order on a pool thread, never inside a call: their handlers
        /// call back into this object through the proxy, which runs one call at a time.
        /// </summary>
        private void PostEvent(ushort kind, uint subInfo)
        {
            lock (_sinks)
            {
                foreach (IHS10CtrlEventWrap sink in _sinks.Values)
                {
                    _eventDelivery = _eventDelivery.ContinueWith(done => sink.OnEvent(kind, subInfo));
                }
            }
        }

        /// <summary>
        /// Batch, method, settings and record data (byte arrays): length, then the bytes; null is -1.
        /// </summary>
        internal static void WriteBlob(BinaryWriter writer, object blob)
        {
            var bytes = (byte[])blob;
            writer.Write(bytes == null ? -1 : bytes.Length);
            if (bytes != null)
            {
                writer.Write(bytes);
            }
        }

        internal static byte[] ReadBlob(BinaryReader reader)
        {
            int length = reader.ReadInt32();
            byte[] bytes = (length < 0) ? null : reader.ReadBytes(length);
            if (bytes != null && bytes.Length != length)
            {
                throw new EndOfStreamException("Short HS-10 record");
            }
            return bytes;
        }

        /// <summary>
        /// Property values keep their type: a TypeCode byte, then an Int64 for integer types and
        /// booleans, a double, or a string.
        /// </summary>
        internal static void WriteValue(BinaryWriter writer, object value)
        {
            TypeCode type = Convert.GetTypeCode(value);
            writer.Write((byte)type);
            switch (type)
            {
                case TypeCode.Empty:
                    break;
                case TypeCode.String:
                    writer.Write((string)value);
                    break;
                case TypeCode.Double:
                    writer.Write((double)value);
                    break;
                case TypeCode.Boolean:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                    writer.Write(Convert.ToInt64(value));
                    break;
                default:
                    throw new COMException("An HS-10 property cannot be " + value.GetType().Name, E_INVALIDARG);
            }
        }

        internal static object ReadValue(BinaryReader reader)
        {
            var type = (TypeCode)reader.ReadByte();
            switch (type)
            {
                case TypeCode.Empty:
                    return null;
                case TypeCode.String:
                    return reader.ReadString();
                case TypeCode.Double:
                    return reader.ReadDouble();
                default:
                    return Convert.ChangeType(reader.ReadInt64(), type);
            }
        }
    }
}
