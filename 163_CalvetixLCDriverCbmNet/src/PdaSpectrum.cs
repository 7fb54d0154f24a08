/*
 * Holds one spectrum: a time, a type code and an array of integer points, filled in place from a
 * byte block. SetByteArray reads the 1024-point layout and SetByteArray_M20A reads the 512-point
 * one. Both skip the whole record unless the full block remains from index. The data array is
 * allocated once with 1024 entries and reused on every call.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// [PdaSpectrum]スペクトル
    /// </summary>
    public class PdaSpectrum
    {
        private const int ELEMENT_NUM = 1024;
        private const int ELEMENT_NUM_M20A = 512;

        /// <summary>
        /// Each size is an 8-byte header plus 4 bytes per point. They are public because
        /// PdaSpectrumBuffer steps through its records by these sizes.
        /// </summary>
        public const int BASIZE = 4104;     // (4+4)+(4 * 1024)
        public const int BASIZE_M20A = 2056;    // (4+4)+(4 * 512)

        private Int32 _time;
        private Int32 _dataType;
        private Int32[] _data;

        #region プロパティ
        /// <summary>
        /// 取込時間
        /// </summary>
        public Int32 Time
        {
            get { return _time; }
        }

        /// <summary>
        /// データタイプ
        /// </summary>
        public Int32 DataType
        {
            get { return _dataType; }
        }

        /// <summary>
        /// データリスト
        /// </summary>
        public Int32[] Data
        {
            get { return _data; }
        }
        #endregion プロパティ

        #region バイト配列変換
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PdaSpectrum()
        {
            // Sized for the larger layout, so both parse methods write into the same array.
            _data = new Int32[ELEMENT_NUM];
        }

        /// <summary>
        /// バイト配列からインスタンスのセット
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位位置</param>
        /// <remarks>
        /// スペクトルを、バイト配列からセットする
        /// </remarks>
        public void SetByteArray(byte[] bytes, int index = 0)
        {
            int len = 0;
            if (bytes != null)
            {
                len = bytes.Length - index;
            }
            if (len >= BASIZE)
            {   // 4104バイト配列
                _time = BitConverter.ToInt32(bytes, index);
                // The type code sits in a four-byte header slot, but only bytes 4 and 5 are read,
                // as a signed Int16; bytes 6 and 7 are not used.
                _dataType = BitConverter.ToInt16(bytes, index +4);
                // index is a local copy, so the caller's position does not change.
                index += 8;
                for (int i = 0; i < ELEMENT_NUM; i++)
                {
                    _data[i] = BitConverter.ToInt32(bytes, index);
                    index += 4;
                }
            }
        }

        /// <summary>
        /// バイト配列からインスタンスのセット
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位位置</param>
        /// <remarks>
        /// スペクトル（M20A）を、バイト配列からセットする
        /// </remarks>
        public void SetByteArray_M20A(byte[] bytes, int index = 0)
        {
            int len = 0;
            if (bytes != null)
            {
                len = bytes.Length - index;
            }
            if (len >= BASIZE_M20A)
            {   // 2056バイト配列
                _time = BitConverter.ToInt32(bytes, index);
                _dataType = BitConverter.ToInt16(bytes, index + 4);
                index += 8;
                // Only entries 0 to 511 are written. Entries 512 to 1023 keep their earlier
                // values, either from a 1024-point parse or the zeros from construction.
                for (int i = 0; i < ELEMENT_NUM_M20A; i++)
                {
                    _data[i] = BitConverter.ToInt32(bytes, index);
                    index += 4;
                }
            }
        }
        #endregion バイト配列変換
    }
}
