/*
 * Reads a 456-byte status record: a 16-bit status at 0, a 16-bit error code at 2, 32-bit integers
 * at 4 and 8, and calibration records at 0x10 and 0x20. A 408-byte sensor configuration starts at
 * 0x30 and ends exactly at 456. The nested records are created lazily as views over the same
 * bytes.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// Class センサが持つ現在情報の格納クラス
    /// </summary>
    public class MpmSensorStatus
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        internal MpmSensorStatus(byte[] data, int index = 0)
        {
            this._baData = data;
            this._index = index;
        }


        /// <summary>
        /// バイト配列からデバイス情報を取得する
        /// </summary>
        /// <param name="buffer">バイトデータ</param>
        /// <param name="index"></param>
        /// <returns>デバイス情報を返す。</returns>
        public static MpmSensorStatus FromByteArray(byte[] buffer, int index = 0)
        {
            if (buffer == null || index < 0)
            {
                return null;
            }

            // If fewer than 456 bytes remain after index, the method returns null.
            if (buffer.Length - index < BASIZE)
            {
                return null;
            }

            byte[] baData = new byte[BASIZE];
            // The record is copied, so later changes to buffer do not affect this object or its
            // nested views.
            Array.Copy(buffer, index, baData, 0, BASIZE);

            return new MpmSensorStatus(baData);
        }


        /// <summary>
        /// 現在のセンサ状態
        /// </summary>
        public short Status { get { return BitConverter.ToInt16(this._baData, this._index); } }
        /// <summary>
        /// アラーム発生時のエラーコード
        /// </summary>
        public ushort ErrCode { get { return BitConverter.ToUInt16(this._baData, this._index + 2); } }
        /// <summary>
        /// センサの生値
        /// </summary>
        public int Ad { get { return BitConverter.ToInt32(this._baData, this._index + 4); } }

        /// <summary>
        /// 現在の容量
        /// </summary>
        public int Volume { get { return BitConverter.ToInt32(this._baData, this._index + 8); } }

        /// <summary>
        /// ユーザ窓のプラスボタン校正結果
        /// </summary>
        public MpmSensorCalib Calib0
        {
            get
            {
                if (this._calib0 == null)
                {
                    // Created once and cached; it reads the 16 bytes from 0x10 of this buffer.
                    this._calib0 = new MpmSensorCalib(this._baData, this._index + 0x10);
                }

                return this._calib0;
            }
        }

        /// <summary>
        /// ユーザ窓のマイナスボタン校正結果
        /// </summary>
        public MpmSensorCalib Calib1
        {
            get
            {
                if (this._calib1 == null)
                {
                    // The second calibration record, 16 bytes from 0x20.
                    this._calib1 = new MpmSensorCalib(this._baData, this._index + 0x20);
                }

                return this._calib1;
            }
        }

        /// <summary>
        /// センサ内に設定されているセンサ情報
        /// </summary>
        public MpmSensorConfig SensorConfig
        {
            get
            {
                if (this._sensorConfig == null)
                {
                    // 0x30 (48) plus the 408-byte configuration equals BASIZE, 456.
                    this._sensorConfig = new MpmSensorConfig(this._baData, this._index + 0x30);
                }

                return this._sensorConfig;
            }
        }

        private const int BASIZE = 456;
        private byte[] _baData;
        private int _index;
        private MpmSensorCalib _calib0;
        private MpmSensorCalib _calib1;
        private MpmSensorConfig _sensorConfig;
    }
}
