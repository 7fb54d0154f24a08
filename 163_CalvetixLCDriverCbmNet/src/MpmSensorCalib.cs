/*
 * Reads two signed 32-bit values from a 16-byte record, at offsets 0 and 4 from a start index; the
 * other eight bytes are not read. FromByteArray copies the record from a larger buffer, and
 * MpmSensorStatus builds views over its own buffer at offsets 0x10 and 0x20.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// Class 校正結果格納クラス
    /// </summary>
    public class MpmSensorCalib
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        internal MpmSensorCalib(byte[] data, int index = 0)
        {
            // Stores the array by reference, which lets a status view share its buffer.
            this._baData = data;
            this._index = index;
        }

        /// <summary>
        /// バイト配列からデバイス情報を取得する
        /// </summary>
        /// <param name="buffer">バイトデータ</param>
        /// <param name="index"></param>
        /// <returns>デバイス情報を返す。</returns>
        public static MpmSensorCalib FromByteArray(byte[] buffer, int index = 0)
        {
            if (buffer == null || index < 0)
            {
                return null;
            }

            // If fewer than 16 bytes remain after index, the method returns null.
            if (buffer.Length - index < BASIZE)
            {
                return null;
            }

            byte[] baData = new byte[BASIZE];
            // Copied so that the object no longer depends on the caller's buffer.
            Array.Copy(buffer, index, baData, 0, BASIZE);

            return new MpmSensorCalib(baData);
        }


        /// <summary>
        /// 最小値校正値
        /// </summary>
        public int Volume { get { return BitConverter.ToInt32(this._baData, this._index); } }

        /// <summary>
        /// 最大値校正値
        /// </summary>
        public int Ad { get { return BitConverter.ToInt32(this._baData, this._index + 4); } }

        private const int BASIZE = 0x10;
        private byte[] _baData;
        private int _index;
    }
}
