/*
 * Gives a mostly full mobile-phase bottle sample with level Much and tooltip "89 %". The tooltip
 * is a literal that is not derived from the level, so keep the two in step by hand.
 */
namespace Calvetix.LCDriver.CBM20A.Pump.StatusTileUI.DesignTimeData
{
    /// <summary>
    /// 移動相ボトル情報を表示するDesignTimeData。
    /// </summary>
    internal class MobilePhaseBottleData_Much : MobilePhaseBottleData
    {
        public EnumRemainingBottleAmount RemainingBottleAmount
        {
            get
            {
                return EnumRemainingBottleAmount.Much;
            }
        }

        public string RemainingPercentTooltip
        {
            get
            {
                return "89 %";
            }
        }

    }
}
