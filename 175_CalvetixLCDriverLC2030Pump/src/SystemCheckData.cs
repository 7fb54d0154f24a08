/*
 * Holds the system check's total delivered volume for display; Clone returns a shallow
 * MemberwiseClone copy.
 */
using System;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// システムチェックの表示用のデータを格納するクラス。
    /// </summary>
    public class SystemCheckData : ICloneable
    {
        public int TotalDeliveredVolume { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
