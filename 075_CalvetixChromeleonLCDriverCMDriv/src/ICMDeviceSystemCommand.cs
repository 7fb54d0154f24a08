namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// driver operation for system
    /// </summary>
    internal interface ICMDeviceSystemCommand : ICMDevice
    {
        /// <summary>
        /// Resets the device.
        /// </summary>
        void Reset();

        /// <summary>
        /// Aborts the current run on the device.
        /// </summary>
        void AbortRun();
    }
}
