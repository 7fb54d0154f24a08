/*
 * Binds the autosampler page of a liquid chromatograph method editor. Each numeric field keeps
 * three things: the text the user typed, a parsed nullable value and a limit description. Its
 * setter validates the text, reformats it and raises change notices. SetConfiguration must run
 * first: it parses the configuration XML, loads limits for the configured model and primes the
 * pretreatment view model. Set then parses method XML into MethodData, pushes each value through
 * the setters or straight into fields, hands the pretreatment data to the view model and clears
 * the dirty state; Get writes everything back into that same MethodData and serializes it. In
 * co-injection mode, the injection volume and the pretreatment view model adjust each other's
 * limits and volumes through a property-changed handler.
 */
using Calvetix.LCDriver.DataHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using UIData = Calvetix.LCDriver.LCBaseUI.UIData;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;


namespace Calvetix.LCDriver.LC2030.Autosampler
{
    /// <summary>
    /// Acts as the page's data context and as its IDataErrorInfo source. Error messages live in the
    /// _errorDict inherited from BindingUIDataBase, keyed by property name or by a time program
    /// key. They are written by ValidateDoubleData, ClearErrorDict and AddErrorInforamtion, and
    /// read back through the indexer, OnGetErrorText and GetErrorIndex.
    /// </summary>
    public class MethodUIData : BindingUIDataBase, IBindingMethodUIData, IDataErrorInfo
    {
        //UIData.Pretreat 2020-10-04
        private UIData.PretreatUIViewModel _pretreatViewModel = new UIData.PretreatUIViewModel();
        /// <summary>
        /// プレトリートUI管理用操作クラス
        /// </summary>
        public UIData.PretreatUIViewModel PretreatViewModel
        {
            // The view model is created with the object, and no code here reassigns it. The
            // handler wired in the constructor therefore stays attached for the object's whole
            // lifetime.
            get { return _pretreatViewModel; }
        }

        /// <summary>
        /// Upper injection limit exactly as loaded from the model description in SetConfiguration.
        /// It is kept apart because UpdateInjectionVolumeDesc overwrites
        /// _injectionVolumeIdentification.Max in co-injection mode and needs the unreduced value to
        /// start from every time.
        /// </summary>
        private double _injectionMaxVolume;
        /// <summary>
        /// True only while OnSetInjectionVolume is pushing the volume into the pretreatment view
        /// model. If that push raises a TotalVolumeText notice, the handler sees the flag and does
        /// not treat the notice as a user edit of the co-injection total.
        /// </summary>
        private bool _triggeredByUpdatingInjectionVolume;
        /// <summary>
        /// Backs IsReadOnly only. SetReadonlyMode writes the base ReadOnly instead and leaves this
        /// field as it is.
        /// </summary>
        private bool _isReadOnly;
        private bool _temperatureRackLPlate;
        private bool _temperatureRackRPlate;
        private MethodData.EnumRinseMode _rinseMode;
        private bool _specifyRack;
        private EnumPlateType _rackLPlate;
        private EnumPlateType _rackRPlate;
        private bool _useAirGapVolume;
        private bool _onTimeInjection;
        private MethodData.EnumPretreatmentOverlapMode _pretreatmentOverlapMode;
        private bool _executeSamplerPurge;
        /// <summary>
        /// Text shown in the injection volume box. Unlike the other text fields it starts as null
        /// rather than empty, and it is the value the InjectionVolume setter compares against.
        /// </summary>
        private string _injectionVolumeText;
        /// <summary>
        /// Starts true, so a fresh object validates its fields. Turning it off through
        /// UseAutosampler drops every stored error.
        /// </summary>
        private bool _useAutosampler = true;
        /// <summary>
        /// Each numeric field below uses three members. The text is bound to the box; the nullable
        /// value is parsed from that text by ValidateDoubleData; the UIKeyDescription holds Min,
        /// Max, Init and DecimalPoint, loaded from the model in SetConfiguration. Values start at 0
        /// and texts start empty until Set runs.
        /// </summary>
        private double? _samplingSpeed = 0;
        private string _samplingSpeedText = "";
        private UIKeyDescription<double> _samplingSpeedIdentification = new UIKeyDescription<double>();
        private double? _coolerTemperature = 0;
        private string _coolerTemperatureText = "";
        private UIKeyDescription<double> _coolerTemperatureIdentification = new UIKeyDescription<double>();
        private double? _currentDipTime = 0;
        private string _currentDipTimeText = string.Empty;
        private UIKeyDescription<double> _currentDipTimeIdentification = new UIKeyDescription<double>();
        private double? _airGapVolume = 0;
        private string _airGapVolumeText = "";
        private UIKeyDescription<double> _airGapVolumeIdentification = new UIKeyDescription<double>();
        private double? _pretreatmentOverlapTime = 0;
        private string _pretreatmentOverlapTimeText = "";
        private UIKeyDescription<double> _pretreatmentOverlapTimeIdentification = new UIKeyDescription<double>();
        private double? _rinsingSpeed = 0;
        private string _rinsingSpeedText = "";
        private UIKeyDescription<double> _rinsingSpeedIdentification = new UIKeyDescription<double>();
        private double? _internalRinse_RinseVolume = 0;
        private string _internalRinse_RinseVolumeText = "";
        private UIKeyDescription<double> _internalRinse_RinseVolumeIdentification = new UIKeyDescription<double>();
        private string _rinseSolutionName = "";
        private double? _purgeTime = 0;
        private string _purgeTimeText = "";
        private UIKeyDescription<double> _purgeTimeIdentification = new UIKeyDescription<double>();
        /// <summary>
        /// Only ValidateInjectionVolume assigns this, and only from a non-null parsed number. The
        /// .Value reads on it in the handler, OnSetInjectionVolume and Get therefore never meet
        /// null.
        /// </summary>
        private double? _injectionVolume = 0;
        private UIKeyDescription<double> _injectionVolumeIdentification = new UIKeyDescription<double>();

        /// <summary>
        /// The pretreatment view model is hooked before anything else. Mode and total-volume
        /// changes caused later by SetConfiguration or Set then already reach the handler.
        /// </summary>
        public MethodUIData()
        {
            _pretreatViewModel.PropertyChanged += _pretreatViewModel_PropertyChanged;
        }

        /// <summary>
        /// Reacts to two pretreatment properties, PretreatMode and TotalVolumeText. Whatever
        /// changed, it ends by re-raising PretreatViewModel so that bindings on the nested model
        /// refresh.
        /// </summary>
        private void _pretreatViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A user change to the co-injection total recomputes the injection limit. The change
            // is skipped while OnSetInjectionVolume is pushing the volume itself, which the guard
            // flag marks.
            if (e.PropertyName == "TotalVolumeText" && !_triggeredByUpdatingInjectionVolume)
            {
                UpdateInjectionVolumeDesc();
            }

            if (e.PropertyName == "PretreatMode" && _pretreatViewModel != null)
            {
                // Entering co-injection first hands the current injection volume to the view
                // model. Then the limit is recomputed and the typed text is revalidated against
                // it. This also covers leaving co-injection, where UpdateInjectionVolumeDesc puts
                // Max back to _injectionMaxVolume.
                if (_pretreatViewModel.PretreatMode == PretreatData.EnumPretreatMode.Coinjection)
                    _pretreatViewModel.UpdateInjectionVolume(_injectionVolume.Value);

                UpdateInjectionVolumeDesc();
                ValidateInjectionVolume();
            }

            NotifyPropertyChanged("PretreatViewModel");
        }

        /// <summary>
        /// 一緒注入の総量に合わせて注入量の最大値を更新する
        /// </summary>
        private void UpdateInjectionVolumeDesc()
        {
            // Outside co-injection the limit is the full model maximum. The advanced co-injection
            // setting below gets the same full maximum.
            if (_pretreatViewModel.PretreatMode != PretreatData.EnumPretreatMode.Coinjection)
            {
                _injectionVolumeIdentification.Max = _injectionMaxVolume;
                return;
            }

            // With no co-injection data yet, the limit is left exactly as it was.
            if (_pretreatViewModel.PretreatCoInjectionUIData == null)
                return;

            if (_pretreatViewModel.PretreatCoInjectionUIData.UseAdvancedSetting)
            {
                _injectionVolumeIdentification.Max = _injectionMaxVolume;
                return;
            }

            double totalVolume = 0;
            if (double.TryParse(_pretreatViewModel.PretreatCoInjectionUIData.TotalVolumeText, out totalVolume))
            {
                // The total already includes this injection volume, so only the remainder is
                // subtracted. For example, a model maximum of 50, a total of 30 and an injection
                // of 10 give Max = 50 - (30 - 10) = 30. A total text that does not parse leaves
                // Max unchanged.
                _injectionVolumeIdentification.Max = _injectionMaxVolume - (totalVolume - _injectionVolume.Value);
            }
        }

        /// <summary>
        /// タイムプログラムUIデータ
        /// </summary>
        public TimeProgramUI.TimeProramUIData TimeProgramUIData { get; set; }
        /// <summary>
        /// サンプルラックセクションのセクション名
        /// </summary>
        public string SampleRackSectionName { get; set; }
        /// <summary>
        /// 注入セクションのセクション名
        /// </summary>
        public string InjectionSectionName { get; set; }
        /// <summary>
        /// 取込サイクル最適化セクションのセクション名
        /// </summary>
        public string AcquisitionCycleOptimizationName { get; set; }
        /// <summary>
        /// 洗浄セクションのセクション名
        /// </summary>
        public string RinseSectionName { get; set; }
        /// <summary>
        /// パージセクションのセクション名
        /// </summary>
        public string PurgeSectionName { get; set; }
        /// <summary>
        /// オートパージセクションのセクション名
        /// </summary>
        public string AutopurgeSectionName { get; set; }

        #region Manage Error

