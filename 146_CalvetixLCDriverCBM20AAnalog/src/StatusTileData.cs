/*
 * Holds the analog tile's device state. It parses config and status XML, keeps the last online
 * status snapshot, and raises property changes that the view model turns into display text and
 * button state. A status with any connection state other than online clears the snapshot and
 * zeroes the values. The first online status after that sets every value at once, and later ones
 * update only what changed. CanDirectControl is derived from three private flags, and each flag
 * raises a change for CanDirectControl rather than for itself.
 */
using System;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI.UIData;
using Calvetix.UniversalControl.Types;
namespace Calvetix.LCDriver.CBM20A.Analog
{
    /// <summary>
    /// ステータスタイルの画面データ
    /// </summary>
    public class StatusTileData : StatusTileDataBase
    {
        #region Fields

        /// <summary>
        /// Replaced only by parsed config that is not null. A failed parse leaves the previous
        /// value in place.
        /// </summary>
        private ConfigData _configData;
        /// <summary>
        /// Holds the last online status, or null while offline. Null also marks that the next
        /// online status is the first one and must set every value.
        /// </summary>
        private StatusData _statusData;
        private string _modelName;
        /// <summary>
        /// This flag, _valueAvailable and _keyLock together feed CanDirectControl. All three start
        /// false, so direct control stays off until an online status arrives.
        /// </summary>
        private bool _hasControl;
        private bool _valueAvailable;
        private bool _keyLock;
        private double _signal;

        #endregion


        #region Properties

        /// <summary>
        /// 機種名
        /// </summary>
        public string ModelName
        {
            get
            {
                return this._modelName;
            }
            set
            {
                if (this._modelName == value)
                {
                    return;
                }

                this._modelName = value;

                this.NotifyPropertyChanged("ModelName");
            }
        }

        /// <summary>
        /// コントロール権
        /// </summary>
        private bool HasControl
        {
            get
            {
                return this._hasControl;
            }
            set
            {
                if (this._hasControl == value)
                {
                    return;
                }

                this._hasControl = value;

                // Raises CanDirectControl instead of HasControl because the view model reacts only
                // to that name.
                this.NotifyPropertyChanged("CanDirectControl");
            }
        }

        /// <summary>
        /// 値が有効か
        /// </summary>
        private bool ValueAvailable
        {
            set
            {
                if (this._valueAvailable == value)
                {
                    return;
                }

                this._valueAvailable = value;

                this.NotifyPropertyChanged("CanDirectControl");
            }
        }

        /// <summary>
        /// キーロック
        /// </summary>
        private bool KeyLock
        {
            set
            {
                if (this._keyLock == value)
                {
                    return;
                }

                this._keyLock = value;

                this.NotifyPropertyChanged("CanDirectControl");
            }
        }

        /// <summary>
        /// ダイレクトコントロールが可能か
        /// </summary>
        public bool CanDirectControl
        {
            get
            {
                // Example: with control held and the value valid but the key lock on, the result
                // is false. All three conditions must hold for true.
                if (this._hasControl && this._valueAvailable && !this._keyLock)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// アナログ出力値[mV]
        /// </summary>
        public double Signal
        {
            get
            {
                return this._signal;
            }
            set
            {
                // A change smaller than LC_Constant.DoubleEpsilon counts as no change and raises
                // nothing.
                if (Math.Abs(this._signal - value) < LC_Constant.DoubleEpsilon)
                {
                    return;
                }

                this._signal = value;

                this.NotifyPropertyChanged("Signal");
            }
        }

        /// <summary>
        /// オフライン状態か
        /// </summary>
        public bool IsOfflineStatus { get; private set; } = true;

        #endregion

        #region Constructors

        #endregion


        #region StatusTileDataBase implementation

        /// <summary>
        /// 機種・構成毎の情報設定処理
        /// </summary>
        /// <param name="xmlConfigSettings">機種・構成定義パラメータ</param>
        public override void SetConfigSettings(string xmlConfigSettings)
        {
            object result;

            // On a parse failure the method returns without touching the stored config.
            if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out result))
            {

                return;
            }

            ConfigData configData = result as ConfigData;

            this.SetConfigData(configData);
        }


        /// <summary>
        /// ステータス設定処理
        /// </summary>
        /// <param name="xmlStatus">ステータス</param>
        public override void SetDeviceStatus(string xmlStatus)
        {
            object result;

            if (!XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out result))
            {
                return;
            }

            StatusData statusData = result as StatusData;

            // HasControl is set from HasRequestResponse before the status is applied. When the
            // update goes to an existing online snapshot, this value is then overwritten with the
            // result of UpdateControlRight.
            this.HasControl = this.HasRequestResponse;

            this.SetStatusData(statusData);
        }


        public override string GetTabLabel(bool isMulti)
        {
            // The label is fixed; isMulti is not used.
            return "AD";
        }

        #endregion


        #region Private methods

        /// <summary>
        /// Config 設定
        /// </summary>
        private void SetConfigData(ConfigData data)
        {
            if (data == null)
            {
                return;
            }

            this._configData = data;

            this.ModelName = this._configData.ModelShortName;
        }

        /// <summary>
        /// ステータス設定
        /// </summary>
        private void SetStatusData(StatusData data)
        {
            // Any state other than eOnline takes the offline path. Before a first online status,
            // that path does nothing.
            if (data.ConnectionState != EDeviceConnectionStates.eOnline)
            {
                this.OfflineStatusData();
                return;
            }

            if (this._statusData == null)
            {
                this._statusData = data;
                // IsOfflineStatus has to be false before Signal is raised, because the view
                // model's handler reads it to choose between blank text and a formatted value.
                this.IsOfflineStatus = false;

                this.ValueAvailable = true;
                this.KeyLock = data.KeyLock;
                this.Signal = data.Signal;
                // Raised again explicitly because the setter stays silent when the new value
                // equals the old one. For example, going offline set Signal to 0, so a first
                // reading of 0 would raise nothing, and the tile would keep showing blank text.
                this.NotifyPropertyChanged("Signal");

                return;
            }

            this.IsOfflineStatus = false;

            // Later online statuses are compared against the previous snapshot, and only what
            // changed is raised.
            this.UpdateStatusData(data);
        }

        /// <summary>
        /// ステータス値オフライン化
        /// </summary>
        private void OfflineStatusData()
        {
            //既にオフライン化されていれば何もしない
            if(this._statusData == null)
            {
                return;
            }

            this._statusData = null;

            // Set before Signal is raised, so the view model blanks the text instead of showing
            // 0.0.
            this.IsOfflineStatus = true;

            this.ValueAvailable = false;
            this.KeyLock = false;
            this.Signal = 0;
            // Raised explicitly because Signal may already be 0, in which case the setter raises
            // nothing.
            this.NotifyPropertyChanged("Signal");

            return;
        }

        private void UpdateStatusData(StatusData data)
        {
            if (this._statusData.KeyLock != data.KeyLock)
            {
                this.KeyLock = data.KeyLock;
            }
            // Applies the same epsilon rule as the Signal setter, checked against the stored
            // snapshot.
            if (Math.Abs(this._statusData.Signal - data.Signal) > LC_Constant.DoubleEpsilon)
            {
                this.Signal = data.Signal;
            }

            this.HasControl = this.UpdateControlRight();

            // The snapshot is replaced only after the comparisons above, because they need the old
            // values.
            this._statusData = data;
        }

        #endregion

    }
}
