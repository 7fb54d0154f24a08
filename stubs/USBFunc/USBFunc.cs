using System;
using Microsoft.Win32.SafeHandles;

namespace Calvetix.Driver.CommunicationInterfaces
{
    /// <summary>
    /// Stands in for the instrument's native USB access layer, which is not part of this code and
    /// names no library. Without it no USB device can be found or opened, and every call reports so.
    /// </summary>
    public static class USBFunc
    {
        public enum USB_STATUS
        {
            NORMAL = 0,
            INVALID_PARAMETER,
            NO_SPEED,
            NO_TARGET,
        }

        /// <summary>
        /// No device at any index.
        /// </summary>
        public static bool USB_GetDevicePath(uint index, out string path)
        {
            path = string.Empty;
            return false;
        }

        /// <summary>
        /// No device has the path, so the handle is invalid and the values are empty.
        /// </summary>
        public static SafeFileHandle USB_GetParameters(string path, out uint productID, out string serialNo, out uint speed, out string productName)
        {
            productID = 0;
            serialNo = string.Empty;
            speed = 0;
            productName = string.Empty;
            return new SafeFileHandle(new IntPtr(-1), false);
        }

        public static SafeFileHandle USB_Open(IUSBDeviceSettings settings, out USB_STATUS status)
        {
            status = USB_STATUS.NO_TARGET;
            return new SafeFileHandle(new IntPtr(-1), false);
        }

        public static bool USB_GetMaxPacketSize(SafeFileHandle handle, out uint maxPacketSize)
        {
            maxPacketSize = 0;
            return false;
        }

        /// <summary>
        /// Releases a handle; a missing or invalid one fails.
        /// </summary>
        public static bool USB_Close(SafeFileHandle handle)
        {
            if (null == handle || handle.IsInvalid)
            {
                return false;
            }
            handle.Close();
            return true;
        }

        /// <summary>
        /// Returns the bytes written, or -1 on failure (then USB_GetStatus tells why).
        /// </summary>
        public static long USB_Write_Timeout(SafeFileHandle handle, byte[] data, uint length, uint timeout)
        {
            return -1;
        }

        public static USB_STATUS USB_GetStatus(SafeFileHandle handle)
        {
            return USB_STATUS.NO_TARGET;
        }

        public static USB_STATUS USB_Read_Timeout(SafeFileHandle handle, ref byte[] data, uint size, uint timeout, out uint actual)
        {
            actual = 0;
            return USB_STATUS.NO_TARGET;
        }
    }
}
