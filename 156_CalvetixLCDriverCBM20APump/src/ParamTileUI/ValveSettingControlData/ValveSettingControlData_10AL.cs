/*
 * Valve picker data for the 10AL model. It accepts positions 1 to 4 and binds its own picker
 * control to itself.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.ValveSettingControlData
{
    public class ValveSettingControlData_10AL : ValveSettingControlDataBase
    {
        /// <summary>
        /// バルブポジション選択コントロールの入力値が妥当かどうか
        /// </summary>
        public override bool IsValvePositionValid
        {
            get
            {
                // Only 1, 2, 3 and 4 count as valid, so the initial -1 from the base class reads
                // as invalid until a position is set.
                switch (ValvePosition)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// メソッドグループ脱気装置10AL型のバルブポジション選択コントロール
        /// </summary>
        public sealed override UserControl SelectValvePositionControl { get; } = new ValveSettingControl_10AL();

        /// <summary>
        /// ValveSettingControlData_10ALクラスを初期化します。
        /// </summary>
        public ValveSettingControlData_10AL()
        {
            // The control is created by the property initializer before this body runs. Making
            // this object its DataContext lets the control's bindings reach ValvePosition and the
            // commands.
            SelectValvePositionControl.DataContext = this;
            SelectValvePositionControl.Background = Brushes.Transparent;
        }
    }
}
