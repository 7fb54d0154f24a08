/*
 * Holds one twelve-byte program step whose properties read and write its own backing array
 * directly: Time in bytes 0-3, Module in 4-5, Func in 6-7 and Value in 8-11, all in host byte
 * order. Because the array is already the serialized form, ToByteArray just copies it into the
 * caller's buffer.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// LPR2ファイルの１ステップのデータ
    /// </summary>
    /// <remarks>１ステップは１２バイト。</remarks>
    public class Lpr2Step
    {
        private byte[] _baData;

        /// <summary>
        /// Time
        /// </summary>
        public uint Time
        {
            get
            {
                // Unsigned 32-bit value. LPR2 orders and merges steps by it.
                return BitConverter.ToUInt32(_baData, 0);
            }
            set
            {
                Array.Copy(BitConverter.GetBytes(value), 0, _baData, 0, 4);
            }
        }

        /// <summary>
        /// Module
        /// </summary>
        public UInt16 Module
        {
            get
            {
                return BitConverter.ToUInt16(_baData, 4);
            }
            set
            {
                Array.Copy(BitConverter.GetBytes(value), 0, _baData, 4, 2);
            }
        }

        /// <summary>
        /// Func
        /// </summary>
        public UInt16 Func
        {
            get
            {
                return BitConverter.ToUInt16(_baData, 6);
            }
            set
            {
                Array.Copy(BitConverter.GetBytes(value), 0, _baData, 6, 2);
            }
        }

        /// <summary>
        /// Value
        /// </summary>
        public float Value
        {
            get
            {
                return BitConverter.ToSingle(_baData, 8);
            }
            set
            {
                Array.Copy(BitConverter.GetBytes(value), 0, _baData, 8, 4);
            }
        }

        /// <summary>
        /// Lpr2Stepクラスを初期化します
        /// </summary>
        public Lpr2Step()
        {
            // All four fields start at zero.
            _baData = new byte[12];
        }

        /// <summary>
        /// Lpr2Stepクラスを初期化します
        /// </summary>
        /// <param name="time">時間</param>
        /// <param name="func">ファンクションコード</param>
        /// <param name="value">設定値</param>
        public Lpr2Step(uint time, ushort func, float value) : this()
        {
            // Module is not set by this constructor and stays 0.
            Time = time;
            Func = func;
            Value = value;
        }

        /// <summary>
        /// Lpr2Stepクラスのインスタンスをバイト配列に入れて、バイト配列を返します
        /// </summary>
        /// <param name="dst">格納先のバイト配列</param>
        /// <param name="index">バイト配列内の開始インデックス</param>
        public void ToByteArray(byte[] dst, int index = 0)
        {
            // dst must have at least index + 12 bytes. The caller advances index by twelve between
            // steps.
            Array.Copy(_baData, 0, dst, index, 12);
        }
    }
}
