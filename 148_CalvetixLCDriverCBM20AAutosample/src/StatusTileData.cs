/*
 * Turns the autosampler's XML configuration and status messages into bindable tile properties that
 * raise change notifications. SetConfigSettings parses the configuration and sets the model name,
 * sampler type, injection type and rack-changer presence; the sampler type decides, through
 * IsMPModel, which cooler and rack fields later statuses fill. SetDeviceStatus parses each status
 * and forwards its Status word, then routes it: a status that is not online clears the tile, the
 * first online status after a clear fills every field, and later ones copy only the fields that
 * differ from the previously stored status. Control right, value availability and key lock combine
 * into CanDirectControl, which also gates CanPurge and CanRinse.
 */
using System;
using Calvetix.LCDriver.CBM20A.Autosampler.Properties;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI.UIData;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// Autosamplerのタイル表示用データクラス。
    /// </summary>
    internal class StatusTileData : StatusTileDataBase
    {
        /// <summary>
        /// コンフィグデータの格納
        /// </summary>
        private ConfigData _configData;

        /// <summary>
        /// 最終ステータスデータ
        /// </summary>
        private StatusData _statusData;


        /// <summary>
        /// モデル名。
        /// </summary>
        private string _modelName;

        /// <summary>
        /// インジェクションタイプ。
        /// </summary>
        private string _injectionType;

        /// <summary>
        /// ラックチェンジャが使用されるかどうか。
        /// </summary>
        private bool _isRackChangerInstalled;

        /// <summary>
        /// 制御権までもっているか。
        /// </summary>
        private bool _hasControl;

        /// <summary>
        /// ステータス値を有効とみなすかどうか。
        /// </summary>
        private bool _valueAvailable;

        /// <summary>
        /// キーロック状態。
        /// </summary>
        private bool _keyLock;

        /// <summary>
        /// 現状、Purgeコマンドが実行可能か。
        /// </summary>
        private bool _canPurge;

        /// <summary>
        /// 現状、Rinseコマンドが実行可能か。
        /// </summary>
        private bool _canRinse;

        /// <summary>
        /// サンプラーの型
        /// </summary>
        private EnumSamplerType _samplerType;

        /// <summary>
        /// MPシリーズか。
        /// </summary>
        private bool _isMPModel;

        /// <summary>
        /// バイアル位置。
        /// </summary>
        private string _vial;

        /// <summary>
        /// 現在の中心位置を基準とした、サンプル液の最後尾の位置。
        /// サンプル未吸入(=0μL）時は0。[uL]
        /// </summary>
        private double _volume;

        /// <summary>
        /// 最大量。[uL]
        /// </summary>
        private double _maxVolume;


        /// <summary>
        /// クーラーがONかどうか。
        /// </summary>
        private bool _coolerOn;

        /// <summary>
        /// ラックLの温調がONかどうか。
        /// </summary>
        private bool _rackL_CoolerOn;

        /// <summary>
        /// ラックMの温調がONかどうか。
        /// </summary>
        private bool _rackM_CoolerOn;

        /// <summary>
        /// ラックRの温調がONかどうか。
        /// </summary>
        private bool _rackR_CoolerOn;

        /// <summary>
        /// クーラの現在温度。[degC]
        /// </summary>
        private double _coolerTemperatureActual;

        /// <summary>
        /// クーラの指定温度。[degC]
        /// </summary>
        private double _coolerTemperature;

        /// <summary>
        /// ラックLの指定温度。[degC]
        /// </summary>
        private double _rackL_CoolerTemperature;

        /// <summary>
        /// ラックMの指定温度。[degC]
        /// </summary>
        private double _rackM_CoolerTemperature;

        /// <summary>
        /// ラックRの指定温度。[degC]
        /// </summary>
        private double _rackR_CoolerTemperature;

        /// <summary>
        /// チェンジャの温度。[degC]
        /// </summary>
        private double _changerTemperature;

        /// <summary>
        /// モデル名。
        /// </summary>
        public string ModelName
        {
            get { return _modelName; }
            set
            {
                // The setter returns before assigning when the value is unchanged, so a
                // notification is raised only on a real change; every setter in this class follows
                // the same pattern.
                if (_modelName == value) { return; }

                _modelName = value;
                this.NotifyPropertyChanged("ModelName");
            }
        }

        /// <summary>
        /// インジェクションタイプ。
        /// </summary>
        public string InjectionType
        {
            get { return _injectionType; }
            set
            {
                if (_injectionType == value) { return; }

                _injectionType = value;
                this.NotifyPropertyChanged("InjectionType");
            }
        }

        /// <summary>
        /// ラックチェンジャが装着されているかどうか。
        /// </summary>
        public bool IsRackChangerInstalled
        {
            get { return _isRackChangerInstalled; }
            set
            {
                if (_isRackChangerInstalled == value) { return; }

                _isRackChangerInstalled = value;
                this.NotifyPropertyChanged("IsRackChangerInstalled");
            }
        }

        /// <summary>
        /// オフラインステータスかどうか。
        /// </summary>
        public bool IsOfflineStatus { get; private set; } = true;

        /// <summary>
        /// 制御権を有しているか。
        /// </summary>
        private bool HasControl
        {
            // HasControl raises no notification under its own name; instead it raises the three
            // computed properties whose getters read _hasControl, because those have no backing
            // field of their own to notify from.
            get { return _hasControl; }
            set
            {
                if (_hasControl == value) { return; }

                _hasControl = value;
                this.NotifyPropertyChanged("CanDirectControl");
                this.NotifyPropertyChanged("CanPurge");
                this.NotifyPropertyChanged("CanRinse");
            }
        }

        /// <summary>
        /// ステータス値を有効とみなすかどうか。
        /// </summary>
        private bool ValueAvailable
        {
            // Write-only: _valueAvailable is read only inside CanDirectControl, so a change raises
            // that property alone; CanPurge and CanRinse, which read CanDirectControl, are not
            // raised from here.
            set
            {
                if (_valueAvailable == value) { return; }

                _valueAvailable = value;
                this.NotifyPropertyChanged("CanDirectControl");
            }
        }

        /// <summary>
        /// KeyLock状態。
        /// </summary>
        private bool KeyLock
        {
            // Also write-only and raises only CanDirectControl, which is why UpdateStatusData
            // raises CanPurge and CanRinse itself after a key lock change.
            set
            {
                if (_keyLock == value) { return; }

                _keyLock = value;
                this.NotifyPropertyChanged("CanDirectControl");
            }
        }

        /// <summary>
        /// ダイレクトコントロール可能か。
        /// </summary>
        public bool CanDirectControl
        {
            get
            {
                // All three inputs must hold: control right, an online status received since the
                // last reset, and no key lock. Example: with control and valid values but KeyLock
                // true, the result is false.
                return _hasControl && _valueAvailable && !_keyLock;
            }
        }

        /// <summary>
        /// Purgeコマンド実行可能か。
        /// </summary>
        public bool CanPurge
        {
            // The getter combines the stored status flag with CanDirectControl, while the setter
            // compares and stores only _canPurge; after setting true, the getter still returns
            // false until CanDirectControl is also true.
            get { return this.CanDirectControl && _canPurge; }
            set
            {
                if (_canPurge == value) { return; }

                _canPurge = value;
                this.NotifyPropertyChanged("CanPurge");
            }
        }

        /// <summary>
        /// Rinseコマンド実行可能か。
        /// </summary>
        public bool CanRinse
        {
            // Same split as CanPurge: the setter tracks only the status-derived flag and the
            // getter adds the CanDirectControl gate.
            get { return this.CanDirectControl && _canRinse; }
            set
            {
                if (_canRinse == value) { return; }

                _canRinse = value;
                this.NotifyPropertyChanged("CanRinse");
            }
        }

        /// <summary>
        /// サンプラの型
        /// </summary>
        public EnumSamplerType SamplerType
        {
            get { return _samplerType; }
            set
            {
                if (_samplerType == value) { return; }

                _samplerType = value;
                this.NotifyPropertyChanged("SamplerType");
                // Changing the sampler type recomputes IsMPModel, which the status handlers use to
                // choose between the per-rack cooler fields and the single cooler, rack code and
                // changer fields.
                this.IsMPModel = CheckSamplerModel_IsMP(_samplerType);
            }
        }

        /// <summary>
        /// MPシリーズか。
        /// </summary>
        public bool IsMPModel
        {
            get { return _isMPModel; }
            set
            {
                // IsMPModel can also be set directly, but a value set that way is replaced the
                // next time SamplerType changes.
                if (_isMPModel == value) { return; }

                _isMPModel = value;
                this.NotifyPropertyChanged("IsMPModel");
            }
        }


        /// <summary>
        /// バイアル位置。
        /// </summary>
        public string Vial
        {
            get { return _vial; }
            set
            {
                // String equality compares contents, so the same vial text received again raises
                // nothing.
                if (_vial == value) { return; }

                _vial = value;
                this.NotifyPropertyChanged("Vial");
            }
        }

        /// <summary>
        /// 現在の中心位置を基準とした、サンプル液の最後尾の位置。
        /// サンプル未吸入(=0μL）時は0。[uL]
        /// </summary>
        public double Volume
        {
            get { return _volume; }
            set
            {
                // Doubles are compared with a tolerance: a value within LC_Constant.DoubleEpsilon
                // of the stored one is dropped without assignment or notification, which is why
                // the status handlers raise the notification again explicitly where they want it
                // sent in any case.
                if (Math.Abs(_volume - value) < LC_Constant.DoubleEpsilon) { return; }

                _volume = value;
                this.NotifyPropertyChanged("Volume");
            }
        }

        /// <summary>
        /// 最大量。[μL]
        /// </summary>
        public double MaxVolume
        {
            get { return _maxVolume; }
            set
            {
                if (Math.Abs(_maxVolume - value) < LC_Constant.DoubleEpsilon) { return; }

                _maxVolume = value;
                this.NotifyPropertyChanged("MaxVolume");
            }
        }

        /// <summary>
        /// クーラーがONかどうか。
        /// </summary>
        public bool CoolerOn
        {
            get { return _coolerOn; }
            set
            {
                if (_coolerOn == value) { return; }

                _coolerOn = value;
                this.NotifyPropertyChanged("CoolerOn");
                // CoolerOn also raises CoolerTemperature, so bindings on the set temperature
                // refresh whenever the on state flips, even if the temperature value itself did
                // not change.
                this.NotifyPropertyChanged("CoolerTemperature");
            }
        }

        /// <summary>
        /// ラックLの温調がON/OFFか
        /// </summary>
        public bool RackL_CoolerOn
        {
            get { return _rackL_CoolerOn; }
            set
            {
                if (_rackL_CoolerOn == value) { return; }

                _rackL_CoolerOn = value;
                this.NotifyPropertyChanged("RackL_CoolerOn");
            }
        }

        /// <summary>
        /// ラックMの温調がON/OFFか
        /// </summary>
        public bool RackM_CoolerOn
        {
            get { return _rackM_CoolerOn; }
            set
            {
                if (_rackM_CoolerOn == value) { return; }

                _rackM_CoolerOn = value;
                this.NotifyPropertyChanged("RackM_CoolerOn");
            }
        }

        /// <summary>
        /// ラックRの温調がON/OFFか
        /// </summary>
        public bool RackR_CoolerOn
        {
            get { return _rackR_CoolerOn; }
            set
            {
                if (_rackR_CoolerOn == value) { return; }

                _rackR_CoolerOn = value;
                this.NotifyPropertyChanged("RackR_CoolerOn");
            }
        }

        /// <summary>
        /// クーラの現在温度。[degC]
        /// </summary>
        public double CoolerTemperatureActual
        {
            get { return _coolerTemperatureActual; }
            set
            {
                // Only the non-MP status path writes the actual cooler temperature; for MP models
                // it stays at its start or reset value of 0.
                if (Math.Abs(_coolerTemperatureActual - value) < LC_Constant.DoubleEpsilon) { return; }

                _coolerTemperatureActual = value;
                this.NotifyPropertyChanged("CoolerTemperatureActual");
            }
        }

        /// <summary>
        /// クーラの指定温度。[degC]
        /// </summary>
        public double CoolerTemperature
        {
            get { return _coolerTemperature; }
            set
            {
                if (Math.Abs(_coolerTemperature - value) < LC_Constant.DoubleEpsilon) { return; }

                _coolerTemperature = value;
                this.NotifyPropertyChanged("CoolerTemperature");
            }
        }

        /// <summary>
        /// ラックLの指定温度。[degC]
        /// </summary>
        public double RackL_CoolerTemperature
        {
            get { return _rackL_CoolerTemperature; }
            set
            {
                if (Math.Abs(_rackL_CoolerTemperature - value) < LC_Constant.DoubleEpsilon) { return; }

                _rackL_CoolerTemperature = value;
                this.NotifyPropertyChanged("RackL_CoolerTemperature");
            }
        }

        /// <summary>
        /// ラックMの指定温度。[degC]
        /// </summary>
        public double RackM_CoolerTemperature
        {
            get { return _rackM_CoolerTemperature; }
            set
            {
                if (Math.Abs(_rackM_CoolerTemperature - value) < LC_Constant.DoubleEpsilon) { return; }

                _rackM_CoolerTemperature = value;
                this.NotifyPropertyChanged("RackM_CoolerTemperature");
            }
        }

        /// <summary>
        /// ラックRの指定温度。[degC]
        /// </summary>
        public double RackR_CoolerTemperature
        {
            get { return _rackR_CoolerTemperature; }
            set
            {
                if (Math.Abs(_rackR_CoolerTemperature - value) < LC_Constant.DoubleEpsilon) { return; }

                _rackR_CoolerTemperature = value;
                this.NotifyPropertyChanged("RackR_CoolerTemperature");
            }
        }

        /// <summary>
        /// チェンジャの温度。[degC]
        /// </summary>
        public double ChangerTemperature
        {
            get { return _changerTemperature; }
            set
            {
                // Written only for non-MP models with a rack changer configured; otherwise it
                // keeps 0 from start or reset.
                if (Math.Abs(_changerTemperature - value) < LC_Constant.DoubleEpsilon) { return; }

                _changerTemperature = value;
                this.NotifyPropertyChanged("ChangerTemperature");
            }
        }

        /// <summary>
        /// ラックコード
        /// </summary>
        public int RackCode
        {
            get { return _rackCode; }
            set
            {
                // Rack and stack code fields start at -1 and OfflineStatusData sets them back to
                // -1, so -1 is the value both before any online status and after going offline.
                if (_rackCode == value) { return; }

                _rackCode = value;
                this.NotifyPropertyChanged("RackCode");
            }
        }

        /// <summary>
        /// ラックLコード
        /// </summary>
        public int RackL_Code
        {
            get { return _rackL_Code; }
            set
            {
                if (_rackL_Code == value) { return; }

                _rackL_Code = value;
                this.NotifyPropertyChanged("RackL_Code");
            }
        }

        /// <summary>
        /// ラックMコード
        /// </summary>
        public int RackM_Code
        {
            get { return _rackM_Code; }
            set
            {
                if (_rackM_Code == value) { return; }

                _rackM_Code = value;
                this.NotifyPropertyChanged("RackM_Code");
            }
        }

        /// <summary>
        /// ラックRコード
        /// </summary>
        public int RackR_Code
        {
            get { return _rackR_Code; }
            set
            {
                if (_rackR_Code == value) { return; }

                _rackR_Code = value;
                this.NotifyPropertyChanged("RackR_Code");
            }
        }

        /// <summary>
        /// スタックAコード
        /// </summary>
        public int StackA_Code
        {
            get { return _stackA_Code; }
            set
            {
                if (_stackA_Code == value) { return; }

                _stackA_Code = value;
                // The stack code setters pass nameof, so renaming a property keeps the notified
                // name in step; the other setters pass string literals that have to be edited by
                // hand.
                this.NotifyPropertyChanged(nameof(this.StackA_Code));
            }
        }

        /// <summary>
        /// スタックBコード
        /// </summary>
        public int StackB_Code
        {
            get { return _stackB_Code; }
            set
            {
                if (_stackB_Code == value) { return; }

                _stackB_Code = value;
                this.NotifyPropertyChanged(nameof(this.StackB_Code));
            }
        }

        /// <summary>
        /// スタックCコード
        /// </summary>
        public int StackC_Code
        {
            get { return _stackC_Code; }
            set
            {
                if (_stackC_Code == value) { return; }

                _stackC_Code = value;
                this.NotifyPropertyChanged(nameof(this.StackC_Code));
            }
        }

        /// <summary>
        /// スタックDコード
        /// </summary>
        public int StackD_Code
        {
            get { return _stackD_Code; }
            set
            {
                if (_stackD_Code == value) { return; }

                _stackD_Code = value;
                this.NotifyPropertyChanged(nameof(this.StackD_Code));
            }
        }

        /// <summary>
        /// ラックコード
        /// </summary>
        private int _rackCode = -1;

        /// <summary>
        /// ラックLコード
        /// </summary>
        private int _rackL_Code = -1;

        /// <summary>
        /// ラックMコード
        /// </summary>
        private int _rackM_Code = -1;

        /// <summary>
        /// ラックRコード
        /// </summary>
        private int _rackR_Code = -1;

        /// <summary>
        /// スタックAコード
        /// </summary>
        private int _stackA_Code = -1;

        /// <summary>
        /// スタックBコード
        /// </summary>
        private int _stackB_Code = -1;

        /// <summary>
        /// スタックCコード
        /// </summary>
        private int _stackC_Code = -1;

        /// <summary>
        /// スタックDコード
        /// </summary>
        private int _stackD_Code = -1;

        #region StatusTileDataBase メンバ

        public override void SetConfigSettings(string xmlConfigSettings)
        {
            // A string that fails to parse is ignored, leaving the current configuration and
            // properties untouched.
            if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out object obj))
            {
                return;
            }

            // The as cast yields null if the parsed object is not a ConfigData, and SetConfigData
            // returns at once on null.
            var configData = obj as ConfigData;
            this.SetConfigData(configData);
        }

        public override void SetDeviceStatus(string xmlStatus)
        {
            // A status string that fails to parse is ignored; no Status word is forwarded and no
            // property changes.
            if (!XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out object obj))
            {
                return;
            }

            var statusData = obj as StatusData;
            // The Status word goes to the base class before any property is updated, and it is
            // forwarded even when the connection is not online.
            this.FireStatusSILChanged(statusData.Status);

            // HasControl is taken from HasRequestResponse on every parsed status; for the second
            // and later online statuses UpdateStatusData then overwrites it with
            // base.UpdateControlRight().
            this.HasControl = this.HasRequestResponse;
            this.SetStatusData(statusData);
        }

        public override string GetTabLabel(bool isMulti)
        {
            // The label is the same whether isMulti is true or false.
            return ComponentName.SAMPLER;
        }

        #endregion


        /// <summary>
        /// コンフィグデータの通知を受けて現在のデータに反映をかける
        /// </summary>
        /// <param name="configData">コンフィグデータ</param>
        private void SetConfigData(ConfigData configData)
        {
            // A null configuration leaves the earlier configuration and all properties as they
            // were.
            if (configData == null) { return; }

            _configData = configData;

            // モデル名
            this.ModelName = _configData.ModelShortName;
            
            // Until a configuration with SIL30ACMP has been applied, IsMPModel is false and every
            // status goes through the non-MP branches.
            this.SamplerType = _configData.Model;

            // インジェクションタイプ
            this.InjectionType = GetInjectionTypeText(_configData.InjectionType);

            // チェンジャ装着の有無
            this.IsRackChangerInstalled = _configData.UseRackChanger;
        }

        /// <summary>
        /// 受け取ったステータス値を保持し、内部データへ反映する。
        /// </summary>
        /// <param name="statusData"></param>
        private void SetStatusData(StatusData statusData)
        {
            // 運転状態でなければ
            if (statusData.ConnectionState != Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline)
            {
                // Statusの設定はすべてオフラインデータ扱い
                this.OfflineStatusData();
                // Any connection state other than eOnline counts as offline; OfflineStatusData
                // resets only when a status is stored, so repeated offline statuses change
                // nothing.
                return;
            }

            // _statusData is null both before the first online status and after each offline
            // reset, so every reconnection goes through this full initialisation rather than the
            // diff in UpdateStatusData.
            if (_statusData == null)
            {
                // 一回目

                // UI初期化
                _statusData = statusData;
                this.IsOfflineStatus = false;
                // Setting ValueAvailable supplies one of the three CanDirectControl inputs;
                // HasControl was already set by SetDeviceStatus before this method ran.
                this.ValueAvailable = true;

                this.KeyLock = statusData.KeyLock;

                // Both flags come from the CBM and SIL status words through GetCanRinse and
                // GetCanPurge; their getters still require CanDirectControl.
                this.CanRinse = GetCanRinse(statusData.CbmStatus1, statusData.Status);
                this.CanPurge = GetCanPurge(statusData.CbmStatus1, statusData.Status);

                this.Vial = statusData.Vial;

                this.Volume = statusData.Volume;
                // The extra notification is sent because the setter skips a value equal within
                // tolerance to the stored one, such as 0 after a reset, so the first online status
                // always refreshes the volume bindings.
                NotifyPropertyChanged(nameof(this.Volume));

                this.MaxVolume = statusData.MaximumInjectionVolume;
                NotifyPropertyChanged(nameof(this.MaxVolume));

                // MP models report three racks, each with its own temperature control flag, set
                // temperature and rack code; for them the single cooler flag, actual temperature,
                // rack code and changer fields are left untouched.
                if (IsMPModel)
                {
                    this.RackL_CoolerOn = statusData.RackL_UseTemperatureControl;
                    this.RackM_CoolerOn = statusData.RackM_UseTemperatureControl;
                    this.RackR_CoolerOn = statusData.RackR_UseTemperatureControl;

                    this.RackL_CoolerTemperature = statusData.RackL_Temperature;
                    NotifyPropertyChanged(nameof(this.RackL_CoolerTemperature));

                    this.RackM_CoolerTemperature = statusData.RackM_Temperature;
                    NotifyPropertyChanged(nameof(this.RackM_CoolerTemperature));

                    this.RackR_CoolerTemperature = statusData.RackR_Temperature;
                    NotifyPropertyChanged(nameof(this.RackR_CoolerTemperature));

                    this.RackL_Code = statusData.RackL_Code;
                    this.RackM_Code = statusData.RackM_Code;
                    this.RackR_Code = statusData.RackR_Code;
                }
                else
                {
                    this.CoolerOn = statusData.CoolerTemperature_IsUsed;

                    this.CoolerTemperatureActual = statusData.CoolerTemperature_Actual;
                    NotifyPropertyChanged(nameof(this.CoolerTemperatureActual));

                    // The raw rack code passes through GetRackCode, where bit 1 of RackInf decides
                    // between the reported code and 252.
                    this.RackCode = GetRackCode(statusData.RackCode, statusData.RackInf);

                    // Changer temperature and stack codes are read only when the configuration
                    // reports a rack changer; otherwise they keep 0 and -1 from start or reset.
                    if (this.IsRackChangerInstalled)
                    {
                        this.ChangerTemperature = statusData.ChangerTemperature;
                        NotifyPropertyChanged(nameof(this.ChangerTemperature));

                        this.StackA_Code = statusData.StackA_Code;
                        this.StackB_Code = statusData.StackB_Code;
                        this.StackC_Code = statusData.StackC_Code;
                        this.StackD_Code = statusData.StackD_Code;
                    }
                }

                // The set temperature is applied for both model kinds here, whereas in
                // UpdateStatusData the non-MP branch follows it only while the cooler is in use or
                // its use flag flips.
                this.CoolerTemperature = statusData.CoolerTemperature;
                NotifyPropertyChanged(nameof(this.CoolerTemperature));
            }
            else
            {
                // Only IsOfflineStatus is set directly on this path; every other property comes
                // from the diff against the stored previous status.
                this.IsOfflineStatus = false;

                //２回目以降
                this.UpdateStatusData(statusData);
            }
        }

        /// <summary>
        /// オフラインステータスのデータに変換する。
        /// </summary>
        private void OfflineStatusData()
        {
            // 何も情報を持っていないなら何もしない。
            if (_statusData == null) { return; }

            // Clearing the stored status sends the next online status through the first-status
            // initialisation in SetStatusData.
            _statusData = null;
            this.IsOfflineStatus = true;

            // With ValueAvailable false, CanDirectControl reads false, and CanPurge and CanRinse
            // read false as well while offline.
            this.ValueAvailable = false;

            this.KeyLock = false;

            this.CanPurge = false;
            this.CanRinse = false;

            this.Vial = string.Empty;

            // Volumes and temperatures get an explicit notification after being zeroed because
            // their setters skip values already equal to 0.
            this.Volume = 0.0d;
            NotifyPropertyChanged(nameof(this.Volume));

            this.MaxVolume = 0.0d;
            NotifyPropertyChanged(nameof(this.MaxVolume));

            this.CoolerTemperature = 0.0d;
            NotifyPropertyChanged(nameof(this.CoolerTemperature));

            this.CoolerTemperatureActual = 0.0d;
            NotifyPropertyChanged(nameof(this.CoolerTemperatureActual));

            this.RackL_CoolerTemperature = 0.0d;
            NotifyPropertyChanged(nameof(this.RackL_CoolerTemperature));

            this.RackM_CoolerTemperature = 0.0d;
            NotifyPropertyChanged(nameof(this.RackM_CoolerTemperature));

            this.RackR_CoolerTemperature = 0.0d;
            NotifyPropertyChanged(nameof(this.RackR_CoolerTemperature));

            this.ChangerTemperature = 0.0d;
            NotifyPropertyChanged(nameof(this.ChangerTemperature));

            // Cooler flags go off and all rack and stack codes return to -1, matching the field
            // initial values.
            this.CoolerOn = false;
            this.RackL_CoolerOn = false;
            this.RackM_CoolerOn = false;
            this.RackR_CoolerOn = false;

            this.RackCode = -1;
            this.RackL_Code = -1;
            this.RackM_Code = -1;
            this.RackR_Code = -1;
            this.StackA_Code = -1;
            this.StackB_Code = -1;
            this.StackC_Code = -1;
            this.StackD_Code = -1;
        }

        /// <summary>
        /// UI上で現在保持しているステータスデータと比較し、
        /// 更新があった場合は、各UIのプロパティにデータを反映する。
        /// </summary>
        /// <param name="statusData"></param>
        private void UpdateStatusData(StatusData statusData)
        {
            // Each field is compared with the previously stored status, not with the property.
            // CanPurge and CanRinse are raised here as well because their getters read the key
            // lock through CanDirectControl and the KeyLock setter raises only CanDirectControl.
            if (_statusData.KeyLock != statusData.KeyLock)
            {
                this.KeyLock = statusData.KeyLock;
                this.NotifyPropertyChanged("CanPurge");
                this.NotifyPropertyChanged("CanRinse");
            }

            // The purge and rinse flags are recomputed from the status words on every update and
            // compared with the backing fields rather than with the previous status.
            bool b = GetCanPurge(statusData.CbmStatus1, statusData.Status);
            if (_canPurge != b)
            {
                this.CanPurge = b;
            }

            b = GetCanRinse(statusData.CbmStatus1, statusData.Status);
            if (_canRinse != b)
            {
                this.CanRinse = b;
            }

            if (_statusData.Vial != statusData.Vial)
            {
                this.Vial = statusData.Vial;
            }

            if (Math.Abs(_statusData.Volume - statusData.Volume) > LC_Constant.DoubleEpsilon)
            {
                this.Volume = statusData.Volume;
            }

            if (Math.Abs(_statusData.MaximumInjectionVolume - statusData.MaximumInjectionVolume) > LC_Constant.DoubleEpsilon)
            {
                this.MaxVolume = statusData.MaximumInjectionVolume;
            }

            // MP models follow the single set temperature plus each rack's set temperature,
            // temperature control flag and code.
            if (IsMPModel)
            {
                if (Math.Abs(_statusData.CoolerTemperature - statusData.CoolerTemperature) > LC_Constant.DoubleEpsilon)
                {
                    this.CoolerTemperature = statusData.CoolerTemperature;
                }

                if (Math.Abs(_statusData.RackL_Temperature - statusData.RackL_Temperature) > LC_Constant.DoubleEpsilon)
                {
                    this.RackL_CoolerTemperature = statusData.RackL_Temperature;
                }

                if (Math.Abs(_statusData.RackM_Temperature - statusData.RackM_Temperature) > LC_Constant.DoubleEpsilon)
                {
                    this.RackM_CoolerTemperature = statusData.RackM_Temperature;
                }

                if (Math.Abs(_statusData.RackR_Temperature - statusData.RackR_Temperature) > LC_Constant.DoubleEpsilon)
                {
                    this.RackR_CoolerTemperature = statusData.RackR_Temperature;
                }

                if (_statusData.RackL_UseTemperatureControl != statusData.RackL_UseTemperatureControl)
                {
                    this.RackL_CoolerOn = statusData.RackL_UseTemperatureControl;
                }

                if (_statusData.RackM_UseTemperatureControl != statusData.RackM_UseTemperatureControl)
                {
                    this.RackM_CoolerOn = statusData.RackM_UseTemperatureControl;
                }

                if (_statusData.RackR_UseTemperatureControl != statusData.RackR_UseTemperatureControl)
                {
                    this.RackR_CoolerOn = statusData.RackR_UseTemperatureControl;
                }

                if ( _statusData.RackL_Code != statusData.RackL_Code )
                {
                    this.RackL_Code = statusData.RackL_Code;
                }
                if ( _statusData.RackM_Code != statusData.RackM_Code )
                {
                    this.RackM_Code = statusData.RackM_Code;
                }
                if ( _statusData.RackR_Code != statusData.RackR_Code )
                {
                    this.RackR_Code = statusData.RackR_Code;
                }
            }
            else
            {
                // A change in cooler use updates CoolerOn, whose setter also raises
                // CoolerTemperature.
                if (_statusData.CoolerTemperature_IsUsed != statusData.CoolerTemperature_IsUsed)
                {
                    this.CoolerOn = statusData.CoolerTemperature_IsUsed;
                }

                // The set temperature is copied when the in-use flag flips, or, while the cooler
                // stays in use, when it moves beyond tolerance. Example: previous and new IsUsed
                // both false and temperature 4 then 10, so CoolerTemperature keeps its old value.
                if (_statusData.CoolerTemperature_IsUsed != statusData.CoolerTemperature_IsUsed)
                {
                    this.CoolerTemperature = statusData.CoolerTemperature;
                }
                else if (_statusData.CoolerTemperature_IsUsed)
                {
                    if (Math.Abs(_statusData.CoolerTemperature - statusData.CoolerTemperature) > LC_Constant.DoubleEpsilon)
                    {
                        this.CoolerTemperature = statusData.CoolerTemperature;
                    }
                }

                if (Math.Abs(_statusData.CoolerTemperature_Actual - statusData.CoolerTemperature_Actual) > LC_Constant.DoubleEpsilon)
                {
                    this.CoolerTemperatureActual = statusData.CoolerTemperature_Actual;
                }

                // The derived code is compared with the current field, not the previous raw
                // RackCode, because GetRackCode may have replaced the raw value with 252.
                int n = GetRackCode(statusData.RackCode, statusData.RackInf);
                if (_rackCode != n)
                {
                    this.RackCode = n;
                }

                // The changer fields are diffed only while the configuration reports a rack
                // changer.
                if (IsRackChangerInstalled)
                {
                    if (Math.Abs(_statusData.ChangerTemperature - statusData.ChangerTemperature) > LC_Constant.DoubleEpsilon)
                    {
                        this.ChangerTemperature = statusData.ChangerTemperature;
                    }

                    if (_statusData.StackA_Code != statusData.StackA_Code)
                    {
                        this.StackA_Code = statusData.StackA_Code;
                    }

                    if (_statusData.StackB_Code != statusData.StackB_Code)
                    {
                        this.StackB_Code = statusData.StackB_Code;
                    }

                    if (_statusData.StackC_Code != statusData.StackC_Code)
                    {
                        this.StackC_Code = statusData.StackC_Code;
                    }

                    if (_statusData.StackD_Code != statusData.StackD_Code)
                    {
                        this.StackD_Code = statusData.StackD_Code;
                    }
                }
            }

            // 制御権の変更があったか
            //> ダイレクトコントロール画面で通信できなくなるとダイレクトコントロール画面が閉じない
            this.HasControl = base.UpdateControlRight();

            // The new status is stored last so that every comparison above sees the previous
            // status; storing it earlier would make every diff find no change.
            _statusData = statusData;
        }

        /// <summary>
        /// インジェクションタイプのテキストを取得
        /// </summary>
        /// <param name="type">インジェクションタイプ</param>
        /// <returns>インジェクションタイプのテキスト</returns>
        private static string GetInjectionTypeText(ConfigData.EnumInjectionType type)
        {
            // Direct and Loop map to localised resource strings, and any other injection type
            // gives an empty string.
            switch (type)
            {
            case ConfigData.EnumInjectionType.Direct: return Properties.Resources.InjectionType_Direct;
            case ConfigData.EnumInjectionType.Loop: return Properties.Resources.InjectionType_Loop;
            default: return string.Empty;
            }
        }

        /// <summary>
        /// ラックセットコードを取得。
        /// </summary>
        /// <param name="rackCode"></param>
        /// <param name="rackInf"></param>
        /// <returns></returns>
        private static int GetRackCode(int rackCode, int rackInf)
        {
            // Only bit 1 (value 2) of rackInf matters. Example: rackInf = 6 (binary 110) has it
            // set, so rackCode is returned; rackInf = 5 (binary 101) has it clear, so the result
            // is 252 whatever rackCode is.
            if ((rackInf & (1 << 1)) == 0)
            {
                return 252;
            }
            else
            {
                return rackCode;
            }
        }

        /// <summary>
        /// Purgeコマンド実行可能か。
        /// </summary>
        /// <param name="cbmStatus1"></param>
        /// <param name="silStatus"></param>
        /// <returns></returns>
        private static bool GetCanPurge(int cbmStatus1, int silStatus)
        {
            // CBM-20Aステータス上で可能か
            if ((cbmStatus1 & ((1 << 5) | (1 << 3) | (1 << 2))) != 0)
            {
                // Reached when any of bits 2, 3 or 5 of cbmStatus1 is set, mask 4 + 8 + 32 = 44;
                // for example, cbmStatus1 = 8 blocks purge.
                return false;
            }

            // SILステータス上で可能か
            // 自動分析実行中
            if ((silStatus & (1 << 3)) != 0)
            {
                // Any silStatus with the value 8 bit set, such as 9 or 12, ends here.
                return false;
            }
            // Ready I、Ready II、分析済みステータス
            if ((silStatus & ((1 << 1) | (1 << 2) | (1 << 6))) != 0)
            {
                // The mask is 2 + 4 + 64 = 70, so silStatus = 64 alone blocks purge.
                return false;
            }
            // Purge is allowed only when no checked bit is set in either word. Example: cbmStatus1
            // = 2048 and silStatus = 0 return true here, while GetCanRinse returns false for the
            // same input.
            return true;
        }

        /// <summary>
        /// Rinseコマンド実行可能か。
        /// </summary>
        /// <param name="cbmStatus1"></param>
        /// <param name="silStatus"></param>
        /// <returns></returns>
        private static bool GetCanRinse(int cbmStatus1, int silStatus)
        {
            // CBM-20Aステータス上で可能か
            if ((cbmStatus1 & ((1 << 11) | (1 << 5) | (1 << 3) | (1 << 2))) != 0)
            {
                // The rinse mask adds bit 11 to the purge mask, 2048 + 44 = 2092, so cbmStatus1 =
                // 2048 blocks rinse but not purge.
                return false;
            }

            // SILステータス上で可能か
            // 自動分析実行中
            if ((silStatus & (1 << 3)) != 0)
            {
                // The SIL checks below are the same as in GetCanPurge, so only the CBM mask
                // differs between the two commands.
                return false;
            }
            // Ready I、Ready II、分析済みステータス
            if ((silStatus & ((1 << 1) | (1 << 2) | (1 << 6))) != 0)
            {
                return false;
            }

            // Example: cbmStatus1 = 0 and silStatus = 1 set none of the checked bits, so rinse is
            // allowed.
            return true;
        }

        /// <summary>
        /// MPモデルかどうか判定
        /// </summary>
        /// <param name="samplerType">モデル</param>
        /// <returns>MPモデルかどうか</returns>
        private static bool CheckSamplerModel_IsMP(EnumSamplerType samplerType)
        {
            // Only SIL30ACMP counts as an MP model; every other sampler type returns false.
            if (samplerType == EnumSamplerType.SIL30ACMP)
            {
                return true;
            }

            return false;
        }
    }
}
