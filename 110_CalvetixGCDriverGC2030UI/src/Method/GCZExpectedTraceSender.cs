using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCUCDriver;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// Sends the expected trace of one configured trace entry (its trace number) to the method UI's
    /// expected-trace receiver.
    /// </summary>
    public class GCZExpectedTraceSender
    {
        private IMethodUIExpectedTraceSender _sender;
        private int _traceNo;
        private GCZExpectedTraceInfo _info;

        public GCZExpectedTraceSender(IMethodUIExpectedTraceSender sender, int traceNo, GCZExpectedTraceInfo info)
        {
            _sender = sender;
            _traceNo = traceNo;
            _info = info;
        }

        /// <summary>
        /// Whether this sender is for the given trace type on the given device.
        /// </summary>
        public bool IsThis(GCZExpectedTraceInfo.ETraceType traceType, GCZExpectedTraceDeviceID deviceID)
        {
            GCZExpectedTraceDeviceID own = _info.DeviceID;
            return _info.TraceType == traceType
                && own.LineNo == deviceID.LineNo
                && own.InjPort == deviceID.InjPort
                && own.DetPort == deviceID.DetPort
                && own.APCPort == deviceID.APCPort
                && own.HeaterPort == deviceID.HeaterPort;
        }

        /// <summary>
        /// Sends the (time, value) points of the expected trace.
        /// </summary>
        public void NotifyExpectedTrace(List<KeyValuePair<double, double>> items)
        {
            if (_sender == null || items == null)
            {
                return;
            }
            _sender.NotifyExpectedTrace(_traceNo, items.Select(one => one.Key).ToArray(), items.Select(one => one.Value).ToArray());
        }
    }
}
