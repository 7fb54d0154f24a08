/*
 * A cloneable holder for the system check setting, the number of rotary valve rotations; Clone
 * makes a shallow copy.
 */
using System;

namespace Calvetix.LCDriver.LC2030.Oven
{
    /// <summary>
    /// システムチェック設定のデータクラス
    /// </summary>
    internal class SystemCheckData : ICloneable
    {
        /// <summary>回転バルブ回転回数</summary>
        public int RotaryValveRotations { get; set; }

        public object Clone()
        {
            // The class holds a single int, so a shallow copy is already fully independent.
            return MemberwiseClone();
        }
    }
}
