/*
 * Defines the device-side operations a control engine calls: termination delay and timeout, the
 * Ready property, injection notices, acquisition idle checks and results, channel setup from a
 * system method, end-of-data signals and manual acquisition mode.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    /// <summary>
    /// Names one of two remote port lines; IInputPortList passes lists of these values.
    /// </summary>
    public enum ERemotePortLineNo
    {
        Line1,
        Line2,
    }


    public interface ISystemDeviceControl
    {
        void SetDelayTermination(bool enabledDelay);

        void SetTerminationTimeout(int timeout);

        /// <summary>
        /// Update drivers Ready property
        /// </summary>
        /// <param name="isReady"></param>
        void UpdateReadyProperty(bool isReady);

        void NotifyInjected(List<string> ucInjectorTypeIDList);

        bool IsAcquisitionIdle();

        void NotifyAcqResults(List<AcquireResult> results);

        void SetDataAcquisitionInfos(SystemMethodInfo systemMethodInfo);

        List<ControlChannelID> GetControlChannelIDs();

        void SendNoMoreData();

        bool CanUpdateChannelData(SystemMethodInfo systemMethodInfo);

        void SetEndOfTraceData(ControlChannelID channelID);

        void SetManualAcqMode(bool isManual);
    }
}
