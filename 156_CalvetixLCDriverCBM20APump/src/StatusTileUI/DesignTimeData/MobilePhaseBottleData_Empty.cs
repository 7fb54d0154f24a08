/*
 * Gives an empty mobile-phase bottle sample with level Empty and tooltip "0 %". The tooltip is a
 * literal that is not derived from the level, so edit both together.
 */
namespace Calvetix.LCDriver.CBM20A.Pump.StatusTileUI.DesignTimeData
{
    /// <summary>
    /// 移動相ボトル情報を表示するDesignTimeData。
    /// </summary>
    internal class MobilePhaseBottleData_Empty : MobilePhaseBottleData
    {
        public EnumRemainingBottleAmount RemainingBottleAmount
        {
            get
            {
                return EnumRemainingBottleAmount.Empty;
            }
        }

        public string RemainingPercentTooltip
        {
            get
            {
                return "0 %";
            }
        }

    }
}
