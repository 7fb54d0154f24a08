/*
 * Valve picker data for the 15AL model, where the position number combines two yes/no choices:
 * whether the A port is used and whether the rinse pump runs. The encodings are 0 for A without
 * rinse, 3 for A with rinse, 1 for not A without rinse and 13 for not A with rinse. Setting
 * ValvePosition decodes the number into the two flags, and setting either flag re-encodes it, as
 * in the 11AL picker. Other numbers are stored but read as invalid and leave the flags unchanged.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.ValveSettingControlData
{
    /// <summary>
    /// メソッドグループ脱気装置15ALのバルブポジション選択画面の制御を行うコントロールデータを定義するクラスです。
    /// </summary>
    public class ValveSettingControlData_15AL : ValveSettingControlDataBase
    {
        /// <summary>
        /// Both flags start false, which would encode 1, while the position itself starts at -1.
        /// </summary>
        private bool _valvePosition_UseValveA;

        private bool _doRinsingPump;

        /// <summary>
        /// バルブポジションの値
        /// </summary>
        private int _valvePosition = -1;
        public override int ValvePosition 
        { 
            get => _valvePosition;
            set
            {
                if (_valvePosition == value)
                    return;
                _valvePosition = value;
                NotifyPropertyChanged(nameof(ValvePosition));

                // Decodes the new number into the flags. Their setters may re-encode through
                // UpdateValvePosition: going from all-false to 3 first writes 0, then ends back on
                // 3 once both flags match.
                OnValvePositionChanged();
            }
        }

        /// <summary>
        /// バルブポジション：Aポート使用するかどうか
        /// </summary>
        public bool ValvePosition_UseValveA
        {
            get => _valvePosition_UseValveA;
            set
            {
                if (_valvePosition_UseValveA == value)
                    return;
                _valvePosition_UseValveA = value;
                NotifyPropertyChanged(nameof(ValvePosition_UseValveA));

                UpdateValvePosition();
            }
        }

        /// <summary>
        /// リンスポンプを使用するかどうか
        /// </summary>
        public bool DoRinsingPump
        {
            get => _doRinsingPump;
            set
            {
                if (_doRinsingPump == value)
                    return;
                _doRinsingPump = value;
                NotifyPropertyChanged(nameof(DoRinsingPump));

                // Changing the rinse choice re-encodes the number, just as the A-port flag does.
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
                switch (ValvePosition)
                {
                    case 0:
                    case 1:
                    case 3:
                    case 13:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// メソッドグループ脱気装置15ALのバルブポジション選択コントロール
        /// </summary>
        public sealed override UserControl SelectValvePositionControl { get; } = new ValveSettingControl_15AL();

        /// <summary>
        /// ValveSettingControlData_15ALクラスを初期化します。
        /// </summary>
        public ValveSettingControlData_15AL()
        {
            SelectValvePositionControl.DataContext = this;
            SelectValvePositionControl.Background = Brushes.Transparent;
        }

        /// <summary>
        /// バルブポジションを更新します。
        /// </summary>
        private void UpdateValvePosition()
        {
            // Writes the field directly so the decode in OnValvePositionChanged is not triggered,
            // then raises one notification. Example: A port used with rinse gives 3; A port unused
            // without rinse gives 1.
            if (ValvePosition_UseValveA)
            {
                if (!DoRinsingPump)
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
                if (!DoRinsingPump)
                {
                    _valvePosition = 1;
                }
                else
                {
                    _valvePosition = 13;
                }
            }
            NotifyPropertyChanged(nameof(ValvePosition));
        }

        /// <summary>
        /// ValvePositionプロパティが変更された時の処理を行います。
        /// </summary>
        private void OnValvePositionChanged()
        {
            // The switch value is fixed on entry, so the intermediate number written by the first
            // flag setter does not change the chosen branch.
            switch (_valvePosition)
            {
                case 0:
                    ValvePosition_UseValveA = true;
                    DoRinsingPump = false;
                    break;
                case 3:
                    ValvePosition_UseValveA = true;
                    DoRinsingPump = true;
                    break;
                case 1:
                    ValvePosition_UseValveA = false;
                    DoRinsingPump = false;
                    break;
                case 13:
                    ValvePosition_UseValveA = false;
                    DoRinsingPump = true;
                    break;
                default:
                    break;
            }
        }
    }
}
