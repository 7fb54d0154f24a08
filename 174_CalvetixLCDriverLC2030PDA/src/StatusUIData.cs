/*
 * Holds the bindable status of the PDA detector for its tile and status screen. SetConfiguration
 * parses the configuration XML, takes the model name and loads the cell temperature limits. Set
 * parses each status XML and keeps it only while the device is online and not powered down. It
 * then rebuilds the list of acquired 2D channels and the four tile slots, and signals that every
 * property changed. Getters read the last kept status and return empty text, zero or false when
 * there is none. NextChannel and PreviousChannel cycle the single-channel view through the
 * acquired channels.
 */
namespace Calvetix.LCDriver.LC2030.PDA
{
    using System.Collections.Generic;
    using System.Linq;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.LCDriver.LC2030.IntegratedBaseData;
    using Calvetix.UniversalControl.Types;

    /// <summary>
    /// PDA のステータス表示データ (タイルとステータス画面がバインドする)。
    /// </summary>
    public class StatusUIData : BindingStatusUIDataBase, IBindingStatusUIData
    {
        #region 定数
        /// <summary>タイルの詳細表示で並べる2次元チャンネルの枠数 (1枠に2チャンネル)</summary>
        private const int TileSlotCount = 4;
        /// <summary>リソースＩＤ：セル温度</summary>
        internal const string ResourceID_CellTemperature = "CellTemperature";
        #endregion

        #region フィールド
        private ConfigData _configData;
        private StatusData _data;
        /// <summary>取込中の2次元チャンネル (1始まりのチャンネル番号)</summary>
        private List<int> _acquiredChannels = new List<int>();
        /// <summary>タイルに表示中のチャンネル (_acquiredChannels の添字)</summary>
        private int _currentIndex;
        /// <summary>
        /// Four slots of two channels each cover the first eight acquired channels. Each slot
        /// object is created once and updated in place, so bindings to DataAcquisition1Ch through
        /// DataAcquisition4Ch stay valid across status updates.
        /// </summary>
        private TileData2DAcquisition[] _dataAcquisition = new TileData2DAcquisition[TileSlotCount];
        #endregion

        public StatusUIData()
        {
            for (int i = 0; i < TileSlotCount; i++)
            {
                _dataAcquisition[i] = new TileData2DAcquisition();
            }
        }

        #region プロパティ
        public TileData2DAcquisition DataAcquisition1Ch { get { return _dataAcquisition[0]; } }
        public TileData2DAcquisition DataAcquisition2Ch { get { return _dataAcquisition[1]; } }
        public TileData2DAcquisition DataAcquisition3Ch { get { return _dataAcquisition[2]; } }
        public TileData2DAcquisition DataAcquisition4Ch { get { return _dataAcquisition[3]; } }

        /// <summary>ランプの使用モード (MethodData.EnumLampType の値)</summary>
        public int Lamp
        {
            // Returns 0 while no status is held, for instance after the device goes offline.
            get { return (_data == null) ? 0 : _data.Lamp; }
        }

        /// <summary>ランプが点灯しているか</summary>
        public bool LampOn
        {
            get { return _data != null && _data.LightStatus != 0; }
        }

        /// <summary>W ランプの有無 (構成による)</summary>
        public bool UseWLamp
        {
            get { return _configData != null && _configData.WLampInstalled; }
        }

        /// <summary>セル温度制御を使用しているか</summary>
        public bool CellTemperatureOn
        {
            get { return _data != null && _data.UseTemperatureControl; }
        }

        /// <summary>セル温度の設定値</summary>
        public double CellTemperatureValue
        {
            get { return (_data == null) ? 0.0 : _data.CellTemperature; }
        }

        /// <summary>セル温度の設定値の表示 (制御しない場合は OFF)</summary>
        public string CellTemperature
        {
            get
            {
                if (_data == null) return string.Empty;
                // The setpoint is shown without decimals, so 40.0 becomes "40". With temperature
                // control off, the off text from the resources is shown instead.
                return _data.UseTemperatureControl ? _data.CellTemperature.ToString("F0") : Properties.Resources.StatusUI_CellTemperatureOff;
            }
        }

        /// <summary>セル温度の実測値の表示</summary>
        public string CellTemperatureActual
        {
            // The actual value keeps one decimal, so 39.96 becomes "40.0".
            get { return (_data == null) ? string.Empty : _data.CellTemperature_Actual.ToString("F1"); }
        }

        /// <summary>セル温度制御の表示をするか (構成を受けてから)</summary>
        public bool IsSupportCellTemperature
        {
            get { return _configData != null; }
        }

