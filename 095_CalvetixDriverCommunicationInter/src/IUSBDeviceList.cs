/*
 * Declares the COM-visible contract for counting attached USB devices and returning each one as an
 * IUSBDeviceInfo.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Calvetix.Driver.CommunicationInterfaces
{
    #region COM Interface

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUSBDeviceList
    {
        void GetCount(out int count);
        void GetList(out List<IUSBDeviceInfo> list);
    }
    #endregion 
}
