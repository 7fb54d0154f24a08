/*
 * Holds lamp service settings (change intervals and minimum energies for the D2 and W lamps), and
 * Clone's memberwise copy is complete because every member is an int.
 */
using System;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// サービス用設定データ (ランプ交換目標時間と最小エネルギー値)。ConfigData の SystemCheck_ プロパティが平坦化して公開する。
    /// </summary>
    public class SystemCheckData : ICloneable
    {
        public int D2LampChangeInterval { get; set; }
        public int MinimumD2LampEnergy { get; set; }
        public int WLampChangeInterval { get; set; }
        public int MinimumWLampEnergy { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
