/*
 * Holds the editable state of a PDA detector method for a data-bound settings UI. Set parses
 * method XML into pairs of input text and parsed value. Property setters check user text against
 * limits that SetConfiguration loads, and Get writes the values back into the same MethodData and
 * serializes it. Each check records a message in _errorDict under the property name and raises a
 * change notification; the IDataErrorInfo indexer and the section-ordered OnGetErrorText read
 * those messages back. Derived values are recomputed through the setters: the sampling rate and
 * time-constant type drive the time-constant text, and the 3D range, step, sampling rate and 3D
 * flag drive the data-rate text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.PDA.Properties;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.PDA.Resources;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>UI データ管理クラス</summary>
    public class MethodUIData
        : BindingDataAcquisitionData, IBindingMethodUIData, IDataErrorInfo
    {
        /// <summary>
        /// The five key lists group error keys by UI section. GetErrorIndex ranks an error by its
        /// position across General, 3D, Reference, Analog and Advanced in that order.
        /// OnGetErrorText adds the section name for every list except General. A key that appears
        /// in no list ranks last and produces an empty error text.
        /// </summary>
        private static readonly List<string> GeneralSection =
            new List<string>(new[] {
									"AcquisitionStopTime",
									"Ch1Setting", "Ch2Setting", "Ch3Setting", "Ch4Setting",
									"Ch5Setting", "Ch6Setting", "Ch7Setting", "Ch8Setting",
									"SamplingRate",
									"TimeConstantTypeValue",
									"CellTemperature"
									});

        private static readonly List<string> Wavelength3DDataAcquisitionSection =
            new List<string>(new[] {
									"FromWavelength3D",
									"ToWavelength3D",
									"Step"
									});

        private static readonly List<string> ReferenceSection =
           new List<string>(new[] {
									"ReferenceWavelength",
									"ReferenceBandwidth"
									});

        private static readonly List<string> AnalogSection =
           new List<string>(new[] {
									"AnalogCh1Setting",
									"AnalogCh2Setting"
									});

        /// <summary>
        /// The list is empty, so no error key currently gets the Advanced section name or an index
        /// from this list.
        /// </summary>
        private static readonly List<string> AdvancedSection =
            new List<string>(new string[] {     
									});

        /// <summary>
        /// Null until SetConfiguration parses a configuration. WLampEnabled, TabLabel and
        /// GetLampItems fall back when it is null; GetModel reads it without a check.
        /// </summary>
        private ConfigData _configData;

        /// <summary>
        /// The MethodData from the last Set call. Get writes into this same object and serializes
        /// it again, so Get needs an earlier successful Set.
        /// </summary>
        private MethodData _data;

        /// <summary>
        /// The section-name properties are set by the host and are read only as prefixes for error
        /// messages in OnGetErrorText.
        /// </summary>
        public string Wavelength3DDataAcquisitionSectionName { get; set; }

        public string ReferenceSectionName { get; set; }

        public string AnalogSectionName { get; set; }

        public string AdvancedSectionName { get; set; }

        public bool UVCutFilterInstalled
        {
            get { return false; }
        }

        private bool _analogUseReference { get; set; }

        /// <summary>
        /// With no configuration loaded this reports true; otherwise it reports the configured W
        /// lamp flag.
        /// </summary>
        public bool WLampEnabled
        {
            get
            {
                if (this._configData == null)
                {
                    return true;
                }
                else
                {
                    return this._configData.WLampInstalled;
                }
            }
        }

        private bool _acquire3D = false;

        /// <summary>測定停止時間の識別子情報</summary>
        private UIKeyDescription<double> _acquisitionStopTimeIdentification = new UIKeyDescription<double>();

        /// <summary>取込測定停止時間のセット時に実行される追加処理</summary>
        /// <param name="value">設定値</param>
        protected override void OnSetAcquisitionStopTime(string value)
        {
            base.OnSetAcquisitionStopTime(value);

            // When validation passes, the stop-time text is rewritten from the parsed value using
            // the decimal places from the loaded limit. The displayed text then matches what Get
            // will store.
            if (ValidateAcquisitionStopTime())
            {
                this._acquisitionStopTimeText = this.GetDoubleFormat(this._acquisitionStopTime, _acquisitionStopTimeIdentification.DecimalPoint);
            }

            // Notification is raised whether or not the check passed, so the bound field and its
            // error marker refresh in both cases.
            NotifyPropertyChanged("AcquisitionStopTime");
        }


        /// <summary>測定停止時間許可のセット時に実行される追加処理</summary>
        /// <param name="value">設定値</param>
        protected override void OnSetUseAcquisitionStopTime( int value )
        {
            // The stop time is checked again because turning the flag off resets the value and
            // clears any earlier error.
            base.OnSetUseAcquisitionStopTime( value );
            ValidateAcquisitionStopTime();
        }

        /// <summary>測定停止時間の値チェック</summary>
        /// <returns>チェック結果</returns>
        private bool ValidateAcquisitionStopTime()
        {
            // チェック前にプロパティ解決
            if( !OptionalSettings.Settings.DetectorAcqEndTimeEnabled || ! _dataAcquisition || (_useAcquisitionStopTime == 0))
            {
                // The stop time is ignored in three cases: the optional detector end-time feature
                // is off, data acquisition is off, or the use flag is 0. In each case the value
                // resets to the limit's Init, the old error is cleared and the check counts as
                // passed.
                _acquisitionStopTime = _acquisitionStopTimeIdentification.Init;
                ClearErrorDict( "AcquisitionStopTime" );
                return true;
            }

            // Otherwise the text is parsed against the loaded limits into _acquisitionStopTime.
            // The caller treats a true result as valid and reformats the text.
            bool error = ValidateDoubleData( "AcquisitionStopTime", _acquisitionStopTimeText, _acquisitionStopTimeIdentification, out _acquisitionStopTime );
            NotifyPropertyChanged( "AcquisitionStopTime" );
            return error;
        }

		/// <summary>サンプリング周期のセット時に実行される追加処理</summary>
        /// <param name="value">設定値</param>
        protected override void OnSetSamplingRate(object value)
        {
            // A new sampling period changes two derived values. For non-Other types the time
            // constant is a multiple of the period, and the 3D data rate divides by the period.
            base.OnSetSamplingRate(value);
            UpdateTimeConstantValue();

            UpdateDataRate();
        }

        /// <summary>
        /// Each ChNAcquire setter writes the flag into its channel object and validates that
        /// channel again. The message goes under the matching ChNSetting key, so the summary text
        /// and its error marker refresh together.
        /// </summary>
        public bool Ch1Acquire
        {
            get { return this._wavelengthSetting2DList1.Acquire; }
            set
            {
                this._wavelengthSetting2DList1.Acquire = value;
                // The ChNSetting keys are in GeneralSection, so channel errors are shown without a
                // section-name prefix.
                UpdateChannelSettings("Ch1Setting",this._wavelengthSetting2DList1);
            }
        }

        public bool Ch2Acquire
        {
            get { return this._wavelengthSetting2DList2.Acquire; }
            set
            {
                this._wavelengthSetting2DList2.Acquire = value;
                UpdateChannelSettings("Ch2Setting",this._wavelengthSetting2DList2);
            }
        }

        public bool Ch3Acquire
        {
            get { return this._wavelengthSetting2DList3.Acquire; }
            set
            {
                this._wavelengthSetting2DList3.Acquire = value;
                UpdateChannelSettings("Ch3Setting",this._wavelengthSetting2DList3);
            }
        }

        public bool Ch4Acquire
        {
            get { return this._wavelengthSetting2DList4.Acquire; }
            set
            {
                this._wavelengthSetting2DList4.Acquire = value;
                UpdateChannelSettings("Ch4Setting",this._wavelengthSetting2DList4);
            }
        }

        public bool Ch5Acquire
        {
            get { return this._wavelengthSetting2DList5.Acquire; }
            set
            {
                this._wavelengthSetting2DList5.Acquire = value;
                UpdateChannelSettings("Ch5Setting",this._wavelengthSetting2DList5);
            }
        }

        public bool Ch6Acquire
        {
            get { return this._wavelengthSetting2DList6.Acquire; }
            set
            {
                this._wavelengthSetting2DList6.Acquire = value;
                UpdateChannelSettings("Ch6Setting",this._wavelengthSetting2DList6);
            }
        }

        public bool Ch7Acquire
        {
            get { return this._wavelengthSetting2DList7.Acquire; }
            set
            {
                this._wavelengthSetting2DList7.Acquire = value;
                UpdateChannelSettings("Ch7Setting",this._wavelengthSetting2DList7);
            }
        }

        public bool Ch8Acquire
        {
            get { return this._wavelengthSetting2DList8.Acquire; }
            set
            {
                this._wavelengthSetting2DList8.Acquire = value;
                UpdateChannelSettings("Ch8Setting",this._wavelengthSetting2DList8);
            }
        }

        /// <summary>
        /// The ChNSetting properties are read-only summary texts from each channel's GetMethodText.
        /// They refresh through the notification that UpdateChannelSettings raises.
        /// </summary>
        public string Ch1Setting
        {
            get { return this._wavelengthSetting2DList1.GetMethodText(); }
        }

        public string Ch2Setting
        {
            get { return this._wavelengthSetting2DList2.GetMethodText(); }
        }

        public string Ch3Setting
        {
            get { return this._wavelengthSetting2DList3.GetMethodText(); }
        }

        public string Ch4Setting
        {
            get { return this._wavelengthSetting2DList4.GetMethodText(); }
        }

        public string Ch5Setting
        {
            get { return this._wavelengthSetting2DList5.GetMethodText(); }
        }

        public string Ch6Setting
        {
            get { return this._wavelengthSetting2DList6.GetMethodText(); }
        }

        public string Ch7Setting
        {
            get { return this._wavelengthSetting2DList7.GetMethodText(); }
        }

        public string Ch8Setting
        {
            get { return this._wavelengthSetting2DList8.GetMethodText(); }
        }



        /// <summary>
        /// The eight 2D channel objects get ChannelNumber 1 to 8 in the constructor.
        /// UpdateWavelengthSetting compares that number before copying a channel back into
        /// MethodData.
        /// </summary>
        private MethodWavelengthSetting2D _wavelengthSetting2DList1 = new MethodWavelengthSetting2D();
        private MethodWavelengthSetting2D _wavelengthSetting2DList2 = new MethodWavelengthSetting2D();
        private MethodWavelengthSetting2D _wavelengthSetting2DList3 = new MethodWavelengthSetting2D();
        private MethodWavelengthSetting2D _wavelengthSetting2DList4 = new MethodWavelengthSetting2D();
        private MethodWavelengthSetting2D _wavelengthSetting2DList5 = new MethodWavelengthSetting2D();
        private MethodWavelengthSetting2D _wavelengthSetting2DList6 = new MethodWavelengthSetting2D();
        private MethodWavelengthSetting2D _wavelengthSetting2DList7 = new MethodWavelengthSetting2D();
        private MethodWavelengthSetting2D _wavelengthSetting2DList8 = new MethodWavelengthSetting2D();

        /// <summary>2Dモードチャンネル別波長設定</summary>
        public MethodWavelengthSetting2D WavelengthSetting2DList1 { get { return this._wavelengthSetting2DList1; } }
        public MethodWavelengthSetting2D WavelengthSetting2DList2 { get { return this._wavelengthSetting2DList2; } }
        public MethodWavelengthSetting2D WavelengthSetting2DList3 { get { return this._wavelengthSetting2DList3; } }
        public MethodWavelengthSetting2D WavelengthSetting2DList4 { get { return this._wavelengthSetting2DList4; } }
        public MethodWavelengthSetting2D WavelengthSetting2DList5 { get { return this._wavelengthSetting2DList5; } }
        public MethodWavelengthSetting2D WavelengthSetting2DList6 { get { return this._wavelengthSetting2DList6; } }
        public MethodWavelengthSetting2D WavelengthSetting2DList7 { get { return this._wavelengthSetting2DList7; } }
        public MethodWavelengthSetting2D WavelengthSetting2DList8 { get { return this._wavelengthSetting2DList8; } }

        private UIKeyDescription<int> _bandwidthIdentification = new UIKeyDescription<int>();
        /// <summary>
        /// Filled from the FromWavelength3D description in SetConfiguration. Set converts its Min
        /// and Max to int and gives them to every 2D and analog channel as wavelength limits.
        /// </summary>
        private UIKeyDescription<double> _wavelengthIdentification = new UIKeyDescription<double>();

        private bool _useTemperatureControl;

        /// <summary>カラムエリア温度調節使用</summary>
        public bool UseTemperatureControl { get { return this._useTemperatureControl; } set { this._useTemperatureControl = value; ValidateTemperature(); } }

        /// <summary>
        /// The parsed temperature. Get casts its Value to int, so the fraction is dropped: 40.7 is
        /// stored as 40.
        /// </summary>
        private double? _cellTemperature = 0;
        /// <summary>温度</summary>
        private string _cellTemperatureText = "";
        /// <summary>温度の識別子情報</summary>
        private UIKeyDescription<double> _cellTemperatureIdentification = new UIKeyDescription<double>();

        public string CellTemperature
        {
            get
            {
                return this._cellTemperatureText;
            }
            set
            {
                // Unchanged text skips validation and notification. ValidateTemperature writes the
                // backing field directly, so reformatting does not come back through this setter.
                if (this._cellTemperatureText == value)
                {
                    return;
                }
                this._cellTemperatureText = value;
                ValidateTemperature();
            }
        }
        
        /// <summary>
        /// 温度の値チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool ValidateTemperature()
        {
            // チェック前にプロパティ解決
            if (!this._useTemperatureControl)
            {
                // With control off, the error is cleared and the text is left unparsed, so
                // _cellTemperature keeps its previous value.
                ClearErrorDict( "CellTemperature" );

                NotifyPropertyChanged( "CellTemperature" );
                return true;
            }

            // With control on, the text is parsed against the loaded limits. A successful parse
            // rewrites the text with the configured decimal places.
            bool error = ValidateDoubleData("CellTemperature", this._cellTemperatureText, _cellTemperatureIdentification, out this._cellTemperature);

            if (error)
            {
                this._cellTemperatureText = this.GetDoubleFormat(this._cellTemperature, _cellTemperatureIdentification.DecimalPoint);
            }

            NotifyPropertyChanged("CellTemperature");
            return error;
        }

        /// <summary>時定数タイプ</summary>
        public MethodData.EnumTimeConstantType TimeConstantType
        {
            // Changing the type recomputes the value text. For Other the stored integer is kept;
            // every other type derives the value from the sampling period.
            get { return this._timeConstantType; }
            set
            {
                this._timeConstantType = value;
                UpdateTimeConstantValue();
            }
        }

        public string TimeConstantTypeValue
        {
            get { return _timeConstantValueText; }
            // There is no change check here. Every set parses the text into
            // _timeConstantTypeValue, and UpdateTimeConstantValue relies on that parse before it
            // returns the value.
            set { _timeConstantValueText = value; ValidateTimeConstant(); }
        }

        private MethodData.EnumTimeConstantType _timeConstantType = MethodData.EnumTimeConstantType.Standard;
        /// <summary>時定数の値</summary>
        private int? _timeConstantTypeValue = 0;
        /// <summary>時定数の値</summary>
        private string _timeConstantValueText = "";
        /// <summary>時定数の値の識別子情報</summary>
        private UIKeyDescription<int> _timeConstantValueIdentification = new UIKeyDescription<int>(5, 2000, 640, 0, "ms" );

        /// <summary>時定数の値チェック</summary>
        /// <returns>チェック結果</returns>
        private bool ValidateTimeConstant()
        {
            // For any type except Other, the text comes from ConvertTimeConstant. It is converted
            // directly, with no range check, and the error is cleared.
            if (this._timeConstantType != MethodData.EnumTimeConstantType.Other)
            {
                ClearErrorDict("TimeConstantTypeValue");
				_timeConstantTypeValue = Convert.ToInt32(_timeConstantValueText);
                NotifyPropertyChanged("TimeConstantTypeValue");
                return true;
            }

            // メソッドデータが保持するプロパティへ解決・チェック
            bool error = ValidateIntData_ArrowZero("TimeConstantTypeValue", this._timeConstantValueText, _timeConstantValueIdentification, out this._timeConstantTypeValue);

            if (error)
            {
                this._timeConstantValueText = this._timeConstantTypeValue.Value.ToString();
            }

            NotifyPropertyChanged("TimeConstantTypeValue");
            return error;
        }

        public bool Acquire3D
        {
            get { return this._acquire3D; }
            set
            {
                // An unchanged flag returns early. A change notifies the UI and checks the 3D
                // range again.
                if (this._acquire3D == value)
                {
                    return;
                }
                UpdateDataRate();
                this._acquire3D = value;
                NotifyPropertyChanged("Acquire3D");
				Validate3DSetting();
            }
        }

        public string FromWavelength3D
        {
            get { return this._fromWavelength3DText; }
            set
            {
                // Changing either end of the 3D range checks both ends together and refreshes the
                // data rate.
                if (this._fromWavelength3DText == value)
                {
                    return;
                }
                this._fromWavelength3DText = value;
                Validate3DSetting();
                UpdateDataRate();
            }
        }

        public string ToWavelength3D
        {
            get { return this._toWavelength3DText; }
            set
            {
                if (this._toWavelength3DText == value)
                {
                    return;
                }
                this._toWavelength3DText = value;
                Validate3DSetting();
                UpdateDataRate();
            }
        }

        /// <summary>
        /// Both ends start at 0 rather than null, so UpdateDataRate can read .Value before Set has
        /// loaded a method.
        /// </summary>
        private double? _fromWavelength3D = 0;
        private string _fromWavelength3DText = "";
        private UIKeyDescription<double> _fromWavelength3DIdentification = new UIKeyDescription<double>();

        private double? _toWavelength3D = 0;
        private string _toWavelength3DText = "";
        private UIKeyDescription<double> _toWavelength3DIdentification = new UIKeyDescription<double>();

        /// <summary>
        /// Parses both 3D ends and reformats each end that parses. When both parse, it checks that
        /// from is not above to. The range message, which is empty when the order is correct, is
        /// stored under both keys so both fields show or clear the error together. Returns the
        /// range result, or false if either end failed to parse.
        /// </summary>
        private bool Validate3DSetting()
        {
            bool error = false;

            bool isValid1 = ValidateDoubleData("FromWavelength3D", _fromWavelength3DText, _fromWavelength3DIdentification, out this._fromWavelength3D);
            if (isValid1)
            {
                this._fromWavelength3DText = this.GetDoubleFormat(this._fromWavelength3D, _fromWavelength3DIdentification.DecimalPoint);
            }
            // The data rate is refreshed as soon as the from end is parsed, before the to end is
            // processed.
            UpdateDataRate();

            bool isValid2 = ValidateDoubleData("ToWavelength3D", _toWavelength3DText, _toWavelength3DIdentification, out this._toWavelength3D);
            if (isValid2)
            {
                this._toWavelength3DText = this.GetDoubleFormat(this._toWavelength3D, _toWavelength3DIdentification.DecimalPoint);
            }

            if (isValid1 && isValid2)
            {
				// Convert.ToInt32 rounds to the nearest integer, with halves going to the even
				// number, so 190.5 becomes 190 and 191.5 becomes 192 before the comparison.
				int min = Convert.ToInt32(this._fromWavelength3D.Value);
				int max = Convert.ToInt32(this._toWavelength3D.Value);
                String errorMessage = "";
                error = ValidateValueRangeMinMaxReverse(min, max, out errorMessage);
                _errorDict["FromWavelength3D"] = errorMessage;
                _errorDict["ToWavelength3D"] = errorMessage;
            }
            else
            {
                error = false;
            }

            NotifyPropertyChanged("FromWavelength3D");
            NotifyPropertyChanged("ToWavelength3D");
            return error;
        }

        /// <summary>
        /// Holds the step as the numeric value of MethodData.EnumStepType. UpdateDataRate maps it
        /// back through GetStepType(int), which turns any undefined value into Step0p5.
        /// </summary>
        private int _stepType = 0;

        public int StepType
        {
            get { return this._stepType; }
            set
            {
                if (this._stepType == value)
                {
                    return;
                }
                this._stepType = value;
                UpdateDataRate();
                NotifyPropertyChanged("StepType");
            }
        }

        /// <summary>
        /// UpdateDataRate writes this display string directly into the field and notifies,
        /// bypassing the DataRate setter.
        /// </summary>
        private string _dataRate = string.Empty;

        public string DataRate
        {
            get { return this._dataRate; }
            set
            {
                if (this._dataRate == value)
                {
                    return;
                }
                this._dataRate = value;
                NotifyPropertyChanged("DataRate");
            }
        }

        /// <summary>
        /// The reference wavelength and bandwidth each keep input text, a parsed value and limits.
        /// Get stores both values truncated to int.
        /// </summary>
        private double? _referenceWavelength = 0;
        private string _referenceWavelengthText = "";
        private UIKeyDescription<double> _referenceWavelengthIdentification = new UIKeyDescription<double>();

        private double? _referenceBandwidth = 0;
        private string _referenceBandwidthText = "";
        private UIKeyDescription<double> _referenceBandwidthIdentification = new UIKeyDescription<double>();

        public string ReferenceWavelength
        {
            get { return this._referenceWavelengthText; }
            set
            {
                // A change to either reference field checks both fields together.
                if (this._referenceWavelengthText == value )
                {
                    return;
                }
                this._referenceWavelengthText = value;
				ValidateReferenceWavelength();
			}
        }

        public string ReferenceBandwidth
        {
            get { return this._referenceBandwidthText; }
            set
            {
                if (this._referenceBandwidthText == value)
                {
                    return;
                }
                this._referenceBandwidthText = value;
                ValidateReferenceWavelength();
            }
        }

		/// <summary>レファレンス波長・バンド幅入力チェック</summary>
        private bool ValidateReferenceWavelength()
        {
            // Follows the same pattern as Validate3DSetting. Each field is parsed and reformatted
            // on success, the combined check runs only when both parse, and the result is false if
            // either field fails to parse.
            bool error = false;

            bool isValid1 = ValidateDoubleData("ReferenceWavelength", this._referenceWavelengthText, _referenceWavelengthIdentification, out this._referenceWavelength);
            if (isValid1)
            {
                this._referenceWavelengthText = this.GetDoubleFormat(this._referenceWavelength, _referenceWavelengthIdentification.DecimalPoint);
            }

            bool isValid2 = ValidateDoubleData("ReferenceBandwidth", this._referenceBandwidthText, _referenceBandwidthIdentification, out this._referenceBandwidth);
            if (isValid2)
            {
                this._referenceBandwidthText = this.GetDoubleFormat(this._referenceBandwidth, _referenceBandwidthIdentification.DecimalPoint);
            }

            if (isValid1 && isValid2)
            {
                // The wavelength is rounded to an int and the bandwidth is kept as a decimal.
                // Example: wavelength 360, bandwidth 100, Min 190, Max 800 gives an edge of
                // 360−50=310 (not below 190) and 360+50=410 (not above 800), so the check passes
                // with an empty message.
                int ch = Convert.ToInt32(this._referenceWavelength.Value);
                decimal bandwidth = Convert.ToDecimal(this._referenceBandwidth.Value);
                decimal min = Convert.ToDecimal(this._referenceWavelengthIdentification.Min);
                decimal max = Convert.ToDecimal(this._referenceWavelengthIdentification.Max);
                decimal limitBandWidth = Convert.ToDecimal(this._referenceBandwidthIdentification.Max);
                String errorMessage = "";
                error = ValidateWavelengthBandwidth(ch, bandwidth, min, max, limitBandWidth, out errorMessage);
                // The same message is written under both keys, so one combined error appears on
                // both fields and clears from both.
                _errorDict["ReferenceWavelength"] = errorMessage;
                _errorDict["ReferenceBandwidth"] = errorMessage;
            }
            else
            {
                error = false;
            }

            NotifyPropertyChanged("ReferenceWavelength");
            NotifyPropertyChanged("ReferenceBandwidth");
            return error;
        }

        private bool _outputReferenceChannel = false;

        public bool OutputReferenceChannel
        {
            get { return this._outputReferenceChannel; }
            set
            {
                if (this._outputReferenceChannel == value)
                {
                    return;
                }
                this._outputReferenceChannel = value;
                NotifyPropertyChanged("OutputReferenceChannel");
            }
        }

        public string AnalogCh1Setting
        {
            get { return this._analogSettingList1.GetMethodText(); }
        }

        public string AnalogCh2Setting
        {
            get { return this._analogSettingList2.GetMethodText(); }
        }

        
        /// <summary>
        /// The analog channel objects are numbered 1 and 2 in the constructor, matching the first
        /// two entries of MethodData.AnalogSettingList in Set and Get.
        /// </summary>
        private MethodWavelengthSettingAnalog _analogSettingList1 = new MethodWavelengthSettingAnalog();
        private MethodWavelengthSettingAnalog _analogSettingList2 = new MethodWavelengthSettingAnalog();

        /// <summary>アナログ出力設定</summary>
        public MethodWavelengthSettingAnalog AnalogSettingList1 { get { return this._analogSettingList1; } }
        public MethodWavelengthSettingAnalog AnalogSettingList2 { get { return this._analogSettingList2; } }

        public bool AnalogUseReference
        {
            get { return this._analogUseReference; }
            set
            {
                if (this._analogUseReference == value)
                {
                    return;
                }
                this._analogUseReference = value;
                NotifyPropertyChanged("AnalogUseReference");
            }
        }

        /// <summary>
        /// Lamp, slit width and polarity are plain ints. Set and Get copy them to and from
        /// LampValue, SlitWidthValue and PolarityValue without any validation.
        /// </summary>
        private int _lampType = 0;
        private int _slitWidth = 0;
        public int _polarity = 0;

        public int LampType
        {
            get { return this._lampType; }
            set
            {
                if (this._lampType == value)
                {
                    return;
                }
                this._lampType = value;
                NotifyPropertyChanged("LampType");
            }
        }

        public int SlitWidth
        {
            get { return this._slitWidth; }
            set
            {
                if (this._slitWidth == value)
                {
                    return;
                }
                this._slitWidth = value;
                NotifyPropertyChanged("SlitWidth");
            }
        }

        public int Polarity
        {
            get { return this._polarity; }
            set
            {
                if (this._polarity == value)
                {
                    return;
                }
                this._polarity = value;
                NotifyPropertyChanged("Polarity");
            }
        }

        #region サンプリング周期

        /// <summary>サンプリング周期表示文字列取得(単位：ms)</summary>
        /// <param name="samplingRateType">サンプリング周期</param>
        /// <returns>サンプリング周期表示文字列</returns>
        public static string GetSamplingRateMs(EnumSamplingRateType samplingRateType)
        {
            // The enum's numeric value is the period in milliseconds, so Rate320ms returns "320".
            return ((int)samplingRateType).ToString();
        }

        /// <summary>
        /// Each entry is 1000 divided by the period, in enum order: 10 ms gives 100 and 240 ms
        /// gives 4.1667 after rounding. Decimal ToString uses the current culture, so the decimal
        /// separator can differ.
        /// </summary>
        private static String[] SamplingRateHz = new[]
		{
			(100m).ToString(),
			(40m).ToString(),
			(12.5m).ToString(),
			(6.25m).ToString(),
			(4.1667m).ToString(),
			(3.125m).ToString(),
			(1.5625m).ToString(),
			(0.78125m).ToString(),
			(0.5m).ToString(),
		};

        /// <summary>サンプリング周期表示文字列取得(単位：Hz)</summary>
        /// <param name="samplingRateType">サンプリング周期</param>
        /// <returns>サンプリング周期表示文字列</returns>
        public static string GetSamplingRateHz(EnumSamplingRateType samplingRateType)
        {
			// A value that matches no case keeps index 0 and returns the 10 ms entry, "100".
			var index = 0;
			switch( samplingRateType )
			{
				case EnumSamplingRateType.Rate10ms   : index = 0; break;
				case EnumSamplingRateType.Rate25ms   : index = 1; break;
				case EnumSamplingRateType.Rate80ms   : index = 2; break;
				case EnumSamplingRateType.Rate160ms  : index = 3; break;
				case EnumSamplingRateType.Rate240ms  : index = 4; break;
				case EnumSamplingRateType.Rate320ms  : index = 5; break;
				case EnumSamplingRateType.Rate640ms  : index = 6; break;
				case EnumSamplingRateType.Rate1280ms : index = 7; break;
				case EnumSamplingRateType.Rate2000ms : index = 8; break;
			}
            return SamplingRateHz[index];
        }

        /// <summary>サンプリング周期</summary>
        public enum EnumSamplingRateType
        {
            /// <summary>10ms</summary>
            Rate10ms = 10,
            /// <summary>25ms</summary>
            Rate25ms = 25,
            /// <summary>80ms</summary>
            Rate80ms = 80,
            /// <summary>160ms</summary>
            Rate160ms = 160,
            /// <summary>240ms</summary>
            Rate240ms = 240,
            /// <summary>320ms</summary>
            Rate320ms = 320,
            /// <summary>640ms</summary>
            Rate640ms = 640,
            /// <summary>1280ms</summary>
            Rate1280ms = 1280,
            /// <summary>2000ms</summary>
            Rate2000ms = 2000
        }

        #endregion

        #region 時定数

        /// <summary>時定数タイプ表示文字列取得</summary>
        /// <param name="type">時定数タイプ</param>
        /// <returns>時定数理論値タイプ表示文字列</returns>
        public static string GetTimeConstantTypeText(MethodData.EnumTimeConstantType type)
        {
            // Any type without a case returns an empty string.
            string text = "";

            switch (type)
            {
                case MethodData.EnumTimeConstantType.Fast:
                    text = NamedValues.TimeConstantType_Fast;
                    break;
                case MethodData.EnumTimeConstantType.Standard:
                    text = NamedValues.TimeConstantType_Standard;
                    break;
                case MethodData.EnumTimeConstantType.Slow:
                    text = NamedValues.TimeConstantType_Slow;
                    break;
                case MethodData.EnumTimeConstantType.Other:
                    text = NamedValues.TimeConstantType_Other;
                    break;
            }

            return text;
        }

        //NOTE: 実用上ありえない時定数もサポートしないと、以前までに対応していた値が再現不能になるため、あえて残す
		/// <summary>時定数許容値配列</summary>
		private static readonly int[] TimeConstantPossibleValues = new int[]	// [ms]
		{
			0,				//none
			10,
			25,
			50,
			80,
			100,
			160,
			240,
			320,
			480,
			640,
			960,
			1280,
			2000,
		};

		/// <summary>
		/// Returns a new List copied from the static array, so callers can change the list without
		/// affecting the allowed values. Entry 0 stands for no filter.
		/// </summary>
		public static List<int> GetTimeConstantValueItems()
		{
			return new List<int>( TimeConstantPossibleValues );
		}

        #endregion

        #region 3D測定間隔

        /// <summary>3D測定間隔表示文字列取得</summary>
        /// <param name="type">3D測定間隔型</param>
        /// <returns>3D測定間隔表示文字列</returns>
		public static string GetStepType(MethodData.EnumStepType type)
        {
			// Uses the enum's numeric value directly as the index into StepTypeString. A value
			// outside 0 to 8 throws IndexOutOfRangeException.
			return StepTypeString[(int) type];
        }

        /// <summary>
        /// Like SamplingRateHz, these strings are formatted with the current culture, so the first
        /// entry can appear as "0,5".
        /// </summary>
        private static string[] StepTypeString = new[]
		{
			(0.5).ToString(),
			(1).ToString(),
			(2).ToString(),
			(3).ToString(),
			(4).ToString(),
			(5).ToString(),
			(6).ToString(),
			(7).ToString(),
			(8).ToString(),
		};

        private MethodData.EnumStepType GetStepType(Int32 type)
        {
            // An integer that is not a defined step falls back to Step0p5. This keeps
            // Calc3DDataRate away from an undefined step.
            if (Enum.IsDefined(typeof(MethodData.EnumStepType), type))
            {
                return (MethodData.EnumStepType)type;
            }
            else
            {
                return MethodData.EnumStepType.Step0p5;
            }
        }

		/// <summary>時定数反映</summary>
		public int UpdateTimeConstantValue()
		{
			var samplingRate = (EnumSamplingRateType) this._samplingRate;
			var timeConstantType = this._timeConstantType;

			if (this._timeConstantType == MethodData.EnumTimeConstantType.Other)
			{
				// For Other, the stored integer is written back through the setter, so the value
				// is kept but parsed and range-checked again.
				this.TimeConstantTypeValue = this._timeConstantTypeValue.Value.ToString();
			}
			else
			{
				// Example: 80 ms with Standard gives "160"; with Fast it gives "80".
				this.TimeConstantTypeValue = ConvertTimeConstant(samplingRate, timeConstantType).ToString();
			}

			NotifyPropertyChanged("TimeConstantTypeValue");
			// Returns the value parsed by the setter's validation, not the value computed above.
			return this._timeConstantTypeValue.Value;
		}

		/// <summary>時定数選択タイプを時定数値に変換する</summary>
		/// <param name="samplingRate">サンプリング周期</param>
		/// <param name="type">時定数タイプ</param>
		/// <returns>時定数値</returns>
		private static int ConvertTimeConstant(EnumSamplingRateType samplingRate, MethodData.EnumTimeConstantType type)
		{
			// Only Standard and Slow apply the factor. For Fast, Other and any other type, the
			// result is the sampling period itself, capped at 2000.
			int factor = 1;
			switch (type)
			{
				case MethodData.EnumTimeConstantType.Fast:
					factor = 1;	// 時定数値 = サンプリング周期
					break;
				case MethodData.EnumTimeConstantType.Standard:
					factor = 2;	// 時定数値 = サンプリング周期 x 2
					break;
				case MethodData.EnumTimeConstantType.Slow:
					factor = 4;	// 時定数値 = サンプリング周期 x 4
					break;
                case MethodData.EnumTimeConstantType.Other:
                    factor = 4;
                    break;
				default:
					factor = 1;
					break;
			}

			int samplingRateTime = SamlingRateTimeValue(samplingRate);

			// サンプリング周期10msの場合、Standard=25ms,Slow=50ms固定となる
			if (type == MethodData.EnumTimeConstantType.Standard)
			{
				// With a 10 ms period, Standard and Slow use fixed values of 25 ms and 50 ms
				// instead of 20 ms and 40 ms.
				if (samplingRate == MethodUIData.EnumSamplingRateType.Rate10ms)
				{
					samplingRateTime = 25;
				}
				else
				{
					samplingRateTime = samplingRateTime * factor;
				}
			}
			else if (type == MethodData.EnumTimeConstantType.Slow)
			{
				if (samplingRate == MethodUIData.EnumSamplingRateType.Rate10ms)
				{
					samplingRateTime = 50;
				}
				else
				{
					samplingRateTime = samplingRateTime * factor;
				}
			}

			// Caps the result at 2000 ms. For example, 640 ms with Slow gives 2560, which becomes
			// 2000, and 2000 ms with Standard gives 4000, which becomes 2000.
			if (2000 < samplingRateTime)
			{
				samplingRateTime = 2000;
			}

			return samplingRateTime;
		}


        private static int SamlingRateTimeValue(EnumSamplingRateType samplingRate)
        {
            return (int)samplingRate;
        }

        #endregion

        /// <summary>
        /// The multiplier in Calc3DDataRate; the result is compared against 1024 to choose the
        /// unit.
        /// </summary>
        private static readonly double DataRateCoefficient = 468.75;

        private void UpdateDataRate()
        {
            var samplingRate = (EnumSamplingRateType)this._samplingRate;

            // Uses the current parsed 3D range, the step, the sampling period and the 3D flag.
            // With the flag off or a reversed range, the rate is 0.
            double dataRate = Calc3DDataRate(
                samplingRate,
                this._fromWavelength3D.Value,
                this._toWavelength3D.Value,
                GetStepType(this._stepType),
                this._acquire3D);

            string displayValue;
            // Values below 1024 use the KB format. Larger values are divided by 1024 for the MB
            // format, so 1171.875 is shown through the MB resource as about 1.144.
            if (dataRate < 1024)
            {
                displayValue = string.Format( Properties.Resources.MethodUI_DataRateKB, dataRate );
            }
            else
            {
                displayValue = string.Format( Properties.Resources.MethodUI_DataRateMB, dataRate / 1024 );
            }
            this._dataRate = string.Format( Properties.Resources.MethodUI_DataRate, displayValue );

            this.NotifyPropertyChanged("DataRate");
        }

        public MethodUIData()
        {
            // Data acquisition is switched on from the start, so stop-time validation is active
            // unless the feature or the use flag turns it off.
            this._dataAcquisition = true;
            // These numbers are what UpdateWavelengthSetting matches against the MethodData
            // entries when Get copies channels back.
            this._wavelengthSetting2DList1.ChannelNumber = 1;
            this._wavelengthSetting2DList2.ChannelNumber = 2;
            this._wavelengthSetting2DList3.ChannelNumber = 3;
            this._wavelengthSetting2DList4.ChannelNumber = 4;
            this._wavelengthSetting2DList5.ChannelNumber = 5;
            this._wavelengthSetting2DList6.ChannelNumber = 6;
            this._wavelengthSetting2DList7.ChannelNumber = 7;
            this._wavelengthSetting2DList8.ChannelNumber = 8;
            this._analogSettingList1.ChannelNumber = 1;
            this._analogSettingList2.ChannelNumber = 2;
        }

        /// <summary>
        /// コンフィグ設定読み込み
        /// </summary>
        /// <param name="configXml">測定パラメータ</param>
        public void SetConfiguration(string configXml)
        {
            
            object dataObj = null;
            // On a parse failure, or when the parsed object is not a ConfigData, the method
            // returns and the earlier configuration and limits stay in place.
            bool success = XmlUtil.TryParse(configXml, ConfigData.Serializer, out dataObj);

            // On failure _configData keeps its value.
            ConfigData configData = dataObj as ConfigData;
            if (!success || configData == null)
            {
                return;
            }
            this._configData = configData;

            // Marks that a configuration is loaded and keeps the raw XML in the base-class fields.
            this._setConfiguartion = true;

            this._configXml = configXml;

            // The property manager is set up with the configured model and W lamp flag before its
            // descriptions are loaded, so the limits match that hardware.
            MethodPropertyManager propertyManager = new MethodPropertyManager();
            propertyManager.Model = this._configData.Model;
            propertyManager.WLampInstalled = this._configData.WLampInstalled;
            propertyManager.LoadPropertyDescription();

			// Each GetLimit call replaces one UIKeyDescription with the limits from the named
			// description. Validators use these limits from then on.
			GetLimit( propertyManager.GetDescription( "AcquisitionStopTime" ), ref _acquisitionStopTimeIdentification );
			GetLimit( propertyManager.GetDescription( "TimeConstant" ), ref _timeConstantValueIdentification );
			GetLimit( propertyManager.GetDescription( "CellTemperature" ), ref this._cellTemperatureIdentification );
			GetLimit( propertyManager.GetDescription( "FromWavelength3D" ), ref this._fromWavelength3DIdentification );
			GetLimit( propertyManager.GetDescription( "ToWavelength3D" ), ref this._toWavelength3DIdentification );
			GetLimit( propertyManager.GetDescription( "ReferenceWavelength" ), ref this._referenceWavelengthIdentification );
			GetLimit( propertyManager.GetDescription( "ReferenceBandwidth" ), ref this._referenceBandwidthIdentification );
			GetLimit( propertyManager.GetDescription( "Bandwidth" ), ref this._bandwidthIdentification );
			// The generic wavelength limits reuse the FromWavelength3D description.
			GetLimit( propertyManager.GetDescription( "FromWavelength3D" ), ref this._wavelengthIdentification );
        }

        /// <summary>
        /// バインディングデータ設定
        /// </summary>
        /// <param name="settingsXml">設定XML文字列</param>
        public void Set(string settingsXml)
        {
            // Errors are cleared first, so messages from a previously loaded method do not remain.
            this.ClearErrorDict(null);

            object dataObj = null;
            bool success = XmlUtil.TryParse(settingsXml, MethodData.Serializer, out dataObj);

            // _data is assigned before the success check, so a failed parse leaves _data null and
            // returns without changing the other fields.
            this._data = dataObj as MethodData;
            if (!success || dataObj == null)
            {
                return;
            }

            this.SetConfiguration(this._data.ConfigurationXml, this);

            // 間隔
            this._useAcquisitionStopTime = this._data.UseAcquisitionStopTime ? 1 : 0;
            // The use flag is set through the field before the text property, so
            // OnSetAcquisitionStopTime validates with the loaded flag.
            this._acquisitionStopTime = this._data.AcquisitionStopTime;
            this.AcquisitionStopTime = this._data.AcquisitionStopTime.ToString();

            // 2Dモードチャンネル別波長
            this._wavelengthSetting2DList1.CopyData(this._data.WavelengthSetting2DList[0]);
            this._wavelengthSetting2DList2.CopyData(this._data.WavelengthSetting2DList[1]);
            this._wavelengthSetting2DList3.CopyData(this._data.WavelengthSetting2DList[2]);
            this._wavelengthSetting2DList4.CopyData(this._data.WavelengthSetting2DList[3]);
            this._wavelengthSetting2DList5.CopyData(this._data.WavelengthSetting2DList[4]);
            this._wavelengthSetting2DList6.CopyData(this._data.WavelengthSetting2DList[5]);
            this._wavelengthSetting2DList7.CopyData(this._data.WavelengthSetting2DList[6]);
            this._wavelengthSetting2DList8.CopyData(this._data.WavelengthSetting2DList[7]);
			// Limits are converted to int (rounded) and pushed into every 2D channel. The same
			// pair is used for the analog channels below.
			int wavelengthMin = Convert.ToInt32( _wavelengthIdentification.Min );
			int wavelengthMax = Convert.ToInt32( _wavelengthIdentification.Max );
            this._wavelengthSetting2DList1.UpdateWavelengthMinMax(wavelengthMin, wavelengthMax);
            this._wavelengthSetting2DList2.UpdateWavelengthMinMax(wavelengthMin, wavelengthMax);
            this._wavelengthSetting2DList3.UpdateWavelengthMinMax(wavelengthMin, wavelengthMax);
            this._wavelengthSetting2DList4.UpdateWavelengthMinMax(wavelengthMin, wavelengthMax);
            this._wavelengthSetting2DList5.UpdateWavelengthMinMax(wavelengthMin, wavelengthMax);
            this._wavelengthSetting2DList6.UpdateWavelengthMinMax(wavelengthMin, wavelengthMax);
            this._wavelengthSetting2DList7.UpdateWavelengthMinMax(wavelengthMin, wavelengthMax);
            this._wavelengthSetting2DList8.UpdateWavelengthMinMax(wavelengthMin, wavelengthMax);

            // サンプリング周期
            this._samplingRateSelectMode = this._data.SamplingRateSelectMode;
            // The period is set through the field, so OnSetSamplingRate does not run.
            // SetTimeConstant comes afterwards because UpdateTimeConstantValue reads this field.
            this._samplingRate = (MethodUIData.EnumSamplingRateType)this._data.SamplingPeriod;

            // 時定数
			SetTimeConstant();

            // カラム恒温槽
            this._useTemperatureControl = this._data.UseTemperatureControl;
            // The control flag goes into the field first so the temperature property validates
            // with it. "F0" formats the loaded value with no decimals.
            this.CellTemperature = this._data.CellTemperature.ToString("F0");

            // 3Dデータ取込
            this._acquire3D = this._data.Acquire3D;
            // The 3D flag and step are set through their fields before the range, so the data rate
            // is computed from loaded settings. Setting the from end validates while the to end
            // still has its old text; setting the to end then checks both ends again.
            this._stepType = this._data.Step;
            this.FromWavelength3D = this._data.FromWavelength3D.ToString();
            this.ToWavelength3D = this._data.ToWavelength3D.ToString();

            // レファレンス
            this.ReferenceWavelength = this._data.ReferenceWavelength.ToString();
            // The reference wavelength is checked first against the old bandwidth text. Setting
            // the bandwidth then checks both fields again with the loaded values.
            this.ReferenceBandwidth = this._data.ReferenceBandwidth.ToString();
            this._outputReferenceChannel = this._data.OutputReferenceChannel;

            // アナログ出力
            this._analogSettingList1.CopyData(this._data.AnalogSettingList[0]);
            this._analogSettingList2.CopyData(this._data.AnalogSettingList[1]);
            // The analog channels get the same wavelength limits as the 2D channels.
            this._analogSettingList1.UpdateWavelengthMinMax(wavelengthMin, wavelengthMax);
            this._analogSettingList2.UpdateWavelengthMinMax(wavelengthMin, wavelengthMax);
            this._analogUseReference = this._data.AnalogUseReference;

            // 上級
            this._lampType = this._data.LampValue;
            this._slitWidth = this._data.SlitWidthValue;
            this._polarity = this._data.PolarityValue;

            // A null property name refreshes every binding at once, which covers the fields
            // assigned directly. ClearDirty then makes sure loading does not count as a user edit.
            this.NotifyPropertyChanged(null);
            this.ClearDirty();
        }

		/// <summary>時定数設定</summary>
		private void SetTimeConstant()
		{
			// A method with no filter is shown as Other with value 0. GetTimeConstantSetting turns
			// any 0 back into the no-filter form.
			if (this._data.TimeConstant_NoFilter)
			{
				// フィルタなしの場合、その値をそのまま使用(時定数選択はOtherに固定)
				this._timeConstantType = MethodData.EnumTimeConstantType.Other;
				this.TimeConstantTypeValue = "0";
			} 
			else
			{
				this._timeConstantType = this._data.TimeConstantType;
				if (this._data.TimeConstantType == MethodData.EnumTimeConstantType.Other)
				{
					// For Other, the stored integer is used as the value text. Every other type
					// recomputes it from the sampling period loaded earlier.
					this.TimeConstantTypeValue = this._data.TimeConstant.ToString();
				}
				else
				{
					UpdateTimeConstantValue();
				}
			}
		}

        /// <summary>
        /// バインディングデータ取得
        /// </summary>
        /// <param name="settingsXml">設定XML文字列</param>
        public void Get(out string settingsXml)
        {
            // Writes the UI state back into the MethodData loaded by Set. Each nullable is read
            // through .Value, which throws if that value is null.
            this._data.UseAcquisitionStopTime = this._useAcquisitionStopTime == 1;
            this._data.AcquisitionStopTime = this._acquisitionStopTime.Value;

            // Each channel is copied only into the entry with the same ChannelNumber.
            UpdateWavelengthSetting(this._data.WavelengthSetting2DList[0], this._wavelengthSetting2DList1);
            UpdateWavelengthSetting(this._data.WavelengthSetting2DList[1], this._wavelengthSetting2DList2);
            UpdateWavelengthSetting(this._data.WavelengthSetting2DList[2], this._wavelengthSetting2DList3);
            UpdateWavelengthSetting(this._data.WavelengthSetting2DList[3], this._wavelengthSetting2DList4);
            UpdateWavelengthSetting(this._data.WavelengthSetting2DList[4], this._wavelengthSetting2DList5);
            UpdateWavelengthSetting(this._data.WavelengthSetting2DList[5], this._wavelengthSetting2DList6);
            UpdateWavelengthSetting(this._data.WavelengthSetting2DList[6], this._wavelengthSetting2DList7);
            UpdateWavelengthSetting(this._data.WavelengthSetting2DList[7], this._wavelengthSetting2DList8);

            // サンプリング周期
            this._data.SamplingRateSelectMode = this._samplingRateSelectMode;
            this._data.SamplingPeriod = (int)(EnumSamplingRateType)this._samplingRate;

            GetTimeConstantSetting();

            // カラム恒温槽
            this._data.UseTemperatureControl = this._useTemperatureControl;
            // The int casts drop fractions, for temperature here and for the 3D and reference
            // values below.
            this._data.CellTemperature = (Int32)this._cellTemperature.Value;

            // 3Dデータ取込
            this._data.Acquire3D = this._acquire3D;
            this._data.FromWavelength3D = (Int32)this._fromWavelength3D.Value;
            this._data.ToWavelength3D = (Int32)this._toWavelength3D.Value;
            this._data.Step = this._stepType;

            // レファレンス
            this._data.ReferenceWavelength = (Int32)this._referenceWavelength.Value;
            this._data.ReferenceBandwidth = (Int32)this._referenceBandwidth.Value;
            this._data.OutputReferenceChannel = this._outputReferenceChannel;

            // アナログ出力
            UpdateWavelengthSetting(this._data.AnalogSettingList[0], this._analogSettingList1);
            UpdateWavelengthSetting(this._data.AnalogSettingList[1], this._analogSettingList2);
            this._data.AnalogUseReference = this._analogUseReference;

            // 上級
            this._data.LampValue = this._lampType;
            this._data.SlitWidthValue = this._slitWidth;
            this._data.PolarityValue = this._polarity;

            // The configuration XML is embedded in the method so the next Set can restore it
            // through SetConfiguration.
            this._data.ConfigurationXml = GetConfiguration();

            settingsXml = XmlUtil.GetSerializedString(MethodData.Serializer, this._data);

            // After serializing, the dirty flag is cleared so the saved state counts as unchanged.
            this.ClearDirty();
        }

        private void GetTimeConstantSetting()
        {
            // A value of 0 is saved as no filter with type Other, whatever type was selected. For
            // example, Other with 0 becomes NoFilter, and Set then restores it as Other with "0".
            if (this._timeConstantTypeValue.Value == 0)
            {
                this._data.TimeConstant_NoFilter = true;
                this._data.TimeConstantType = MethodData.EnumTimeConstantType.Other;
                this._data.TimeConstant = 0;
            }
            else
            {
                this._data.TimeConstant_NoFilter = false;
                this._data.TimeConstantType = this._timeConstantType;
                this._data.TimeConstant = this._timeConstantTypeValue.Value;
            }
        }

        void UpdateWavelengthSetting(MethodWavelengthSettingBase data, MethodWavelengthSettingBase uiData)
        {
            // Nothing is copied when the target entry is missing or belongs to a different channel
            // number.
            if (data == null)
            {
                return;
            }

            if (data.ChannelNumber != uiData.ChannelNumber)
            {
                return;
            }

            data.CopyData(uiData);
        }

        public bool Validate()
        {
            // Overall validity comes from the base class's ValidateError over the recorded errors.
            return ValidateError();
        }

        public bool IsDirty()
        {
            return this.Dirty;
        }

        public void SetReadonlyMode(bool isReadOnly)
        {
            this.ReadOnly = isReadOnly;
        }

        public string GetHelpID()
        {
            return HelpProcedure.GetHelpID(HelpProcedure.EnumIntegratedLCHelpID.UC_Method_PDADetector);
        }

        public void AddErrorInforamtion(object sender, int id, string message)
        {
        }

        public string TimeProgramSectionName
        {
            set { ;}
        }

        /// <summary>
        /// Returns an empty string until a configuration is loaded, then the configured model name.
        /// </summary>
        public string TabLabel
        {
            get
            {
                if (this._configData == null)
                {
                    return "";
                }
                else
                {
                    return this._configData.ModelName;
                }
            }
        }

        public void SetTimeProgramDirty()
        {
        }

        /// <summary>
        /// This detector has no time-program resource. The method returns false with an empty
        /// resource, the tab label as module name and zero for ID and port.
        /// </summary>
        public bool CreateTimeProgramResource(out MethodUIResources timeProgramResources, out string moduleName, out int moduleID, out int port)
        {
            timeProgramResources = new MethodUIResources();
            moduleName = this.TabLabel;
            moduleID = 0;
            port = 0;

            return false;
        }

        public EnumIntegratedLCModel GetModel()
        {
			// Needs SetConfiguration to have succeeded; a null _configData throws here.
			return this._configData.Model;
        }

        protected override string OnGetErrorText()
        {
            // Only the first error is reported. A key in General is shown as is, keys in the other
            // sections get their section name, and a key in no list gives an empty string.
            KeyValuePair<string, string> error = GetFirstError();
            if (string.IsNullOrEmpty(error.Value))
            {
                return "";
            }

            String message = "";
            if (GeneralSection.Contains(error.Key))
            {
                message = error.Value;
            }

            if (Wavelength3DDataAcquisitionSection.Contains(error.Key))
            {
                message = AddSectionName(error.Value, Wavelength3DDataAcquisitionSectionName);
            }
            if (ReferenceSection.Contains(error.Key))
            {
                message = AddSectionName(error.Value, ReferenceSectionName);
            }
            if (AnalogSection.Contains(error.Key))
            {
                message = AddSectionName(error.Value, AnalogSectionName);
            }
            if (AdvancedSection.Contains(error.Key))
            {
                message = AddSectionName(error.Value, AdvancedSectionName);
            }

            return message;
        }

        protected override int GetErrorIndex(string key)
        {
            // Indices run continuously across sections: General takes 0 to 11, 3D 12 to 14,
            // Reference 15 to 16 and Analog 17 to 18. "ToWavelength3D" gives 1+12=13 and
            // "ReferenceBandwidth" gives 1+15=16.
            int loopCount = 0;

            if (GeneralSection.Contains(key))
            {
                return GeneralSection.FindIndex(((string m) => { return m == key; }));
            }
            loopCount += GeneralSection.Count;

            if (Wavelength3DDataAcquisitionSection.Contains(key))
            {
                return Wavelength3DDataAcquisitionSection.FindIndex(((string m) => { return m == key; })) + loopCount;
            }
            loopCount += Wavelength3DDataAcquisitionSection.Count;

            if (ReferenceSection.Contains(key))
            {
                return ReferenceSection.FindIndex(((string m) => { return m == key; })) + loopCount;
            }
            loopCount += ReferenceSection.Count;

            if (AnalogSection.Contains(key))
            {
                return AnalogSection.FindIndex(((string m) => { return m == key; })) + loopCount;
            }
            loopCount += AnalogSection.Count;

            if (AdvancedSection.Contains(key))
            {
                return AdvancedSection.FindIndex(((string m) => { return m == key; })) + loopCount;
            }

            // An unknown key gets int.MaxValue so it ranks after every listed key.
            return int.MaxValue;
        }

        /// <summary>光源の列挙値型</summary>
        public enum EnumLampType
        {
            Off = 0,
            D2 = 1,
            W = 2,
            D2_W = 3,
        }

        /// <summary>
        /// 光源のコンボボックスリスト
        /// </summary>
        /// <returns>リスト</returns>
        internal List<EnumLampType> GetLampItems()
        {
            // Starts from all four lamp values. W and D2_W are removed when no configuration is
            // loaded or the W lamp is not installed, leaving Off and D2.
            var list = new List<EnumLampType>((IEnumerable<EnumLampType>)Enum.GetValues(typeof(EnumLampType)));
            if (this._configData == null || !this._configData.WLampInstalled)
            {
                list.Remove(EnumLampType.W);
                list.Remove(EnumLampType.D2_W);
            }
            return list;
        }

        /// <summary>
        /// 光源表示文字列取得
        /// </summary>
        /// <param name="type">光源</param>
        /// <returns></returns>
        public static string GetLampTypeText(EnumLampType type)
        {
            // A value without a case returns an empty string.
            string text = "";

            switch (type)
            {
                case EnumLampType.Off:
                    text = NamedValues.Lamp_Off;
                    break;
                case EnumLampType.D2:
                    text = NamedValues.Lamp_D2;
                    break;
                case EnumLampType.W:
                    text = NamedValues.Lamp_W;
                    break;
                case EnumLampType.D2_W:
                    text = NamedValues.Lamp_D2_W;
                    break;
            }

            return text;
        }

        internal static string GetChromatogramTypeText(MethodData.EnumChromatogramType chromatogramType)
        {
            string text = "";

            switch (chromatogramType)
            {
                case MethodData.EnumChromatogramType.Absorbance:
                    text = NamedValues.ChromatogramType_Absorbance;
                    break;
                case MethodData.EnumChromatogramType.MaxPlot:
                    text = NamedValues.ChromatogramType_MaxPlot;
                    break;
                case MethodData.EnumChromatogramType.Average:
                    text = NamedValues.ChromatogramType_Average;
                    break;
                default:
                    chromatogramType.ToString();
                    break;
            }

            return text;
        }

        /// <summary>
        /// スリット幅表示文字列取得
        /// </summary>
        /// <param name="type">スリット幅</param>
        /// <returns></returns>
		public static string GetSlitWidthText(MethodData.EnumSlitWidthType type)
        {
            // Narrow gives "1.2" and Wide gives "8", formatted as decimals in the current culture;
            // any other value gives an empty string.
            string text = "";

	        switch (type)
	        {
				case MethodData.EnumSlitWidthType.Narrow:
					text = (1.2m).ToString();
					break;
				case MethodData.EnumSlitWidthType.Wide:
					text = (8m).ToString();
					break;
	        }

            return text;
        }

        /// <summary>
        /// 極性表示文字列取得
        /// </summary>
        /// <param name="type">極性</param>
        /// <returns></returns>
        public static string GetPolarityText(MethodData.EnumPolarity type)
        {
            // A value without a case returns an empty string.
            string text = "";

            switch (type)
            {
                case MethodData.EnumPolarity.Reversed:
                    text = NamedValues.Polarity_Reversed;
                    break;
                case MethodData.EnumPolarity.Positive:
                    text = NamedValues.Polarity_Positive;
                    break;
            }

            return text;
        }

        #region バリデートメソッド

        public string GetDoubleFormat(string data, int decimalpoint)
        {
            // Parses and reformats with a fixed number of decimals in the current culture:
            // "12.345" with 1 gives "12.3". Text that does not parse gives an empty string.
            double value = 0;
            if (double.TryParse(data, out value))
            {
                return ((double)value).ToString("f" + decimalpoint.ToString());
            }

            return string.Empty;
        }

        /// <summary>
        /// 測定波長・バンド幅形式チェック
        /// </summary>
        /// <param name="wavelength">測定波長値</param>
        /// <param name="bandwidth">バンド幅値</param>
        /// <param name="min">測定波長下限値</param>
        /// <param name="max">測定波長上限値</param>
        /// <param name="limitBandWidth">バンド幅上限値</param>
        /// <param name="errorMessage">エラーメッセージ用</param>
        /// <returns>チェック結果</returns>
        public static bool ValidateWavelengthBandwidth(int wavelength, decimal bandwidth, decimal min, decimal max, decimal limitBandWidth, out String errorMessage)
        {
            // Returns true when the band fits. On failure, errorMessage explains why; on success
            // it stays empty.
            errorMessage = "";

            decimal bandwidthMaximumValue = limitBandWidth;

            bool isSafe = true;
            // The bandwidth must lie between 0 and limitBandWidth, both included. If it does not,
            // the method returns at once with the range message formatted from 0, the limit and 1.
            if (bandwidth < 0 || bandwidthMaximumValue < bandwidth)
            {
                isSafe = false;
                errorMessage = string.Format(
                    Properties.Resources.ErrorMessage_BandwidthInvalidRange,
                    0, bandwidthMaximumValue, 1);
                return isSafe;
            }

            // Half the bandwidth must fit on each side of the wavelength. With wavelength 192,
            // bandwidth 10 and min 190, the lower edge is 187, which gives the lower-limit
            // message. The upper edge is checked only when the lower edge passes.
            decimal half_bandwidth = bandwidth / 2;
            if (wavelength - half_bandwidth < min)
            {
                isSafe = false;
                errorMessage = string.Format(
                    Properties.Resources.ErrorMessage_InvalidLowerWavelengthSetting,
                    min);
            }
            else if (max < wavelength + half_bandwidth)
            {
                isSafe = false;
                errorMessage = string.Format(
                    Properties.Resources.ErrorMessage_InvalidUpperWavelengthSetting,
                    max);
            }

            // This expression always equals isSafe.
            return isSafe ? isSafe : false;
        }

        /// <summary>
        /// 測定波長・バンド幅、最大・最少形式チェック
        /// </summary>
        /// <param name="valueMin">最小値</param>
        /// <param name="valueMax">最大値</param>
        /// <param name="bandwidth">バンド幅値</param>
        /// <param name="min">UI設定下限値</param>
        /// <param name="max">UI設定上限値</param>
        /// <param name="limitBandWidth">バンド幅上限値</param>
        /// <param name="errorMessage">エラーメッセージ用</param>
        /// <returns>チェック結果</returns>
        public static bool ValidateWavelengthRangeBandwidth(int valueMin, int valueMax, decimal bandwidth, decimal min, decimal max, decimal limitBandWidth, out String errorMessage)
        {
            // Checks the same rules as ValidateWavelengthBandwidth, but for a wavelength range:
            // the lower edge of the band is taken from valueMin and the upper edge from valueMax.
            errorMessage = "";

            decimal bandwidthMaximumValue = limitBandWidth;

            bool isSafe = true;
            // A reversed range fails first and keeps the message from
            // ValidateValueRangeMinMaxReverse.
            if( !ValidateValueRangeMinMaxReverse( valueMin, valueMax, out errorMessage ) )
            {
                isSafe = false;
                return isSafe;
            }

            if (bandwidth < 0 || bandwidthMaximumValue < bandwidth)
            {
                isSafe = false;
                errorMessage = string.Format(
                    Properties.Resources.ErrorMessage_BandwidthInvalidRange,
                    0, bandwidthMaximumValue, 1);
                return isSafe;
            }

            decimal half_bandwidth = bandwidth / 2;
            // Example: range 200 to 400, bandwidth 20, limits 190 to 800. The edges are 190 and
            // 410, so the check passes; with bandwidth 30 the lower edge is 185 and the check
            // fails.
            if (valueMin - half_bandwidth < min)
            {
                isSafe = false;
                errorMessage = string.Format(
                    Properties.Resources.ErrorMessage_InvalidLowerWavelengthSetting,
                    min);
            }
            else if (max < valueMax + half_bandwidth)
            {
                isSafe = false;
                errorMessage = string.Format(
                    Properties.Resources.ErrorMessage_InvalidUpperWavelengthSetting,
                    max);
            }

            return isSafe ? isSafe : false;
        }

        public static double Calc3DDataRate(
            EnumSamplingRateType samplingRate,
            double fromWavelength,
            double toWavelength,
            MethodData.EnumStepType step,
            bool acquire)
        {
            // Returns 0 when 3D acquisition is off or the range is reversed. An empty range of
            // equal ends also gives 0 through the formula.
            if (!acquire)
            {
                return 0.0;
            }

            if (toWavelength < fromWavelength)
            {
                return 0.0;
            }

            double range = toWavelength - fromWavelength;
            int samplingNum = (int)samplingRate;

            double stepValue = MethodUIData.GetStepValue(step);

            // The rate is range × 468.75 ÷ (step × period in ms). For 200 to 400 with step 1 at 80
            // ms, that is 200×468.75÷80 = 1171.875; a 0.5 step doubles it.
            return range * DataRateCoefficient / (stepValue * samplingNum);
        }

        internal static bool ValidateValueRangeMinMaxReverse(int valueMin, int valueMax, out string errorMessage)
        {
            bool isSafe = true;
            errorMessage = "";

            // Equal ends are allowed; only a maximum below the minimum fails.
            if (valueMax < valueMin)
            {
                isSafe = false;
                errorMessage = string.Format( 
                    Properties.Resources.ErrorMessage_WavelengthInvalidRange );
            }

            return isSafe;
        }

        internal void UpdateChannelSettings(string bindingSourceName, MethodWavelengthSettingBase channelData)
        {
            string errorMessage = "";
            // The channel's own validation message is stored even when it is empty. An empty
            // message replaces an earlier error for that channel key.
            channelData.ValidateData( out errorMessage );
            this._errorDict[bindingSourceName] = errorMessage;
            this.NotifyPropertyChanged(bindingSourceName);
        }

        /// <summary>3Dステップタイプの値を取得</summary>
        /// <returns>ステップタイプ値</returns>
        public static double GetStepValue(MethodData.EnumStepType type)
        {
            // Step0p5 gives 0.5 and Step1 to Step8 give the enum's numeric value. A value without
            // a case gives 0.
            double r = 0;
            switch (type)
            {
                case MethodData.EnumStepType.Step0p5:
                    r = 0.5;
                    break;
                case MethodData.EnumStepType.Step1:
                case MethodData.EnumStepType.Step2:
                case MethodData.EnumStepType.Step3:
                case MethodData.EnumStepType.Step4:
                case MethodData.EnumStepType.Step5:
                case MethodData.EnumStepType.Step6:
                case MethodData.EnumStepType.Step7:
                case MethodData.EnumStepType.Step8:
                    r = (double)type;
                    break;
            }

            return r;
        }

        #endregion

        #region IDataErrorInfo メンバ

        public string Error
        {
            get
            {
                // Always empty; errors are read per property through the indexer.
                return "";
            }
        }

        public string this[string columnName]
        {
            get
            {
                // Returns the recorded message for the property, which can be an empty string, or
                // null if no check has written that key yet.
                if (this._errorDict.ContainsKey(columnName))
                {
                    return this._errorDict[columnName];
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion
    }
}
