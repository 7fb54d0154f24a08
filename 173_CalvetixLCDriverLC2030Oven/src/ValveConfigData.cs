/*
 * Holds the type and serial number of a switching valve; it starts as type None with an empty
 * serial, and Clone returns a shallow copy that shares the serial string.
 */
using System;

namespace Calvetix.LCDriver.LC2030.Oven
{
    /// <summary>
    /// 切替弁の構成情報クラス
    /// </summary>
    internal class ValveConfigData : ICloneable
    {
        /// <summary>バルブ種別</summary>
        public ConfigData.EnumOvenValvePositionType Model { get; set; }

        /// <summary>シリアル番号</summary>
        public string SerialNumber { get; set; }

        public ValveConfigData()
        {
            // None together with an empty string means that no valve has been recorded yet.
            Model = ConfigData.EnumOvenValvePositionType.None;
            SerialNumber = string.Empty;
        }

        public object Clone()
        {
            // Sharing the serial string is harmless, because strings are immutable.
            return MemberwiseClone();
        }
    }
}
