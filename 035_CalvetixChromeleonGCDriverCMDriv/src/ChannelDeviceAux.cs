/*
 * Feeds auxiliary trace samples into the channel inherited from ChannelDevice. UpdateData runs
 * only when updates are allowed, acquisition is on and the inputs are non-null. It scales each
 * time/value pair, pushes the whole batch to the channel and remembers the last point.
 * UpdateDummyData uses that remembered point to extend the trace with one point 1000 time units
 * later. It does nothing until UpdateData has stored a point, or while acquisition is stopped or
 * paused.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using System.Linq;
using UC = Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class ChannelDeviceAux : ChannelDevice, ICMAuxTrace
    {
        public ChannelDeviceAux(IDDK ddk, string instrumentName, IDevice parentDevice, DeviceControl.IDeviceControl control, ISignalSettings signal)
            : base(ddk, instrumentName, parentDevice, control, signal) { }

        public void UpdateData(double[] time, double[] auxData, UC.IUCAuxTraceDataInfo traceDataInfo)
        {
            if (!CanUpdateData)
            {
                return;
            }
            if (AcquisitionInfo == null || !AcquisitionInfo.AcquisitionFlag)
            {
                Logger.Trace($"AcquisitionInfo == null || AcquisitionInfo.AcquisitionFlag == false at UpdateData");
                return;
            }
            if (!CheckUpdateDataArguments(time, auxData, traceDataInfo))
            {
                // CheckUpdateDataArguments has already logged the exact reason at Abort level;
                // this only adds a trace line.
                if(traceDataInfo == null)
                    Logger.Trace($"CheckUpdateDataArguments is false and traceDataInfo == null at UpdateData");
                else
                    Logger.Trace($"CheckUpdateDataArguments is false and traceDataInfo.EndOfData at UpdateData");
                return;
            }

            // The loop runs over time.Length and reads auxData with the same index, so auxData
            // needs at least that many entries.
            var nDataPoint = time.Length;
            var dataPoint = new DataPointEx[nDataPoint];

            // Each value is scaled by the run's Y-axis multiplier times the signal factor, and
            // each time by 1000. For example, with YAxisMult 2 and Factor 0.5, the pair (1.5, 40)
            // becomes (1500, 40).
            var signalFactor = this.AcquisitionInfo.RunInfo.YAxisMult * Signal.Factor;
            for (int i = 0; i < nDataPoint; i++)
            {
                dataPoint[i] = new DataPointEx(time[i] * SignalInfo.TimeFacotr2D,auxData[i] * signalFactor);
            }
            Channel.UpdateDataEx(dataPoint);
            // Empty input still reaches UpdateDataEx but leaves LastDataPoint unchanged.
            if (0 < dataPoint.Length)
            {
                // A fresh point is stored rather than the array element, so the dummy updates are
                // built from a separate copy.
                LastDataPoint = new DataPointEx(dataPoint.Last().Retention, dataPoint.Last().Data);
            }
            Logger.Trace($"UpdateData AcquisitionFlag = {AcquisitionInfo.AcquisitionFlag}");
        }
        /// <summary>
        /// Checks run in order and stop at the first failure. Signal?. is needed because Signal may
        /// be null when the first check fails.
        /// </summary>
        private bool CheckUpdateDataArguments(double[] time, double[] traceData, object traceDataInfo)
        {
            if (Channel == null || Signal == null)
            {
                Logger.LogMessage(EAuditLevel.Abort, $"There are invalid arguments in UpdateData.(trace number = {Signal?.TraceNum})");
                return false;
            }
            if (traceDataInfo == null)
            {
                Logger.LogMessage(EAuditLevel.Abort, $"There are invalid arguments in UpdateData).(trace number = {Signal.TraceNum})");
                return false;
            }
            if (time == null || traceData == null)
            {
                Logger.LogMessage(EAuditLevel.Abort, $"There are invalid arguments in UpdateData).(trace number = {Signal.TraceNum})");
                return false;
            }
            return true;
        }

        public void UpdateDummyData()
        {

            // A stopped or a paused acquisition both suppress dummy points.
            if (Channel.AcquisitionStateProperty.Value == (int)AcquisitionState.Stopped)
            {
                return;
            }
            if (Channel.AcquisitionStateProperty.Value == (int)AcquisitionState.Paused)
            {
                return;
            }
            if (LastDataPoint == null)
            {
                return;
            }
            // The last point is repeated 1000 units later with the same value and becomes the new
            // last point. With retention 5000, repeated calls give 6000, then 7000, and so on.
            Channel.UpdateDataEx(new DataPointEx[] {new DataPointEx(LastDataPoint.Retention + 1000, LastDataPoint.Data)});
            LastDataPoint = new DataPointEx(LastDataPoint.Retention + 1000, LastDataPoint.Data);
        }
    }
}
