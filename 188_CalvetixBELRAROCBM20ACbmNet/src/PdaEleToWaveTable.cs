/*
 * Builds an element-to-wavelength table from a byte buffer laid out as a 16-bit element count
 * followed by that many 4-byte values. When the buffer is null, too short for its count, or
 * reports zero elements, FromByteArray returns a table with Element 0 and Wave null rather than
 * failing.
 */
using System;


namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// 要素対波長対応テーブルクラス
    /// </summary>
    public class PdaEleToWaveTable
    {
        // private members
        private int _element;
        private int[] _wave;

        #region Property

        /// <summary>
        /// データ対応要素数
        /// </summary>
        public int Element
        {
            get
            {
                return _element;
            }
        }

        /// <summary>
        /// 波長値格納域
        /// </summary>
        public int[] Wave
        {
            get
            {
                return _wave;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// 要素対波長対応テーブルの読み込み
        /// </summary>
        /// <param name="bytes">"要素対波長対応テーブル"読み込みバッファ</param>
        /// <param name="index">読み込みバッファのオフセット</param>
        /// <returns>"要素対波長対応テーブル"情報</returns>
        public static PdaEleToWaveTable FromByteArray(byte[] bytes, int index = 0)
        {
            PdaEleToWaveTable tbl = new PdaEleToWaveTable();

            int bytesLength = 0;
            int element = 0;
            if (bytes != null)
            {
                bytesLength = bytes.Length - index;
            }

            if (bytesLength >= sizeof(ushort))
            {
                // 要素数
                element = BitConverter.ToUInt16(bytes, index);
            }

            // データのフォーマットチェック
            // Arrangement(要素数2 Byte + 波長値 (int型)4byte×N Byte)
            if (element > 0 && bytesLength >= sizeof(ushort) + element * 4)
            {
                // Example: a count of 3 needs 2 + 3 × 4 = 14 bytes from index, and the values are
                // read at index + 2, + 6 and + 10.
                int[] wave = new int[element];
                index += sizeof(ushort);
                for (int i = 0; i < element; i++)
                {
                    // Each value is read unsigned in the platform's byte order and cast to int, so
                    // values above int.MaxValue come out negative.
                    wave[i] = (int)BitConverter.ToUInt32(bytes, index + i * 4);
                }
                tbl._element = element;
                tbl._wave = wave;
            }

            return tbl;
        }

        #endregion
    }
}
