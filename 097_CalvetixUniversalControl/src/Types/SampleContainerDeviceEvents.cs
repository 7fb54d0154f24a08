using System;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.Types;


namespace Calvetix.UniversalControl.Types
{
    /// <summary>
    /// Delegate of the notification that the SampleContainerDevice for this controling
    /// mechanism has changed
    /// </summary>
    public delegate void SampleContainerDeviceChangedHandler(SampleContainerDeviceChangedEventArgs events);

    /// <summary>
    /// Describes the event arguments to specify which device is to be set
    /// as the sample container device.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class SampleContainerDeviceChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Get/Set the sample container device ID
        /// </summary>
        public String SampleContainerDevice { get; set; }

    }
}
