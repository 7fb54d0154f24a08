/*
 * Declares the COM-visible read-only view of one enumerated USB device: product ID, serial number,
 * product name and speed.
 */
using System.Runtime.InteropServices;

namespace Calvetix.Driver.CommunicationInterfaces
{
    #region COM Interface

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUSBDeviceInfo
    {
        ushort ProductID { get;  }
        string SerialNo { get; }
        string ProductName { get; }
        ushort Speed { get; }
    }
    #endregion 
}
