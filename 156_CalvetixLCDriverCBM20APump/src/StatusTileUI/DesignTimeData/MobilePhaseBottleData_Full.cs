/*
 * Gives a full mobile-phase bottle sample with level Full and tooltip "100 %". The tooltip is a
 * literal that is not computed from the level, so change them together.
 */
namespace Calvetix.LCDriver.CBM20A.Pump.StatusTileUI.DesignTimeData
{
    /// <summary>
    /// 移動相ボトル情報を表示するDesignTimeData。
    /// </summary>
    internal class MobilePhaseBottleData_Full : MobilePhaseBottleData
    {
        public EnumRemainingBottleAmount RemainingBottleAmount
        {
            get
            {
                return EnumRemainingBottleAmount.Full;
            }
        }

        public string RemainingPercentTooltip
        {
            get
            {
                return "100 %";
            }
        }

    }
}
