/*
 * Holds one mobile-phase bottle's remaining amount as a whole percentage, plus a level derived
 * from it, and raises change notifications through ViewModelBase so bound views refresh. Setting
 * RemainingPercent stores the number and maps it to a level through a ladder of thresholds. It
 * then assigns that level through RemainingBottleAmount, which notifies only when the level
 * changes, and finally notifies the tooltip text. No notification is raised under the
 * RemainingPercent name itself.
 */
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// モジュール移動相容器データを管理するクラスです。
    /// </summary>
    public class MobilePhaseBottleData : ViewModelBase
    {
        /// <summary>
        /// 移動相容器の残量状態
        /// </summary>
        private EnumRemainingBottleAmount _remainingBottleAmount;

        /// <summary>
        /// 移動相容器の残量割合
        /// </summary>
        private int _remainingPercent;

        /// <summary>
        /// 移動相容器の残量
        /// </summary>
        public EnumRemainingBottleAmount RemainingBottleAmount
        {
            get
            {
                return _remainingBottleAmount;
            }
            set
            {
                // The equality guard skips the notification when the level is unchanged, so a move
                // within one band (e.g. 80 to 90, both Full) raises no RemainingBottleAmount
                // event.
                if (_remainingBottleAmount == value)
                {
                    return;
                }

                _remainingBottleAmount = value;
                NotifyPropertyChanged("RemainingBottleAmount");
            }
        }
        
        /// <summary>
        /// 移動相容器の残量割合
        /// </summary>
        public int RemainingPercent
        {
            get
            {
                return _remainingPercent;
            }
            set
            {
                // Returning early on an equal value also skips the tooltip notification.
                if (_remainingPercent == value)
                {
                    return;
                }
                
                _remainingPercent = value;

                // Assigning through the property rather than the field makes the level
                // notification fire whenever a band boundary is crossed.
                RemainingBottleAmount = ConvertRemainingPercentToBottleAmoutState(_remainingPercent);
                
                NotifyPropertyChanged("RemainingPercentTooltip");
            }
        }



        /// <summary>
        /// 残量状態を取得します。
        /// </summary>
        /// <param name="remainingPercent">残量のパーセント</param>
        /// <returns>残量状態</returns>
        private static EnumRemainingBottleAmount ConvertRemainingPercentToBottleAmoutState(int remainingPercent)
        {
            // Each band excludes its lower bound: above 75 is Full, 51–75 is Much, 26–50 is
            // Little, 1–25 is VeryLittle, and 0 or any negative value is Empty. For example, 75
            // gives Much and 25 gives VeryLittle, while values above 100 still map to Full.
            if (remainingPercent > 75)
            {
                return EnumRemainingBottleAmount.Full;
            }
            if (remainingPercent > 50)
            {
                return EnumRemainingBottleAmount.Much;
            }
            if (remainingPercent > 25)
            {
                return EnumRemainingBottleAmount.Little;
            }
            if (remainingPercent > 0)
            {
                return EnumRemainingBottleAmount.VeryLittle;
            }

            return EnumRemainingBottleAmount.Empty;
        }

        /// <summary>
        /// 残量のパーセントを取得します。
        /// </summary>
        /// <returns>残量のパーセント</returns>
        public string RemainingPercentTooltip
        {
            get
            {
                // Formats the raw stored percent without clamping, e.g. 42 becomes "42 %".
                return string.Format("{0} %",_remainingPercent);
            }
        }
    }
}
