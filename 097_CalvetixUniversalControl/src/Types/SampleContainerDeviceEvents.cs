using System;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.Types;


namespace Calvetix.UniversalControl.Types
{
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
