/*
 * Wraps a USB driver, reached through USBFunc, as a device connection that can list attached
 * devices, open one, exchange data with it and close it. Listing probes node numbers in order
 * until a device-path lookup fails, then reads each device's parameters into a USBDeviceInfo. Open
 * must run first, because it stores the handle that Write and Read check and use; Close marks that
 * handle invalid. One mapping method turns driver statuses into numeric error codes, failures are
 * raised as IDeviceExceptionEx, and Write and Read also log them through a logger shared by all
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Calvetix.Driver.CommunicationInterfaces
{
    [ComVisible(true)]
    public class USBProtNET : IDeviceNET, IUSBDeviceList

    {
        /// <summary>
        /// Probes nodes 0 to 255 in order, and count becomes the index of the first node whose path
        /// cannot be read. For example, if nodes 0–2 have paths and node 3 does not, count is 3.
        /// </summary>
        public void GetCount(out int count)
        {
            count = 0;
            string path = string.Empty;
            for (uint i = 0; i < 256; i++)
            {
                bool success = USBFunc.USB_GetDevicePath(i, out path);
                if (!success)
                {
                    count = (int)i;
                    break;
                }
            }
        }
        /// <summary>
        /// Starts from the count found by GetCount, then probes each node again. A node whose path
        /// can no longer be read ends the list early.
        /// </summary>
        public void GetList(out List<IUSBDeviceInfo> list)
        {
            list = new List<IUSBDeviceInfo>();

            int count = 0;
            GetCount(out count);

            uint productID = 0;
            string serialNo = string.Empty;
            uint speed = 0;
            string productName = string.Empty;

            for (long i = 0; i < count; i++)
            {
                string path = string.Empty;

                uint nodeNo = (uint)i;
                if (!USBFunc.USB_GetDevicePath(nodeNo,
                                               out path))
                {
                    break;
                }

                // Each node's parameters come back with a handle. That handle is disposed on every
                // iteration, and a device is listed only when the handle is valid.
                SafeFileHandle handle = USBFunc.USB_GetParameters(path,
                                                                  out productID,
                                                                  out serialNo,
                                                                  out speed,
                                                                  out productName);

                if (!handle.IsInvalid)
                {
                    USBDeviceInfo usbDeviceInfo = new USBDeviceInfo();
                    // Product ID and speed arrive as uint and are narrowed to ushort, which keeps
                    // only the low 16 bits: 0x12345 becomes 0x2345.
                    usbDeviceInfo.ProductID = (ushort)productID;
                    usbDeviceInfo.Speed = (ushort)speed;
                    usbDeviceInfo.SerialNo = serialNo;
                    usbDeviceInfo.ProductName = productName;
                    list.Add(usbDeviceInfo as IUSBDeviceInfo);
                }
                handle.Dispose();
            }
        }

        /// <summary>
        /// Converts a driver status into the numeric code carried by IDeviceExceptionEx. NORMAL
        /// gives 0, which every caller reads as success. Any status without its own case becomes
        /// E_UNEXPECTED.
        /// </summary>
        private uint GetErrorCodeFromUSBStatus(USBFunc.USB_STATUS status)
        {
            uint ret = 0;

            switch (status)
            {
                case USBFunc.USB_STATUS.NORMAL:
                    ret = 0;
                    break;

                case USBFunc.USB_STATUS.INVALID_PARAMETER:
                    ret = E_INVALIDARG;
                    break;

                case USBFunc.USB_STATUS.NO_SPEED:
                    ret = E_NO_SPEED;
                    break;

                case USBFunc.USB_STATUS.NO_TARGET:
                    ret = E_NO_TARGET;
                    break;

                default:
                    ret = E_UNEXPECTED;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Any settings object that is not an IUSBDeviceSettings is rejected, including one that is
        /// non-null but of another type. It is reported with an ArgumentNullException as the inner
        /// exception.
        /// </summary>
        public void Open(IDeviceSettings settings)
        {
            IUSBDeviceSettings usbSettings = settings as IUSBDeviceSettings;
            if (null == usbSettings)
            {
                throw new IDeviceExceptionEx("USBProtNET.Open() <usbSettings == null>",
                                             new ArgumentNullException("settings"));
            }

            USBFunc.USB_STATUS result = USBFunc.USB_STATUS.NORMAL;
            // _usbHandle is assigned before the status is checked, so a failed open still replaces
            // the previously stored handle.
            _usbHandle = USBFunc.USB_Open(usbSettings, out result);

            uint errorCode = GetErrorCodeFromUSBStatus(result);
            if (0 != errorCode)
            {
                throw new IDeviceExceptionEx(string.Format("USBProtNET.Open() <USBFunc.USB_Open()> <status:{0}>",
                                                           result),
                                             errorCode);
            }

            uint maxPacket;
            if (USBFunc.USB_GetMaxPacketSize(_usbHandle, out maxPacket))
            {
                _maxPacketSize = maxPacket;
            }
            else
            {
                _maxPacketSize = 0;
            }

            _maxPacketSize = 8192;

            // Only a positive timeout replaces the current value. A zero keeps the earlier
            // setting, which starts at 3000 for a new instance.
            if (0 < usbSettings.Timeout)
            {
                _timeOut = usbSettings.Timeout;
            }
        }

        /// <summary>
        /// When the driver reports success, the handle is marked invalid without being released, so
        /// later Write and Read calls reject it and the finalizer skips it. When the driver reports
        /// failure, Close throws E_HANDLE and leaves the handle and packet size as they were.
        /// </summary>
        public void Close()
        {
            uint errorCode = 0;

            bool success = USBFunc.USB_Close(_usbHandle);
            if (success)
            {
                if (null != _usbHandle)
                {
                    _usbHandle.SetHandleAsInvalid();
                }
                _maxPacketSize = 0;
            }
            else
            {
                errorCode = E_HANDLE;
            }

            if (0 != errorCode)
            {
                throw new IDeviceExceptionEx("USBProtNET.Close()",
                                             errorCode);
            }
        }

        /// <summary>
        /// Requires an open handle and a non-empty array. The length argument is passed to the
        /// driver as given, together with the stored timeout.
        /// </summary>
        public void Write(byte[] data, uint length, out uint returned)
        {
            returned = 0;
            
            if (_usbHandle.IsInvalid)
            {
                throw new IDeviceExceptionEx(
                    "Failed USBProtNET.Write() <_usbHandle.IsInvalid>",
                    unchecked((IDeviceException.Reason) E_HANDLE));
            }
            if (0 >= data.Length)
            {
                throw new IDeviceExceptionEx(
                    string.Format("Failed USBProtNET.Write() <data.Length <= 0> <data.Length:{0}",
                                  data.Length),
                    new System.ArgumentException("data.Length")
                    );
            }
            
            PerformanceRecorder pr = new PerformanceRecorder("USBProtNET.Write()");
            pr.Start();

            long result = USBFunc.USB_Write_Timeout(_usbHandle,
                                                    data,
                                                    length,
                                                    _timeOut);

            pr.Log("finished USBFunc.USB_Write_Timeout()");

            // A non-negative driver result is the success case, and its value is returned to the
            // caller.
            returned = (uint)result;
            if (0 <= result)
            {
                // success
                return;
            }

            // On a negative result, the driver is asked for its status. If that status maps to 0,
            // Write returns without throwing.
            USBFunc.USB_STATUS usbStatus = USBFunc.USB_GetStatus(_usbHandle);

            uint errorCode = 0;
            errorCode = GetErrorCodeFromUSBStatus(usbStatus);
            if (0 != errorCode)
            {
                string errorText = string.Format("Failed USBProtNET.Write() <Result:{0}> Timing:{1}",
                                                 usbStatus,
                                                 pr.ToString() );
                _logger.LogMessage(ELoggerLogLevel.Error,
                                   errorText);
                throw new IDeviceExceptionEx(errorText,
                                             errorCode);
            }
        }

        /// <summary>
        /// The driver always reads into the private buffer, asking for its full size rather than
        /// the caller's array length. Only the bytes actually received are then copied into data,
        /// starting at index 0. The caller's array reference is never replaced.
        /// </summary>
        public void Read(ref byte[] data, out uint actual)
        {
            actual = 0;
            if (_usbHandle.IsInvalid)
            {
                throw new IDeviceExceptionEx(
                    "Failed USBProtNET.Read() <_usbHandle.IsInvalid>",
                    unchecked((IDeviceException.Reason) E_HANDLE));
            }
            if (0 >= data.Length)
            {
                throw new IDeviceExceptionEx(
                    string.Format("Failed USBProtNET.Read() <data.Length <= 0> <data.Length:{0}>",
                                  data.Length),
                    new System.ArgumentException("data.Length")
                    );
            }

            PerformanceRecorder pr = new PerformanceRecorder("USBProtNET.Read()");
            pr.Start();

            // readSize is the full private buffer, 100000 bytes.
            uint readSize = (uint)_readBuffer.Length;
            USBFunc.USB_STATUS result = USBFunc.USB_Read_Timeout(_usbHandle,
                                                                 ref _readBuffer,
                                                                 readSize,
                                                                 _timeOut,
                                                                 out actual);
            pr.Log("finished USBFunc.USB_Read_Timeout()");

            // A zero status is taken as success. A successful read with no data available leaves
            // actual at 0 and copies nothing.
            if (0 == (int)result)
            {
                // Success.
                // If there is no data at readable, actual will become zero.

                if (0 < actual)
                {
                    try 
	                {
                        // If data is too small, the exception thrown here is caught by the catch
                        // below and wrapped again. Callers therefore see it as the inner exception
                        // of a generic read failure.
                        if (data.Length < actual)
                        {
                            string errorText = string.Format("Failed USBProtNET.Read() <data.Length < actual> <data.Length:{0}, actual:{1}",
                                                             data.Length,
                                                             actual);
                            _logger.LogMessage(ELoggerLogLevel.Error,
                                               errorText);
                            throw new IDeviceExceptionEx(
                                errorText, 
                                new System.ArgumentException("data.Length < received size")
                                );
                        }
                        
                        Buffer.BlockCopy(_readBuffer,
                                         0,
                                         data,
                                         0,
                                         (int)actual);

	                }
	                catch (System.Exception ex)
	                {
                        string errorText = "Failed USBProtNET.Read() <Exception>";
                        throw new IDeviceExceptionEx(errorText,
                                                      ex);

                    }
                }

                return;
            }

            uint errorCode = 0;

            // A non-zero status that still maps to 0 falls through without an exception.
            errorCode = GetErrorCodeFromUSBStatus(result);
            if (0 != errorCode)
            {
                string errorText = string.Format("Failed USBProtNET.Read() <Result:{0}> Timing:{1}",
                                                 result,
                                                 pr.ToString());
                _logger.LogMessage(ELoggerLogLevel.Error,
                                   errorText);
                throw new IDeviceExceptionEx(errorText,
                                             errorCode);
            }
        }

        public uint MaxPacketSize
        {
            get { return _maxPacketSize; }
        }

        #region Finalizer

        /// <summary>
        /// Releases the handle only if it is still valid. A handle that Close already marked
        /// invalid is left alone.
        /// </summary>
        ~USBProtNET()
        {
            if (null != _usbHandle &&
                !_usbHandle.IsInvalid)
            {
                _usbHandle.Dispose();
                _usbHandle = null;
            }
        }
        #endregion

        #region field
        /// <summary>
        /// Error codes passed to IDeviceExceptionEx by GetErrorCodeFromUSBStatus, Close, Write and
        /// Read.
        /// </summary>
        private const uint E_INVALIDARG = 0x80070057;
        private const uint E_NO_SPEED = 0x80043E80;
        private const uint E_NO_TARGET = 0x80040014;
        private const uint E_UNEXPECTED = 0x8000FFFF;
        private const uint E_HANDLE = 0x80070006;

        private SafeFileHandle _usbHandle = null;
        /// <summary>
        /// Timeout passed to every driver write and read. Open replaces it only with a positive
        /// setting.
        /// </summary>
        private uint _timeOut = 3000;
        private uint _maxPacketSize = 0;
        /// <summary>
        /// Instance field initializers run after static initialization, so READ_BUFFER_SIZE is
        /// already 100000 when this buffer is created. The buffer belongs to one instance and is
        /// reused by every Read on it.
        /// </summary>
        private byte[] _readBuffer = new byte[READ_BUFFER_SIZE];    // This size MUST be bigger than _maxPacketSize.
        static readonly uint READ_BUFFER_SIZE = 100000;    // This size MUST be bigger than _maxPacketSize.

        static IDeviceNETLogger _logger = null;
        #endregion
        /// <summary>
        /// Fetches the logger once per type, so all instances write their Write and Read failures
        /// through the same logger.
        /// </summary>
        static USBProtNET()
        {
            _logger = LoggerIDeviceNET.Logger;
        }
    }
}
