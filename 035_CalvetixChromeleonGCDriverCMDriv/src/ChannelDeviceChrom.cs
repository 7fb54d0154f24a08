/*
 * Feeds chromatogram samples from the instrument into a Chromeleon DDK channel. UpdateData turns
 * paired time and signal arrays into scaled DataPointEx points, sends them through
 * Channel.UpdateDataEx and remembers the last point sent. UpdateDummyData reuses that remembered
 * point to push one extra point 1000 retention units later while acquisition is running.
 * LastDataPoint is the state the two methods share, so UpdateData must have delivered at least one
 * point before any dummy data can flow.
 */
using System.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMInfrastructure;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class ChannelDeviceChrom : ChannelDevice, ICMChromTrace
    {
        public ChannelDeviceChrom(IDDK ddk, string instrumentName, IDevice parentDevice, IDeviceControl control, ISignalSettings signal)
            : base(ddk, instrumentName, parentDevice, control, signal)
        {
        }

        public void UpdateData(double[] time, double[] chromData, IUCChromTraceDataInfo traceDataInfo)
        {
            // Both guards return without error, so data that arrives before CanUpdateData is true,
            // or while AcquisitionFlag is off, is dropped rather than kept.
            if (!this.CanUpdateData)
            {
                return;
            }

            // Check null status of AcquisitionInfo.
            if ((AcquisitionInfo == null) || AcquisitionInfo.AcquisitionFlag == false)
            {
                Logger.Trace("AcquisitionInfo == null || AcquisitionInfo.AcquisitionFlag == false at UpdateData");
                return;
            }

            if (!CheckUpdateDataArguments(time, chromData, traceDataInfo))
            {
                if (traceDataInfo == null)
                {
                    Logger.Trace("CheckUpdateDataArguments is false and traceDataInfo == null at UpdateData");
                }
                else
                {
                    Logger.Trace("CheckUpdateDataArguments is false and traceDataInfo.EndOfData at UpdateData");
                }
                return;
            }
            
            // The point count comes from time alone, so chromData is read at the same indices and
            // must hold at least time.Length values.
            var count = time.Length;
            var item = new DataPointEx[count];
            // Each signal value is multiplied by the run's Y-axis multiplier and by the signal's
            // own factor. For example, YAxisMult 2 and Factor 0.5 give 1, so a raw value of 3
            // stays 3. Each time value is scaled by SignalInfo.TimeFacotr2D.
            double signalFactor = this.AcquisitionInfo.RunInfo.YAxisMult * this.Signal.Factor;
            for (int i = 0; i < count; ++i)
            {
                item[i] = new DataPointEx(time[i] * SignalInfo.TimeFacotr2D, chromData[i] * signalFactor);
            }

            this.Channel.UpdateDataEx(item);

            // An empty batch leaves LastDataPoint at its earlier value, so UpdateDummyData keeps
            // extending from the last real point.
            if (0 < item.Length)
            {
                this.LastDataPoint = new DataPointEx(item.Last().Retention, item.Last().Data);
            }
            Logger.Trace(string.Format("UpdateData AcquisitionFlag = {0}", AcquisitionInfo.AcquisitionFlag));
        }

        /// <summary>
        /// Returns false when Channel or Signal is missing, when traceDataInfo is null, or when
        /// either array is null. An error is logged in each case, with the trace number when Signal
        /// exists and "unknown" otherwise.
        /// </summary>
        private bool CheckUpdateDataArguments(double[] time, double[] traceData, object traceDataInfo)
        {
            if ((Channel == null) || (Signal == null))
            {
                this.Logger.LogMessage(EAuditLevel.Error, string.Format("There are invalid arguments in UpdateData.(trace number = {0})", (Signal == null) ? "unknown" : Signal.TraceNum.ToString()));
                return false;
            }
            if (traceDataInfo == null)
            {
                this.Logger.LogMessage(EAuditLevel.Error, string.Format("There are invalid arguments in UpdateData).(trace number = {0})", Signal.TraceNum));
                return false;
            }
            if ((time == null) || (traceData == null))
            {
                this.Logger.LogMessage(EAuditLevel.Error, string.Format("There are invalid arguments in UpdateData).(trace number = {0})", Signal.TraceNum));
                return false;
            }
            return true;
        }

        public void UpdateDummyData()
        {
            // No dummy point is sent while the channel is idle or stopped, or before UpdateData
            // has recorded a point.
            if (Channel.AcquisitionStateProperty.Value == (int)AcquisitionState.Idle)
            {
                return;
            }
            if (Channel.AcquisitionStateProperty.Value == (int)AcquisitionState.Stopped)
            {
                return;
            }
            if (this.LastDataPoint == null)
            {
                return;
            }

            // A last point at retention 5000 sends 6000 with the same value and stores 6000, so
            // each further call steps another 1000.
            Channel.UpdateDataEx(new[] { new DataPointEx(this.LastDataPoint.Retention + 1000, this.LastDataPoint.Data) });
            this.LastDataPoint = new DataPointEx(this.LastDataPoint.Retention + 1000, this.LastDataPoint.Data);
        }
    }
}
