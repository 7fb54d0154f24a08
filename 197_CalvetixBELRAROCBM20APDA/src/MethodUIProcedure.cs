/*
 * Wraps a detector method's settings (a MethodData) and the instrument configuration (a
 * ConfigData) behind properties that a settings screen binds to, and converts both to and from
 * XML. The XML entry points expect SetConfigSettings before SetMethodSettings. Each also covers
 * the other order: a missing method is filled from defaults built from the config, and a missing
 * config is read back from the ConfigurationXml that GetMethodSettings embeds in the method XML.
 * Setters for sampling rate, time-constant mode and the 3D range recompute the stored time
 * constant and the data-rate text as side effects. Static helpers turn enum values into display
 * text, derive time constants and data volumes, and validate wavelength, bandwidth and
 * time-constant input.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.PDA.Properties;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonUI;
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.BELRARO.CBM20A.PDA.Resources;
using System.Reflection;


namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// One instance owns the current method and config objects for a single settings session. Every
    /// instance property reads or writes _data directly, so replacing _data through
    /// SetMethodSettings switches what all properties show at once.
    /// </summary>
    public class MethodUIProcedure : MethodUIProcedureBase
    {
        #region Fields

        /// <summary>
        /// Starts as an empty MethodData so the properties can be read before any XML arrives.
        /// SetMethodSettings replaces it with the parsed object, or with null when parsing fails
        /// and no config is set. SetConfigSettings and PreGetMethodSettings treat null here as "no
        /// method loaded yet".
        /// </summary>
        private MethodData _data = new MethodData();
        /// <summary>
        /// Null until SetConfigSettings parses XML successfully; a failed parse sets it back to
        /// null. The config-dependent properties return false while it is null, and
        /// SetMethodSettings reports failure unless it can obtain a config.
        /// </summary>
        private ConfigData _configData;

        /// <summary>
        /// Fifteen allowed time-constant values in ascending order, from 0 to 2000.
        /// ConvertTimeConstant yields one of these for each of the ten sampling rates it lists, and
        /// a value of 0 is stored as the no-filter flag by the TimeConstantValue setter.
        /// </summary>
        public static readonly int[] TimeConstantPossibleValues = 
            new []{ 0, 5, 10, 25, 50, 80, 100, 160, 240, 320,
                    480, 640, 960, 1280, 2000, };

        /// <summary>
        /// Used only in Calc3DDataRate, where it multiplies the wavelength span before dividing by
        /// step × sampling-rate integer.
        /// </summary>
        private static readonly double DataRateCoefficient = 468.75;    // ブラウザのデータ容量を計算する係数

        #endregion

        #region Constructor

        public MethodUIProcedure()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// UV Cut フィルタ有りなし
        /// </summary>
        public bool SupportedUvCutFilter
        {
            get
            {
                // Reports no filter until a config has been parsed, so the UI can query this
                // before SetConfigSettings has been called.
                if (_configData == null)
                {
                    // 未設定
                    return false;
                }

                return _configData.Attribute_UVCutFilterInstalled;
            }
        }

        /// <summary>
        /// スタンドアローンか？
        /// </summary>
        public bool IsStandAlone
        {
            get
            {
                // As with the filter flag, a missing config reads as "not standalone".
                if (_configData == null)
                {
                    // 未設定
                    return false;
                }

                return _configData.IsStandAlone;
            }
        }

        /// <summary>
        /// 分析終了時間を有効にする(1行目のみ)
        /// </summary>
        public bool UseAcquisitionStopTime
        {
            get
            {
                // Plain pass-through. Unlike most setters below, this one does not trigger any
                // recalculation.
                return _data.UseAcquisitionStopTime;
            }
            set
            {
                _data.UseAcquisitionStopTime = value;
            }
        }

        /// <summary>
        /// 分析終了時間
        /// </summary>
        public double AcquisitionStopTime
        {
            get
            {
                return _data.AcquisitionStopTime;
            }
            set
            {
                _data.AcquisitionStopTime = value;
            }
        }

        public List<MethodWavelengthSetting2D> WavelengthSetting2DList
        {
            get
            {
                return _data.WavelengthSetting2DList;
            }
        }

        /// <summary>
        /// The mode is stored in _data as a plain int, and only 0 and 1 are kept.
        /// </summary>
        public int SamplingRateCheckedIndex
        {
            get
            {
                return _data.SamplingRateSelectMode;
            }
            set
            {
                // Any value outside 0..1 is coerced to 0 rather than rejected. For example, 2 or
                // -1 both store 0.
                if (value < 0 || 1 < value)
                {
                    value = 0;
                }

                _data.SamplingRateSelectMode = value;
            }
        }

        /// <summary>
        /// サンプリング速度
        /// </summary>
        public MethodData.EnumSamplingRateType SamplingRateTime
        {
            get { return _data.SamplingRateType; }
            set
            {
                if (_data == null)
                {
                    return;
                }
                // The rate is written first because both updates read it back from _data.
                // UpdateTimeConstantValue leaves the stored value alone in Other mode or while
                // IsUpdateUI is set.
                _data.SamplingRateType = value;
                UpdateTimeConstantValue();
                UpdateDataRate(); // TM3000のデータ量を更新
            }
        }

        public MethodData.EnumTimeConstantType TimeConstantType
        {
            get { return _data.TimeConstantModeType; }
            set
            {
                if (_data == null)
                {
                    return;
                }

                // Switching to Fast, Standard or Slow overwrites TimeConstant with the value
                // derived from the current sampling rate. Switching to Other keeps whatever value
                // was stored.
                _data.TimeConstantModeType = value;
                UpdateTimeConstantValue();
            }
        }

        /// <summary>
        /// 時定数
        /// </summary>
        public int TimeConstantValue
        {
            get
            {
                // The no-filter flag only matters in Other mode. In Fast, Standard and Slow the
                // stored TimeConstant is returned even if the flag is set.
                if (_data.TimeConstantModeType == MethodData.EnumTimeConstantType.Other && _data.TimeConstant_NoFilter)
                {
                    return 0;
                }

                return _data.TimeConstant;
            }
            set
            {
                if (_data == null)
                {
                    return;
                }

                // Zero is not written to TimeConstant. Only the flag is set, so the previous
                // numeric value survives and reappears once the flag is cleared. For example,
                // store 160, then set 0 in Other mode: this reads 0, but TimeConstant still holds
                // 160.
                if (value == 0)
                {
                    _data.TimeConstant_NoFilter = true;
                    return;
                }

                _data.TimeConstant_NoFilter = false;
                _data.TimeConstant = value;
            }
        }

        /// <summary>
        /// 3DデータのON/OFF
        /// </summary>
        public bool DataAcuisition3D
        {
            get { return _data.Acquire3D; }
            set 
            { 
                // Turning 3D off makes Calc3DDataRate return 0, so the text shows zero volume.
                _data.Acquire3D = value;
                UpdateDataRate(); // TM3000のデータ量を更新
            }
        }

        /// <summary>
        /// 3Dの波長幅
        /// </summary>
        public double WavelengthMin
        {
            get { return _data.FromWavelength3D; }
            set 
            { 
                // The range bounds are not checked against each other here. If the minimum exceeds
                // the maximum, Calc3DDataRate returns 0 rather than a negative volume.
                _data.FromWavelength3D = value;
                UpdateDataRate(); // TM3000のデータ量を更新
            }
        }

        public double WavelengthMax
        {
            get { return _data.ToWavelength3D; }
            set 
            { 
                _data.ToWavelength3D = value;
                UpdateDataRate(); // TM3000のデータ量を更新
            }
        }

        /// <summary>
        /// 3Dのステップ波長
        /// </summary>
        public MethodData.EnumStepType Step
        {
            get { return _data.StepType; }
            set 
            { 
                // The step divides the data volume in Calc3DDataRate, so a finer step gives a
                // larger displayed volume.
                _data.StepType = value;
                UpdateDataRate(); // TM3000のデータ量を更新
            }
        }

        /// <summary>
        /// データレート表示文字
        /// </summary>
        public string DataRateText { get; set; }

        /// <summary>
        /// リファレンス トレース 波長
        /// </summary>
        public int ReferenceWavelength
        {
            get
            {
                if (_data != null)
                {
                    // The stored reference wavelength is cast to int, and this property returns 0
                    // when no method data is loaded.
                    return (int)_data.ReferenceWavelength;
                }
                return 0;
            }
            set
            {
                if (_data == null)
                {
                    return;
                }
                // Writes are silently ignored while no method data is loaded. The same guard
                // appears on every setter in this group.
                _data.ReferenceWavelength = value;
            }
        }

        /// <summary>
        /// リファレンス トレース 波長幅
        /// </summary>
        public int ReferencebandWidth
        {
            get
            {
                if (_data != null)
                {
                    // Same int cast and null fallback as ReferenceWavelength.
                    return (int)_data.ReferenceBandwidth;
                }
                return 0;
            }
            set
            {
                if (_data == null)
                {
                    return;
                }
                _data.ReferenceBandwidth = value;
            }
        }

        /// <summary>
        /// リファレンス チャンネル出力有り
        /// </summary>
        public bool OutputReferenceChannel
        {
            get
            {
                if (_data != null)
                {
                    return _data.OutputReferenceChannel;
                }
                return false;
            }
            set
            {
                if (_data == null)
                {
                    return;
                }
                _data.OutputReferenceChannel = value;
            }
        }

        public bool AnalogUseReference
        {
            get
            {
                if (_data != null)
                {
                    return _data.AnalogUseReference;
                }
                return false;
            }
            set
            {
                if (_data == null)
                {
                    return;
                }
                _data.AnalogUseReference = value;
            }
        }


        /// <summary>
        /// デフォルトアナログ出力波長のLIST
        /// </summary>
        public List<MethodWavelengthSettingAnalog> AnalogOutputSettingList
        {
            get
            {
                // Returns the live list, so callers edit the method data in place.
                // CopyFrom2dToAnalog writes into this same list.
                return _data.AnalogSettingList;
            }
        }

        /// <summary>
        /// ランプ
        /// </summary>
        public MethodData.EnumLampType Lamp
        {
            get { return _data.LampType; }
            set
            {
                if (_data == null)
                {
                    return;
                }
                _data.LampType = value;
            }
        }

        /// <summary>
        /// スリット幅
        /// </summary>
        public MethodData.EnumSlitWidthType SlitWidth
        {
            get
            {                
                // Only the getter substitutes Width8nm for an undefined stored value. The setter
                // stores its argument unchecked, so the raw value remains in _data and goes out
                // through GetMethodSettings.
                if (!Enum.IsDefined(typeof(MethodData.EnumSlitWidthType), _data.SlitWidthType))
                {
                    // TM3000 LIVEの時、"21 == EnumSlitWidthType.Width1P2nm" チェックボックスがOffだとNGとなるので追加
                    return MethodData.EnumSlitWidthType.Width8nm;
                }
                return _data.SlitWidthType;
            }
            set
            {
                if (_data == null)
                {
                    return;
                }
                _data.SlitWidthType = value;
            }
        }

        /// <summary>
        /// UVカットフィルタ
        /// </summary>
        public bool UseUVCutFilter
        {
            get { return _data.UseUVCutFilter; }
            set
            {
                if (_data == null)
                {
                    return;
                }
                _data.UseUVCutFilter = value;
            }
        }

        /// <summary>
        /// 極性
        /// </summary>
        public MethodData.EnumPolarity Polarity
        {
            get 
            {
                // Same pattern as SlitWidth: an undefined stored value reads as Positive, while
                // the stored value itself is left untouched.
                if (!Enum.IsDefined(typeof(MethodData.EnumPolarity), _data.Polarity))
                {
                    // TM3000 LIVEの時、"-1 == EnumPolarity.Negative" チェックボックスがOffだとNGとなるので追加
                    return MethodData.EnumPolarity.Positive;
                }
                return _data.Polarity;
            }
            set
            {
                if (_data == null)
                {
                    return;
                }
                _data.Polarity = value;
            }
        }

        /// <summary>
        /// UIのコントロールの値が反映中であるかどうか。
        /// </summary>
        public bool IsUpdateUI { get; set; }
        #endregion

        #region Method

        #region Methods for MethodUI.cs from CbmNet

        /// <summary>
        /// Returns false when the XML cannot be parsed into a ConfigData, and throws when the XML
        /// is empty. When no method data is loaded, it also builds default method settings from
        /// this config and reports that through isSetDefaultMethodSettings.
        /// </summary>
        public bool SetConfigSettings(string configXml, out bool isSetDefaultMethodSettings)
        {
            #region Validate Arguments

            isSetDefaultMethodSettings = false;

            if (string.IsNullOrEmpty(configXml))
            {
                throw new ArgumentNullException("configXml");
            }

            #endregion

            object data = null;
            bool success = false;

            // _configData is assigned even when parsing fails, so a failed call clears any config
            // set earlier.
            success = XmlUtil.TryParse(configXml, ConfigData.Serializer, out data);
            _configData = data as ConfigData;

            if (!success || _configData == null)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Warn
                    , "SetConfigSettings is Fail.\n" + configXml);
                return false;
            }

            // The config is already stored at this point. That matters because SetMethodSettings,
            // called below, then finds a config and does not try to recover one from the method
            // XML, which would call back into this method.
            if (_data == null)
            {
                // MethodUIからSetConfigSettingsが先に呼ばれることは、本来あり得ない。
                // 出荷後に呼ばれることが不具合であることが判明したときに備えておくため
                // CbmNetからのコンフィグ設定をここにも持つこととした。
                try
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn
                        , "Set default method settings in SetConfigSettings.\n" + configXml);

                    string methodXml = "";
                    // SetDefaultMethodSetting builds method XML from the config, and
                    // SetMethodSettings parses it into _data.
                    SetDefaultMethodSetting(new ProcessIF(), configXml, out methodXml);
                    SetMethodSettings(methodXml);
                    isSetDefaultMethodSettings = true;
                }
                catch (Exception ex)
                {
                    // Any failure while building or applying the defaults surfaces as an argument
                    // exception wrapping the original.
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true only when a config is available afterwards. If none was set, it is taken
        /// from the ConfigurationXml embedded in the method XML. Throws on empty input.
        /// </summary>
        public bool SetMethodSettings(string methodXml)
        {
            // Kept so that a failed parse can put the previous method back.
            MethodData methodBackup = _data;

            #region Validate Arguments

            if (string.IsNullOrEmpty(methodXml))
            {
                throw new ArgumentNullException("methodXml");
            }

            #endregion

            object data = null;
            bool success = false;

            success = XmlUtil.TryParse(methodXml, MethodData.Serializer, out data);
            _data = data as MethodData;

            // When no config is set, this block is skipped and the config-recovery path below
            // handles the failure. With _data null there, it returns false and leaves _data null.
            if (!success || _data == null)
            {
                #region Error

                if (_configData != null)
                {
                    // SetConfigSettings後にセットされるはずのもの

                    if (_data == null)
                    {
                        // The backup is restored only when the cast produced null. A non-null
                        // object from a parse reported as failed stays in place, and false is
                        // still returned.
                        _data = methodBackup;
                    }

                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn
                        , "SetMethodSettings is Fail.\n" + methodXml);
                    return false;
                }

                #endregion
            }

            /*
             * システム停止時のデバッグジオブジェクトパネルの復帰のために保存していた
             * メソッド値の読み込みに対応したコードを、本コードの直上に記載していたが残念ながら
             * 出荷後のフィールド対応版に含まれていなかったので、出荷後のフィールドから、
             * SetConfigSettingsよりも前にSetMethodSettingsが呼ばれるケースが発生した。
             * よって、ここで、_configDataが'null'であった場合、メソッド値がnullでなければ、
             * そこから復元することとした。
            */
            if (_configData == null)
            {
                // DashboardPanelのみしか通らないはずのロジックに念のために入っている。

                if (_data == null || string.IsNullOrEmpty(_data.ConfigurationXml))
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn
                        , "Configuration is not setting in method settings xml.");
                    return false;
                }

                // Recovers the config from the embedded XML. SetConfigSettings returns false or
                // sets _configData to null on a bad config, and the check below then reports
                // failure. _data is non-null here, so SetConfigSettings does not rebuild default
                // method settings.
                try
                {
                    bool isSetDefaultMethodSettings = false;

                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn
                        , "Use Configuration XML in Method settings.\n" + methodXml);

                    SetConfigSettings(_data.ConfigurationXml, out isSetDefaultMethodSettings);
                }
                catch (Calvetix.UniversalControl.Types.UCFatalException)
                {
                    // RCFatalExceptionは、RCEventログレベルが"Fatal"の時にスローされる。
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn
                        , "Use Configuration XML in Method settings.\n" + methodXml);
                    // Clears any config that the failed call may have stored, so the final check
                    // returns false.
                    _configData = null;
                }
            }

            // Catches both a failed recovery above and a parse failure with no config.
            if (_configData == null)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Warn
                    , "Configuration is not setting in SetMethodSettings.\n" + methodXml);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Ensures method data exists before it is read out. It re-serializes the current config
        /// and feeds it back through SetConfigSettings, which fills in default method settings
        /// because _data is null.
        /// </summary>
        public void PreGetMethodSettings()
        {
            DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "PreGetMethodSettings:::" + (_data == null).ToString());
            if (_data == null)
            {
                bool isSetDefaultMethodSettings = false;
                try
                {
                    // Any exception in this path, including the empty-XML check in
                    // SetConfigSettings, is caught below.
                    string configXml = XmlUtil.GetSerializedString(typeof(ConfigData), _configData);
                    SetConfigSettings(configXml, out isSetDefaultMethodSettings);
                }
                catch (Exception)
                {
                    // The last fallback is an empty MethodData, so GetMethodSettings still has an
                    // object to serialize.
                    _data = new MethodData();
                }
            }
        }

        /// <summary>
        /// Leaves xml as an empty string when no method data is loaded.
        /// </summary>
        public void GetMethodSettings(out string xml)
        {
            xml = "";
            if (_data == null)
            {
                return;
            }

            if (_configData != null)
            {
                // Embeds the current config in the method so that SetMethodSettings can rebuild
                // the config from this XML alone. Without a config, whatever ConfigurationXml the
                // method already held is kept.
                _data.ConfigurationXml = XmlUtil.GetSerializedString(typeof(ConfigData), _configData);
            }

            xml = XmlUtil.GetSerializedString(typeof(MethodData), _data);

        }

        #endregion

        #region Methods to calc values.

        /// <summary>
        /// 時定数を更新する
        /// </summary>
        private void UpdateTimeConstantValue()
        {
            // While the UI is copying stored values into its controls, rate and mode setters must
            // not overwrite the stored time constant.
            if (IsUpdateUI) return;
            if (_data.TimeConstantModeType == MethodData.EnumTimeConstantType.Other) return; // Other選択時は値を上書きしない

            // Example: sampling rate Rate80 in Standard mode gives 80 × 2 = 160.
            _data.TimeConstant = ConvertTimeConstant(_data.SamplingRateType, _data.TimeConstantModeType);
        }

        /// <summary>
        /// TM3000 LIVEのデータ量を更新する
        /// </summary>
        private void UpdateDataRate()
        {
            // Runs on every rate, 3D-flag, range and step change, so DataRateText stays null until
            // one of those setters has run.
            double value =
                 Calc3DDataRate(
                      _data.SamplingRateType,
                      _data.FromWavelength3D, _data.ToWavelength3D,
                      _data.StepType, _data.Acquire3D
                 );

            // データ量により単位変更
            string vol = "";
            // Values under 1024 are shown in kilobytes. Larger ones are divided by 1024 and shown
            // in megabytes; for example, 9375 becomes about 9.16 MB.
            if (value < 1024d)
            {
                vol = string.Format(Properties.Resources.MethodUI_DataRateKB, value);
            }
            else
            {
                vol = string.Format(Properties.Resources.MethodUI_DataRateMB, (value / 1024d));
            }
            DataRateText = string.Format(Properties.Resources.MethodUI_DataRate, vol);
        }
        #endregion

        #region static methods for validation

        /// <summary>
        /// 大小ひっくり返っているか判定
        /// </summary>
        /// <param name="valueMin"></param>
        /// <param name="valueMax"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        internal static bool ValidateValueRangeMinMaxReverse(int valueMin, int valueMax, out string errorMessage)
        {
            // 範囲MIN>MAXでひっくり返っている
            bool success = true;
            errorMessage = "";
            // Equal bounds pass; only a strictly smaller maximum fails.
            if (valueMax < valueMin)
            {
                success = false;
                errorMessage = string.Format(Properties.Resources.ErrorMessage_WavelengthInvalidRange);
            }
            return success;
        }

        #endregion

        #region static method

        /// <summary>
        /// サンプリング速度のテキストを取得
        /// </summary>
        /// <returns></returns>
        public static string GetSamplingRateTimeText(MethodData.EnumSamplingRateType type)
        {
            string text = "";
            // Rate types not listed below return an empty string. The same empty fallback applies
            // to every text helper in this region.
            switch (type)
            {
                case MethodData.EnumSamplingRateType.Rate5:
                    text = NamedValues.SamplingRate_MS_5;
                    break;
                case MethodData.EnumSamplingRateType.Rate10:
                    text = NamedValues.SamplingRate_MS_10;
                    break;
                case MethodData.EnumSamplingRateType.Rate25:
                    text = NamedValues.SamplingRate_MS_25;
                    break;
                case MethodData.EnumSamplingRateType.Rate80:
                    text = NamedValues.SamplingRate_MS_80;
                    break;
                case MethodData.EnumSamplingRateType.Rate160:
                    text = NamedValues.SamplingRate_MS_160;
                    break;
                case MethodData.EnumSamplingRateType.Rate240:
                    text = NamedValues.SamplingRate_MS_240;
                    break;
                case MethodData.EnumSamplingRateType.Rate320:
                    text = NamedValues.SamplingRate_MS_320;
                    break;
                case MethodData.EnumSamplingRateType.Rate640:
                    text = NamedValues.SamplingRate_MS_640;
                    break;
                case MethodData.EnumSamplingRateType.Rate1280:
                    text = NamedValues.SamplingRate_MS_1280;
                    break;
                case MethodData.EnumSamplingRateType.Rate2000:
                    text = NamedValues.SamplingRate_MS_2000;
                    break;
            }
            return text;
        }

        /// <summary>
        /// サンプリング速度のテキストを取得
        /// </summary>
        /// <returns></returns>
        public static string GetSamplingRateHzText(MethodData.EnumSamplingRateType type)
        {
            string text = "";
            switch (type)
            {
                case MethodData.EnumSamplingRateType.Rate5:
                    text = NamedValues.SamplingRate_5;
                    break;
                case MethodData.EnumSamplingRateType.Rate10:
                    text = NamedValues.SamplingRate_10;
                    break;
                case MethodData.EnumSamplingRateType.Rate25:
                    text = NamedValues.SamplingRate_25;
                    break;
                case MethodData.EnumSamplingRateType.Rate80:
                    text = NamedValues.SamplingRate_80;
                    break;
                case MethodData.EnumSamplingRateType.Rate160:
                    text = NamedValues.SamplingRate_160;
                    break;
                case MethodData.EnumSamplingRateType.Rate240:
                    text = NamedValues.SamplingRate_240;
                    break;
                case MethodData.EnumSamplingRateType.Rate320:
                    text = NamedValues.SamplingRate_320;
                    break;
                case MethodData.EnumSamplingRateType.Rate640:
                    text = NamedValues.SamplingRate_640;
                    break;
                case MethodData.EnumSamplingRateType.Rate1280:
                    text = NamedValues.SamplingRate_1280;
                    break;
                case MethodData.EnumSamplingRateType.Rate2000:
                    text = NamedValues.SamplingRate_2000;
                    break;
            }
            return text;
        }

        /// <summary>
        /// 時定数のテキストを取得
        /// </summary>
        /// <returns></returns>
        public static string GetTimeConstantTypeText(MethodData.EnumTimeConstantType type)
        {
            string text = "";
            switch (type)
            {
                case MethodData.EnumTimeConstantType.Fast:
                    text = NamedValues.TimeConstantMode_0;
                    break;
                case MethodData.EnumTimeConstantType.Standard:
                    text = NamedValues.TimeConstantMode_1;
                    break;
                case MethodData.EnumTimeConstantType.Slow:
                    text = NamedValues.TimeConstantMode_2;
                    break;
                case MethodData.EnumTimeConstantType.Other:
                    text = NamedValues.TimeConstantMode_3;
                    break;
            }
            return text;
        }

        /// <summary>
        /// クロマトグラムのテキストを取得
        /// </summary>
        /// <returns></returns>
        public static string GetChromatogramTypeText(MethodData.EnumChromatogramType type)
        {
            string text = "";
            switch (type)
            {
                case MethodData.EnumChromatogramType.Absorbance:
                    text = NamedValues.ChromatogramType_0;
                    break;
                case MethodData.EnumChromatogramType.MaxPlot:
                    text = NamedValues.ChromatogramType_1;
                    break;
                case MethodData.EnumChromatogramType.Average:
                    text = NamedValues.ChromatogramType_2;
                    break;
            }
            return text;
        }

        /// <summary>
        /// サンプリング速度の飛び値検査に通った値のみを提示する。
        /// </summary>
        /// <param name="samplingRate"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int ConvertTimeConstant(MethodData.EnumSamplingRateType samplingRate, MethodData.EnumTimeConstantType type)
        {
            // The factor is used only by the Standard and Slow branches below. Fast and Other both
            // return the base value from SamlingRateTimeValue, capped at 2000.
            int factor = 1;
            switch (type)
            {
                case MethodData.EnumTimeConstantType.Fast:
                    factor = 1;
                    break;
                case MethodData.EnumTimeConstantType.Standard:
                    factor = 2;
                    break;
                case MethodData.EnumTimeConstantType.Slow:
                    factor = 4;
                    break;
                case MethodData.EnumTimeConstantType.Other:
                    factor = 4;
                    break;
                default:
                    factor = 1;
                    break;
            }

            // Base value for the rate, with unlisted rates mapped to 5.
            int value = SamlingRateTimeValue(samplingRate);
            if (type == MethodData.EnumTimeConstantType.Standard)
            {
                // Rate10 is special-cased because 10 × 2 = 20 is not one of
                // TimeConstantPossibleValues. Every other rate doubles; for example, Rate240 gives
                // 480.
                if (samplingRate == MethodData.EnumSamplingRateType.Rate10)
                {
                    value = 25;
                }
                else
                {
                    value = value * factor;
                }
            }
            else if (type == MethodData.EnumTimeConstantType.Slow)
            {
                // Rate5 and Rate10 map directly to 25 and 50. Other rates quadruple; for example,
                // Rate25 gives 100 and Rate240 gives 960.
                switch (samplingRate)
                {
                    case MethodData.EnumSamplingRateType.Rate5:
                        value = 25;
                        break;
                    case MethodData.EnumSamplingRateType.Rate10:
                        value = 50;
                        break;
                    default:
                        value = value * factor;
                        break;
                }
            }
            // The cap catches the large products. For example, Slow at Rate640 gives 2560, and
            // Standard at Rate2000 gives 4000; both become 2000.
            if (2000 < value)
            {
                value = 2000;
            }
            

            return value;
        }

        /// <summary>
        /// サンプリング速度による飛び値
        /// </summary>
        /// <param name="samplingRate"></param>
        /// <returns></returns>
        private static int SamlingRateTimeValue(MethodData.EnumSamplingRateType samplingRate)
        {
            int value = 0;
            switch (samplingRate)
            {
                case MethodData.EnumSamplingRateType.Rate5:
                    value = 5;
                    break;
                case MethodData.EnumSamplingRateType.Rate10:
                    value = 10;
                    break;
                case MethodData.EnumSamplingRateType.Rate25:
                    value = 25;
                    break;
                case MethodData.EnumSamplingRateType.Rate80:
                    value = 80;
                    break;
                case MethodData.EnumSamplingRateType.Rate160:
                    value = 160;
                    break;
                case MethodData.EnumSamplingRateType.Rate240:
                    value = 240;
                    break;
                case MethodData.EnumSamplingRateType.Rate320:
                    value = 320;
                    break;
                case MethodData.EnumSamplingRateType.Rate640:
                    value = 640;
                    break;
                case MethodData.EnumSamplingRateType.Rate1280:
                    value = 1280;
                    break;
                case MethodData.EnumSamplingRateType.Rate2000:
                    value = 2000;
                    break;
                // Unlisted rates fall back to 5, the same as Rate5.
                default:
                    value = 5;
                    break;
            }
            return value;
        }

        /// <summary>
        /// 3Dのステップ波長の文字
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetStepText(MethodData.EnumStepType type)
        {
            string text = "";
            switch (type)
            {
                case MethodData.EnumStepType.Step0p5:
                    text = NamedValues.Step_0;
                    break;
                case MethodData.EnumStepType.Step1:
                    text = NamedValues.Step_1;
                    break;
                case MethodData.EnumStepType.Step2:
                    text = NamedValues.Step_2;
                    break;
                case MethodData.EnumStepType.Step3:
                    text = NamedValues.Step_3;
                    break;
                case MethodData.EnumStepType.Step4:
                    text = NamedValues.Step_4;
                    break;
                case MethodData.EnumStepType.Step5:
                    text = NamedValues.Step_5;
                    break;
                case MethodData.EnumStepType.Step6:
                    text = NamedValues.Step_6;
                    break;
                case MethodData.EnumStepType.Step7:
                    text = NamedValues.Step_7;
                    break;
                case MethodData.EnumStepType.Step8:
                    text = NamedValues.Step_8;
                    break;
            }
            return text;
        }

        /// <summary>
        /// 3Dのステップ波長の値
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static double GetStepValue(MethodData.EnumStepType type)
        {
            double value = 0.0;
            switch (type)
            {
                case MethodData.EnumStepType.Step0p5:
                    value = 0.5;
                    break;
                case MethodData.EnumStepType.Step1:
                case MethodData.EnumStepType.Step2:
                case MethodData.EnumStepType.Step3:
                case MethodData.EnumStepType.Step4:
                case MethodData.EnumStepType.Step5:
                case MethodData.EnumStepType.Step6:
                case MethodData.EnumStepType.Step7:
                case MethodData.EnumStepType.Step8:
                    // Uses the enum member's underlying integer as the step value. Any member not
                    // listed, like Step0p5's sibling cases missing from this switch, returns 0.0.
                    value = (int)type;
                    break;
            }
            return value;
        }

        /// <summary>
        /// ランプ
        /// </summary>
        /// <returns></returns>
        public static string GetLampText(MethodData.EnumLampType type)
        {
            string text = "";
            switch (type)
            {
                case MethodData.EnumLampType.Off:
                    text = NamedValues.Lamp_0;
                    break;
                case MethodData.EnumLampType.D2:
                    text = NamedValues.Lamp_1;
                    break;
            }
            return text;
        }

        /// <summary>
        /// スリット幅
        /// </summary>
        /// <returns></returns>
        public static string GetSlitWidthText(MethodData.EnumSlitWidthType type)
        {
            string text = "";
            switch (type)
            {
                case MethodData.EnumSlitWidthType.Width1nm:
                    text = NamedValues.SlitWidth_1;
                    break;
                case MethodData.EnumSlitWidthType.Width8nm:
                    text = NamedValues.SlitWidth_2;
                    break;
            }
            return text;
        }

        /// <summary>
        /// 極性
        /// </summary>
        /// <returns></returns>
        public static string GetPolarityText(MethodData.EnumPolarity type)
        {
            string text = "";
            switch (type)
            {
                case MethodData.EnumPolarity.Positive:
                    text = NamedValues.Polarity_1;
                    break;
                case MethodData.EnumPolarity.Reversed:
                    text = NamedValues.Polarity_m1;
                    break;
            }
            return text;
        }

        /// <summary>
        /// オブジェクトの値をintに変換して帰す。
        /// </summary>
        /// <param name="target"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static int GetIntValue(object target, int defaultValue = 0)
        {
            if (target == null)
            {
                return defaultValue;
            }

            // A boxed int is unboxed directly; any other type goes through its string form.
            int? a = target as int?;

            if (a.HasValue)
            {
                return a.Value;
            }

            string v = target.ToString();
            int x = defaultValue;

            // A parse failure returns the default. For example, a boxed double 3.7 becomes "3.7",
            // which int.TryParse rejects, while a boxed long 5 parses to 5.
            if (int.TryParse(target.ToString(), out x) == false)
            {
                x = defaultValue;
            }

            return x;
        }

        /// <summary>
        /// 波長・波長幅の条件を判定する。
        /// </summary>
        /// <param name="wavelength"></param>
        /// <param name="bandwidth"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="limitBandWidth"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public static bool ValidateWavelengthBandwidth(
             int wavelength, decimal bandwidth, decimal min, decimal max, decimal limitBandWidth,
             out string errorMessage
             )
        {
            errorMessage = "";
            decimal limitEdit = limitBandWidth;
            bool success = true;
            // The bandwidth must lie in 0..limit inclusive. This is checked first, so a bad
            // bandwidth hides any wavelength error.
            if ((bandwidth < 0) || (limitEdit < bandwidth))
            {
                success = false;
                errorMessage = string.Format(Properties.Resources.ErrorMessage_BandwidthInvalidRange, 0, limitEdit, 1);
                return success;
            }

            // Half the band must fit on each side of the centre. Example with min 190: wavelength
            // 200 and bandwidth 30 give 200 − 15 = 185 < 190, so the lower-limit message is
            // returned. Only one message is returned, and the lower check wins.
            decimal bwDev = bandwidth / 2;
            if (wavelength - bwDev < min)
            {
                success = false;
                errorMessage = string.Format(Properties.Resources.ErrorMessage_InvalidLowerWavelengthSetting, min);
            }
            else if (max < wavelength + bwDev)
            {
                success = false;
                errorMessage = string.Format(Properties.Resources.ErrorMessage_InvalidUpperWavelengthSetting, max);
            }

            return success;
        }

        /// <summary>
        /// 波長・波長幅の条件を判定する。
        /// </summary>
        /// <param name="valueMin"></param>
        /// <param name="valueMax"></param>
        /// <param name="bandwidth"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="limitBandWidth"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public static bool ValidateWavelengthRangeBandwidth(
             int valueMin, int valueMax, decimal bandwidth, decimal min, decimal max, decimal limitBandWidth,
             out string errorMessage
             )
        {
            errorMessage = "";
            decimal limitEdit = limitBandWidth;
            bool success = true;

            // The reversed-range message from the helper is passed straight through as this
            // method's error.
            if (!ValidateValueRangeMinMaxReverse(valueMin, valueMax, out errorMessage))
            {
                // 範囲MIN>MAXでひっくり返っている
                success = false;
                return success;
            }
            if ((bandwidth < 0) || (limitEdit < bandwidth))
            {
                success = false;
                errorMessage = string.Format(Properties.Resources.ErrorMessage_BandwidthInvalidRange, 0, limitEdit, 1);
                return success;
            }

            decimal bwDev = bandwidth / 2;
            // The band widens the range outward: valueMin − bandwidth/2 must stay at or above min,
            // and valueMax + bandwidth/2 at or below max.
            if (valueMin - bwDev < min)
            {
                success = false;
                errorMessage = string.Format(Properties.Resources.ErrorMessage_InvalidLowerWavelengthSetting, min);
            }
            else if (max < valueMax + bwDev)
            {
                success = false;
                errorMessage = string.Format(Properties.Resources.ErrorMessage_InvalidUpperWavelengthSetting, max);
            }

            return success;
        }

        /// <summary>
        /// 分析終了時間の判定
        /// </summary>
        /// <param name="useDataAcquisitionSettting"></param>
        /// <param name="ultraNumericEditor"></param>
        /// <returns></returns>
        public bool ValidateDataAquisitionSetting(bool useDataAcquisitionSettting, CalvetixNumericEditor ultraNumericEditor)
        {
            // Clears any earlier error first, so a disabled setting also removes a stale message.
            ultraNumericEditor.ErrorText = "";
            if (useDataAcquisitionSettting == false)
            {
                // データサンプリング無効の場合は通す
                return true;
            }

            double min = 0.01;
            double max = 9999.9;
            // The allowed window is 0.01 to 9999.9, checked by the editor control itself.
            bool success = ultraNumericEditor.ValidateValue(min, max);

            return success;
        }

        /// <summary>
        /// マルチ波長の値の妥当性検査
        /// </summary>
        /// <param name="data"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool Validate2DDataAcquisitionSetting(MethodWavelengthSettingBase data, out string errorMessage)
        {
            bool success = true;

            // Validation is delegated entirely to the setting object.
            success = data.ValidateData(out errorMessage);

            return success;
        }

        /// <summary>
        /// サンプリング速度の値のチェック
        /// </summary>
        /// <returns></returns>
        public bool ValidateSamplingRateSettingData(
            MethodData.EnumSamplingRateType samplingRate,
            MethodData.EnumTimeConstantType timeConstantMode,
            int timeConstantValue, out string errorMessage)
        {
            errorMessage = "";
            // Only the Other mode takes a user-entered value; the derived modes always pass.
            if (timeConstantMode != MethodData.EnumTimeConstantType.Other)
            {
                // Otherでないとき
                return true;
            }

            bool success = true;
            int min = 5;
            int max = 2000;
            // Zero is accepted because the TimeConstantValue setter stores it as the no-filter
            // flag.
            if (timeConstantValue == 0)
            {
                return true;
            }
            // Any integer from 5 to 2000 passes, including values such as 7 that are not in
            // TimeConstantPossibleValues.
            if ((timeConstantValue < min) || (max < timeConstantValue))
            {
                // The lower bound in the message lists "0, 5" because 0 is also valid.
                string checkMin = "0, " + min.ToString();
                errorMessage = string.Format(Properties.Resources.ErrorMessage_InvalidRange, checkMin, max, 1);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// リファレンストレース波長・波長幅の値のチェック
        /// </summary>
        /// <returns></returns>
        public bool ValidateReferenceSetting(int wavelength, decimal bandwidth,
            out string errorMessageWavelength, out string errorMessageBandwidth)
        {
            errorMessageWavelength = "";
            errorMessageBandwidth = "";

            // エラーメッセージを出して赤色背景になる閾値
            var min = (decimal)190m;
            var max = (decimal)700m;

            //リファレンストレースの波長と波長幅の常時のエラーチェック
            string errorMessage = "";
            // The reference band is checked against the 190–700 window with a bandwidth limit of
            // 100. For example, wavelength 690 with bandwidth 30 reaches 705 > 700 and fails the
            // upper check.
            bool success = ValidateWavelengthBandwidth(
                (int)wavelength, (decimal)bandwidth,
                min, max, 100, out errorMessage);

            // Both outputs receive the same message, so the wavelength and bandwidth fields are
            // flagged together.
            errorMessageWavelength = errorMessage;
            errorMessageBandwidth = errorMessage;

            return success;
        }

        /// <summary>
        /// 2Dをアナログ出力波長に完全コピー
        /// </summary>
        public void CopyFrom2dToAnalog()
        {
            // Both lists must hold at least MaxAnalogChannel entries, or the list indexer throws.
            for (int i = 0; i < MethodData.MaxAnalogChannel; i++)
            {
                _data.AnalogSettingList[i].CopyData(_data.WavelengthSetting2DList[i]);
                // Set after CopyData, so each analog channel ends up with the initial output range
                // whatever CopyData wrote.
                _data.AnalogSettingList[i].OutputRangeType = MethodWavelengthSettingAnalog.Init_OutputRange;
            }
        }

        /// <summary>
        /// TM3000LIVEのデータ量を計算する
        /// </summary>
        /// <param name="samplingRate"></param>
        /// <param name="fromWavelength"></param>
        /// <param name="toWavelength"></param>
        /// <param name="step"></param>
        /// <param name="acquire"></param>
        /// <returns></returns>
        public static double Calc3DDataRate(
            MethodData.EnumSamplingRateType samplingRate,
            double fromWavelength, double toWavelength, MethodData.EnumStepType step, bool acquire)
        {
            // A disabled 3D acquisition gives zero volume.
            if (!acquire)
            {
                return 0;
            }

            // A reversed range also gives 0; an equal range gives a span of 0 and therefore 0.
            if (toWavelength < fromWavelength)
            {
                return 0;
            }

            double vol = toWavelength - fromWavelength;
            // Divides by the enum's underlying integer, not by the value that SamlingRateTimeValue
            // maps the rate to.
            int intRate = (int)samplingRate;
            double intStep = MethodUIProcedure.GetStepValue(step);

            // Worked example: a 200-wide span with a step value of 1 and a rate integer of 10
            // gives 200 × 468.75 / 10 = 9375. UpdateDataRate shows that as megabytes.
            double value = vol * DataRateCoefficient / (intStep * intRate);

            return value;
        }
        #endregion

        #endregion
    }
}
