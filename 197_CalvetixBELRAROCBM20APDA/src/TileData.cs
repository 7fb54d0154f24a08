/*
 * Turns the detector's configuration and a stream of status snapshots into display strings and
 * flags for a bindable status tile, raising PropertyChanged for whatever changed. SetConfigData
 * and SetStatusData are the entry points: the first online snapshot fills every field and notifies
 * all properties, later ones go through UpdateStatusData, which compares each field against the
 * stored snapshot before replacing it, and any non-online snapshot clears the display. Acquiring
 * 2D settings are compacted into four slot objects, each holding a main and a sub entry. A
 * separate current-channel index, moved by NextChannel and PreviousChannel, picks the single
 * channel shown in detail. Static helpers derive an overall device status and an error code from a
 * snapshot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.PDA.Properties;
using Calvetix.BELRARO.CBM20A.CbmNet;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// PDA3D用Ｔile情報
    /// </summary>
    public class TileData : TileDataBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Returned by FormatSignal for NaN or for values outside the bands it can show.
        /// </summary>
        private const string OverText = "OVER";
        /// <summary>
        /// Shown for either cell temperature when the device reports a negative value.
        /// </summary>
        private const string NA = "N/A";

        /// <summary>
        /// Null until SetConfigData runs; every property that reads it falls back to a default
        /// while it is null.
        /// </summary>
        private ConfigData _configData;
        /// <summary>
        /// Last online snapshot, kept so UpdateStatusData can compare each field with the incoming
        /// one; null before the first online status and after going offline. FormatChannel also
        /// reads it.
        /// </summary>
        private StatusData _statusData;
        private bool _keyLock;  // Keybordの表示点灯制御用のみ
        /// <summary>
        /// True for any RunState other than eRIdle; refreshed when key lock or run state changes.
        /// </summary>
        private bool _isRunning;
        private bool _hasControl;
        /// <summary>
        /// Set when an online snapshot is first stored and cleared by OfflineStatusData, so
        /// CanDirectControl stays false while no values are shown.
        /// </summary>
        private bool _valueAvailable;

        private static readonly string ChannelNone = "-";

        #region イベントデータ

        /// <summary>
        /// Zero-based index into WavelengthSetting2DList of the channel shown in detail; it is
        /// reset to 0 when out of range and moved only toward acquiring channels by NextChannel and
        /// PreviousChannel.
        /// </summary>
        private int _currentChannel;

        private string _modelName;

        private int _lampMode;
        private bool _lampOn;

        private string _cellTemperatureActual;
        private string _celllTemperature;
        private bool _celllTemperatureOn;

        /// <summary>
        /// True when at least two 2D settings acquire, as computed by IsMultiAcquire.
        /// </summary>
        private bool _isMultiAcquire;
        private string _currentSignal;
        private string _referenceSignal;

        /// <summary>
        /// Acquire flag of the setting at _currentChannel; while it is false the current signal and
        /// setting texts are kept empty.
        /// </summary>
        private bool _currentAcqire;
        private string _currentAquisitionSettingDetail;
        private string _currentAquisitionSetting;
        #endregion

        #region PROPERTY

        /// <summary>
        /// Detector名取得処理
        /// </summary>
        /// <returns>Detectr名をReturn。STand Aloneじゃない場合は、Detector名無しとして取得</returns>
        public String DetectorName
        {
            // Only a stand-alone detector shows its configured name; otherwise, and with no config
            // yet, the fixed text PDA is returned.
            get
            {
                if (_configData == null)
                {
                    //装置未接続でバインディングされないといけないのでからの場合も描画を正常化
                    return "PDA";
                }

                if (_configData.IsStandAlone)
                    return _configData.DetectorName;
                else
                    return "PDA";
            }
        }

        public string ModelName
        {
            get { return _modelName; }
        }

        /// <summary>
        /// セル温度使用可能判定処理
        /// </summary>
        /// <returns>セル温度機能が使用可能ならtrue,それ以外はFalse</returns>
        public Boolean IsSupportCellTemperature
        {
            // False with no config or for the SPDM20A model, true for every other model.
            get
            {
                if (_configData == null)
                {
                    return false;
                }

                if (_configData.Model == EnumPDAType.SPDM20A)
                    return false;
                else
                    return true;
            }
        }

        public bool IsStandAlone
        {
            get
            {
                if (_configData == null)
                {
                    return false;
                }
                return _configData.IsStandAlone;
            }
        }


        public Boolean HasControl 
        {
            get
            {
                return _hasControl;
            }
            // Raises the notification for CanDirectControl rather than HasControl, since that is
            // the bound property derived from it; nothing is raised when the value is unchanged.
            set
            {
                if (_hasControl != value)
                {
                    _hasControl = value;
                    NotifyPropertyChanged("CanDirectControl");
                }
            }
        }

        public bool CanDirectControl
        {
            get 
            {
                // All four conditions are needed: control right held, a status received, key lock
                // off and the device idle; a running device with control still yields false.
                if (_hasControl && _valueAvailable && !_keyLock && !_isRunning)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 重水素ランプ点灯制御取得処理
        /// </summary>
        /// <returns>Lamp使用時は、Lamp点灯状態のenum値,Lamp未使用時は、Lamp点灯状態のenum値ではない値</returns>
        public int Lamp
        {
            // Raw Lamp value copied from the status; OfflineStatusData sets it back to 0.
            get { return _lampMode; }
        }

        /// <summary>
        /// 重水素ランプ状態取得処理
        /// </summary>
        /// <returns>Lamp点灯状態が点灯状態はTrue、消灯状態はFalse</returns>
        public bool LampOn
        {
            get { return _lampOn; }
        }

        /// <summary>
        /// セル温度実績値取得処理
        /// </summary>
        /// <remarks>
        ///小数点1桁まで表示
        /// 取得できない場合は”N/A”を表示
        /// </remarks>
        ///<returns>セル温度の実績値</returns>
        public string CellTemperatureActual
        {
            get { return _cellTemperatureActual; }
        }

        /// <summary>
        /// セル温度設定値取得処理
        /// </summary>
        /// <remarks>
        /// 小数点切り捨て
        ///取得できない場合は”N/A”を表示
        /// </remarks>
        ///<returns>セル温度の設定値</returns>
        public string CellTemperature
        {
            get { return _celllTemperature; }
        }

        /// <summary>
        /// セル温度制御状態取得処理
        /// </summary>
        /// <returns>設定値使用時はTrue,コントロールパネル使用時はFalse</returns>
        public bool CellTemperatureOn
        {
            get { return _celllTemperatureOn; }
        }

        /// <summary>
        /// 表示中の波長のチャンネル番号を取得処理
        /// </summary>
        ///<remarks>LSB Side or USB Side </remarks>
        ///<returns>LSB Side or USB Side</returns>
        public string CurrentChannel
        {
            // Formatted on every read, so the text also depends on the stored snapshot at the
            // moment of reading, not only on _currentChannel.
            get { return FormatChannel(_currentChannel); }
        }


        /// <summary>
        /// 現在表示している波長を取得処理
        /// </summary>
        /// <returns>検出器が波長出力中は、その波長。検出器が波長出力中でないときは、空文字列</returns>
        /// <remarks>
        /// 1. 設定が3Dかつ検出器が波長伝送中ならば、表示している波長を、"230.9"の形で取得して返す。
        /// 2. その他の場合は、空白文字を返す。
        /// </remarks>
        public string CurrentSignal
        {
            get { return _currentSignal; }
        }

        /// <summary>
        /// 現在表示する波長の設定情報を取得処理
        /// </summary>
        /// <returns></returns>
        public string CurrentAcquisitionSetting
        {
            get { return _currentAquisitionSetting; }
        }

        /// <summary>
        /// 現在表示する波長の設定情報(Detail用)を取得処理
        /// </summary>
        /// <returns></returns>
        public string CurrentAcquisitionSettingDetail
        {
            get { return _currentAquisitionSettingDetail; }
        }

        /// <summary>
        /// PDA2D用設定1情報
        /// </summary>
        /// <returns></returns>
        public TileData2DAcquisition DataAcquisition1Ch { get; set; }

        /// <summary>
        /// PDA2D用設定2情報
        /// </summary>
        /// <returns></returns>
        public TileData2DAcquisition DataAcquisition2Ch { get; set; }

        /// <summary>
        /// PDA2D用設定3情報
        /// </summary>
        /// <returns></returns>
        public TileData2DAcquisition DataAcquisition3Ch { get; set; }

        /// <summary>
        /// PDA2D用設定4情報
        /// </summary>
        /// <returns></returns>
        public TileData2DAcquisition DataAcquisition4Ch { get; set; }

        /// <summary>
        /// 複数設定情報取得用フラグ 
        /// </summary>
        /// <returns></returns>
        public bool IsMultiAcquire2D
        {
            get { return _isMultiAcquire; }
        }


        /// <summary>
        /// Starts as the wavelength caption; UpdateDataAcquisition switches it when more than four
        /// settings acquire, and going offline empties it.
        /// </summary>
        private string _caption2dSignals = Properties.Resources.StatusUI_CaptionSignalWavelength;
        public string Caption2dSignals
        {
            get { return _caption2dSignals; }
        }


        /// <summary>
        /// リファレンス波長を取得処理
        /// </summary>
        /// <returns>光量補正実施中は、その波長。実施中でないときは、空文字列</returns>
        /// <remarks></remarks>
        public string ReferenceSignal
        {
            get { return _referenceSignal; }
        }



        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 各プロパティに更新通知する
        /// </summary>
        /// <param name="propertyName">変更があったプロパティ名</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            // By the INotifyPropertyChanged convention, a null name, as SetConfigData and
            // SetStatusData pass, means every property changed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The four slots are created here so the update methods can use them from the first status
        /// on.
        /// </summary>
        public TileData()
        {
            DataAcquisition1Ch = new TileData2DAcquisition();
            DataAcquisition2Ch = new TileData2DAcquisition();
            DataAcquisition3Ch = new TileData2DAcquisition();
            DataAcquisition4Ch = new TileData2DAcquisition();

        }

        /// <summary>
        /// PDA装置情報のconfig更新処理
        /// </summary>
        /// <param name="configData"></param>
        public void SetConfigData(ConfigData configData)
        {
            // configData must not be null, as its ModelName is read at once; the model name is
            // cached, while the other config-based properties read _configData on each access.
            _configData = configData;

            _modelName = _configData.ModelName;

            // Notifies all properties because detector name, cell-temperature support and
            // stand-alone state can all change with a new config.
            NotifyPropertyChanged(null);
            NotifyPropertyChanged("LampOn");
        }

        /// <summary>
        /// Status情報更新処理
        /// </summary>
        /// <param name="statusData"></param>
        public void SetStatusData(StatusData statusData)
        {
            // Any connection state other than eOnline clears the display instead of comparing
            // fields.
            if (statusData.ConnectionState != EDeviceConnectionStates.eOnline)
            {
                OfflineStatusData();
                return;
            }

            // On the first online snapshot every field is filled directly, since there is no
            // previous snapshot to compare with.
            if (_statusData == null)
            {
                _statusData = statusData;

                _valueAvailable = true;

                _keyLock = statusData.KeyLock;

                _isRunning = IsRunning(statusData);

                _lampMode = statusData.Lamp;
                UpdateLampStatus(statusData.LightStatus);

                _celllTemperature = FormatCellTemperature(statusData.CellTemperature);
                _cellTemperatureActual = FormatCellTemperatureActual(statusData.CellTemperature_Actual);
                _celllTemperatureOn = statusData.UseTemperatureControl;

                _referenceSignal = FormatSignal(statusData.ReferenceSignal, true);

                // Notification is suppressed here because the blanket notification below covers
                // these properties.
                UpdateCurrentChannel(_statusData, false);

                _isMultiAcquire = IsMultiAcquire(statusData);
                // _statusData already holds this snapshot, so the temporary swap inside
                // UpdateDataAcquisition restores the same object.
                UpdateDataAcquisition(statusData);

                // Runs after the slots receive their channel numbers, because it looks signals up
                // by those numbers.
                Update2dSignal(statusData.Signal2DList);

                NotifyPropertyChanged(null);
                NotifyPropertyChanged("LampOn");
                return;
            }

            // Later snapshots go through field-by-field comparison so only changed properties
            // raise notifications.
            UpdateStatusData(statusData);
        }

        private void OfflineStatusData()
        {
            // Acts only when a snapshot was stored, so a run of offline statuses clears and
            // notifies once.
            if (_statusData != null)
            {
                //未接続へ戻る前にStatusデータの表示内容をなくしておく
                _statusData = null;
                _valueAvailable = false;
                _keyLock = false;
                _isRunning = false;
                _lampMode = 0;
                _lampOn = false;
                _celllTemperature = "";
                _cellTemperatureActual = "";
                _referenceSignal = "";
                _currentAcqire = false;
                _currentAquisitionSetting = "";
                _currentAquisitionSettingDetail = "";
                _currentChannel = 0;
                _currentSignal = "";
                _caption2dSignals = "";
                // Channel 0 marks an empty slot, which UpdateDataAcquisitionSignal treats as
                // having no signal.
                DataAcquisition1Ch.UpdateAcquisitionSetting(0, 0, "", false);
                DataAcquisition2Ch.UpdateAcquisitionSetting(0, 0, "", false);
                DataAcquisition3Ch.UpdateAcquisitionSetting(0, 0, "", false);
                DataAcquisition4Ch.UpdateAcquisitionSetting(0, 0, "", false);

                NotifyPropertyChanged(null);
                NotifyPropertyChanged("LampOn");
            }
        }


        /// <summary>
        /// Status情報更新処理
        /// </summary>
        /// <param name="statusData"></param>
        private void UpdateStatusData(StatusData statusData)
        {
            // A key-lock change also re-reads the run state; the else branch catches a run-state
            // change alone, and both raise CanDirectControl.
            if (_statusData.KeyLock != statusData.KeyLock)
            {
                _keyLock = statusData.KeyLock;
                _isRunning = IsRunning(statusData);
                NotifyPropertyChanged("CanDirectControl");
            }
            else if (_isRunning != IsRunning(statusData))
            {
                _isRunning = IsRunning(statusData);
                NotifyPropertyChanged("CanDirectControl");
            }

            //ランプ使用設定
            if (_statusData.Lamp != statusData.Lamp)
            {
                _lampMode = statusData.Lamp;
                NotifyPropertyChanged("Lamp");
            }

            //ランプ点灯制御
            if (_statusData.LightStatus != statusData.LightStatus)
            {
                UpdateLampStatus(statusData.LightStatus);
                NotifyPropertyChanged("LampOn");
            }

            //セル温度設定値
            if (_statusData.CellTemperature != statusData.CellTemperature)
            {
                _celllTemperature = FormatCellTemperature(statusData.CellTemperature);
                NotifyPropertyChanged("CellTemperature");
            }

            //セル温度実績値
            if (_statusData.CellTemperature_Actual != statusData.CellTemperature_Actual)
            {
                _cellTemperatureActual = FormatCellTemperatureActual(statusData.CellTemperature_Actual);
                NotifyPropertyChanged("CellTemperatureActual");
            }

            //セル温度制御状態
            if (_statusData.UseTemperatureControl != statusData.UseTemperatureControl)
            {
                _celllTemperatureOn = statusData.UseTemperatureControl;
                NotifyPropertyChanged("CellTemperatureOn");
            }

            if (_statusData.ReferenceSignal != statusData.ReferenceSignal)
            {
                _referenceSignal = FormatSignal(statusData.ReferenceSignal, true);
                NotifyPropertyChanged("ReferenceSignal");
            }

            if (_isMultiAcquire != IsMultiAcquire(statusData))
            {
                _isMultiAcquire = IsMultiAcquire(statusData);
                NotifyPropertyChanged("IsMultiAcquire2D");
            }

            // Slot contents are rebuilt only when some 2D setting differs from the stored
            // snapshot.
            if (IsChangeDataAcquisition2D(statusData.WavelengthSetting2DList))
            {
                UpdateDataAcquisition(statusData);
            }
            // Signal values are pushed on every update; each slot notifies only for texts that
            // actually changed.
            Update2dSignal(statusData.Signal2DList);

            // Must run before _statusData is replaced, as it compares the old and new setting and
            // signal at the current channel.
            UpdateCurrentSignal(statusData);

            //　コントロール権にフラグに 現在の制御者を反映
            HasControl = UpdateControlRight();

            // Stored only after every comparison above, all of which read the previous snapshot;
            // assigning it earlier would make every field look unchanged.
            _statusData = statusData;
        }

        /// <summary>
        /// ランプ状態の更新処理
        /// </summary>
        /// <param name="lightStatus">ランプ状態</param>
        private void UpdateLampStatus(Int32 lightStatus)
        {
            // Only the Bit0 flag of LightStatus decides _lampOn; other bits, such as Bit1 used by
            // GetPdaStatus, are ignored here.
            _lampOn = ((lightStatus & (Int32)LAMPON.Bit0) == (Int32)LAMPON.Bit0);
        }


        /// <summary>
        /// Power Tileへの表示情報を更新する処理
        /// </summary>
        /// <param name="statusData">Statusデータ</param>
        private void UpdateDataAcquisition(StatusData statusData)
        {
            List<MethodWavelengthSetting2D> data = statusData.WavelengthSetting2DList;
            List<MethodWavelengthSetting2D> acquireList;
            bool over4ch;
            // acquireList comes back padded with nulls up to MethodData.Max2DChannel, and indexes
            // up to 7 are read below, so the padded list must hold at least eight entries.
            Convert2DDataList(data, out acquireList, out over4ch);
            
            // Slot k takes the kth acquiring setting as its main entry and the (k+4)th as its sub
            // entry; with six acquiring settings A to F, slot 1 shows A and E, slot 2 B and F,
            // slots 3 and 4 C and D with no sub entry, and over4ch is true.
            UpdateDataAcquisitionChannel(DataAcquisition1Ch, acquireList[0], acquireList[4], over4ch);
            UpdateDataAcquisitionChannel(DataAcquisition2Ch, acquireList[1], acquireList[5], over4ch);
            UpdateDataAcquisitionChannel(DataAcquisition3Ch, acquireList[2], acquireList[6], over4ch);
            UpdateDataAcquisitionChannel(DataAcquisition4Ch, acquireList[3], acquireList[7], over4ch);

            // More than four acquiring settings means sub entries are shown, so the caption
            // switches from the wavelength caption to the signal caption.
            string infoSignals = over4ch ? Properties.Resources.StatusUI_CaptionSignal : Properties.Resources.StatusUI_CaptionSignalWavelength;
            if (_caption2dSignals != infoSignals)
            {
                _caption2dSignals = infoSignals;
                NotifyPropertyChanged("Caption2dSignals");
            }

            // With nothing acquiring, the index parks at 0, which FormatChannel shows as a dash;
            // otherwise it moves on only if the new data no longer acquires at the current index.
            if (!HasAquireChannel(acquireList))
            {
                _currentChannel = 0;
                UpdateCurrentChannel(statusData);
            }
            else
            {
                // _currentChannel indexes the uncompacted list data, not acquireList.
                if (!data[_currentChannel].Acquire)
                {
                    // NextChannel searches the stored snapshot, so the new status is stored while
                    // it runs and the previous one is put back for the comparisons that follow.
                    var previousStatusData = _statusData;
                    _statusData = statusData;
                    NextChannel();
                    _statusData = previousStatusData;
                }
            }

        }

        /// <summary>
        /// acquireに通知が１つでも設定されているか
        /// Acquireあったらtrue,なかったらFalseを返す
        /// </summary>
        /// <param name="acquireList"></param>
        /// <returns></returns>
        private static bool HasAquireChannel(List<MethodWavelengthSetting2D> acquireList)
        {
            // Null padding entries are skipped, so a list holding only nulls counts as having no
            // acquiring channel.
            if (acquireList == null)
            {
                return false;
            }

            foreach (var v in acquireList)
            {
                if (v != null && v.Acquire)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// データ変換。有効な情報だけ並べ替え、無効チャンネルは、空データを詰めておく
        /// </summary>
        /// <param name="acquireList"></param>
        /// <param name="data"></param>
        private void Convert2DDataList(List<MethodWavelengthSetting2D> data, out List<MethodWavelengthSetting2D> acquireList, out bool over4Ch)
        {
            // Acquiring settings keep their original order; non-acquiring ones are dropped rather
            // than left in place.
            acquireList = new List<MethodWavelengthSetting2D>();
            over4Ch = false;
            foreach (var item in data)
            {
                if (item.Acquire)
                {
                    acquireList.Add(item);
                }
            }

            // Five or more acquiring settings set over4Ch; exactly four fit in the main entries
            // alone.
            if (4 < acquireList.Count)
            {
                over4Ch = true;
            }


            // No padding is added when the count already reaches Max2DChannel.
            for (int i = acquireList.Count; i < MethodData.Max2DChannel; i++)
            {
                acquireList.Add(null);
            }
        }


        /// <summary>
        /// PowerTileの情報を更新する処理
        /// </summary>
        /// <param name="data"></param>
        private void UpdateDataAcquisitionChannel(TileData2DAcquisition dataAcquisition, MethodWavelengthSetting2D data, MethodWavelengthSetting2D subData, bool over4ch)
        {
            // A null entry yields channel 0 and empty setting text, which marks the slot as
            // unused.
            int channel = 0;
            int subChannel = 0;
            string acquisitionSetting = "";
            if(data != null)
            {
                channel = data.ChannelNumber;
                acquisitionSetting = FormatAcquisitionSettings(data);
            }

            // Only the sub entry's channel number is used; its setting text is not shown.
            if (subData != null)
            {
                subChannel = subData.ChannelNumber;

            }
            dataAcquisition.UpdateAcquisitionSetting(channel, subChannel, acquisitionSetting, over4ch);
        }

        /// <summary>
        /// 次のチャンネルを表示するためのチャンネル調整処理
        /// </summary>
        public void NextChannel()
        {
            // Reads the stored snapshot rather than a passed one, so _statusData must be set when
            // this is called.
            var statusData = _statusData;

            var current = _currentChannel;
            var start = current;

            // Steps forward with wraparound until an acquiring channel is found or the walk
            // returns to the start; from index 1, with index 2 idle and index 3 acquiring, the
            // result is 3. If no other channel acquires, the index stays where it was.
            while (true)
            {
                current++;

                if (MethodData.Max2DChannel <= current)
                {
                    current = 0;
                }

                // 1周してきてしまった場合　= すべて設定なし
                if (start == current)
                {
                    break;
                }

                // 2. 設定ありのチャンネルが見つかったとき　=　その設定を表示する
                if (statusData.WavelengthSetting2DList[current].Acquire)
                {
                    break;
                }
            }

            _currentChannel = current;
            // Notifies the four current-channel properties even when the index did not move.
            UpdateCurrentChannel(statusData);
        }

        /// <summary>
        /// 前のチャンネルを表示するためのチャンネル調整処理
        /// </summary>
        public void PreviousChannel()
        {
            var statusData = _statusData;

            var current = _currentChannel;
            var start = current;

            // Mirrors NextChannel: steps backward, wrapping from 0 to Max2DChannel - 1, and stops
            // at the first acquiring channel or back at the start.
            while (true)
            {
                current--;

                if (current < 0)
                {
                    current = MethodData.Max2DChannel - 1;
                }

                // 1周してきてしまった場合　= すべて設定なし
                if (start == current)
                {
                    break;
                }

                // 2. 設定ありのチャンネルが見つかったとき　=　その設定を表示する
                if (statusData.WavelengthSetting2DList[current].Acquire)
                {
                    break;
                }
            }

            _currentChannel = current;
            UpdateCurrentChannel(statusData);
        }

        /// <summary>
        /// 現在の波長情報の更新処理
        /// </summary>
        /// <param name="statusData"></param>
        private void UpdateCurrentSignal(StatusData statusData)
        {
            // Returns early only when both the new and the stored snapshot lack a signal list.
            if (statusData == null || statusData.Signal2DList == null)
            {
                if (_statusData == null || _statusData.Signal2DList == null)
                {
                    return;
                }
            }

            // The range check uses the stored snapshot's list, since both the old and the new
            // lists are indexed at _currentChannel below.
            if (_currentChannel < 0 || _statusData.Signal2DList.Count <= _currentChannel)
            {
                _currentChannel = 0;
                UpdateCurrentChannel(statusData);
            }
            else
            {
                // A changed setting at the current index refreshes all current texts, the signal
                // included.
                if(CheckCurrentChannelSetting(_statusData.WavelengthSetting2DList[_currentChannel], statusData.WavelengthSetting2DList[_currentChannel]))
                {
                    UpdateCurrentChannel(statusData);
                }

                //波長
                if (_statusData.Signal2DList[_currentChannel] != statusData.Signal2DList[_currentChannel])
                {
                    // The signal is compared on its own because it can change while the setting
                    // stays the same.
                    _currentSignal = FormatSignal(statusData.Signal2DList[_currentChannel], statusData.WavelengthSetting2DList[_currentChannel].Acquire);
                    NotifyPropertyChanged("CurrentSignal");
                }
            }
        }

        private void UpdateCurrentChannel(StatusData statusData, bool isNotifyPropertyChanged = true)
        {
            // Without a signal list nothing is updated and no notification is raised.
            if (statusData == null || statusData.Signal2DList == null)
            {
                return;
            }

            // An index beyond the list is reset to 0 before the setting there is read.
            if (this._currentChannel < 0 || statusData.Signal2DList.Count <= this._currentChannel)
            {
                this._currentChannel = 0;
            }

            _currentAcqire = statusData.WavelengthSetting2DList[this._currentChannel].Acquire;
            if (!_currentAcqire)
            {
                _currentSignal = "";
                _currentAquisitionSetting = "";
                _currentAquisitionSettingDetail = "";
            }
            else
            {
                _currentSignal = FormatSignal(statusData.Signal2DList[this._currentChannel], statusData.WavelengthSetting2DList[this._currentChannel].Acquire);
                _currentAquisitionSetting = FormatAcquisitionSettings(statusData.WavelengthSetting2DList[this._currentChannel]);
                _currentAquisitionSettingDetail = FormatDetailAcquisitionSettings(statusData.WavelengthSetting2DList[this._currentChannel]);
            }

            // SetStatusData passes false on the first snapshot because it then notifies all
            // properties at once.
            if (isNotifyPropertyChanged)
            {
                NotifyPropertyChanged("CurrentChannel");
                NotifyPropertyChanged("CurrentSignal");
                NotifyPropertyChanged("CurrentAcquisitionSetting");
                NotifyPropertyChanged("CurrentAcquisitionSettingDetail");
            }

        }


        /// <summary>
        /// 2D波長一覧更新処理
        /// </summary>
        /// <param name="signal2dList"></param>
        private void Update2dSignal(List<double> signal2dList)
        {
            // Each slot looks its signals up by its own stored channel numbers, so when settings
            // change UpdateDataAcquisition must have set those numbers first.
            UpdateDataAcquisitionSignal(DataAcquisition1Ch, signal2dList);
            UpdateDataAcquisitionSignal(DataAcquisition2Ch, signal2dList);
            UpdateDataAcquisitionSignal(DataAcquisition3Ch, signal2dList);
            UpdateDataAcquisitionSignal(DataAcquisition4Ch, signal2dList);            
        }

        /// <summary>
        /// 個別の画面設定波長を更新処理
        /// </summary>
        /// <param name="dataAcquisition"></param>
        /// <param name="signal2dList"></param>
        private void UpdateDataAcquisitionSignal(TileData2DAcquisition dataAcquisition, List<double> signal2dList)
        {
            int channel = dataAcquisition.Channel;
            int subChannel = dataAcquisition.SubChannel;
            string signal = "";
            string subSignal = "";

            // Channel numbers are 1-based, with 0 meaning no entry, so channel 3 reads
            // signal2dList[2].
            if (channel != 0)
            {
                signal = FormatSignal(signal2dList[channel - 1], true);
            }

            if (subChannel != 0)
            {
                subSignal = FormatSignal(signal2dList[subChannel - 1], true);
            }

            dataAcquisition.UpdateSignal(signal, subSignal);
        }

        /// <summary>
        /// 2つ以上の設定あるか
        /// </summary>
        /// <param name="statusData"></param>
        /// <returns></returns>
        private bool IsMultiAcquire(StatusData statusData)
        {
            if (statusData == null || statusData.WavelengthSetting2DList == null)
            {
                return false;
            }
            // Returns as soon as a second acquiring setting is seen; a single one, or none, gives
            // false.
            bool isFirst = true;
            foreach (var item in statusData.WavelengthSetting2DList)
            {
                if(item.Acquire)
                {
                    if(isFirst)
                    {
                        isFirst = false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            //有効な設定が2つ以上見つからなかったら
            return false;
        }

        /// <summary>
        /// 波長設定に差変化があるか
        /// 差分があったらtrueで返す
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        private bool IsChangeDataAcquisition2D(List<MethodWavelengthSetting2D> target)
        {
            bool diff = false;
            // Walks the stored list's length, so target must be at least as long; stops at the
            // first difference.
            for (int i = 0; i < _statusData.WavelengthSetting2DList.Count; i++)
            {
                if (!MethodWavelengthSetting2D.AreEqual(_statusData.WavelengthSetting2DList[i], target[i]))
                {
                    diff = true;
                    break;
                }
            }
            return diff;
        }

        private static bool CheckCurrentChannelSetting(MethodWavelengthSetting2D previous, MethodWavelengthSetting2D current)
        {
            return !MethodWavelengthSetting2D.AreEqual(previous, current);
        }

        private static bool IsRunning(StatusData statusData)
        {
            if (statusData == null)
            {
                return false;
            }

            // Only eRIdle counts as not running, and a null snapshot counts as idle too.
            if (statusData.RunState == EDeviceRunStates.eRIdle)
            {
                return false;

            }
            else
            {
                return true;
            }

        }

        private static string FormatCellTemperatureActual(double temperature)
        {
            // A negative reading shows N/A; otherwise one decimal is shown, so 25.44 becomes 25.4.
            if (temperature < 0)
            {
                return NA;
            }

            return temperature.ToString("F1");
        }

        private static string FormatCellTemperature(double temperature)
        {
            if (temperature < 0)
            {
                return NA;
            }

            // F0 gives a whole number, so 40.0 shows 40; negative readings were already turned
            // into N/A.
            return temperature.ToString("F0");
        }

        /// <summary>
        /// The bands below apply to the rounded value. NaN, infinity or values beyond the decimal
        /// range show OVER.
        /// </summary>
        private string FormatSignal(double signal, bool acquire)
        {
            // A channel that is not acquiring shows nothing, whatever its value.
            if (!acquire)
            {
                return "";
            }

            if (double.IsNaN(signal) || signal <= (double)Decimal.MinValue || signal >= (double)Decimal.MaxValue)
            {
                return OverText;
            }

            //小数点第２位で四捨五入（小数点第１位で表示）
            var roundSignal = Decimal.Round((Decimal)signal, 1);

            // Below -4000.0 the result is OVER; from -4000.0 up to -1000.0 no decimals are shown,
            // so -1234.6 shows -1235.
            if (roundSignal < -4000.0M)
            {
                return OverText;
            }

            if (roundSignal < -999.9M)
            {
                return roundSignal.ToString("F0");
            }

            // From -999.9 up to 4000.0 one decimal is shown, as in 230.9; anything above 4000.0
            // falls through to OVER.
            if (roundSignal <= 999.9M)
            {
                return roundSignal.ToString("F1");
            }

            if (roundSignal <= 4000.0M)
            {
                return roundSignal.ToString("F1");
            }

            return OverText;
        }

        private string FormatAcquisitionSettings(MethodWavelengthSetting2D setting)
        {
            // The boolean picks between the two texts; true is used for the detail property.
            return setting.GetAcquisitionSettingTextForStatusUI(false);
        }

        private string FormatDetailAcquisitionSettings(MethodWavelengthSetting2D setting)
        {
            return setting.GetAcquisitionSettingTextForStatusUI(true);
        }

        private string FormatChannel(int channel)
        {
            // Shows the index plus one in Properties.Resources.ChannelFormat, so index 2 shows 3. The dash
            // appears with no stored status, or when index 0 is not acquiring, which is where the
            // index is parked when nothing acquires.
            if (_statusData == null)
            {
                return string.Format(Properties.Resources.ChannelFormat, ChannelNone);
            }
            else
            {
                if (channel == 0 && !_statusData.WavelengthSetting2DList[channel].Acquire)
                {
                    return string.Format(Properties.Resources.ChannelFormat, ChannelNone);
                }
                else
                {
                    return string.Format(Properties.Resources.ChannelFormat, channel + 1);
                }
            }
        }

        /// <summary>
        /// Checks run in priority order (offline, then error, then system check, then run
        /// readiness) and the first match decides; being static, it needs only the snapshot.
        /// </summary>
        public static EnumPdaStatus GetPdaStatus(StatusData statusData)
        {
            // dataのnullチェック

            if (statusData == null)
            {
                return EnumPdaStatus.Offline;
            }

            //接続情報がつながっていない場合、未接続表示
            if (statusData.ConnectionState != EDeviceConnectionStates.eOnline)
            {
                return EnumPdaStatus.Offline;
            }

            //エラーフラグが立っていたらError情報を元にステータスの取得 
            if (statusData.ErrorState == EDeviceErrorStates.eError)
            {
                return GetPdaErrorStatus(statusData);
            }

            //システムチェック実行中ならShcecking返す
            if (statusData.SystemCheckRunState == EnumSystemCheckState.Running || statusData.SystemCheckRunState == EnumSystemCheckState.Running)
            {
                return EnumPdaStatus.PerformingSystemCheck;

            }

            // When ready, idle-like run states and any state not matched below give Standby if a
            // run has been started and Ready otherwise; prerun gives Measuring, and an
            // ActionStatus of RunWait gives Running.
            if (statusData.SystemIsReadyForRun)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Debug, String.Format("PDA Status.RunState = {0}", statusData.RunState));
                DriverLogger.LogMessage(DriverLogger.LogLevel.Debug, String.Format("PDA Status.ActionStatus = {0}", statusData.ActionStatus));
                DriverLogger.LogMessage(DriverLogger.LogLevel.Debug, String.Format("PDA Status.AnalysisStatus = {0}", statusData.AnalysisStatus));

                //止まっていたら
                if (statusData.RunState == EDeviceRunStates.eRIdle
                    || statusData.RunState == EDeviceRunStates.eRPostrun
                    || statusData.RunState == EDeviceRunStates.eRStandby
                    || statusData.RunState == EDeviceRunStates.eUnknown)
                {
                    if (statusData.RunHasBeenStarted)
                    {
                        return EnumPdaStatus.Standby;
                    }
                    else
                    {
                        return EnumPdaStatus.Ready;
                    }
                }
                else if (statusData.RunState == EDeviceRunStates.eRPrerun)
                {
                    return EnumPdaStatus.Measuring;
                }
                else if (statusData.ActionStatus == Convert.ToInt32(EanalysisStatus.RunWait))
                {
                    //ActionStatusで状況判断
                    return EnumPdaStatus.Running;
                }

                if (statusData.RunHasBeenStarted)
                {
                    return EnumPdaStatus.Standby;
                }
                else
                {
                    return EnumPdaStatus.Ready;
                }
            }
            else
            {
                //Run受け付けないとき
                if ((statusData.LightStatus & (int)LAMPON.Bit1) == (int)LAMPON.Bit1)
                {
                    return EnumPdaStatus.TurnOnOffLamp;
                }
                else
                {
                    return EnumPdaStatus.Standby;
                }
            }
        }

        private static EnumPdaStatus GetPdaErrorStatus(StatusData statusData)
        {
            // 一旦CbmErrorを生で判定する　装置ERROR等Agilentに作ってない項目について判定する必要あり
            // ERRORの方法が複数あるので　優先順位順位の大きいものから判定する
            if (IsFatalError(statusData.ErrorDetail.ErrorCode))
            {
                return EnumPdaStatus.Error;
            }

            // Caution flags are tested in a fixed order, so with several set the first one wins;
            // Leak together with NotConnectFlowCell gives Error, not NotConnectCell.
            EnumPdaCautionStatus CautionStatus = (EnumPdaCautionStatus)statusData.CautionStatus;

            if ((CautionStatus & EnumPdaCautionStatus.OverHeat) == EnumPdaCautionStatus.OverHeat)
            {
                return EnumPdaStatus.Error;
            }

            if ((CautionStatus & EnumPdaCautionStatus.NotAdjustExposureTime) == EnumPdaCautionStatus.NotAdjustExposureTime)
            {
                return EnumPdaStatus.NotAdjustExposureTime;
            }

            if ((CautionStatus & EnumPdaCautionStatus.Leak) == EnumPdaCautionStatus.Leak)
            {
                return EnumPdaStatus.Error;
            }

            if ((CautionStatus & EnumPdaCautionStatus.NotCaribrateWavelength) == EnumPdaCautionStatus.NotCaribrateWavelength)
            {
                return EnumPdaStatus.NotCalibrateWavelength;
            }

            if ((CautionStatus & EnumPdaCautionStatus.NotConnectFlowCell) == EnumPdaCautionStatus.NotConnectFlowCell)
            {
                return EnumPdaStatus.NotConnectCell;
            }

            // With no fatal code and no recognised caution flag, the result comes from the error
            // level.
            return GetPdaErrorLevelStatus(statusData);
        }

        /// <summary>
        /// PDAErrorの重度判定（Warningか、Errorか判定する処理）
        /// </summary>
        private static EnumPdaStatus GetPdaErrorLevelStatus(StatusData statusData)
        {
            // CbmError.GetErrorType extracts the level from the code, the same way IsFatalError
            // does.
            Int32 errorType = CbmError.GetErrorType(statusData.ErrorDetail.ErrorCode);

            // This value is kept when errorType is not a defined ErrorType member.
            ErrorDetailData.ErrorType targetErrorType = (ErrorDetailData.ErrorType)(-2);

            if (Enum.IsDefined(typeof(ErrorDetailData.ErrorType), errorType))
            {
                //機器が返すエラー情報より　種類判定
                targetErrorType = (ErrorDetailData.ErrorType)errorType;
            }

            EnumPdaStatus targetStatus = EnumPdaStatus.Error;

            if (targetErrorType == ErrorDetailData.ErrorType.Error)
            {
                targetStatus = EnumPdaStatus.Error;
            }
            else if (targetErrorType == ErrorDetailData.ErrorType.Warning)
            {
                targetStatus = EnumPdaStatus.Error;
            }
            else
            {
                //エラーじゃないのにエラーフラグ立っているなど、フラグの設定状況がおかしい場合
                string msg = string.Format("IsError is true. But Error code({0}) in ErrorDetail is not Error.", statusData.ErrorDetail.ErrorCode);
                // A level other than Error or Warning is only logged; targetStatus keeps its
                // initial Error.
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, msg);
            }

            return targetStatus;
        }

        /// <summary>
        /// エラーコード・エラー判定（Warningか、Errorか判定する処理）
        /// </summary>
        /// <returns></returns>
        private static Boolean IsFatalError(Int32 errorCode)
        {
            //エラーコードのbit32,bit31にエラーレベルを持っているため、それを取り出す処理
            int errorType = CbmError.GetErrorType(errorCode);

            //エラーレベルの列挙子に定義されていない場合の初期値
            ErrorDetailData.ErrorType type = (ErrorDetailData.ErrorType)(-2);

            //エラーレベルの列挙子が定義された場合型変換
            if (Enum.IsDefined(typeof(ErrorDetailData.ErrorType), errorType))
            {
                type = (ErrorDetailData.ErrorType)errorType;
            }

            //エラーレベルがFatalErrorかチェック
            if (type == ErrorDetailData.ErrorType.Error)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        //エラーコード更新処理
        public int UpdateErrorCode(StatusData statusData, EnumPdaStatus pdaStatus)
        {
            // Only error-like statuses carry a code; every other status returns 0, as does a
            // missing ErrorDetail.
            if (pdaStatus != EnumPdaStatus.Error
                && pdaStatus != EnumPdaStatus.Error
                && pdaStatus != EnumPdaStatus.NotConnectCell
                && pdaStatus != EnumPdaStatus.NotAdjustExposureTime
                && pdaStatus != EnumPdaStatus.Error
                && pdaStatus != EnumPdaStatus.NotCalibrateWavelength)
            {
                return 0;
            }

            if (statusData.ErrorDetail == null)
            {
                return 0;
            }

            return statusData.ErrorDetail.ErrorCode;
        }

    }
}
