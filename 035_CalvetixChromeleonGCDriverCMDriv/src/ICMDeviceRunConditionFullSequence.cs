/*
 * Run condition for full-sequence mode. It adds a per-device download check, a timeout and a wait
 * time before a download can happen.
 */
using Calvetix.ChromeleonGCDriver.DeviceControl;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// FullSequence用のランコンディション
    /// </summary>
    public interface ICMDeviceRunConditionFullSequence : ICMDeviceRunCondition
    {
        bool CanDownloadSequence(IDeviceControl deviceControlIF);

        int GetTimeoutTime();

        int GetWaitTimeToCanDownloadSequence();
    }
}
