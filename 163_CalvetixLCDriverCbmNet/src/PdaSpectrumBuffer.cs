/*
 * Parses a block that holds a two-byte count followed by up to five spectrum records into five
 * PdaSpectrum objects, which are allocated once and reused. SetByteArray steps through 4104-byte
 * records and SetByteArray_M20A through 2056-byte ones. Both reset DataNum to 0 first, so a null
 * or too-short buffer leaves it at 0. Only the first DataNum entries of Spectrum change on a call.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// [PdaSpectrumBuffer]スペクトルバッファ
    /// </summary>
    public class PdaSpectrumBuffer
    {
        /// <summary>
        /// The most records read from one block, whatever the count field says.
        /// </summary>
        private const int MAX_DATANUM = 5;

        private int _dataNum;
        private PdaSpectrum[] _spectrum;

        #region プロパティ
        /// <summary>
        /// データ数（現在セットされている個数）
        /// </summary>
        public int DataNum
        {
            get { return _dataNum; }
        }

        /// <summary>
        /// データリスト
        /// </summary>
        public PdaSpectrum[] Spectrum
        {
            get { return _spectrum; }
        }

        #endregion プロパティ

        #region バイト配列変換
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PdaSpectrumBuffer()
        {
            _spectrum = new PdaSpectrum[MAX_DATANUM];
            for (int i = 0; i < MAX_DATANUM; i++)
            {
                _spectrum[i] = new PdaSpectrum();
            }
        }

        /// <summary>
        /// バイト配列からインスタンスのセット
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位位置</param>
        /// <remarks>
        /// 波形バッファを、バイト配列からセットする
        /// </remarks>
        public void SetByteArray(byte[] bytes, int index = 0)
        {
            // Reset before checking the input, so a failed parse reports zero spectra.
            this._dataNum = 0;
            int len = 0;
            if (bytes != null)
            {
                len = bytes.Length - index;
            }
            if (len >= 2)
            {   // 2 + (4104 * 5)
                // The count is capped at five: a count of 7 gives 5, and a count of 0 reads
                // nothing.
                _dataNum = Math.Min((int)BitConverter.ToUInt16(bytes, index), MAX_DATANUM);
            }
            if (_dataNum > 0)
            {
                index += 2;
                for (int i = 0; i < _dataNum; i++)
                {
                    // Record i starts at index + 2 + i × 4104, so the third record is 8210 bytes
                    // in. DataNum comes from the count alone; a record whose bytes are not fully
                    // present is left as it was.
                    _spectrum[i].SetByteArray(bytes, index);
                    index += PdaSpectrum.BASIZE;
                }
            }
        }

        /// <summary>
        /// バイト配列からインスタンスのセット
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位位置</param>
        /// <remarks>
        /// 波形バッファ（M20A）を、バイト配列からセットする
        /// </remarks>
        public void SetByteArray_M20A(byte[] bytes, int index = 0)
        {
            this._dataNum = 0;
            int len = 0;
            if (bytes != null)
            {
                len = bytes.Length - index;
            }
            if (len >= 2)
            {   // 2 + (2056 * 5)
                _dataNum = Math.Min((int)BitConverter.ToUInt16(bytes, index), MAX_DATANUM);
            }
            if (_dataNum > 0)
            {
                index += 2;
                for (int i = 0; i < _dataNum; i++)
                {
                    // The same walk with 2056-byte records: the third record starts at index + 2 +
                    // 4112.
                    _spectrum[i].SetByteArray_M20A(bytes, index);
                    index += PdaSpectrum.BASIZE_M20A;
                }
            }
        }
        #endregion バイト配列変換

    }
}
