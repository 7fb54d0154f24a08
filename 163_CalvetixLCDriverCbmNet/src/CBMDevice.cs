/*
 * Wraps an IDeviceNET connection in a framed request and reply exchange. Open stores the device
 * and records its packet size, Write sends the caller's bytes behind an 8-byte header built by
 * SNDBLOCK, and Read fetches a reply into a shared receive block and turns its answer code into a
 * return code. Every device call runs under a lock on the device object, and PutGet holds that
 * lock across a write and its read so the pair is not split by another caller sharing the device.
 * A failed transfer closes the connection and raises CommErrorEvent asynchronously with the
 * device's error code.
 */
using System;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CbmNet
{
    public class CBMDevice
    {
        /// <summary>
        /// Size of the header that SNDBLOCK puts in front of outgoing data; byte counts passed to
        /// the device include it in both directions.
        /// </summary>
        private const int ETHERNET_HDLEN = 8;
        private const int MAXPACKETSIZE = 2048;
        private const int MAXCBMBUFFLEN = 1024;
        private const int RCVBUFFLEN = MAXCBMBUFFLEN + ETHERNET_HDLEN;

        private const ushort DEVINFO_LCSCL = 1;
        private const ushort COMMAND_LCSCL = 1;

        private const ushort ANS_NOERROR = 0;
        private const ushort ANS_INVALIDFUNC = 0x8001;
        private const ushort ANS_INVALIDVALUE = 0x8002;

        private const int ERR_NO_ERROR = 0;
        private const int ERR_CONNECTION = -2147418113;
        private const int ERR_CBM_INVALIDFUNCTION = -2147219668;
        private const int ERR_CBM_INVALIDVALUE = -2147219710;

        private bool _demoFlag = false;
        private int _maxPacket;

        private IDeviceNET _device;
        /// <summary>
        /// Receive block reused by every Read; it is cleared before each read and only touched
        /// while the device lock is held.
        /// </summary>
        private RCVBLOCK _rcvBuf;

        public bool Opened
        {
            // Both conditions are needed: a device whose Open failed stays in _device, but
            // _maxPacket is still 0, so the object reports closed.
            get { return _device != null && _maxPacket > 0; }
        }

        public int MaxPacketSize
        {
            get { return _maxPacket; }
        }

        public event CbmCommErrorEventHandler CommErrorEvent;

        public CBMDevice( bool bDemoMode = false )
        {
            _demoFlag = bDemoMode;
            _rcvBuf = new RCVBLOCK(MAXCBMBUFFLEN);
        }

        public int Open( string address, IDeviceNET device )
        {
            int errcode = ERR_NO_ERROR;
            // A second Open while connected is refused rather than replacing the current device.
            if ( Opened )
            {
                return ERR_CONNECTION;
            }

            _device = device;
            lock (_device)
            {
                errcode = _device.Open(address );
            }
            if ( errcode == ERR_NO_ERROR )
            {
                _maxPacket = _device.MaxPacketSize;
                // A device that reports 0 gets the default of 2048.
                if(_maxPacket == 0)
                {
                    _maxPacket = MAXPACKETSIZE;
                }
            }
            return errcode;
        }

        public int Close()
        {
            int errcode = ERR_NO_ERROR;
            // Works on a local copy so the null check and the Close call see the same device even
            // if _device is reset in between.
            IDeviceNET device = _device;
            if ( !Opened || device == null )
            {
                return errcode;
            }
            lock (device)
            {
                errcode = device.Close();
            }
            // Clearing both fields makes Opened false, so later Write, Read and PutGet calls
            // return ERR_CONNECTION until Open succeeds again.
            _maxPacket = 0;
            _device = null;
            return errcode;
        }

        public int Write( byte[] buffer, int offset, int count, out int actual )
        {
            int errcode;
            actual = 0;
            IDeviceNET device = _device;
            if ( !Opened || device == null )
            {
                return ERR_CONNECTION;
            }

            int returnlength;
            SNDBLOCK sndblock = new SNDBLOCK((ushort)DEVINFO_LCSCL, (ushort)COMMAND_LCSCL,(uint)count,buffer,offset);
            lock (device)
            {
                // The device is asked to send payload plus header, e.g. count 100 gives 108 bytes.
                errcode = device.Write( sndblock.ToByteArray(), 0, count + ETHERNET_HDLEN, out returnlength );
            }
            if ( errcode == ERR_NO_ERROR )
            {
                // Reports payload bytes only: 108 bytes sent gives actual 100.
                actual = returnlength - ETHERNET_HDLEN;
            }
            else
            {
                int _errcode;
                // The device's error code is read before Close, which drops this object's
                // reference to the device.
                _errcode = device.ErrorCode;
                this.Close();
                if ( CommErrorEvent != null )
                {
                    // Each subscriber is started separately with BeginInvoke, so the caller does
                    // not wait for handlers; CommErrorCallback ends each call.
                    foreach ( CbmCommErrorEventHandler handler in CommErrorEvent.GetInvocationList() )
                    {
                        handler.BeginInvoke( _errcode, CommErrorCallback, handler );
                    }
                }
            }
            return errcode;
        }

        public int Read( byte[] buffer, int offset, int count, out int actual )
        {
            int errcode;
            actual = 0;
            IDeviceNET device = _device;
            if ( !Opened || device == null )
            {
                return ERR_CONNECTION;
            }

            int returnlength;

            lock (device)
            {
                // Clearing first keeps the answer code of an earlier reply from being read as the
                // current one.
                _rcvBuf.Clear();
                errcode = device.Read( _rcvBuf.Buffer, 0, count + ETHERNET_HDLEN, out returnlength );
                if ( errcode == ERR_NO_ERROR )
                {
                    // The answer code in the reply decides the result: 0 copies the payload out,
                    // the two known CBM codes map to their own error values, and any other code
                    // counts as a connection error with nothing copied.
                    switch ( _rcvBuf.AnswerCode )
                    {
                        case ANS_NOERROR:
                            _rcvBuf.CopyToByteArray( buffer, offset );
                            // actual comes from the length held in the reply block, not from
                            // returnlength.
                            actual = (int)_rcvBuf.Length;
                            break;
                        case ANS_INVALIDFUNC:
                            errcode = ERR_CBM_INVALIDFUNCTION;
                            break;
                        case ANS_INVALIDVALUE:
                            errcode = ERR_CBM_INVALIDVALUE;
                            break;
                        default:
                            errcode = ERR_CONNECTION;
                            break;
                    }
                }
                else
                {
                    int _errcode;
                    _errcode = device.ErrorCode;
                    // Close runs while this lock is held; C# locks are reentrant, so Close taking
                    // the same device lock again does not block.
                    this.Close();
                    if ( CommErrorEvent != null )
                    {
                        foreach ( CbmCommErrorEventHandler handler in CommErrorEvent.GetInvocationList() )
                        {
                            handler.BeginInvoke( _errcode, CommErrorCallback, handler );
                        }
                    }
                }
            }
            return errcode;
        }

        public int PutGet( byte[] txBuf, int txLen, byte[] rxBuf, int rxLen, out int actual )
        {
            int errcode;
            actual = 0;
            IDeviceNET device = _device;
            if ( !Opened || device == null )
            {
                return ERR_CONNECTION;
            }

            // Holding the device lock across both calls keeps a command and its reply together;
            // the nested locks in Write and Read re-enter it.
            lock (device)
            {
                errcode = Write(txBuf, 0, txLen, out actual);
                // rxLen 0 makes this a write-only exchange, and actual then holds the bytes
                // written.
                if (errcode == ERR_NO_ERROR && rxLen > 0)
                {
                    errcode = Read(rxBuf, 0, rxLen, out actual);
                }
            }
            return errcode;
        }

        /// <summary>
        /// AsyncState is the handler passed to BeginInvoke; EndInvoke completes that call.
        /// </summary>
        private void CommErrorCallback( IAsyncResult ar )
        {
            ((CbmCommErrorEventHandler)ar.AsyncState).EndInvoke( ar );
        }
    }
}
