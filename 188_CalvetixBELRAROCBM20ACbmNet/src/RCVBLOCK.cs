/*
 * Wraps one received Ethernet block in a single byte array: an 8-byte header followed by a data
 * area. AnswerCode and Length decode header bytes in place, and CopyToByteArray extracts the data.
 */
using System;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// Ethernet受信データ構造のうち共通のデータ部分 (ヘッダ: 機器情報2, 応答コード2, データ長4 バイト)。
    /// </summary>
    internal class RCVBLOCK
    {
        private const int HEADERSIZE = 8;

        private byte[] _baData;

        public RCVBLOCK(int dataBufferSize)
        {
            _baData = new byte[HEADERSIZE + dataBufferSize];
        }

        /// <summary>
        /// データ部 (Length バイト) を指定された配列にコピー。
        /// </summary>
        public void CopyToByteArray(byte[] array, int offset = 0)
        {
            // Copies Length bytes starting after the header; a Length larger than the data area or
            // the destination makes Array.Copy throw.
            Array.Copy(_baData, HEADERSIZE, array, offset, Length);
        }

        /// <summary>
        /// ヘッダをクリアする (Length は 0 になる)。
        /// </summary>
        public void Clear()
        {
            Array.Clear(_baData, 0, HEADERSIZE);
        }

        public static int HeaderSize
        {
            get { return HEADERSIZE; }
        }

        public UInt16 AnswerCode
        {
            // Bytes 2-3 here and 4-7 for Length are decoded in the host's byte order.
            get { return BitConverter.ToUInt16(_baData, 2); }
        }

        public UInt32 Length
        {
            get { return BitConverter.ToUInt32(_baData, 4); }
        }

        public byte[] Buffer
        {
            get { return _baData; }
        }
    }
}
