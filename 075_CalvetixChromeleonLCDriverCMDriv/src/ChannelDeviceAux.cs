using System.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Channel device (Auxiliary)
    /// </summary>
    public class ChannelDeviceAux : ChannelDevice, ICMAuxTrace
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="instrumentName"></param>
        /// <param name="parentDevice"></param>
        /// <param name="control"></param>
        /// <param name="signal">Signal info</param>
        public ChannelDeviceAux(IDDK ddk, string instrumentName, IDevice parentDevice, IDeviceControl control, ISignalSettings signal) : base(ddk, instrumentName, parentDevice, control, signal)
        {
        }

        /// <summary>
        /// Update the trace data.
        /// </summary>
        /// <param name="time">Retention time array</param>
        /// <param name="auxData">Trace data array</param>
        /// <param name="traceDataInfo">Trace data information (monitoring on end)</param>
        public void UpdateData(double[] time, double[] auxData, IUCAuxTraceDataInfo traceDataInfo)
        {
            // Checked before the acquisition state so a channel that cannot update never logs or
            // reads RunInfo.
            if (!CanUpdateData)
                return;

            // If you're not acquiring data, ignore incoming data
            if (this.AcquisitionInfo == null || (!this.AcquisitionInfo.AcquisitionFlag))
            {
                // Data arriving outside a measurement is discarded, not buffered, so it is lost.
                Logger.Trace("AcquisitionInfo == null || AcquisitionInfo.AcquisitionFlag == false at UpdateData");

                return;
            }

            // Check the arguments in UpdateData
            if (!CheckUpdateDataArguments(time, auxData, traceDataInfo))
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

            // Update the trace data
            int length = time.Length;
            // One output point per time entry; auxData must be at least as long as time or the
            // loop throws.
            DataPointEx[] data = new DataPointEx[length];

            // Apply the gain and factor multiplied by YAxisMult.
            double factor = this.AcquisitionInfo.RunInfo.YAxisMult;
            // Combined scale is run multiplier times signal factor; YAxisMult 2 and Factor 0.5
            // store a raw 10 as 10.
            factor *= this.Signal.Factor;

            for (int i = 0; i < length; i++)
            {
                // Times are converted with TimeFacotr2D before they reach the channel.
                data[i] = new DataPointEx(time[i] * SignalInfo.TimeFacotr2D, auxData[i] * factor);
            }
            Channel.UpdateDataEx(data);

            // Latest trace data
            if (0 < data.Length)
            {
                // Remembered so UpdateDummyData can extend the trace from the last real point; an
                // empty batch leaves it unchanged.
                LastDataPoint = new DataPointEx(data.Last().Retention, data.Last().Data);
            }

            Logger.Trace($"UpdateData AcquisitionFlag = {this.AcquisitionInfo.AcquisitionFlag}");
        }

        /// <summary>
        /// Check variable
        /// </summary>
        /// <param name="time">Retention time array</param>
        /// <param name="traceData">Trace data array</param>
        /// <param name="traceDataInfo">Trace data information (monitoring on end)</param>
        private bool CheckUpdateDataArguments(double[] time, double[] traceData, object traceDataInfo)
        {
            // Signal?. is used because Signal may be the null that failed this test.
            if (Channel == null || Signal == null)
            {
                Logger.LogMessage(EAuditLevel.Error, $"There are invalid arguments in UpdateData.(trace number = {this.Signal?.TraceNum})");
                return false;
            }

            // A missing info object rejects the whole batch even when both arrays are present.
            if (traceDataInfo == null)
            {
                Logger.LogMessage(EAuditLevel.Error, $"There are invalid arguments in UpdateData).(trace number = {this.Signal.TraceNum})");
                return false;
            }

            if (time == null || traceData == null)
            {
                Logger.LogMessage(EAuditLevel.Error, $"There are invalid arguments in UpdateData).(trace number = {this.Signal.TraceNum})");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Update dummy data with equal time and intensity.
        /// </summary>
        public void UpdateDummyData()
        {
            // Filler points are added only while the channel is acquiring, never when stopped or
            // paused.
            if (Channel.AcquisitionStateProperty.Value == (int)AcquisitionState.Stopped)
            {
                return;
            }

            // UV only
            if ((this.Channel.AcquisitionStateProperty.Value == (int)AcquisitionState.Paused))
            {
                return;
            }

            // Initial data at power-up
            if (LastDataPoint == null)
            {
                // No real point has arrived yet, so there is no value to repeat.
                return;
            }

            // Add data by the amount of fixed measurement time
            this.Channel.UpdateDataEx(new DataPointEx[] {
                new DataPointEx(LastDataPoint.Retention + 1000, LastDataPoint.Data),
            });
            // Each call moves 1000 time units ahead at a flat level; from retention 5000 the point
            // goes to 6000.
            LastDataPoint = new DataPointEx(LastDataPoint.Retention + 1000, LastDataPoint.Data);
        }
    }
}
