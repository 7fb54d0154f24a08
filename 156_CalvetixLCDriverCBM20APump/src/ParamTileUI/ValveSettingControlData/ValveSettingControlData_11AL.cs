/*
 * Valve picker data for the 11AL model. Each of three positions is shown as a yes/no choice of
 * using the A port, and the stored ValvePosition number encodes all three choices. The number
 * lists, in order, the positions that do not use the A port, with 0 meaning all three use it:
 * flags true, true, false give 3, and all false give 123. Setting ValvePosition decodes the number
 * into the three flags, and setting a flag re-encodes the number, so the two views stay in step.
 * Numbers outside the eight encodings are kept but leave the flags unchanged and read as invalid.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.ValveSettingControlData
{
    /// <summary>
    /// メソッドグループ脱気装置11ALのバルブポジション選択画面の制御を行うコントロールデータを定義するクラスです。
    /// </summary>
    public class ValveSettingControlData_11AL : ValveSettingControlDataBase
    {
        /// <summary>
        /// The flags start false while the position starts at -1, so the two views disagree until
        /// ValvePosition or a flag is first set.
        /// </summary>
        private bool _valvePosition1_UseValveA;

        private bool _valvePosition2_UseValveA;

        private bool _valvePosition3_UseValveA;

        /// <summary>
        /// バルブポジションの値
        /// </summary>
        private int _valvePosition = -1;
        /// <summary>
        /// Overrides the base property with its own field, so every change also drives the flag
        /// decoding.
        /// </summary>
        public override int ValvePosition 
        { 
            get => _valvePosition;
            set
            {
                if (_valvePosition == value)
                    return;
                _valvePosition = value;
                NotifyPropertyChanged(nameof(ValvePosition));

                // Runs after the notification. The flag setters it calls can rewrite
                // _valvePosition again; see OnValvePositionChanged.
                OnValvePositionChanged();
            }
        }

        /// <summary>
        /// バルブポジション1：Aポート使用するかどうか
        /// </summary>
        public bool ValvePosition1_UseValveA
        {
            get => _valvePosition1_UseValveA;
            set
            {
                if (_valvePosition1_UseValveA == value)
                    return;
                _valvePosition1_UseValveA = value;
                NotifyPropertyChanged(nameof(ValvePosition1_UseValveA));

                // Re-encodes the number from all three flags, but only when this flag actually
                // changes.
                UpdateValvePosition();
            }
        }

        /// <summary>
        /// バルブポジション2：Aポート使用するかどうか
        /// </summary>
        public bool ValvePosition2_UseValveA
        {
            get => _valvePosition2_UseValveA;
            set
            {
                if (_valvePosition2_UseValveA == value)
                    return;
                _valvePosition2_UseValveA = value;
                NotifyPropertyChanged(nameof(ValvePosition2_UseValveA));

                UpdateValvePosition();
            }
        }

        /// <summary>
        /// バルブポジション3：Aポート使用するかどうか
        /// </summary>
        public bool ValvePosition3_UseValveA
        {
            get => _valvePosition3_UseValveA;
            set
            {
                if (_valvePosition3_UseValveA == value)
                    return;
                _valvePosition3_UseValveA = value;
                NotifyPropertyChanged(nameof(ValvePosition3_UseValveA));

                UpdateValvePosition();
            }
        }

        /// <summary>
        /// バルブポジション選択コントロールの入力値が妥当かどうか
        /// </summary>
        public override bool IsValvePositionValid
        {
            get
            {
                // The valid numbers are exactly the eight that UpdateValvePosition can produce.
                // This reads the field directly, which is the same value the overridden property
                // returns.
                switch (_valvePosition)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 12:
                    case 13:
                    case 23:
                    case 123:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// メソッドグループ脱気装置11ALのバルブポジション選択コントロール
        /// </summary>
        public sealed override UserControl SelectValvePositionControl { get; } = new ValveSettingControl_11AL();

        /// <summary>
        /// ValveSettingControlData_11ALクラスを初期化します。
        /// </summary>
        public ValveSettingControlData_11AL()
        {
            SelectValvePositionControl.DataContext = this;
            SelectValvePositionControl.Background = Brushes.Transparent;
        }

        /// <summary>
        /// バルブポジションを更新します。
        /// </summary>
        private void UpdateValvePosition()
        {
            // The nested checks cover the eight flag combinations. Each leaf writes the field
            // directly rather than through the property, so OnValvePositionChanged is not
            // re-entered, and the single notification below reports the result.
            if (ValvePosition1_UseValveA)
            {
                if (ValvePosition2_UseValveA)
                {
                    if (ValvePosition3_UseValveA)
                    {
                        _valvePosition = 0;
                    }
                    else
                    {
                        _valvePosition = 3;
                    }
                }
                else
                {
                    if (ValvePosition3_UseValveA)
                    {
                        _valvePosition = 2;
                    }
                    else
                    {
                        _valvePosition = 23;
                    }
                }
            }
            else
            {
                if (ValvePosition2_UseValveA)
                {
                    if (ValvePosition3_UseValveA)
                    {
                        _valvePosition = 1;
                    }
                    else
                    {
                        _valvePosition = 13;
                    }
                }
                else
                {
                    if (ValvePosition3_UseValveA)
                    {
                        _valvePosition = 12;
                    }
                    else
                    {
                        _valvePosition = 123;
                    }
                }
            }
            NotifyPropertyChanged(nameof(ValvePosition));
        }

        /// <summary>
        /// ValvePositionプロパティが変更された時の処理を行います。
        /// </summary>
        private void OnValvePositionChanged()
        {
            // The switch value is read once, so the chosen branch stays fixed even while the flag
            // setters overwrite _valvePosition with intermediate encodings. Example: going from
            // 123 (all false) to 3, setting flag 1 true first encodes 23, then setting flag 2 true
            // encodes 3; flag 3 is already false, so nothing more happens. If no flag changes, the
            // field keeps the value just set.
            switch (_valvePosition)
            {
                case 0:
                    ValvePosition1_UseValveA = true;
                    ValvePosition2_UseValveA = true;
                    ValvePosition3_UseValveA = true;
                    break;
                case 3:
                    ValvePosition1_UseValveA = true;
                    ValvePosition2_UseValveA = true;
                    ValvePosition3_UseValveA = false;
                    break;
                case 2:
                    ValvePosition1_UseValveA = true;
                    ValvePosition2_UseValveA = false;
                    ValvePosition3_UseValveA = true;
                    break;
                case 23:
                    ValvePosition1_UseValveA = true;
                    ValvePosition2_UseValveA = false;
                    ValvePosition3_UseValveA = false;
                    break;
                case 1:
                    ValvePosition1_UseValveA = false;
                    ValvePosition2_UseValveA = true;
                    ValvePosition3_UseValveA = true;
                    break;
                case 13:
                    ValvePosition1_UseValveA = false;
                    ValvePosition2_UseValveA = true;
                    ValvePosition3_UseValveA = false;
                    break;
                case 12:
                    ValvePosition1_UseValveA = false;
                    ValvePosition2_UseValveA = false;
                    ValvePosition3_UseValveA = true;
                    break;
                case 123:
                    ValvePosition1_UseValveA = false;
                    ValvePosition2_UseValveA = false;
                    ValvePosition3_UseValveA = false;
                    break;
                // Unknown numbers fall through here, leaving the flags as they were and the field
                // holding the unknown value.
                default:
                    break;
            }
        }
    }
}
