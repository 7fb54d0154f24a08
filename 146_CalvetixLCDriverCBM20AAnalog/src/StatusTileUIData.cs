/*
 * Acts as the tile's view model. It listens to a StatusTileData, copies changed values into its
 * own properties, raises them again for the view, and formats the analog signal as text. It also
 * exposes ZERO and FREE commands that send direct-control requests back through the data object.
 * SetData must be called once before the view binds, because it attaches the listener and creates
 * the commands.
 */
using System.ComponentModel;
using System.Windows.Input;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBaseUI.UIData;
using Calvetix.LCDriver.LCBaseUI.StatusTile;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    /// <summary>
    /// 画面データ
    /// </summary>
    class StatusTileUIData : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Shown whenever the signal cannot fit the display range.
        /// </summary>
        private const string OverText = "OVER";
        /// <summary>
        /// Null until SetData runs, and the command handlers rely on it being set.
        /// </summary>
        private StatusTileData _data;
        private EnumTileState _tileState = EnumTileState.Normal;

        #endregion

        #region Properties

        /// <summary>
        /// タイルの状態
        /// </summary>
        public EnumTileState TileState 
        { 
            get
            {
                return this._tileState;
            }
            set
            {
                if (this._tileState == value)
                {
                    return;
                }

                this._tileState = value;

                this.NotifyPropertyChanged("TileState");
            }
        }

        /// <summary>
        /// 機種名
        /// </summary>
        public string ModelName { get; private set; }

        /// <summary>
        /// ダイレクトコントロール可能か
        /// </summary>
        public bool CanDirectControl { get; private set; }

        /// <summary>
        /// アナログ出力値
        /// </summary>
        public string Signal { get; private set; }

        /// <summary>
        /// ZEROボタン押下時のコマンド
        /// </summary>
        public ICommand DoZeroCommand { get; private set; }

        /// <summary>
        /// FREEボタン押下時のコマンド
        /// </summary>
        public ICommand DoFreeCommand { get; private set; }
        #endregion
        #region public methods

        /// <summary>
        /// 表示データを設定する
        /// </summary>
        /// <param name="data"></param>
        public void SetData(StatusTileData data)
        {
            this._data = data;

            // From here on, this object's ModelName, CanDirectControl and Signal change only when
            // the data object raises those names.
            PropertyChangedEventListenerManager.AddListener(new PropertyChangedEventListener(this._data, this.PropertyChangedHandler));

            InitializeCommand();
        }

        #endregion

        #region private methods

        /// <summary>
        /// ボタンハンドラコマンド初期化
        /// </summary>
        private void InitializeCommand()
        {
            this.DoZeroCommand = new RelayCommand(DoCommand_Zero);
            this.DoFreeCommand = new RelayCommand(DoCommand_Free);
        }

        /// <summary>
        /// 画面データのプロパティ変更を反映します
        /// </summary>
        private void PropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            // Events from any other sender type are ignored, and other property names fall through
            // to default.
            StatusTileData data = sender as StatusTileData;
            if (data == null)
            {
                return;
            }
            switch (e.PropertyName)
            {
                case "ModelName":
                    this.ModelName = data.ModelName;
                    this.NotifyPropertyChanged("ModelName");
                    break;

                case "CanDirectControl":
                    this.CanDirectControl = data.CanDirectControl;
                    this.NotifyPropertyChanged("CanDirectControl");
                    break;

                case "Signal":
                    // When offline the text is empty rather than a number, so the tile shows
                    // nothing instead of 0.0.
                    this.Signal = data.IsOfflineStatus ? "" : FormatSignal(data.Signal);
                    this.NotifyPropertyChanged("Signal");
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// ZEROボタン押下時の処理を行います
        /// </summary>
        private void DoCommand_Zero()
        {
            // Sends the command name "Zero" with an empty argument to the data object; FREE below
            // does the same with "Free".
            this._data.DoDirectControlCommand("Zero", string.Empty);
        }

        /// <summary>
        /// FREEボタン押下時の処理を行います
        /// </summary>
        private void DoCommand_Free()
        {
            this._data.DoDirectControlCommand("Free", string.Empty);
        }


        private static string FormatSignal(double value)
        {
            // Rounds to one decimal first, so 9999.94 becomes 9999.9 and is shown, while 9999.96
            // becomes 10000.0 and shows OVER. NaN, infinity and values beyond the decimal range
            // show OVER too.
            if (double.IsNaN(value) || value <= (double)decimal.MinValue || value >= (double)decimal.MaxValue)
            {
                // This check runs before the cast below, because converting NaN, infinity or a
                // double outside decimal's range to decimal throws OverflowException.
                return OverText;
            }
            // decimal.Round uses banker's rounding by default, so 0.25 becomes 0.2 and 0.35
            // becomes 0.4.
            decimal d = decimal.Round((decimal)value, 1);

            // Example: -9999.04 rounds to -9999.0 and shows "-9999", while -9999.06 rounds to
            // -9999.1 and shows OVER.
            if (d < -9999.0m)
            {
                return OverText;
            }
            else if (d < -999.9m)
            {
                // Values from -9999.0 to -1000.0 drop the decimal place. For example, -999.96
                // rounds to -1000.0 and shows "-1000", while -999.94 rounds to -999.9 and shows
                // "-999.9".
                return d.ToString("F0");
            }
            else if (d <= 9999.9m)
            {
                // The output uses the current culture's decimal separator.
                return d.ToString("F1");
            }
            else
            {
                return OverText;
            }
        }

        #endregion
    }
}
