/*
 * Holds the values that the tiles bind to: the model name from the configuration, the measured
 * signal formatted as text, and whether Zero or Free may be sent. Status updates follow three
 * paths. An offline status clears everything once. The first online status fills every value and
 * refreshes all bindings. Later statuses are compared with the previous one, and only the
 * properties that differ are announced.
 */
namespace Calvetix.BELRARO.CBM20A.Analog {
    #region using
    using System.ComponentModel;
    using Calvetix.UniversalControl.Types;
    using Calvetix.BELRARO.CBM20A.CommonData;
    using Calvetix.BELRARO.CBM20A.LCBase;
    using Calvetix.BELRARO.DataHelper;
    #endregion

    #region TileData

    #region class TileData
    internal class TileData : TileDataBase, INotifyPropertyChanged {

        #region private Constants
        /// <summary>
        /// Text shown instead of a number when the signal is NaN, infinite or outside the
        /// displayable range.
        /// </summary>
        private const string OVER = "OVER";
        private const string NA = "N/A";
        #endregion

        #region private field
        private bool _hasControl = false;
        private bool _valueAvailable = false;
        private bool _keyLock = false;
        private ConfigData _configData = null;
        /// <summary>
        /// Null means no online status has been seen since start or since the last offline status,
        /// and the next online status is handled as the first.
        /// </summary>
        private StatusData _statusData = null;
        #endregion

        #region property
        #region INotifyPropertyChanged メンバ
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        public string ModelName
        {
            get
            {
                return _modelName;
            }
        }

        /// <summary>
        /// The setter announces CanDirectControl only when the value really changes, because
        /// CanDirectControl depends on this flag.
        /// </summary>
        public bool HasControl
        {
            get { return this._hasControl; }
            set {
                if(_hasControl == value) {
                    return;
                }
                this._hasControl = value;
                this.OnHasControlChanged();
            }
        }

        public bool ValueAvailable {
            get { return this._valueAvailable; }
        }

        /// <summary>
        /// キーロック取得用
        /// </summary>
        public bool KeyLock {
            get { return this._keyLock; }
        }

        /// <summary>
        /// 操作判定
        /// </summary>
        public bool CanDirectControl {
            get {
                // All three conditions are required. For example, control held and a value
                // available but the key lock on gives false.
                if(_hasControl && _valueAvailable && !_keyLock) {
                    return true;
                } else {
                    return false;
                }
            }
        }

        public string Signal {
            get {
                return _signal;
            }
        }

        private string _modelName = string.Empty;

        /// <summary>
        /// Empty until the first online status and again after going offline.
        /// </summary>
        private string _signal = string.Empty;
        #endregion

        #region Constructors
        public TileData() {
        }
        #endregion

        #region public method
        /// <summary>
        /// コンフィグ設定を反映する
        /// </summary>
        /// <param name="data"></param>
        public void SetConfigData(ConfigData data) {
            this._configData = data;

            // Throws if data is null. A null property name in the notification refreshes every
            // binding.
            _modelName = _configData.ModelName;

            NotifyPropertyChanged();
        }

        /// <summary>
        /// ステータス情報を更新する
        /// <param name="data"></param>
        /// </summary>
        public void SetStatusData(StatusData data) {
            // Any state other than online takes the offline path, whatever the other fields hold.
            if (data.ConnectionState != EDeviceConnectionStates.eOnline) {
                OfflineStatusData();
                return;
            }

            if (_statusData == null) {
                // 初回
                _statusData = data;
                // Only the first online status fills every value and raises a single notification
                // for all properties. HasControl is left as the caller set it.
                _valueAvailable = true;
                _keyLock = data.KeyLock;

                
                _signal = FormatSignal(data.Signal);

                this.NotifyPropertyChanged();

            } else {
                // 更新判定
                this.UpdateStatusData(data);
            }
        }

        // オフライン時は初回値取得のためにフラグをリセットする
        private void OfflineStatusData() {
            // Runs its reset only on the transition from online, so repeated offline statuses
            // raise no notifications.
            if (_statusData != null) {
                _statusData = null;
                _valueAvailable = false;
                _keyLock = false;

                _signal = string.Empty;

                this.NotifyPropertyChanged();
            }
        }

        private void UpdateStatusData(StatusData data) {
            // Only a key-lock change is announced under CanDirectControl, since the buttons bind
            // to that property and not to KeyLock.
            if (_statusData.KeyLock != data.KeyLock) {
                _keyLock = data.KeyLock;
                this.NotifyPropertyChanged("CanDirectControl");
            }
            if(_statusData.Signal != data.Signal) {
                _signal = FormatSignal(data.Signal);
                this.NotifyPropertyChanged("Signal");
            }

            // RCUIのコントロール権判定
            this.HasControl = this.UpdateControlRight();

            // 更新
            this._statusData = data;
        }

        /// <summary>
        /// A null name tells binding clients that all properties changed.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName = null) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private string FormatSignal(double value) {
            // The guard runs before the conversion because casting a double outside the decimal
            // range to decimal throws. NaN and either infinity return OVER here.
            if (double.IsNaN(value) || value <= (double)decimal.MinValue || value >= (double)decimal.MaxValue) {
                return OVER;
            }
            // Rounds to one decimal using the default banker's rounding, so 12.34 becomes 12.3.
            decimal decimalValue = decimal.Round((decimal)value, 1);
            if (decimalValue < -999999.9m) {
                return OVER;
            } else if (decimalValue < -99999.9m) {
                // Values from -999999.9 up to, but not including, -99999.9 drop the decimal to
                // keep the width. For example, -123456.78 rounds to -123456.8 and is shown as
                // "-123457".
                return decimalValue.ToString("F0");
            } else if (decimalValue <= 999999.9m) {
                // Values from -99999.9 up to 999999.9 keep one decimal in the current culture's
                // format. Anything larger, for example 1000000, falls through to OVER.
                return decimalValue.ToString("F1");
            }
            return OVER;
        }

        private void OnHasControlChanged() {
            NotifyPropertyChanged("CanDirectControl");
        }
        #endregion

    }
    #endregion class TileData
    #endregion TileData
}