        /// <summary>2次元チャンネルを複数取り込んでいるか (チャンネル切替ボタンの有効)</summary>
        public bool IsMultiAcquire2D
        {
            get { return _acquiredChannels.Count > 1; }
        }

        /// <summary>2次元信号の見出し</summary>
        public string Caption2dSignals
        {
            get { return Properties.Resources.StatusUI_2dSignalsCaption; }
        }

        /// <summary>タイルに表示中のチャンネル番号</summary>
        public string CurrentChannel
        {
            get { return (CurrentSetting == null) ? string.Empty : CurrentSetting.ChannelNumber.ToString(); }
        }

        /// <summary>タイルに表示中のチャンネルの信号値</summary>
        public string CurrentSignal
        {
            get { return (CurrentSetting == null) ? string.Empty : FormatSignal(CurrentSetting.ChannelNumber); }
        }

        /// <summary>タイルに表示中のチャンネルの取込設定 (詳細)</summary>
        public string CurrentAcquisitionSettingDetail
        {
            get { return (CurrentSetting == null) ? string.Empty : CurrentSetting.GetAcquisitionSettingTextForStatusUI(true); }
        }

        /// <summary>参照信号値</summary>
        public string ReferenceSignal
        {
            get { return (_data == null) ? string.Empty : _data.ReferenceSignal.ToString("F4"); }
        }

        private MethodWavelengthSetting2D CurrentSetting
        {
            get
            {
                // The modulo keeps the index in range even if the list has shrunk. The setting is
                // looked up by channel number and is null when the status has no entry for that
                // channel.
                if (_data == null || _acquiredChannels.Count == 0) return null;
                int channel = _acquiredChannels[_currentIndex % _acquiredChannels.Count];
                return _data.WavelengthSetting2DList.FirstOrDefault(s => s.ChannelNumber == channel);
            }
        }

        /// <summary>
        /// Change notices are raised only on an actual change, and only for the two direct-control
        /// flags derived from this value, not for HasControl itself. Set notifies all properties
        /// right after assigning it.
        /// </summary>
        public bool HasControl
        {
            get { return this._hasControl; }
            set
            {
                if (this._hasControl != value)
                {
                    this._hasControl = value;
                    base.NotifyPropertyChanged("CanDirectControl");
                    base.NotifyPropertyChanged("CanDirectControlAndParameterEditable");
                }
            }
        }

        /// <summary>
        /// Write-only. It takes effect on the next Set, which then treats the status as offline.
        /// </summary>
        public bool IsPowerDown
        {
            set { this._isPowerDown = value; }
        }
        #endregion

        #region メソッド
        public void SetConfiguration(string configXml)
        {
            object parsedObject = null;
            bool ret = XmlUtil.TryParse(configXml, ConfigData.Serializer, out parsedObject);
            // A configuration XML that cannot be read leaves _configData as it was.
            ConfigData configData = parsedObject as ConfigData;
            if (ret == false || null == configData)
            {
                return;
            }
            this._configData = configData;

            // _configData must be assigned first, because UpdateKeyDescriptions reads its model
            // and W lamp flag.
            this._modelName = this._configData.ModelShortName;
            this.UpdateKeyDescriptions();
            // A null property name tells bindings that every property changed.
            base.NotifyPropertyChanged(null);
        }

        public void Set(string settingsXml)
        {
            object parsedObject = null;
            bool ret = XmlUtil.TryParse(settingsXml, StatusData.Serializer, out parsedObject);
            StatusData data = parsedObject as StatusData;
            if (ret == false || data == null)
            {
                return;
            }

            // Power-down is treated like offline: the status, value availability, key lock and
            // editability are all cleared, and the acquired channel list then empties.
            if (data.ConnectionState != EDeviceConnectionStates.eOnline || this._isPowerDown)
            {
                // オフラインでは表示を消す
                this._data = null;
                this._valueAvailable = false;
                this._keyLock = false;
                this._parameterEditable = false;
            }
            else
            {
                this._data = data;
                this._valueAvailable = true;
                this._keyLock = data.KeyLock;
                this._parameterEditable = this.GetParameterEditable(data);
            }
            // Channels are rebuilt before notifying, so the bound slots and the current-channel
            // text read the new list.
            this.UpdateAcquiredChannels();
            this.HasControl = base.UpdateControlRight();
            base.NotifyPropertyChanged(null);
        }

        /// <summary>タイルの表示を次の取込チャンネルへ</summary>
        public void NextChannel()
        {
            if (_acquiredChannels.Count == 0) return;
            // Wraps around: with three channels, index 2 goes to 0.
            _currentIndex = (_currentIndex + 1) % _acquiredChannels.Count;
            NotifyCurrentChannel();
        }

