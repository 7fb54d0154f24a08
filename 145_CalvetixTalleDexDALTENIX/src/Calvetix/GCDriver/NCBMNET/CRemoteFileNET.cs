using System;
using System.Collections.Generic;
using System.Text;
using Calvetix.TalleDex.DALTENIX;

namespace Calvetix.GCDriver.NCBMNET
{
    /// <summary>
    /// Remote file access on the instrument over one ICDeviceNET link. Every request is a
    /// two-letter code ('F' and the operation) followed by its arguments; every reply starts
    /// with the same two letters and a status byte, then the reply data:
    /// <list type="bullet">
    /// <item>FO access(R/W/A) mode name '\r' : open a file</item>
    /// <item>FR count(UInt32) : read up to count bytes; the data follows the status</item>
    /// <item>FW data : write data</item>
    /// <item>FS mode pt(UInt32) : seek; the new position (UInt32) follows the status</item>
    /// <item>FC : close; FD name '\r' : delete; FN src '\0' dest '\r' : rename; FM path '\r' : make a folder</item>
    /// </list>
    /// Integers are little-endian. The caller holds the device lock for the whole exchange.
    /// </summary>
    internal class CRemoteFileNET : IRemoteFileNET
    {
        private const int HEADER_SIZE = 3;

        private ICDeviceNET _device;
        private uint _maxPacketSize;
        private bool _opened;

        public CRemoteFileNET(ICDeviceNET device)
        {
            _device = device;
        }

        /// <summary>
        /// maxPacketSize 0 takes the device's packet size. False when there is no usable link.
        /// </summary>
        public bool Initialize(uint maxPacketSize)
        {
            if (_device == null)
            {
                return false;
            }
            _maxPacketSize = (maxPacketSize == 0) ? _device.MaxPacketSize : Math.Min(maxPacketSize, _device.MaxPacketSize);
            return _maxPacketSize > HEADER_SIZE + 8;
        }

        public CRError Open(string fileName, FileAccessMode accessmode, byte mode)
        {
            List<byte> tx = Request('O');
            tx.Add((byte)accessmode.ToString()[0]);
            tx.Add(mode);
            tx.AddRange(Encoding.ASCII.GetBytes(fileName));
            tx.Add((byte)'\r');
            byte[] rx;
            CRError er = Exchange(tx, 0, out rx);
            _opened = (er == CRError.OK);
            return er;
        }

        public CRError Close()
        {
            if (!_opened)
            {
                return CRError.OK;
            }
            _opened = false;
            byte[] rx;
            return Exchange(Request('C'), 0, out rx);
        }

        /// <summary>
        /// Reads in packet-sized chunks until maxReadSize bytes are read or a chunk comes back
        /// short, which marks the end of the file.
        /// </summary>
        public CRError Read(ref byte[] buffer, uint maxReadSize, out uint actual)
        {
            actual = 0;
            if (!_opened)
            {
                return CRError.CBM_E_FILEOP_FILEISNULL;
            }
            uint limit = Math.Min(maxReadSize, (uint)buffer.Length);
            uint chunk = _maxPacketSize - HEADER_SIZE - 8;
            while (actual < limit)
            {
                uint request = Math.Min(chunk, limit - actual);
                List<byte> tx = Request('R');
                tx.AddRange(BitConverter.GetBytes(request));
                byte[] rx;
                CRError er = Exchange(tx, request, out rx);
                if (er != CRError.OK)
                {
                    return er;
                }
                uint got = (uint)rx.Length;
                if (got > request)
                {
                    return CRError.CBM_E_NOTENOUGHBUFFER;
                }
                Buffer.BlockCopy(rx, 0, buffer, (int)actual, (int)got);
                actual += got;
                if (got < request)
                {
                    break;
                }
            }
            return CRError.OK;
        }

