/*
 * Gives a nearly empty mobile-phase bottle sample with level VeryLittle and tooltip "7 %". The
 * tooltip is a literal that is not derived from the level, so update both together.
 */
namespace Calvetix.LCDriver.CBM20A.Pump.StatusTileUI.DesignTimeData
{
    /// <summary>
    /// 移動相ボトル情報を表示するDesignTimeData。
    /// </summary>
    internal class MobilePhaseBottleData_VeryLittle : MobilePhaseBottleData
    {
        public EnumRemainingBottleAmount RemainingBottleAmount
        {
            get
            {
                return EnumRemainingBottleAmount.VeryLittle;
            }
        }

        public string RemainingPercentTooltip
        {
            get
            {
                return "7 %";
            }
        }

    }
}
