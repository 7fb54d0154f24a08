/*
 * Valve picker data for the 11ALS model. Only positions 0 and 1 are accepted, and the picker
 * control is bound to this object on construction.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.ValveSettingControlData
{
    public class ValveSettingControlData_11ALS : ValveSettingControlDataBase
    {
        /// <summary>
        /// バルブポジション選択コントロールの入力値が妥当かどうか
        /// </summary>
        public override bool IsValvePositionValid
        {
            get
            {
                // Reads the base ValvePosition, which starts at -1, so this reads as invalid until
                // Initialize or the control sets a position.
                switch (ValvePosition)
                {
                    case 0:
                    case 1:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// メソッドグループ脱気装置11ALSのバルブポジション選択コントロール
        /// </summary>
        public sealed override UserControl SelectValvePositionControl { get; } = new ValveSettingControl_11ALS();

        /// <summary>
        /// ValveSettingControlData_11ALSクラスを初期化します。
        /// </summary>
        public ValveSettingControlData_11ALS()
        {
            // Makes this object the control's DataContext and clears its background, as the other
            // picker data classes do.
            SelectValvePositionControl.DataContext = this;
            SelectValvePositionControl.Background = Brushes.Transparent;
        }
    }
}
