/*
 * Holds a fixed 256-byte information block and reads a 32-bit revision at offset 0 and a 16-bit
 * size at offset 4. FromByteArray copies a window of the caller's buffer into a fresh 256-byte
 * array, and ToByteArray hands out a copy. The instance's storage is therefore not shared with
 * callers.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// LMIFファイルを扱います。
    /// </summary>
    /// <remarks>ストレージ上の構成はLCG271以降とLCG271以前で若干異なる</remarks>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.BitConverter.ToUInt16(System.Byte[],System.Int32)")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.BitConverter.ToUInt32(System.Byte[],System.Int32)")]
    public class LMIF
    {
        /// <summary>
        /// Storage is always exactly this size, which keeps the fixed-offset reads of Revision and
        /// Size in range.
        /// </summary>
        private const int FILESIZE = 256;

        private byte[] _baData;

        /// <summary>
        /// リビジョンを取得します。
        /// </summary>
        public uint Revision
        {
            get { return BitConverter.ToUInt32(_baData, 0); }
        }

        /// <summary>
        /// Sizeを取得します。
        /// </summary>
        public ushort Size
        {
            get { return BitConverter.ToUInt16(_baData, 4); }
        }

        /// <summary>
        /// LMIFクラスのインスタンスを初期化します。
        /// </summary>
        public LMIF()
        {
            _baData = new byte[FILESIZE];
        }

        /// <summary>
        /// 引数をもって、LMIFクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="buffer">データ配列</param>
        private LMIF(byte[] buffer)
        {
            // Adopts the array without copying. It is only called from FromByteArray, with an
            // array built there.
            _baData = buffer;
        }

        /// <summary>
        /// バイト配列からLMIFクラスのインスタンスを作成します。
        /// </summary>
        /// <param name="buffer">データ配列</param>
        /// <param name="index">LMIFのデータ配列の開始位置指定</param>
        /// <returns>LMIFクラスのインスタンス</returns>
        /// <remarks>
        /// <para>渡された配列の長さが256バイト以下の場合は、足りない情報を０で埋めます。</para>
        /// <para>渡された配列の長さが256バイト以上の場合は256バイト分だけです。</para>
        /// </remarks>
        public static LMIF FromByteArray(byte[] buffer, int index = 0)
        {
            if (buffer == null || index < 0)
            {
                return null;
            }

            // An index equal to the buffer length gives len 0 and an all-zero block. An index past
            // the end gives a negative len and null.
            int len = buffer.Length - index;
            if (len < 0)
            {
                return null;
            }

            if (len > FILESIZE)
            {
                len = FILESIZE;
            }

            // Example: a 100-byte buffer at index 20 copies 80 bytes, and the last 176 bytes stay
            // zero. A 400-byte buffer at index 0 copies only the first 256.
            byte[] ba = new byte[FILESIZE];
            Array.Copy(buffer, index, ba, 0, len);

            LMIF ret = new LMIF(ba);

            return ret;
        }

        /// <summary>
        /// LMIFクラスのインスタンスからバイト配列を作成します。
        /// </summary>
        /// <returns>LMIFのバイト配列</returns>
        public byte[] ToByteArray()
        {
            return (byte[])_baData.Clone();
        }
    }
}