        public CRError Write(ref byte[] buffer, uint writeSize, out uint actual)
        {
            actual = 0;
            if (!_opened)
            {
                return CRError.CBM_E_FILEOP_FILEISNULL;
            }
            uint chunk = _maxPacketSize - HEADER_SIZE - 8;
            uint total = Math.Min(writeSize, (uint)buffer.Length);
            while (actual < total)
            {
                uint size = Math.Min(chunk, total - actual);
                List<byte> tx = Request('W');
                byte[] part = new byte[size];
                Buffer.BlockCopy(buffer, (int)actual, part, 0, (int)size);
                tx.AddRange(part);
                byte[] rx;
                CRError er = Exchange(tx, 0, out rx);
                if (er != CRError.OK)
                {
                    return er;
                }
                actual += size;
            }
            return CRError.OK;
        }

        public CRError Seek(byte mode, uint pt, out uint ret)
        {
            ret = 0;
            List<byte> tx = Request('S');
            tx.Add(mode);
            tx.AddRange(BitConverter.GetBytes(pt));
            byte[] rx;
            CRError er = Exchange(tx, 4, out rx);
            if (er == CRError.OK)
            {
                if (rx.Length != 4)
                {
                    return CRError.E_UNEXPECTED;
                }
                ret = BitConverter.ToUInt32(rx, 0);
            }
            return er;
        }

        public CRError Delete(string fileName)
        {
            return NameRequest('D', fileName);
        }

        public CRError Rename(string srcFileName, string destFileName)
        {
            return NameRequest('N', srcFileName + "\0" + destFileName);
        }

        public CRError Mkdir(string pathName)
        {
            return NameRequest('M', pathName);
        }

        private CRError NameRequest(char code, string name)
        {
            List<byte> tx = Request(code);
            tx.AddRange(Encoding.ASCII.GetBytes(name));
            tx.Add((byte)'\r');
            byte[] rx;
            return Exchange(tx, 0, out rx);
        }

        private static List<byte> Request(char code)
        {
            List<byte> tx = new List<byte>();
            tx.Add((byte)'F');
            tx.Add((byte)code);
            return tx;
        }

        /// <summary>
        /// Sends one request and checks that the reply echoes it and carries status 0. data is
        /// the reply after the status byte.
        /// </summary>
        private CRError Exchange(List<byte> tx, uint maxData, out byte[] data)
        {
            data = new byte[0];
            if (tx.Count > _maxPacketSize)
            {
                return CRError.E_INVALIDARG;
            }
            byte[] rxBuf = new byte[HEADER_SIZE + maxData + 8];
            uint actual;
            CRError er = _device.PutGet(tx.ToArray(), (uint)tx.Count, ref rxBuf, (uint)rxBuf.Length, out actual);
            if (er != CRError.OK)
            {
                return er;
            }
            if (actual < HEADER_SIZE || rxBuf[0] != tx[0] || rxBuf[1] != tx[1])
            {
                NCBMLogger.Logger.LogMessage(ELogLevel.Error, string.Format("Failed CRemoteFileNET <Code:F{0}> <reply length:{1}>", (char)tx[1], actual));
                return CRError.E_UNEXPECTED;
            }
            er = StatusToCRError(rxBuf[2]);
            if (er != CRError.OK)
            {
                return er;
            }
            data = new byte[actual - HEADER_SIZE];
            Buffer.BlockCopy(rxBuf, HEADER_SIZE, data, 0, data.Length);
            return CRError.OK;
        }

        private static CRError StatusToCRError(byte status)
        {
            switch (status)
            {
                case 0:
                    return CRError.OK;
                case 1:
                    return CRError.CBM_E_FILEOP_FILENOTFOUND;
                case 2:
                    return CRError.CBM_E_FILEOP_ACCESSDENIED;
                case 3:
                    return CRError.CBM_E_FILEOP_BADPATH;
                default:
                    return CRError.CBM_E_FILEOP_OPEN;
            }
        }
    }
}