        /// <summary>タイルの表示を前の取込チャンネルへ</summary>
        public void PreviousChannel()
        {
            if (_acquiredChannels.Count == 0) return;
            // Adding Count before subtracting keeps the value non-negative: index 0 of 3 becomes
            // (0 + 3 - 1) % 3 = 2.
            _currentIndex = (_currentIndex + _acquiredChannels.Count - 1) % _acquiredChannels.Count;
            NotifyCurrentChannel();
        }

        /// <summary>タイルパネルに渡す PDA の動作状態</summary>
        public int GetPdaStatus()
        {
            return (_data == null) ? 0 : _data.ActionStatus;
        }

        public string GetTabLabel()
        {
            return Properties.Resources.TabLabel;
        }

        public string GetHelpID()
        {
            return IntegratedBaseUI.HelpProcedure.GetHelpID(IntegratedBaseUI.HelpProcedure.EnumIntegratedLCHelpID.UC_Config_Modules_PDADetector_PDADetector);
        }

        public EnumIntegratedLCModel GetModel()
        {
            return (this._configData == null) ? EnumIntegratedLCModel.Unknown : this._configData.Model;
        }

        private void NotifyCurrentChannel()
        {
            base.NotifyPropertyChanged("CurrentChannel");
            base.NotifyPropertyChanged("CurrentSignal");
            base.NotifyPropertyChanged("CurrentAcquisitionSettingDetail");
        }

        private string FormatSignal(int channel)
        {
            // Channel numbers start at 1 and index Signal2DList from 0. Channel 0, which marks an
            // empty slot, and channels beyond the list give empty text. Example: channel 3 reads
            // element 2, formatted with four decimals.
            if (_data == null || channel < 1 || _data.Signal2DList.Count < channel) return string.Empty;
            return _data.Signal2DList[channel - 1].ToString("F4");
        }

        /// <summary>
        /// 取込中のチャンネルを調べ、詳細タイルの枠 (1枠に2チャンネル) を更新する。
        /// </summary>
        private void UpdateAcquiredChannels()
        {
            // Only channels with Acquire set are kept, sorted by number, so slot order follows
            // channel order whatever the order of the source list.
            _acquiredChannels = (_data == null)
                ? new List<int>()
                : _data.WavelengthSetting2DList.Where(s => s.Acquire).Select(s => s.ChannelNumber).OrderBy(ch => ch).ToList();
            // Resets the displayed channel to the first one when the new list no longer reaches
            // the current index.
            if (_acquiredChannels.Count <= _currentIndex)
            {
                _currentIndex = 0;
            }

            for (int slot = 0; slot < TileSlotCount; slot++)
            {
                // Slot n takes list entries 2n and 2n+1. Example: acquired channels 1, 3 and 4
                // give slot 0 channels 1 and 3, and slot 1 channel 4 with no sub channel (sub flag
                // false). Slots 2 and 3 get channel 0, with empty text and signals.
                int main = slot * 2;
                int sub = main + 1;
                int channel = (main < _acquiredChannels.Count) ? _acquiredChannels[main] : 0;
                int subChannel = (sub < _acquiredChannels.Count) ? _acquiredChannels[sub] : 0;
                // Only the main channel's acquisition text is shown; the sub channel contributes
                // just its number and signal.
                MethodWavelengthSetting2D setting = (channel == 0) ? null : _data.WavelengthSetting2DList.First(s => s.ChannelNumber == channel);
                _dataAcquisition[slot].UpdateAcquisitionSetting(channel, subChannel,
                    (setting == null) ? string.Empty : setting.GetAcquisitionSettingTextForStatusUI(false), subChannel != 0);
                _dataAcquisition[slot].UpdateSignal(FormatSignal(channel), FormatSignal(subChannel));
            }
        }

        /// <summary>
        /// セル温度の設定範囲を読み込む (StatusUI の設定パネルが使う)
        /// </summary>
        private void UpdateKeyDescriptions()
        {
            // The descriptions depend on the model and the W lamp option, so both are set before
            // LoadPropertyDescription.
            MethodPropertyManager mpm = new MethodPropertyManager();
            mpm.Model = this._configData.Model;
            mpm.WLampInstalled = this._configData.WLampInstalled;
            mpm.LoadPropertyDescription();

            UIKeyDescription<double> dobj = new UIKeyDescription<double>();
            // The cell temperature limits are stored in the base dictionary under the cell
            // temperature ID, replacing any earlier entry, so a new configuration refreshes them.
            BindingStatusUIDataBase.GetLimit(mpm.GetDescription(ResourceID_CellTemperature), ref dobj);
            this._descriptionDoubleDict[ResourceID_CellTemperature] = dobj;
        }
        #endregion
    }
}
