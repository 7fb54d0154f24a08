/*
 * Holds the two lamp change target intervals. Clone copies both ints, which gives a fully
 * independent copy.
 */
using System;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// サービス用設定データ (ランプ交換目標時間)。ConfigData の SystemCheck_ プロパティが平坦化して公開する。
    /// </summary>
    public class SystemCheckData : ICloneable
    {
        public int D2LampChangeInterval { get; set; }
        public int WLampChangeInterval { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