        /// <summary>一般</summary>
        private static readonly List<string> GeneralSection = new List<string>()
        {
            "InjectionVolume", "SamplingSpeed", "CoolerTemperature", "RinseModeText"
        }; 
        /// <summary>注入量</summary>
        private static readonly List<string> InjectionSection = new List<string>()
        {
            "AirGapVolume"
        };
        /// <summary>取込サイクル最適化</summary>
        private static readonly List<string> AcquisitionCycleOptimization = new List<string>()
        {
            "PretreatmentOverlapTime"
        };
        /// <summary>洗浄</summary>
        private static readonly List<string> RinseSection = new List<string>()
        {
            "RinsingSpeed", "InternalRinse_RinseVolume", "RinseSolutionName"
        };
        /// <summary>パージ</summary>
        private static readonly List<string> PurgeSection = new List<string>()
        {
            "PurgeTime"
        };
        /// <summary>オートパージ</summary>
        private static readonly List<string> AutopurgeSection = new List<string>()
        {
        };
        /// <summary>タイムプログラム</summary>
        private static readonly string TimeProgramSection = "__ID__TimeProgram_";
        #endregion

        /// <summary>
        /// 読み取り専用ならtrue
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return _isReadOnly;
            }
            set
            {
                // A repeated value returns early, so no notice is raised and no binding refreshes
                // for it.
                if (_isReadOnly == value)
                    return;
                _isReadOnly = value;
                NotifyPropertyChanged("IsReadOnly");
            }
        }

        #region General
        /// <summary>
        /// クーラ付きならtrue
        /// </summary>
        public bool IsCooler 
        {
            get
            {
                // Without a configuration there is no model to ask, so the cooler controls stay
                // off.
                if (_configData == null)
                    return false;
                // Depends on the model from the configuration, so the answer can change only when
                // SetConfiguration stores new data.
                return IntegratedAutosamplerType.HasCooler(_configData.Model);
            }
        }

        /// <summary>
        /// DipTime最小値
        /// </summary>
        public double DipTimeMin
        {
            get
            {
                // Min and Max come from the RinseDipTime description loaded in SetConfiguration.
                // Before that they hold whatever a new UIKeyDescription starts with.
                return _currentDipTimeIdentification.Min;
            }
        }
        
        /// <summary>
        /// DipTime最大値
        /// </summary>
        public double DipTimeMax
        {
            get
            {
                return _currentDipTimeIdentification.Max;
            }
        }

        /// <summary>
        /// オートサンプラを使用する場合はtrue
        /// </summary>
        public bool UseAutosampler
        {
            get
            {
                return _useAutosampler;
            }
            set
            {
                // Switching the autosampler on revalidates every field. Switching it off clears
                // all errors instead, through ValidateMethodUIData.
                if (_useAutosampler == value)
                    return;

                _useAutosampler = value;

                NotifyPropertyChanged("UseAutosampler");
                ValidateMethodUIData();
            }
        }

        /// <summary>
        /// 注入量
        /// </summary>
        public string InjectionVolume
        {
            get
            {
                return _injectionVolumeText;
            }
            set
            {
                // An unchanged text returns before validation. Retyping the same value therefore
                // neither revalidates nor pushes the volume to the pretreatment model.
                if (_injectionVolumeText == value)
                    return;

                _injectionVolumeText = value;

                // Only a valid volume reaches the pretreatment model. An invalid text stays in the
                // box with its error, and _injectionVolume keeps the last valid number.
                if (ValidateInjectionVolume())
                {
                    OnSetInjectionVolume();
                }
            }
        }

        private void OnSetInjectionVolume()
        {
            // The volume is forwarded only in co-injection mode and only when method volume
            // editing is enabled in the optional settings.
            if (_pretreatViewModel != null && this._pretreatViewModel.PretreatMode != PretreatData.EnumPretreatMode.Coinjection)
                    return;

            if (OptionalSettings.Settings.MethodVolumeEnabled)
            {
                // The flag brackets the call: it is set before and cleared after. The handler thus
                // ignores any TotalVolumeText notice the push causes, and later user edits of the
                // total are handled again.
                _triggeredByUpdatingInjectionVolume = true;
                this._pretreatViewModel.UpdateInjectionVolume((double)_injectionVolume);
                _triggeredByUpdatingInjectionVolume = false;
            }
        }

        private bool ValidateInjectionVolume()
        {
            // With method volume editing off, this returns true without parsing, formatting or
            // notifying. _injectionVolume then keeps its previous value.
            if (!OptionalSettings.Settings.MethodVolumeEnabled)
                return true;

            double? newVal;
            // Checks the text against the current limits under the key InjectionVolume and passes
            // the parsed number out in newVal. The Max it checks against may have been lowered for
            // co-injection.
            var validResult = ValidateDoubleData("InjectionVolume", _injectionVolumeText, _injectionVolumeIdentification, out newVal);

            if (validResult)
            {
                var nVal = newVal.Value;
                // Below 10 the volume keeps one decimal; from 10 up it keeps none. So 9.87 shows
                // as 9.9 and 12.6 shows as 13. The text is formatted from newVal, so on screen the
                // format string does the rounding, while _injectionVolume takes the MathRound
                // result.
                if (nVal < 10)
                {
                    CalvetixNumericEditor.MathRound(ref nVal, 1);

                    _injectionVolumeText = string.Format("{0:f1}", newVal);
                }
                else
                {
                    CalvetixNumericEditor.MathRound(ref nVal, 0);

                    _injectionVolumeText = string.Format("{0:f0}", newVal);
                }

                _injectionVolume = nVal;
            }

            // Raised in both outcomes, so the box shows either the reformatted text or its error
            // marker.
            NotifyPropertyChanged("InjectionVolume");

            return validResult;
        }

        double RoundInjectionVolume(string volumeText)
        {
            // Applies the same rounding rule as ValidateInjectionVolume to a raw string. Text that
            // does not parse gives 0. A value below 10 is passed to MathRound with one decimal
            // place and anything else with none, so 12.6 goes in with zero places.
            double volume = 0.0;
            if (!double.TryParse(volumeText, out volume))
                return 0;

            int decimalPoint = 0;
            if (volume < 10)
                decimalPoint = 1;
            else
                decimalPoint = 0;

            Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor.MathRound(ref volume, decimalPoint);

            return volume;
        }

        string GetInjectionVolumeFormat(double volume)
        {
            // Uses the same threshold of 10 as the rounding: 9.87 formats as 9.9 and 10.4 formats
            // as 10.
            if (volume < 10)
                return string.Format("{0:f1}", volume);

            return string.Format("{0:f0}", volume);
        }


        /// <summary>
        /// サンプリング速度
        /// </summary>
        public string SamplingSpeed
        {
            get
            {
                return _samplingSpeedText;
            }
            set
            {
                if (_samplingSpeedText == value)
                    return;

                _samplingSpeedText = value;

                // Errors are stored under SamplingSpeed. A valid input is rewritten from the typed
                // value with one decimal, whatever the description's DecimalPoint says, so 50
                // becomes 50.0. An invalid text stays as typed, beside its error.
                if (ValidateDoubleData("SamplingSpeed", _samplingSpeedText, _samplingSpeedIdentification, out _samplingSpeed))
                {
                    _samplingSpeedText = GetDoubleFormat(value, 1);
                }

                NotifyPropertyChanged("SamplingSpeed");
            }
        }

        /// <summary>
        /// 冷却温度
        /// </summary>
        public string CoolerTemperature
        {
            get
            {
                return _coolerTemperatureText;
            }
            set
            {
                if (_coolerTemperatureText == value)
                    return;

                _coolerTemperatureText = value;

                // A valid input is rebuilt from the parsed value, using the decimal places from
                // the CoolerTemperature description.
                if (ValidateDoubleData("CoolerTemperature", _coolerTemperatureText, _coolerTemperatureIdentification, out _coolerTemperature))
                {
                    _coolerTemperatureText = GetDoubleFormat(_coolerTemperature, _coolerTemperatureIdentification.DecimalPoint);
                }

                NotifyPropertyChanged("CoolerTemperature");
            }
        }

        /// <summary>
        /// プレートTemperature制御するなら true（Lプレート）
        /// </summary>
        public bool TemperatureRackLPlate
        {
            get
            {
                return _temperatureRackLPlate;
            }
            set
            {
                if (_temperatureRackLPlate == value)
                    return;

                _temperatureRackLPlate = value;
                NotifyPropertyChanged("TemperatureRackLPlate");
            }
        }

        /// <summary>
        /// プレートTemperature制御するなら true（Rプレート）
        /// </summary>
        public bool TemperatureRackRPlate
        {
            get
            {
                return _temperatureRackRPlate;
            }
            set
            {
                if (_temperatureRackRPlate == value)
                    return;

                _temperatureRackRPlate = value;
                NotifyPropertyChanged("TemperatureRackRPlate");
            }
        }

        /// <summary>
        /// 針洗浄モード
        /// </summary>
        public MethodData.EnumRinseMode RinseMode
        {
            get
            {
                return _rinseMode;
            }
            set
            {
                if (_rinseMode == value)
                    return;

                _rinseMode = value;
                // Only RinseModeText is announced, because the bound box shows the mode and the
                // dip time as one combined string.
                NotifyPropertyChanged("RinseModeText");
            }
        }

        /// <summary>
        /// 針洗浄モードが dip if モード こみの文字列
        /// </summary>
        public string RinseModeText
        {
            get
            {
                // Built by RinseModePopUpUI from the current mode and the current dip time text,
                // so a change to either alters it.
                return RinseModePopUpUI.GetRinseModeDipTimeText(_rinseMode, _currentDipTimeText);
            }
        }

        /// <summary>
        /// ディップタイム
        /// </summary>
        public string CurrentDipTime
        {
            get
            {
                return _currentDipTimeText;
            }
            set
            {
                // There is no equality check, so every set revalidates. The error is filed under
                // RinseModeText, the property the box binds to. That key is in the general list,
                // so a dip time error is shown without a section prefix.
                _currentDipTimeText = value;
                ValidateDoubleData("RinseModeText", _currentDipTimeText, _currentDipTimeIdentification, out  _currentDipTime);
                NotifyPropertyChanged("RinseModeText");
            }
        }
        #endregion

        #region Pretreatment

        /// <summary>
        /// ラック指定する場合はtrue
        /// </summary>
        public bool SpecifyRack
        {
            get
            {
                return _specifyRack;
            }
            set
            {
                if (_specifyRack == value)
                    return;

                _specifyRack = value;
                NotifyPropertyChanged("SpecifyRack");
                // Rebuilds the rack list in the pretreatment model. That step reads _configData,
                // so this setter must not run before SetConfiguration has stored a configuration.
                OnRackSettingsChanged();
            }
        }

        /// <summary>
        /// UI-side plate list with the same names as the CommonData plate type. Convert2UIData and
        /// Convert2Data map between the two by name. None has no case in Convert2Data, so a None
        /// plate is saved as MTP_96.
        /// </summary>
        public enum EnumPlateType
        {
            None,
            Vial_1mL,
            Vial_1p5mL,
            Vial_4mL,
            MTP_96,
            DWP_96,
            MTP_384,
            DWP_384
        }

        /// <summary>
        /// ラックＬの設定値
        /// </summary>
        public EnumPlateType RackPlateL
        {
            get
            {
                return _rackLPlate;
            }
            set
            {
                if (_rackLPlate == value)
                    return;

                _rackLPlate = value;

                NotifyPropertyChanged("CoolerTemperature");
                // Each plate change rebuilds both racks, because the pretreatment model receives
                // them together as one list.
                OnRackSettingsChanged();
            }
        }

        void OnRackSettingsChanged()
        {
            // Pairs each plate with two numbers that depend on the rack order. Column-major order
            // gives L the pair 1 and 2 and R the pair 3 and 4; any other order gives L 1 and 3 and
            // R 2 and 4. Both racks carry the specify flag, which is also passed to the view model
            // separately.
            IRackSettings rackL = _configData.RackOrder == ConfigData.EnumRackOrder.ColumnMajor ? new RackSettings(_rackLPlate, 1, 2, this._specifyRack) : new RackSettings(_rackLPlate, 1, 3, this._specifyRack);
            IRackSettings rackR = _configData.RackOrder == ConfigData.EnumRackOrder.ColumnMajor ? new RackSettings(_rackRPlate, 3, 4, this._specifyRack) : new RackSettings(_rackRPlate, 2, 4, this._specifyRack);

            this._pretreatViewModel.UpdateRackSettings(new List<IRackSettings>() { rackL, rackR }, this._specifyRack);
        }

        /// <summary>
        /// ラックＲの設定値
        /// </summary>
        public EnumPlateType RackPlateR
        {
            get
            {
                return _rackRPlate;
            }
            set
            {
                if (_rackRPlate == value)
                    return;
                _rackRPlate = value;
                NotifyPropertyChanged("RackPlateR");
                OnRackSettingsChanged();
            }
        }

        /// <summary>
        /// エアギャップ使用時はtrue
        /// </summary>
        public bool UseAirGapVolume
        {
            get
            {
                return _useAirGapVolume;
            }
            set
            {
                if (_useAirGapVolume == value)
                    return;

                _useAirGapVolume = value;
                // Revalidating here means turning the air gap off drops its error, and turning it
                // on checks and formats the current text.
                ValidateAirGapVolume();

                NotifyPropertyChanged("UseAirGapVolume");

            }
        }


        /// <summary>
        /// 前あけ量
        /// </summary>
        public string AirGapVolume
        {
            get
            {
                return _airGapVolumeText;
            }
            set
            {
                if(_airGapVolumeText == value)
                    return;

                _airGapVolumeText = value;
                // The text is stored first, so validation works on what was just typed.
                ValidateAirGapVolume();
            }
        }

        bool ValidateAirGapVolume()
        {
            var validResult = true;
            // The text is always parsed first; the flag below only decides whether the result
            // counts.
            validResult = ValidateDoubleData("AirGapVolume", _airGapVolumeText, _airGapVolumeIdentification, out _airGapVolume);
            if (_useAirGapVolume)
            {
                //有効であるので有効桁の調整を行う
                if (validResult)
                    _airGapVolumeText = GetDoubleFormat(_airGapVolume, _airGapVolumeIdentification.DecimalPoint);
            }
            else
            {
                //無効 検査ＯＫとして値は初期値をセットする（通信のみここで実施）
                ClearErrorDict("AirGapVolume");
                // When the air gap is off, a valid text becomes the value and an invalid one is
                // replaced by the description's Init. True is returned either way, so the disabled
                // field never blocks saving.
                _airGapVolume = validResult ? Convert.ToDouble(_airGapVolumeText) : _airGapVolumeIdentification.Init;
                validResult = true;//必ずＯＫ 2013/1/19
            }

            // Notified in both branches, so the box refreshes even when its text was not
            // reformatted.
            NotifyPropertyChanged("AirGapVolume");

            return validResult;
        }

        /// <summary>
        /// ON TIME注入モードを使用する場合はtrue
        /// </summary>
        public bool ONTimeInjection
        {
            get
            {
                return _onTimeInjection;
            }
            set
            {
                if (_onTimeInjection == value)
                    return;

                _onTimeInjection = value;
                NotifyPropertyChanged("ONTimeInjection");
            }
        }

        /// <summary>
        /// プレトリートオーバーラップモード
        /// </summary>
        public MethodData.EnumPretreatmentOverlapMode PretreatmentOverlapMode
        {
            get
            {
                return _pretreatmentOverlapMode;
            }
            set
            {
                if (_pretreatmentOverlapMode == value)
                    return;

                _pretreatmentOverlapMode = value;
                // Revalidating before the notice means leaving Manual mode has already cleared the
                // overlap-time error by the time the mode change is announced.
                ValidateOverlapTime();

                NotifyPropertyChanged("PretreatmentOverlapMode");
            }
        }

        /// <summary>
        /// Manualの場合のプレトリートオーバーラップ時間
        /// </summary>
        public string PretreatmentOverlapTime
        {
            get
            {
                return _pretreatmentOverlapTimeText;
            }
            set
            {
                if (_pretreatmentOverlapTimeText == value)
                    return;

                _pretreatmentOverlapTimeText = value;
                // Unlike the other fields, this setter leaves notification to ValidateOverlapTime,
                // which raises PretreatmentOverlapTime only in Manual mode.
                ValidateOverlapTime();
            }
        }

        /// <summary>
        /// プレトリートオーバーラップ時間の検査と初期値補填
        /// </summary>
        /// <returns></returns>
        bool ValidateOverlapTime()
        {
            var validResult = true;
            // Only Manual mode checks the time against its limits. Other modes clear its error and
            // only reformat the text; there, text that does not parse becomes empty.
            if (_pretreatmentOverlapMode == MethodData.EnumPretreatmentOverlapMode.Manual)
            {
                validResult = ValidateDoubleData("PretreatmentOverlapTime", _pretreatmentOverlapTimeText, _pretreatmentOverlapTimeIdentification, out _pretreatmentOverlapTime);
                if (validResult)
                    _pretreatmentOverlapTimeText = GetDoubleFormat(_pretreatmentOverlapTime, _pretreatmentOverlapTimeIdentification.DecimalPoint);
                
                NotifyPropertyChanged("PretreatmentOverlapTime");
            }
            else
            {
                ClearErrorDict("PretreatmentOverlapTime");
                // With DecimalPoint 1, 2.34 becomes 2.3 and abc becomes an empty string.
                _pretreatmentOverlapTimeText = GetDoubleFormat(_pretreatmentOverlapTimeText, _pretreatmentOverlapTimeIdentification.DecimalPoint);
            }

            return validResult;
        }

        #endregion

        #region Rinse

        /// <summary>
        /// 針洗浄速度
        /// </summary>
        public string RinsingSpeed
        {
            get
            {
                return _rinsingSpeedText;
            }
            set
            {
                if(_rinsingSpeedText == value)
                    return;

                _rinsingSpeedText = value;

                if (ValidateDoubleData("RinsingSpeed", _rinsingSpeedText, _rinsingSpeedIdentification, out _rinsingSpeed))
                {
                    // Formatted from the typed text with the description's decimal places.
                    // GetDoubleFormat returns empty for unparsable text, but it runs here only
                    // after validation has passed.
                    _rinsingSpeedText = GetDoubleFormat(_rinsingSpeedText, _rinsingSpeedIdentification.DecimalPoint);
                }

                NotifyPropertyChanged("RinsingSpeed");
            }
        }


        /// <summary>
        /// 針洗浄量
        /// </summary>
        public string InternalRinse_RinseVolume
        {
            get
            {
                return _internalRinse_RinseVolumeText;
            }
            set
            {
                if (_internalRinse_RinseVolumeText == value)
                    return;


                _internalRinse_RinseVolumeText = value;

                // Validated against the RinseVolume description loaded in SetConfiguration, while
                // errors are keyed InternalRinse_RinseVolume to match the bound property and the
                // rinse section list.
                if (ValidateDoubleData("InternalRinse_RinseVolume", _internalRinse_RinseVolumeText, _internalRinse_RinseVolumeIdentification, out _internalRinse_RinseVolume))
                {
                    _internalRinse_RinseVolumeText = GetDoubleFormat(_internalRinse_RinseVolumeText, _internalRinse_RinseVolumeIdentification.DecimalPoint);
                }

                NotifyPropertyChanged("InternalRinse_RinseVolume");
            }
        }



        /// <summary>
        /// 洗浄剤の名称
        /// </summary>
        public string RinseSolutionName
        {
            get
            {
                return _rinseSolutionName;
            }
            set
            {
                if(_rinseSolutionName == value)
                    return;

                // Stored and announced without any validation or formatting.
                _rinseSolutionName = value;
                NotifyPropertyChanged("RinseSolutionName");
            }
        }
        #endregion

        #region AutoPurge
        /// <summary>
        /// パージ時間
        /// </summary>
        public string PurgeTime
        {
            get
            {
                return _purgeTimeText;
            }
            set
            {
                if(_purgeTimeText == value)
                    return;

                _purgeTimeText = value;

                if (ValidateDoubleData("PurgeTime", _purgeTimeText, _purgeTimeIdentification, out _purgeTime))
                {
                    // A valid input is rewritten from the typed text with one decimal, so 3
                    // becomes 3.0. The description's DecimalPoint is not used.
                    _purgeTimeText = GetDoubleFormat(value, 1);
                }

                NotifyPropertyChanged("PurgeTime");
            }
        }

        public bool ExecuteSamplerPurge
        {
            get
            {
                return _executeSamplerPurge;
            }
            set
            {
                if (_executeSamplerPurge == value)
                    return;

                this._executeSamplerPurge = value;

                NotifyPropertyChanged("ExecuteSamplerPurge");
            }
        }

        #endregion

        #region IBindingUIData メンバ
        public string Error
        {
            get
            {
                // The object-level error is always empty. Errors are reported per property through
                // the indexer.
                return "";
            }
        }

        public string this[string columnName]
        {
            get
            {
                // Returns the message stored under the property name, or null when that property
                // has none. Binding treats null as valid.
                if (this._errorDict.ContainsKey(columnName))
                    return _errorDict[columnName];
                else
                    return null;
            }
        }
        #endregion

        #region IBindingMethodUIData メンバ

        /// <summary>
        /// コンフィグデータ
        /// </summary>
        ConfigData _configData;

        /// <summary>
        /// CommonMethod構造
        /// </summary>
        MethodData _data;

        /// <summary>
        /// コンフィグレーションを設定する
        /// </summary>
        /// <param name="configXml"></param>
        public void SetConfiguration(string configXml)
        {
            object obj;
            // If the XML is not valid or is not a ConfigData, the method returns early. Limits
            // and _configData then keep their values and the configured flag is not set.
            bool success = XmlUtil.TryParse(configXml, ConfigData.Serializer, out obj);
            var configData = obj as ConfigData;

            if (!success || configData == null)
                return;
            // The configuration is kept only after a successful parse that yielded a ConfigData.
            _configData = configData;

            // Both are base members set here. They mark the object as configured and keep the raw
            // XML.
            _setConfiguartion = true;
            _configXml = configXml;

            //テキストボックスパラメータ設定
            MethodPropertyManager propertyManager = new MethodPropertyManager();
            propertyManager.Model = _configData.Model;
            // Descriptions are loaded for the configured model, so every limit below can differ
            // from model to model.
            propertyManager.LoadPropertyDescription();

            GetLimit(propertyManager.GetDescription("SamplingSpeed"), ref _samplingSpeedIdentification);
            GetLimit(propertyManager.GetDescription("InjectionVolume"), ref _injectionVolumeIdentification);
            // Captured straight after the injection description is loaded, before co-injection
            // handling can lower Max. It serves as the base for every later limit computation.
            _injectionMaxVolume = _injectionVolumeIdentification.Max;
            GetLimit(propertyManager.GetDescription("CoolerTemperature"), ref _coolerTemperatureIdentification);
            GetLimit(propertyManager.GetDescription("RinseDipTime"), ref _currentDipTimeIdentification);
            GetLimit(propertyManager.GetDescription("AirGapVolume"), ref _airGapVolumeIdentification);
            GetLimit(propertyManager.GetDescription("PretreatmentOverlapTime"), ref _pretreatmentOverlapTimeIdentification);
            GetLimit(propertyManager.GetDescription("RinsingSpeed"), ref _rinsingSpeedIdentification);
            GetLimit(propertyManager.GetDescription("RinseVolume"), ref _internalRinse_RinseVolumeIdentification);
            GetLimit(propertyManager.GetDescription("PurgeTime"), ref _purgeTimeIdentification);

            // Pretreatment limits are pushed to the view model first, then the injection settings.
            setPretreatUIDataProperty(propertyManager);

            setInjectionSettings();
        }

        private void setInjectionSettings()
        {
            InjectionSettings setting = new InjectionSettings();
            setting.InjectionType = EnumInjectionType.Direct;
            // Describes direct injection with the model's maximum injection volume, narrowed by an
            // int cast.
            setting.MaxInjectionVolume = (int)_configData.MaximumInjectionVolume;
            this._pretreatViewModel.SetInjectionSettings(setting);

        }

        /// <summary>
        /// 2030PLUS用機種かどうかを判定する
        /// </summary>
        private bool Is2030PlusModel(EnumIntegratedLCModel model)
        {
            // The LT and MT Plus variants listed return false. The other listed Plus models, and
            // any model not listed, return true.
            switch (model)
            {
                case EnumIntegratedLCModel.LC2030Plus:
                case EnumIntegratedLCModel.LC2030CPlus:
                case EnumIntegratedLCModel.LC2030C3DPlus:
                case EnumIntegratedLCModel.LC2040CPlus:
                case EnumIntegratedLCModel.LC2040C3DPlus:
                    return true;
                case EnumIntegratedLCModel.LC2030CLTPlus:
                case EnumIntegratedLCModel.LC2040CLTPlus:
                case EnumIntegratedLCModel.LC2040CMTPlus:
                case EnumIntegratedLCModel.LC2040C3DMTPlus:
                    return false;
                default:
                    return true; // 後続処理に続けるためにtrueを返す
            }
        }


        /// <summary>
        /// プレートリートUIデータのプロパティ設定を行う
        /// </summary>
        private void setPretreatUIDataProperty(MethodPropertyManager propertyManager)
        {

            // + 非対応機種は処理を抜ける
            if (!DeviceType.IsPlusModel(_configData.Model))
                return;

            // Offers four pretreatment modes and a single diluent vial mode; the third argument is
            // passed as null.
            List<PretreatData.EnumPretreatMode> modeList = new List<PretreatData.EnumPretreatMode>() { PretreatData.EnumPretreatMode.Standard, PretreatData.EnumPretreatMode.Dilution, PretreatData.EnumPretreatMode.Reagent, PretreatData.EnumPretreatMode.Coinjection };
            List<PretreatData.EnumDiluentVialMode> diluentModeList = new List<PretreatData.EnumDiluentVialMode>() { PretreatData.EnumDiluentVialMode.R0  };
            _pretreatViewModel.SetPretreatModeList(modeList, diluentModeList, null);

#region プロパティ設定

            UIData.PretreatUIDataProperty prop = new UIData.PretreatUIDataProperty();

            // intKeyDescription is reused: each GetLimit overwrites it, and its Min, Max and Init
            // are copied into a new UIData description right away. Each load must therefore stay
            // directly before its copy.
            UIKeyDescription<int> intKeyDescription = new UIKeyDescription<int>();

            #region 希釈

            GetLimit(propertyManager.GetDescription("Pretreat_Dilution_SourceTray"), ref intKeyDescription);
            prop.TrayNumberDesc = new UIData.UIKeyDescription<int>() { Min = intKeyDescription.Min, Max = intKeyDescription.Max, Init = intKeyDescription.Init };

            GetLimit(propertyManager.GetDescription("Pretreat_Dilution_SourceVial"), ref intKeyDescription);
            prop.VialNumberDesc = new UIData.UIKeyDescription<int>() { Min = intKeyDescription.Min, Max = intKeyDescription.Max, Init = intKeyDescription.Init };

            GetLimit(propertyManager.GetDescription("Pretreat_Dilution_SourceOffset"), ref intKeyDescription);
            prop.VialOffsetDesc = new UIData.UIKeyDescription<int>() { Min = intKeyDescription.Min, Max = intKeyDescription.Max, Init = intKeyDescription.Init };

            GetLimit(propertyManager.GetDescription("Pretreat_Dilution_DilutionTotalVolume"), ref intKeyDescription);
            prop.DilutionTotalVolumeDesc = new UIData.UIKeyDescription<int>() { Min = intKeyDescription.Min, Max = intKeyDescription.Max, Init = intKeyDescription.Init };

            GetLimit(propertyManager.GetDescription("Pretreat_Dilution_DilutionFactor"), ref intKeyDescription);
            prop.DilutionFactorDesc = new UIData.UIKeyDescription<int>() { Min = intKeyDescription.Min, Max = intKeyDescription.Max, Init = intKeyDescription.Init };

            GetLimit(propertyManager.GetDescription("Pretreat_Dilution_MixingCount"), ref intKeyDescription);
            prop.MixingCountDesc = new UIData.UIKeyDescription<int>() { Min = intKeyDescription.Min, Max = intKeyDescription.Max, Init = intKeyDescription.Init };

            GetLimit(propertyManager.GetDescription("Pretreat_Dilution_MixingVolume"), ref intKeyDescription);
            // For listed Plus models the cap comes from the description. For the others it is the
            // model's maximum injection volume minus 5, so a maximum of 100 gives 95. DecimalPoint
            // 0 keeps the value whole.
            prop.DilutionMixingVolumeDesc = new UIData.UIKeyDescription<double>() { Min = Convert.ToDouble(intKeyDescription.Min), Init = Convert.ToDouble(intKeyDescription.Init), DecimalPoint = 0 };
            if (Is2030PlusModel(_configData.Model))
                prop.DilutionMixingVolumeDesc.Max = Convert.ToDouble(intKeyDescription.Max);
            else
                prop.DilutionMixingVolumeDesc.Max = _configData.MaximumInjectionVolume - 5;

            GetLimit(propertyManager.GetDescription("Pretreat_Reagent_MixingVolume"), ref intKeyDescription);
            prop.ReagentMixingVolumeDesc = new UIData.UIKeyDescription<double>() { Min = Convert.ToDouble(intKeyDescription.Min), Init = intKeyDescription.Init, DecimalPoint = 0 };
            if (Is2030PlusModel(_configData.Model))
                prop.ReagentMixingVolumeDesc.Max = Convert.ToDouble(intKeyDescription.Max);
            else
                prop.ReagentMixingVolumeDesc.Max = _configData.MaximumInjectionVolume - 5;

            var keyDescCoinjectMixingVol = propertyManager.GetDescription("Pretreat_CoInjection_MixingVolume");
            UIKeyDescription<double> doubleKeyDescriptionCoinjectMixingVol = new UIKeyDescription<double>();
            GetLimit(keyDescCoinjectMixingVol, ref doubleKeyDescriptionCoinjectMixingVol);
            // Co-injection mixing volume always takes the maximum injection volume minus 5 as its
            // cap, whatever the model. Min, Init and decimals come from the description.
            prop.CoinjectionMixingVolumeDesc = new UIData.UIKeyDescription<double>() { Min = doubleKeyDescriptionCoinjectMixingVol.Min, Max = _configData.MaximumInjectionVolume - 5, Init = doubleKeyDescriptionCoinjectMixingVol.Init, DecimalPoint = doubleKeyDescriptionCoinjectMixingVol.DecimalPoint };

            var keyDescMixingWaitTime = propertyManager.GetDescription("Pretreat_Dilution_MixingWaitTime");
            UIKeyDescription<double> doubleKeyDescriptionMixingWaitTime = new UIKeyDescription<double>();
            GetLimit(keyDescMixingWaitTime, ref doubleKeyDescriptionMixingWaitTime);
            prop.MixingWaitTimeDesc = new UIData.UIKeyDescription<double>() { Min = doubleKeyDescriptionMixingWaitTime.Min, Max = doubleKeyDescriptionMixingWaitTime.Max, Init = doubleKeyDescriptionMixingWaitTime.Init, DecimalPoint = doubleKeyDescriptionMixingWaitTime.DecimalPoint };


            #endregion


            #region 試薬

            GetLimit(propertyManager.GetDescription("Pretreat_Reagent_Reagent1Volume"), ref intKeyDescription);
            prop.ReagentVolumeDesc = new UIData.UIKeyDescription<int>() { Min = intKeyDescription.Min, Max = intKeyDescription.Max, Init = intKeyDescription.Init };

            var keyDescCoinjectAirgap = propertyManager.GetDescription("Pretreat_CoInjection_AirGapVolume");
            UIKeyDescription<double> doubleKeyDescriptionCoinjectAirgap = new UIKeyDescription<double>();
            GetLimit(keyDescCoinjectAirgap, ref doubleKeyDescriptionCoinjectAirgap);
            prop.AirgapVolumeDesc = new UIData.UIKeyDescription<double>() { Min = doubleKeyDescriptionCoinjectAirgap.Min, Max = doubleKeyDescriptionCoinjectAirgap.Max, Init = doubleKeyDescriptionCoinjectAirgap.Init, DecimalPoint = doubleKeyDescriptionCoinjectAirgap.DecimalPoint };


            var keyDescCoinjectReagent = propertyManager.GetDescription("Pretreat_CoInjection_ReagentVolume");
            UIKeyDescription<double> doubleKeyDescriptionCoinjectReagent = new UIKeyDescription<double>();
            GetLimit(keyDescCoinjectReagent, ref doubleKeyDescriptionCoinjectReagent);
            // The co-injection reagent volume cap is likewise the maximum injection volume minus 5
            // for every model.
            prop.CoinjectionReagentVolumeDesc = new UIData.UIKeyDescription<double>() { Min = doubleKeyDescriptionCoinjectReagent.Min, Max = _configData.MaximumInjectionVolume - 5, Init = doubleKeyDescriptionCoinjectReagent.Init, DecimalPoint = doubleKeyDescriptionCoinjectReagent.DecimalPoint };


            var keyDescConingjectReagentMixing = propertyManager.GetDescription("Pretreat_CoInjection_MixingWaitTime");
            UIKeyDescription<double> doubleKeyDescriptionCoinjectMixing = new UIKeyDescription<double>();
            GetLimit(keyDescConingjectReagentMixing, ref doubleKeyDescriptionCoinjectMixing);
            prop.CoinjectionMixingWaitTimeDesc = new UIData.UIKeyDescription<double>() { Min = doubleKeyDescriptionCoinjectMixing.Min, Max = doubleKeyDescriptionCoinjectMixing.Max, Init = doubleKeyDescriptionCoinjectMixing.Init, DecimalPoint = doubleKeyDescriptionCoinjectMixing.DecimalPoint };

            #endregion

            #region 一緒注入

            GetLimit(propertyManager.GetDescription("Pretreat_CoInjection_ReagentTray"), ref intKeyDescription);
            prop.CoinjectionReagentTrayNumberDesc = new UIData.UIKeyDescription<int>() { Min = intKeyDescription.Min, Max = intKeyDescription.Max, Init = intKeyDescription.Init };

            GetLimit(propertyManager.GetDescription("Pretreat_CoInjection_ReagentVial"), ref intKeyDescription);
            prop.CoinjectionReagentVialNumberDesc = new UIData.UIKeyDescription<int>() { Min = intKeyDescription.Min, Max = intKeyDescription.Max, Init = intKeyDescription.Init };

            GetLimit(propertyManager.GetDescription("Pretreat_CoInjection_MixingCount"), ref intKeyDescription);
            prop.CoinjectionMixingCountDesc = new UIData.UIKeyDescription<int>() { Min = intKeyDescription.Min, Max = intKeyDescription.Max, Init = intKeyDescription.Init };


            // 一緒注入のGridデータ設定
            prop.CoinjectionInitVialSetting = "S,V";
            #endregion

            // All limits reach the view model in one call at the end.
            this._pretreatViewModel.SetUIDataProperty(prop);
#endregion

        }

        /// <summary>
        /// TimeProgramのエラーメッセージ通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="id"></param>
        /// <param name="message"></param>
        public void AddErrorInforamtion(object sender, int id, string message)
        {

            // Only TimeProgramUI senders are handled; messages from any other sender change
            // nothing.
            if(sender is TimeProgramUI)
            {
                string errorKey = CreateTimeProgramErrorKey(id);
                // An existing key is removed when the message is empty and overwritten otherwise.
                // A new key is added only when there is a message, so an empty message for an
                // unknown id changes nothing.
                if (_errorDict.Keys.Contains(errorKey))
                {
                    if (string.IsNullOrEmpty(message))
                        _errorDict.Remove(errorKey);
                    else
                        _errorDict[errorKey] = message;

                    // Raised after each change, so the page's error text reflects the updated
                    // dictionary.
                    NotifyPropertyChanged("ErrorText");

                    return;
                }
                else if (!string.IsNullOrEmpty(message))
                {
                    _errorDict[errorKey] = message;

                    NotifyPropertyChanged("ErrorText");
                }
            }

        }

        /// <summary>
        /// タイムプログラムセクションのセクション名
        /// </summary>
        public string TimeProgramSectionName { get; set; }
        /// <summary>
        /// TimeProgramコントロール用タブラベル
        /// </summary>
        public string TabLabel
        {
            get
            {
                // Without a configuration the tab gets an empty label.
                if (_configData == null)
                    return "";

                return _configData.ModelName;
            }
        }

        /// <summary>
        /// Dirtyフラグを立てる
        /// </summary>
        public void SetTimeProgramDirty()
        {
            SetDirty();
        }

        /// <summary>
        /// タイムプログラム用リソース文字列を作成する
        /// </summary>
        /// <param name="timeProgramResources"></param>
        /// <returns></returns>
        public bool CreateTimeProgramResource(out MethodUIResources timeProgramResources, out string moduleName, out int moduleID, out int port)
        {
            // The out values are filled before the configuration check, so callers get the module
            // name, ID and port even when false is returned.
            timeProgramResources = new MethodUIResources();


            moduleName = Properties.Resources.TabLabel;
            moduleID = ResourcePropertyConst.MODULE_TYPE_AUTOSAMPLER;
            port = ResourcePropertyConst.MODULE_PORT_A;

            //タイムプログラムやモジュールのID番号（数字なら何でも良い。ただしID重複なし）
            KeyValueCollection cmd = new KeyValueCollection();
            cmd.ID = ResourcePropertyConst.ID_TIME_PROGRAM_COMMAND;


            //Resource文字列
            //タイムプログラム設定がなければ
            if (_configData == null)
                return false;


            //タイムプログラム設定があれば含める
            KeyValueInt_Identification rinse = new KeyValueInt_Identification(ResourcePropertyConst.ID_TIME_PROGRAM_AUTOSAMPLER_RINSE, 0, Properties.Resources.TimeProgram_Rinse);
            KeyValueInt_Identification inject = new KeyValueInt_Identification(ResourcePropertyConst.ID_TIME_PROGRAM_AUTOSAMPLER_INJECT, 0, Properties.Resources.TimeProgram_Inject);
            KeyValueInt_Identification spurge = new KeyValueInt_Identification(ResourcePropertyConst.ID_TIME_PROGRAM_AUTOSAMPLER_SPURGE, 0, Properties.Resources.TimeProgram_Spurge);

            // Added in the order rinse, inject, sampler purge, each starting at 0. The whole group
            // then goes into the resources as one key-value collection.
            cmd.Add(rinse);
            cmd.Add(inject);
            cmd.Add(spurge);
            timeProgramResources.AddKeyValue(cmd);

            return true;
        }

        /// <summary>
        /// タイムプログラムエラー用Key作成
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private string CreateTimeProgramErrorKey(int id)
        {
            // The prefix keeps time program keys apart from field keys: id 3 gives
            // __ID__TimeProgram_3.
            return TimeProgramSection + id;
        }

        /// <summary>
        /// メソッドデータを設定
        /// </summary>
        /// <param name="settingsXml"></param>
        public void Set(string settingsXml)
        {
            //いったんクリア
            ClearErrorDict(null);


            object obj;
            // Errors were cleared before parsing. A failed parse therefore returns with no errors
            // while the displayed values stay as before. _data is assigned before the success
            // check.
            bool success = XmlUtil.TryParse(settingsXml, MethodData.Serializer, out obj);

            _data = obj as MethodData;

            if (!success || obj == null)
                return;

            // The configuration carried inside the method is handed to the base class, together
            // with this object, before any value is set.
            base.SetConfiguration(_data.ConfigurationXml, this);

            // Fields assigned directly skip their setters, so no validation or notice runs for
            // them until the final NotifyPropertyChanged(null). Fields assigned through properties
            // are validated and reformatted on the way in. A stored injection volume of 0 is
            // replaced by the description's Init.
            _useAutosampler = _data.UseAutosampler;

            //TextboxはPropertyMethodからコピーしているので丸め込み必要ないが
            //以後同じようなエラー回避のため（2010/1/15）はプロパティ側も修正
            InjectionVolume =  _data.InjectionVolume == 0 ? _injectionVolumeIdentification.Init.ToString() : _data.InjectionVolume.ToString();
            //---------------------------------------------
            SamplingSpeed = _data.SamplingSpeed.ToString(); 
            // Goes through the setter, so the loaded temperature is checked against the model's
            // limits and formatted.
            CoolerTemperature = _data.CoolerTemperature.ToString();
            _temperatureRackLPlate = _data.RackL_UseTemperatureControl;
            _temperatureRackRPlate = _data.RackR_UseTemperatureControl;
            // The mode goes into the field before CurrentDipTime, so the RinseModeText notice
            // raised by the dip time setter already combines the loaded mode.
            _rinseMode = (MethodData.EnumRinseMode)_data.RinseMode;
            CurrentDipTime = _data.RinseDipTime.ToString(); 

            //------------------
            _specifyRack = _data.CheckRackInAnalysis;
            // _specifyRack is set first, so both plate setters build racks with the loaded flag.
            // OnRackSettingsChanged runs once more afterwards because a setter skips when the
            // plate is unchanged.
            RackPlateL = Convert2UIData(_data.RackPlateL);
            RackPlateR = Convert2UIData(_data.RackPlateR);
            OnRackSettingsChanged();
            //-----------
            _useAirGapVolume = _data.UseAirGapVolume;
            // _useAirGapVolume is loaded before the text, so ValidateAirGapVolume applies the
            // loaded flag when deciding whether the value counts.
            AirGapVolume = _data.AirGapVolume.ToString();
            _onTimeInjection = _data.UseOnTimeInjection;
            _pretreatmentOverlapMode = _data.PretreatmentOverlap;
            // _pretreatmentOverlapMode is assigned before the time for the same reason:
            // ValidateOverlapTime checks the time only in Manual mode.
            PretreatmentOverlapTime = _data.PretreatmentOverlapTime.ToString();
            //-----------
            RinsingSpeed = _data.RinsingSpeed.ToString();
            InternalRinse_RinseVolume = _data.RinseVolume.ToString(); 
            _rinseSolutionName = _data.RinseSolutionName;
            //----------
            PurgeTime = _data.PurgeTime.ToString();
            _executeSamplerPurge = _data.ExecuteSamplerPurge;

            //----------
            TimeProgramUIData = new TimeProgramUI.TimeProramUIData();
            // A fresh time program holder is created on every load and given the stored program;
            // Get reads the program back from it.
            TimeProgramUIData.TimeProgram = _data.TimeProgram;

            // Pretreatment data goes to the view model after the injection volume and rack
            // settings are in place.
            this.SetPretreatUIData();
            // A null name announces every property at once, covering the fields that were set
            // without their setters.
            NotifyPropertyChanged(null);
            //---------
            ClearDirty();
        }

        /// <summary>
        /// Copies the three pretreatment groups of MethodData into one PretreatData, field by
        /// field, and hands it to the view model together with the converted mode.
        /// </summary>
        private void SetPretreatUIData()
        {
            // Data→UI 画面用データに変換

            PretreatData data = new PretreatData();

            // DiluentVial is fixed at 1 instead of being read from the method, and Get does not
            // write it back.
            PretreatmentDilutionData dilutionUIData = new PretreatmentDilutionData()
            {
                SourceVial = _data.Pretreat_Dilution_SourceMode,
                SourceVialTrayNumber = _data.Pretreat_Dilution_SourceTray,
                SourceVialNumber = _data.Pretreat_Dilution_SourceVial,
                SourceVialOffset = _data.Pretreat_Dilution_SourceOffset,

                DiluentVial = 1,
                DiluentVialTrayNumber = _data.Pretreat_Dilution_DiluentTray,
                DiluentVialNumber = _data.Pretreat_Dilution_DiluentVial,

                DilutionTotalVolume = _data.Pretreat_Dilution_DilutionTotalVolume,
                DilutionFactor = _data.Pretreat_Dilution_DilutionFactor,

                MixingCount = _data.Pretreat_Dilution_MixingCount,
                MixingVolume = _data.Pretreat_Dilution_MixingVolume,
                UseMixingUpperAir = _data.Pretreat_Dilution_UseMixingUpperAir,
                MixingWaitTime = _data.Pretreat_Dilution_MixingWaitTime,

                Comment = _data.Pretreat_Dilution_Comment

            };


            PretreatmentReagentData reagentUIData = new PretreatmentReagentData()
            {
                // 00 選択された希釈ボトルのセット
                SourceVial = _data.Pretreat_Reagent_SourceMode,
                SourceVialTrayNumber = _data.Pretreat_Reagent_SourceTray,
                SourceVialNumber = _data.Pretreat_Reagent_SourceVial,
                SourceVialOffset = _data.Pretreat_Reagent_SourceOffset,
                SourceVialVolume = _data.Pretreat_Reagent_SourceVolume,

                // 01 選択された試薬ボトルのセット
                Reagent1Use = _data.Pretreat_Reagent_Reagent1Use,
                Reagent1TrayNumber = _data.Pretreat_Reagent_Reagent1Tray,
                Reagent1VialNumber = _data.Pretreat_Reagent_Reagent1Vial,
                Reagent1Volume = _data.Pretreat_Reagent_Reagent1Volume,


                // 02 選択された試薬ボトルのセット
                Reagent2Use = _data.Pretreat_Reagent_Reagent2Use,
                Reagent2TrayNumber = _data.Pretreat_Reagent_Reagent2Tray,
                Reagent2VialNumber = _data.Pretreat_Reagent_Reagent2Vial,
                Reagent2Volume = _data.Pretreat_Reagent_Reagent2Volume,


                // 03 選択された試薬ボトルのセット
                Reagent3Use = _data.Pretreat_Reagent_Reagent3Use,
                Reagent3TrayNumber = _data.Pretreat_Reagent_Reagent3Tray,
                Reagent3VialNumber = _data.Pretreat_Reagent_Reagent3Vial,
                Reagent3Volume = _data.Pretreat_Reagent_Reagent3Volume,


                MixingCount = _data.Pretreat_Reagent_MixingCount,
                MixingVolume = _data.Pretreat_Reagent_MixingVolume,
                UseMixingUpperAir = _data.Pretreat_Reagent_UseMixingUpperAir,
                MixingWaitTime = _data.Pretreat_Reagent_MixingWaitTime,

                Comment = _data.Pretreat_Reagent_Comment

            };

            // The timing enum is turned into the 0, 1 or 2 index the view model uses; Get turns it
            // back with ConvertToMethodCoinjectionTiming.
            PretreatCoInjectionData coinjectionUIData = new PretreatCoInjectionData()
            {

                // 一緒注入 詳細設定機能
                UseAdvancedSetting = _data.Pretreat_CoInjection_UseAdvancedSetting,

                // 一緒注入 詳細設定機能 試薬
                ReagentTray = _data.Pretreat_CoInjection_ReagentTray,
                UseSourceVolume = _data.Pretreat_CoInjection_UseSourceVolume,
                ReagentVial = _data.Pretreat_CoInjection_ReagentVial,
                ReagentVolume = _data.Pretreat_CoInjection_ReagentVolume,
                InjectionTiming = convertToInt(_data.Pretreat_CoInjection_InjectionTiming),

                // 該当機能の設定(不可詳細設定だがこのビューモデルで管理)
                VialSettings = _data.Pretreat_CoInjection_VialSettings,

                MixingCount = _data.Pretreat_CoInjection_MixingCount,
                MixingVolume = _data.Pretreat_CoInjection_MixingVolume,
                MixingWaitTime = _data.Pretreat_CoInjection_MixingWaitTime,

                AirGapVolume = _data.Pretreat_CoInjection_AirGapVolume,

                Comment = _data.Pretreat_CoInjection_Comment
            };

            // A method stored in Program mode loads as Standard, because
            // ConvertToMethodUIPretreatMode maps both to the same UI mode.
            data.Mode = ConvertToMethodUIPretreatMode(_data.PretreatMode);
            data.DilutionData = dilutionUIData;
            data.ReagentData = reagentUIData;
            data.CoInjectionData = coinjectionUIData;

            _pretreatViewModel.SetData(data);


        }

        private int convertToInt(MethodData.EnumCoInjectionTiming injectionTiming)
        {
            // BeforeSample maps to 0, AfterSample to 1 and BeforeAfterSample to 2; any other value
            // maps to 0. ConvertToMethodCoinjectionTiming reverses this mapping.
            switch (injectionTiming)
            {
                case MethodData.EnumCoInjectionTiming.BeforeSample:
                    return 0;
                case MethodData.EnumCoInjectionTiming.AfterSample:
                    return 1;
                case MethodData.EnumCoInjectionTiming.BeforeAfterSample:
                    return 2;
                default:
                    return 0;

            }

        }


        private PretreatData.EnumPretreatMode ConvertToMethodUIPretreatMode(MethodData.EnumPretreatMode pretreatMode)
        {
            // Program and any unlisted mode collapse to Standard. A method saved in Program mode
            // is therefore written back as Standard by Get.
            switch (pretreatMode)
            {
                case MethodData.EnumPretreatMode.Standard:
                case MethodData.EnumPretreatMode.Program:
                    return PretreatData.EnumPretreatMode.Standard;

                case MethodData.EnumPretreatMode.Dilution:
                    return PretreatData.EnumPretreatMode.Dilution;

                case MethodData.EnumPretreatMode.Reagent:
                    return PretreatData.EnumPretreatMode.Reagent;

                case MethodData.EnumPretreatMode.CoInjection:
                    return PretreatData.EnumPretreatMode.Coinjection;

                default:
                    return PretreatData.EnumPretreatMode.Standard;
            }

        }

        MethodUIData.EnumPlateType Convert2UIData(Calvetix.LCDriver.CommonData.EnumPlateType uiRackPlate)
        {
            // Starts at MTP_96, so a value that matches none of the seven cases, such as None,
            // loads as MTP_96.
            MethodUIData.EnumPlateType data = EnumPlateType.MTP_96 ;

            switch (uiRackPlate)
            {
                case Calvetix.LCDriver.CommonData.EnumPlateType.MTP_96:
                    data = EnumPlateType.MTP_96;
                    break;
                case Calvetix.LCDriver.CommonData.EnumPlateType.MTP_384:
                    data = EnumPlateType.MTP_384;
                    break;
                case Calvetix.LCDriver.CommonData.EnumPlateType.DWP_96:
                    data = EnumPlateType.DWP_96;
                    break;
                case Calvetix.LCDriver.CommonData.EnumPlateType.DWP_384:
                    data = EnumPlateType.DWP_384;
                    break;
                case Calvetix.LCDriver.CommonData.EnumPlateType.Vial_1p5mL:
                    data = EnumPlateType.Vial_1p5mL;
                    break;
                case Calvetix.LCDriver.CommonData.EnumPlateType.Vial_1mL:
                    data = EnumPlateType.Vial_1mL;
                    break;
                case Calvetix.LCDriver.CommonData.EnumPlateType.Vial_4mL:
                    data = EnumPlateType.Vial_4mL;
                    break;
            }

            return data;
        }

        /// <summary>
        /// メソッドデータを取得
        /// </summary>
        /// <param name="settingsXml"></param>
        public void Get(out string settingsXml)
        {
            // Needs a prior successful Set: it writes into the MethodData that Set parsed and
            // reads TimeProgramUIData, which Set creates. Values come from the parsed fields, not
            // the texts, so an invalid injection volume text is saved as its last valid number.
            _data.UseAutosampler = _useAutosampler;
            _data.InjectionVolume = _injectionVolume.Value;
            _data.SamplingSpeed = _samplingSpeed.Value;
            _data.CoolerTemperature = _coolerTemperature.Value;
            _data.RackL_UseTemperatureControl = _temperatureRackLPlate;
            _data.RackR_UseTemperatureControl = _temperatureRackRPlate;
            _data.RinseType = _rinseMode;
            _data.RinseDipTime = _currentDipTime.Value;
            //------------------
            _data.CheckRackInAnalysis = _specifyRack;
            // Plates are converted back by name, and a UI plate of None is saved as MTP_96.
            _data.RackPlateL = Convert2Data(_rackLPlate);
            _data.RackPlateR = Convert2Data(_rackRPlate);
            //-----------
            _data.UseAirGapVolume = _useAirGapVolume;
            _data.AirGapVolume = _airGapVolume.Value;
            _data.UseOnTimeInjection = _onTimeInjection;
            _data.PretreatmentOverlap = _pretreatmentOverlapMode;
            _data.PretreatmentOverlapTime = _pretreatmentOverlapTime.Value;
            //-----------
            _data.RinsingSpeed = _rinsingSpeed.Value;
            _data.RinseVolume = _internalRinse_RinseVolume.Value;
            _data.RinseSolutionName = _rinseSolutionName;
            //----------
            _data.PurgeTime = _purgeTime.Value;
            _data.ExecuteSamplerPurge = _executeSamplerPurge;
            //----------
            _data.TimeProgram = TimeProgramUIData.TimeProgram;

            // The configuration XML is stored inside the method, so Set can restore it later
            // through base.SetConfiguration.
            _data.ConfigurationXml = this.GetConfiguration();

            //----
            PretreatData pretreatUIData = _pretreatViewModel.GetData();

            // Pretreatment values are read back from the view model, the reverse of
            // SetPretreatUIData, and the Program mode again becomes Standard.
            _data.PretreatMode = ConvertToMethodPretreatMode(pretreatUIData.Mode);

            _data.Pretreat_Dilution_SourceMode = pretreatUIData.DilutionData.SourceVial;
            _data.Pretreat_Dilution_SourceTray = pretreatUIData.DilutionData.SourceVialTrayNumber;
            _data.Pretreat_Dilution_SourceVial = pretreatUIData.DilutionData.SourceVialNumber;
            _data.Pretreat_Dilution_SourceOffset = pretreatUIData.DilutionData.SourceVialOffset;
            _data.Pretreat_Dilution_DiluentTray = pretreatUIData.DilutionData.DiluentVialTrayNumber;
            _data.Pretreat_Dilution_DiluentVial = pretreatUIData.DilutionData.DiluentVialNumber;
            _data.Pretreat_Dilution_DilutionTotalVolume = pretreatUIData.DilutionData.DilutionTotalVolume;
            _data.Pretreat_Dilution_DilutionFactor = pretreatUIData.DilutionData.DilutionFactor;
            _data.Pretreat_Dilution_MixingCount = pretreatUIData.DilutionData.MixingCount;
            _data.Pretreat_Dilution_MixingVolume = pretreatUIData.DilutionData.MixingVolume;
            _data.Pretreat_Dilution_UseMixingUpperAir = pretreatUIData.DilutionData.UseMixingUpperAir;
            _data.Pretreat_Dilution_MixingWaitTime = pretreatUIData.DilutionData.MixingWaitTime;
            _data.Pretreat_Dilution_Comment = pretreatUIData.DilutionData.Comment;

            _data.Pretreat_Reagent_SourceMode = pretreatUIData.ReagentData.SourceVial;
            _data.Pretreat_Reagent_SourceTray = pretreatUIData.ReagentData.SourceVialTrayNumber;
            _data.Pretreat_Reagent_SourceVial = pretreatUIData.ReagentData.SourceVialNumber;
            _data.Pretreat_Reagent_SourceOffset = pretreatUIData.ReagentData.SourceVialOffset;
            _data.Pretreat_Reagent_SourceVolume = pretreatUIData.ReagentData.SourceVialVolume;
            _data.Pretreat_Reagent_Reagent1Use = pretreatUIData.ReagentData.Reagent1Use;
            _data.Pretreat_Reagent_Reagent1Tray = pretreatUIData.ReagentData.Reagent1TrayNumber;
            _data.Pretreat_Reagent_Reagent1Vial = pretreatUIData.ReagentData.Reagent1VialNumber;
            _data.Pretreat_Reagent_Reagent1Volume = pretreatUIData.ReagentData.Reagent1Volume;
            _data.Pretreat_Reagent_Reagent2Use = pretreatUIData.ReagentData.Reagent2Use;
            _data.Pretreat_Reagent_Reagent2Tray = pretreatUIData.ReagentData.Reagent2TrayNumber;
            _data.Pretreat_Reagent_Reagent2Vial = pretreatUIData.ReagentData.Reagent2VialNumber;
            _data.Pretreat_Reagent_Reagent2Volume = pretreatUIData.ReagentData.Reagent2Volume;
            _data.Pretreat_Reagent_Reagent3Use = pretreatUIData.ReagentData.Reagent3Use;
            _data.Pretreat_Reagent_Reagent3Tray = pretreatUIData.ReagentData.Reagent3TrayNumber;
            _data.Pretreat_Reagent_Reagent3Vial = pretreatUIData.ReagentData.Reagent3VialNumber;
            _data.Pretreat_Reagent_Reagent3Volume = pretreatUIData.ReagentData.Reagent3Volume;
            _data.Pretreat_Reagent_MixingCount = pretreatUIData.ReagentData.MixingCount;
            _data.Pretreat_Reagent_MixingVolume = pretreatUIData.ReagentData.MixingVolume;
            _data.Pretreat_Reagent_UseMixingUpperAir = pretreatUIData.ReagentData.UseMixingUpperAir;
            _data.Pretreat_Reagent_MixingWaitTime = pretreatUIData.ReagentData.MixingWaitTime;
            _data.Pretreat_Reagent_Comment = pretreatUIData.ReagentData.Comment;

            _data.Pretreat_CoInjection_UseAdvancedSetting = pretreatUIData.CoInjectionData.UseAdvancedSetting;
            _data.Pretreat_CoInjection_ReagentTray = pretreatUIData.CoInjectionData.ReagentTray;
            _data.Pretreat_CoInjection_ReagentVial = pretreatUIData.CoInjectionData.ReagentVial;
            _data.Pretreat_CoInjection_ReagentVolume = pretreatUIData.CoInjectionData.ReagentVolume;
            _data.Pretreat_CoInjection_UseSourceVolume = pretreatUIData.CoInjectionData.UseSourceVolume;
            _data.Pretreat_CoInjection_InjectionTiming = ConvertToMethodCoinjectionTiming(pretreatUIData.CoInjectionData.InjectionTiming);
            _data.Pretreat_CoInjection_VialSettings = pretreatUIData.CoInjectionData.VialSettings;
            _data.Pretreat_CoInjection_MixingCount = pretreatUIData.CoInjectionData.MixingCount;
            _data.Pretreat_CoInjection_MixingVolume = pretreatUIData.CoInjectionData.MixingVolume;
            _data.Pretreat_CoInjection_MixingWaitTime = pretreatUIData.CoInjectionData.MixingWaitTime;
            _data.Pretreat_CoInjection_AirGapVolume = pretreatUIData.CoInjectionData.AirGapVolume;
            _data.Pretreat_CoInjection_Comment = pretreatUIData.CoInjectionData.Comment;

            //----------
            settingsXml = XmlUtil.GetSerializedString(MethodData.Serializer, _data);
            // Saving clears the dirty state, just as loading does.
            ClearDirty();
        }

        private MethodData.EnumCoInjectionTiming ConvertToMethodCoinjectionTiming(int injectionTiming )
        {
            // Index 0 maps to BeforeSample, 1 to AfterSample and 2 to BeforeAfterSample; any other
            // index gives BeforeSample.
            switch(injectionTiming)
            {
                case 0:
                    return MethodData.EnumCoInjectionTiming.BeforeSample;
                case 1:
                    return MethodData.EnumCoInjectionTiming.AfterSample;
                case 2:
                    return MethodData.EnumCoInjectionTiming.BeforeAfterSample;
                default:
                    return MethodData.EnumCoInjectionTiming.BeforeSample;


            }
        }

        private MethodData.EnumPretreatMode ConvertToMethodPretreatMode(PretreatData.EnumPretreatMode mode)
        {
            // Program maps to Standard, as it does on load, so Program never reaches the stored
            // method.
            switch (mode)
            {
                case PretreatData.EnumPretreatMode.Standard:
                    return MethodData.EnumPretreatMode.Standard;

                case PretreatData.EnumPretreatMode.Program:
                    return MethodData.EnumPretreatMode.Standard;

                case PretreatData.EnumPretreatMode.Dilution:
                    return MethodData.EnumPretreatMode.Dilution;

                case PretreatData.EnumPretreatMode.Reagent:
                    return MethodData.EnumPretreatMode.Reagent;

                case PretreatData.EnumPretreatMode.Coinjection:
                    return MethodData.EnumPretreatMode.CoInjection;

                default:
                    return MethodData.EnumPretreatMode.Standard;

            }

        }

        Calvetix.LCDriver.CommonData.EnumPlateType Convert2Data( MethodUIData.EnumPlateType rackPlate)
        {
            // Starts at MTP_96, so a UI plate with no case, such as None, is saved as MTP_96.
            Calvetix.LCDriver.CommonData.EnumPlateType data = Calvetix.LCDriver.CommonData.EnumPlateType.MTP_96;

            switch (rackPlate)
            {
                case EnumPlateType.MTP_96:
                    data = Calvetix.LCDriver.CommonData.EnumPlateType.MTP_96;
                    break;
                case EnumPlateType.MTP_384:
                    data = Calvetix.LCDriver.CommonData.EnumPlateType.MTP_384;
                    break;
                case EnumPlateType.DWP_96:
                    data = Calvetix.LCDriver.CommonData.EnumPlateType.DWP_96;
                    break;
                case EnumPlateType.DWP_384:
                    data = Calvetix.LCDriver.CommonData.EnumPlateType.DWP_384;
                    break;
                case EnumPlateType.Vial_1p5mL:
                    data = Calvetix.LCDriver.CommonData.EnumPlateType.Vial_1p5mL;
                    break;
                case EnumPlateType.Vial_1mL:
                    data = Calvetix.LCDriver.CommonData.EnumPlateType.Vial_1mL;
                    break;
                case EnumPlateType.Vial_4mL:
                    data = Calvetix.LCDriver.CommonData.EnumPlateType.Vial_4mL;
                    break;
            }
            return data;
        }


        /// <summary>
        /// データが正しいことをチェックする
        /// </summary>
        public bool Validate()
        {
            if (_pretreatViewModel == null)
            {
                return ValidateError();
            }

            // Pretreatment is checked first. Because of the short-circuit &&, a pretreatment
            // failure means ValidateError does not run at all.
            return _pretreatViewModel.Validate() && ValidateError();
        }


        /// <summary>
        /// どこか一カ所でもメソッドが変更されていればtrueを返す。trueなら方式ファイルを保存した方が良い。
        /// </summary>
        /// <returns></returns>
        public bool IsDirty()
        {
            
            return Dirty;
        }

        /// <summary>
        /// ReadOnlyモードを設定する
        /// </summary>
        /// <param name="isReadOnly"></param>
        public void SetReadonlyMode(bool isReadOnly)
        {
            // Sets the base ReadOnly; the IsReadOnly property is separate and is not changed here.
            ReadOnly = isReadOnly;
        }

        /// <summary>
        /// ヘルプのIdを取得する
        /// </summary>
        public string GetHelpID()
        {
            return HelpProcedure.GetHelpID(HelpProcedure.EnumIntegratedLCHelpID.UC_Method_Autosampler_Autosampler);
        }

        /// <summary>
        /// モデルを返す
        /// </summary>
        /// <returns></returns>
        public EnumIntegratedLCModel GetModel()
        {
            // Needs SetConfiguration first; with no configuration this dereferences null.
            return _configData.Model;
        }


        protected override string OnGetErrorText()
        {
            KeyValuePair<string, string> error = GetFirstError();
            // Empty messages from both the field errors and the pretreatment model mean there is
            // no error to show.
            if (string.IsNullOrEmpty(error.Value) && string.IsNullOrEmpty(this._pretreatViewModel.ErrorText))
                return "";

            // A pretreatment error wins over any field error and is shown under the pretreatment
            // section name.
            if(!string.IsNullOrEmpty(this._pretreatViewModel.ErrorText))
            {
                return this.AddSectionName(this._pretreatViewModel.ErrorText, Properties.Resources.Section_Pretreatment);
            }


            string result = "";

            // The lists are checked one by one, and a later match overwrites result. General
            // errors get no prefix, and a key found in no list gives an empty string.
            if (GeneralSection.Contains(error.Key))
                result = error.Value;
            if (InjectionSection.Contains(error.Key))
                result = AddSectionName(error.Value, InjectionSectionName);
            if (AcquisitionCycleOptimization.Contains(error.Key))
                result = AddSectionName(error.Value, AcquisitionCycleOptimizationName);
            if (RinseSection.Contains(error.Key))
                result = AddSectionName(error.Value, RinseSectionName);
            if (PurgeSection.Contains(error.Key))
                result = AddSectionName(error.Value, PurgeSectionName);
            if (AutopurgeSection.Contains(error.Key))
                result = AddSectionName(error.Value, AutopurgeSectionName);

            //タイムプログラムのエラーは別
            //登録時に通常の設定項目とIDが被る可能性があるので
            //あらかじめTimeProgramという文字列を付加しておく
            if (error.Key.Contains(TimeProgramSection))
                result = AddSectionName(error.Value, TimeProgramSectionName);

            return result;

        }

        protected override int GetErrorIndex(string key)
        {
            // Numbers keys in list order across the sections. General keys get 0 to 3,
            // AirGapVolume 4, PretreatmentOverlapTime 5, the rinse keys 6 to 8 and PurgeTime 9.
            // The empty autopurge list adds nothing, and unknown keys get int.MaxValue.
            int top = 0;
            if (GeneralSection.Contains(key))
                return GeneralSection.FindIndex((m) => m == key);
            top += GeneralSection.Count;
            if (InjectionSection.Contains(key))
                return InjectionSection.FindIndex((m) => m == key) + top;
            top += InjectionSection.Count;
            if (AcquisitionCycleOptimization.Contains(key))
                return AcquisitionCycleOptimization.FindIndex((m) => m == key) + top;
            top += AcquisitionCycleOptimization.Count;
            if (RinseSection.Contains(key))
                return RinseSection.FindIndex((m) => m == key) + top;
            top += RinseSection.Count;
            if (PurgeSection.Contains(key))
                return PurgeSection.FindIndex((m) => m == key) + top;
            top += PurgeSection.Count;
            if (AutopurgeSection.Contains(key))
                return AutopurgeSection.FindIndex((m) => m == key) + top;
            top += AutopurgeSection.Count;
            if (key.Contains(TimeProgramSection))
            {
                // Time program keys get 10 plus the number GetIndexNumber returns for the key and
                // prefix. Adding a key to any list above shifts every later index.
                return GetIndexNumber(key, TimeProgramSection, int.MaxValue) + top;
            }

            return int.MaxValue;
        }

        /// <summary>
        /// 指定した桁数に丸めた文字列に変更する
        /// </summary>
        /// <param name="data"></param>
        /// <param name="decimalpoint"></param>
        /// <returns></returns>
        public string GetDoubleFormat(string data, int decimalpoint)
        {
            double result = 0;
            // Parses and reformats with the given number of decimals: 3.14159 with 2 gives 3.14,
            // and 7 with 1 gives 7.0.
            if (double.TryParse(data, out result))
            {
                return result.ToString("f" + decimalpoint.ToString());
            }
            //入力値が不正なら空文字列を返して終わる
            return string.Empty;
        }

        /// <summary>
        /// 入力値の検証を行います
        /// </summary>
        public void ValidateMethodUIData()
        {
            // With the autosampler off, every stored error is dropped without checking any field,
            // and all properties are announced so the error markers vanish.
            if (!UseAutosampler)
            {
                //OFFにしたときは無条件でエラー情報を破棄する
                ClearErrorDict(null);
                NotifyPropertyChanged(null);
                return;
            }
            // Each field is checked under its error key with its text as it stands, and texts are
            // not reformatted here. Air gap and overlap time are checked here whatever the air gap
            // flag or the overlap mode.
            ValidateDoubleData("SamplingSpeed", _samplingSpeedText, _samplingSpeedIdentification, out _samplingSpeed);
            //--------------------
            ValidateInjectionVolume();
            //--
            ValidateDoubleData("CoolerTemperature", _coolerTemperatureText, _coolerTemperatureIdentification, out _coolerTemperature);
            ValidateDoubleData("RinseModeText", _currentDipTimeText, _currentDipTimeIdentification, out  _currentDipTime);
            //---
            ValidateDoubleData("AirGapVolume", _airGapVolumeText, _airGapVolumeIdentification, out _airGapVolume);
            ValidateDoubleData("PretreatmentOverlapTime", _pretreatmentOverlapTimeText, _pretreatmentOverlapTimeIdentification, out _pretreatmentOverlapTime);
            //---
            ValidateDoubleData("RinsingSpeed", _rinsingSpeedText, _rinsingSpeedIdentification, out _rinsingSpeed);
            ValidateDoubleData("InternalRinse_RinseVolume", _internalRinse_RinseVolumeText, _internalRinse_RinseVolumeIdentification, out _internalRinse_RinseVolume);
            //---
            ValidateDoubleData("PurgeTime", _purgeTimeText, _purgeTimeIdentification, out _purgeTime);

            // One notice for all properties, so every error marker updates together.
            NotifyPropertyChanged(null);
        }


        #endregion

    }
}
