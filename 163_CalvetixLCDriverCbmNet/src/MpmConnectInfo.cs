/*
 * Reads two 16-bit unsigned values from an 8-byte record, at offsets 0 and 2 from a start index,
 * using BitConverter's platform byte order; FromByteArray copies the record out of a larger
 * buffer.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// MPMのセンサー連携状態格納クラス
    /// </summary>
    public class MpmConnectInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        internal MpmConnectInfo(byte[] data, int index = 0)
        {
            // Keeps a reference to the array without copying it, so MpmSensorConfig can create
            // views over its own buffer.
            this._baData = data;
            this._index = index;
        }


        /// <summary>
        /// バイト配列からデバイス情報を取得する
        /// </summary>
        /// <param name="buffer">バイトデータ</param>
        /// <param name="index"></param>
        /// <returns>デバイス情報を返す。</returns>
        public static MpmConnectInfo FromByteArray(byte[] buffer, int index = 0)
        {
            if (buffer == null || index < 0)
            {
                return null;
            }

            // If fewer than 8 bytes remain after index, the method returns null instead of
            // throwing an exception.
            if (buffer.Length - index < BASIZE)
            {
                return null;
            }

            byte[] baData = new byte[BASIZE];
            Array.Copy(buffer, index, baData, 0, BASIZE);

            // The copy starts at position 0, so the view's index is 0.
            return new MpmConnectInfo(baData);
        }


        /// <summary>
        /// コネクタ位置（UnitNoXにMT個数YYYを乗算した値）
        /// </summary>
        public ushort UnitID { get { return BitConverter.ToUInt16(this._baData, this._index); } }

        /// <summary>
        /// LineBlockの溶媒ラインが何ラインか
        /// </summary>
        public ushort LineID { get { return BitConverter.ToUInt16(this._baData, this._index + 2); } }

        private const int BASIZE = 0x08;

        private byte[] _baData;

        private int _index;
    }
}
