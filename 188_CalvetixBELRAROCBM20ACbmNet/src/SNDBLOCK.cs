/*
 * Defines one send block: an 8-byte header followed by a payload. The header holds device info (2
 * bytes), command code (2 bytes) and payload length (4 bytes), written and read with BitConverter
 * in the machine's byte order. A block is built either from its parts, with an optional start
 * offset into a caller's buffer, or by parsing a received byte array. ToByteArray lays it out
 * again in that same header-then-payload order.
 */
using System;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    internal class SNDBLOCK
    {
        const int HEADERSIZE = 8;

		ushort _deviceInfo = 0;
		ushort _commandCode = 0;
        uint _dataSize = 0;
		byte[] _data;
		int _dataOffset;

        public static int HeaderSize { get { return HEADERSIZE; } }
		/// <summary>
		/// Full wire length. For example, a 12-byte payload gives 8 + 12 = 20.
		/// </summary>
		public int Size { get { return HEADERSIZE + (int)_dataSize; } }

        public SNDBLOCK(
            ushort info,
            ushort code,
            uint size,
            byte[] data,
            int offset = 0
            )
        {
            _deviceInfo = info;
            _commandCode = code;
            _dataSize = size;
            // The caller's array is kept, not copied, so changes to it before ToByteArray show up
            // in the output.
            _data = data;
			_dataOffset = offset;
        }

        /// <summary>
        /// The buffer must hold at least 8 + dataSize bytes, or BitConverter or Array.Copy throws.
        /// The payload is copied out, so the new block does not share the input buffer.
        /// </summary>
        public static SNDBLOCK FromByteArray(byte[] buffer)
        {
            ushort deviceInfo = BitConverter.ToUInt16(buffer, 0);
            ushort commandCode = BitConverter.ToUInt16(buffer, 2);
            uint dataSize = BitConverter.ToUInt32(buffer, 4);

            // A zero size leaves data null. ToByteArray never reads the payload in that case.
            byte[] data = null;
            if (dataSize > 0)
            {
                data = new byte[dataSize];
                Array.Copy(buffer, 8, data, 0, dataSize);
            }

			SNDBLOCK blk = new SNDBLOCK(deviceInfo, commandCode, dataSize, data, 0);
			return blk;
        }

        public byte[] ToByteArray()
        {
            byte[] buffer = new byte[HEADERSIZE + _dataSize];

			Array.Copy(BitConverter.GetBytes(_deviceInfo), 0, buffer, 0, 2);
			Array.Copy(BitConverter.GetBytes(_commandCode), 0, buffer, 2, 2);
            Array.Copy(BitConverter.GetBytes(_dataSize), 0, buffer, 4, 4);
            if (_dataSize > 0)
                Array.Copy(_data, _dataOffset, buffer, 8, _dataSize);

            return buffer;
        }
    }
}
