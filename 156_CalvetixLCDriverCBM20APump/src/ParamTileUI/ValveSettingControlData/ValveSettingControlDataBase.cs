/*
 * Common base for the valve-position pickers. It holds the selected position number and the OK and
 * Cancel commands, and asks each subclass for its own picker control and its own rule for which
 * numbers are valid. The position starts at -1. Initialize sets it through the virtual property,
 * so subclasses that override ValvePosition receive the initial value through their own setter.
 */
using Calvetix.LCDriver.LCBaseUI;
using System.Windows.Controls;
using System.Windows.Input;

namespace Calvetix.LCDriver.CBM20A.Pump.ParamTileUI.ValveSettingControlData
{
    /// <summary>
    /// バルブ選択画面の制御を行うコントロールデータを定義するクラスです。
    /// </summary>
    public abstract class ValveSettingControlDataBase : ViewModelBase
    {
        /// <summary>
        /// Subclasses that override ValvePosition without calling base never read or write this
        /// field; they keep their own.
        /// </summary>
        private int _valvePosition = -1;
        /// <summary>
        /// バルブポジションの値
        /// </summary>
        public virtual int ValvePosition
        {
            get => _valvePosition;
            set
            {
                if (_valvePosition == value)
                    return;
                _valvePosition = value;
                NotifyPropertyChanged(nameof(ValvePosition));
            }
        }

        /// <summary>
        /// バルブポジション選択コントロールを返します。
        /// </summary>
        public abstract UserControl SelectValvePositionControl { get; }

        /// <summary>
        /// バルブポジション選択コントロールの入力値が妥当かどうか
        /// </summary>
        public abstract bool IsValvePositionValid { get; }

        /// <summary>
        /// バルブポジションコントロールの OK ボタンを押下した時のコマンド
        /// </summary>
        private ICommand _valvePositionOKCommand;
        public ICommand ValvePositionOKCommand
        {
            get => _valvePositionOKCommand;
            set
            {
                if (_valvePositionOKCommand == value)
                    return;
                _valvePositionOKCommand = value;
                NotifyPropertyChanged(nameof(ValvePositionOKCommand));
            }
        }

        /// <summary>
        /// バルブポジションコントロールの Cancel ボタンを押下した時のコマンド
        /// </summary>
        private ICommand _valvePositionCancelCommand;
        public ICommand ValvePositionCancelCommand
        {
            get => _valvePositionCancelCommand;
            set
            {
                if (_valvePositionCancelCommand == value)
                    return;
                _valvePositionCancelCommand = value;
                NotifyPropertyChanged(nameof(ValvePositionCancelCommand));
            }
        }

        /// <summary>
        /// 初期化を行います．
        /// </summary>
        /// <param name="valvePosition">設定するバルブポジション</param>
        public void Initialize(int valvePosition)
        {
            // Goes through the virtual setter, so the 11AL and 15AL overrides also update their
            // port and rinse flags at this point.
            ValvePosition = valvePosition;
        }
    }
}
