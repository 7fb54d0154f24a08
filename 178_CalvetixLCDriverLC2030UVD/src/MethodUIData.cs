/*
 * Binds the UV detector's method settings to a data-bound editor and checks them as they are
 * edited. Set parses a MethodData XML document and feeds each value through the same property
 * setters the UI uses, so one validation path covers both loading and editing. Text fields keep
 * what the user typed, and a matching nullable field keeps the parsed number. Limits for those
 * fields are UIKeyDescription objects filled by SetConfiguration, so it should run before values
 * are checked against real limits. Get writes the current state back into the MethodData loaded by
 * Set and serializes it. Errors are keyed by property name or by a time program key, ranked by
 * GetErrorIndex and shown with a section prefix by OnGetErrorText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using Calvetix.UniversalControl;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.UniversalControl.DataInterfaces;
using static Calvetix.LCDriver.LCBaseUI.TimeProgramUI;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.LC2030.UVD.Resources;
using System.Data;
using System.Xml;

namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// UserInterface Data
    /// </summary>
    public class MethodUIData : BindingDataAcquisitionData, IBindingMethodUIData, System.ComponentModel.IDataErrorInfo
    {
        /// <summary>
        /// Sampling Rate
        /// </summary>
        public enum EnumSamplingRateType
        { 
            /// <summary>
            /// 100Hz
            /// </summary>
            Rate100Hz = 10,
            /// <summary>
            /// 50Hz
            /// </summary>
            Rate50Hz = 20,
            /// <summary>
            /// 10Hz
            /// </summary>
            Rate10Hz = 100,
            /// <summary>
            /// 1Hz
            /// </summary>
            Rate1Hz = 1000
        }

        /// <summary>
        /// Response
        /// </summary>
        public enum EnumResponse
        { 
            /// <summary>
            /// NoFilter
            /// </summary>
            NoFilter         = 0,
            /// <summary>
            /// Response 0.05[s](τ 0.025[s])
            /// </summary>
            Response_0p05_Rate      = 1,
            /// <summary>
            /// Response 0.1[s](τ 0.05[s])
            /// </summary>
            Response_0p1_Rate   = 2,
            /// <summary>
            /// Response 0.5[s](τ 0.25[s])
            /// </summary>
            Response_0p5_Rate   = 3,
            /// <summary>
            /// Response 1[s](τ 0.5[s])
            /// </summary>
            Response_1_Rate     = 4,
            /// <summary>
            /// Response 1.5[s](τ 0.75[s]
            /// </summary>
            Response_1p5_Rate   = 5,
            /// <summary>
            /// Response 2[s](τ 1[s])
            /// </summary>
            Response_2_Rate     = 10,
            /// <summary>
            /// Response 3[s](τ 1.5[s])
            /// </summary>
            Response_3_Rate     = 6,
            /// <summary>
            /// Response 6[s](τ 3[s])
            /// </summary>
            Response_6_Rate     = 7,
            /// <summary>
            /// Response 8[s](τ 4[s])
            /// </summary>
            Response_8_Rate     = 8,
            /// <summary>
            /// Response 10[s](τ 5[s])
            /// </summary>
            Response_10_Rate    = 9
        }

        /// <summary>
        /// The order of these lists sets the error ranking in GetErrorIndex: the general keys rank
        /// 0–3, the advanced keys 4–5, the recycle valve keys 6–7, and time program keys from 8 up.
        /// Membership in a list also picks the section name that OnGetErrorText puts in front of a
        /// message.
        /// </summary>
        private static readonly List<string> GeneralSection = new List<string>(new string[] { "AcquisitionStopTime", "Wavelength1", "Wavelength2", "CellTemperature" });
        private static readonly List<string> AdvancedSection = new List<string>(new string[] { "AuxiliaryRange1", "AuxiliaryRange2" });
        private static readonly List<string> RecycleValveSection = new List<string>(new string[] { "RecycleThresholdLevel", "RecycleValveDelayTime" });
        /// <summary>
        /// Prefix for time program error keys. CreateTimeProgramErrorKey appends the entry id, so
        /// id 3 gives "__ID__TimeProgram_3", and GetErrorIndex and OnGetErrorText find these keys
        /// by substring match on this prefix.
        /// </summary>
        private static readonly string TimeProgramSection = "__ID__TimeProgram_";

        /// <summary>
        /// Each of these values serves as both the identification value and the default of its time
        /// program entry in CreateTimeProgramResource.
        /// </summary>
        private static readonly int InitLamp = (int)MethodData.EnumLampType.D2;
        private static readonly int InitResponse = (int)EnumResponse.Response_1_Rate;
        private static readonly int InitPolarity = (int)MethodData.EnumPolarity.Positive;
        private static readonly int InitWaste = (int)MethodData.EnumRecycleMode.Recycle;

        /// <summary>
        /// Lamp Possibles
        /// </summary>
        private static readonly int[] PossiblesLamp = new int[] { (int)MethodData.EnumLampType.Off, (int)MethodData.EnumLampType.D2 };

        /// <summary>
        /// Response Possibles
        /// </summary>
        private static readonly int[] PossiblesResponse = new int[] { (int)EnumResponse.NoFilter, (int)EnumResponse.Response_0p05_Rate, (int)EnumResponse.Response_0p1_Rate,
                                                                      (int)EnumResponse.Response_0p5_Rate, (int)EnumResponse.Response_1_Rate, (int)EnumResponse.Response_1p5_Rate, 
                                                                      (int)EnumResponse.Response_2_Rate, (int)EnumResponse.Response_3_Rate, (int)EnumResponse.Response_6_Rate,
                                                                      (int)EnumResponse.Response_8_Rate, (int)EnumResponse.Response_10_Rate };

        /// <summary>
        /// Polarity Possibles
        /// </summary>
        private static readonly int[] PossiblesPolarity = new int[] { (int)MethodData.EnumPolarity.Positive, (int)MethodData.EnumPolarity.Reversed };

        /// <summary>
        /// Waste choices for the time program. The Waste entry is only added when the configuration
        /// reports an installed recycle valve.
        /// </summary>
        private static readonly int[] PossiblesWaste = new int[] { (int)MethodData.EnumRecycleMode.Recycle, (int)MethodData.EnumRecycleMode.Drain };

        /// <summary>
        /// Acquisition stop time limits. They are replaced by SetConfiguration, and their Min is
        /// used as the stored value whenever the stop time check is switched off.
        /// </summary>
        private UIKeyDescription<double> _acquisitionStopTimeIdentification = new UIKeyDescription<double>();
        ConfigData _configData;
        MethodData _data;

        int _lamp;
        /// <summary>
        /// Each edited number is kept in pairs: the *Text field holds the typed string the UI binds
        /// to, and the nullable field holds the value parsed by the last validation, which Get
        /// writes out.
        /// </summary>
        double? _wavelength1 = 0.0;
        string _wavelength1Text = "";
        UIKeyDescription<double> _wavelength1Identification = new UIKeyDescription<double>();
        double? _wavelength2 = 0.0;
        string _wavelength2Text = "";
        UIKeyDescription<double> _wavelength2Identification = new UIKeyDescription<double>();
        /// <summary>
        /// True means two-channel operation. MethodData stores it as 2, and false as 1.
        /// </summary>
        bool _wavelengthMode;

        int _response;
        UIKeyDescription<int> _responceIdentification = new UIKeyDescription<int>();
        MethodData.EnumPolarity _polarity = MethodData.EnumPolarity.Positive;
        UIKeyDescription<int> _polarityIdentification = new UIKeyDescription<int>();

        bool _useTemperatureControl = true;
        /// <summary>
        /// Stored as an int, so a parsed temperature is truncated: "40.7" is stored as 40.
        /// </summary>
        int? _cellTemperature = 0;
        string _cellTemperatureText = "";
        UIKeyDescription<double> _cellTemperatureIdentification = new UIKeyDescription<double>();

        bool _autoZero;
        int _auxiliaryRange1;
        int _auxiliaryRange2;

        UIKeyDescription<double> _delayTimeIdentification = new UIKeyDescription<double>();
        UIKeyDescription<double> _thresholdLevelIdentification = new UIKeyDescription<double>();

        /// <summary>
        /// The recycle threshold and delay are only validated and written back when this is
        /// RecycleDrain.
        /// </summary>
        MethodData.EnumRecycleMode _recycleMode = MethodData.EnumRecycleMode.Drain;
        double? _recycleThresholdLevel = 0.0;
        string _recycleThresholdLevelText = "";
        double? _recycleValveDelayTime = 0.0;
        string _recycleValveDelayTimeText = "";


        /// <summary>
        /// Created on the first CreateTimeProgramResource call and then reused, so it is cleared
        /// and refilled on every call.
        /// </summary>
        KeyValueCollection _timeProgramCommandList;
        MethodUIResources _methodUIResources = new MethodUIResources();


        /// <summary>
        /// Get Sampling Period Text
        /// </summary>
        /// <param name="sampling">Sampling</param>
        /// <returns>SamplingPeriodText</returns>
        public static string GetSamplingPeriodText(EnumSamplingRateType sampling)
        {
            // Returns the frequency rather than the period. For example, Rate50Hz gives "50".
            return GetHz(sampling).ToString();
        }

        /// <summary>
        /// Get Sampling Interval Text
        /// </summary>
        /// <param name="sampling">Sampling</param>
        /// <returns>SamplingIntervalText</returns>
        public static string GetSamplingInervalText(EnumSamplingRateType sampling)
        {
            // The enum's numeric values are sampling periods: Rate100Hz is 10 because 1000 / 100 =
            // 10. For an undefined value GetHz returns 0, and this integer division then throws
            // DivideByZeroException.
            int hz = GetHz(sampling);
            return (1000 / hz).ToString();
        }

        private static int GetHz(EnumSamplingRateType sampling)
        {
            // Stays 0 for any value that is not one of the four declared rates.
            int hz = 0;
            switch (sampling)
            {
                case EnumSamplingRateType.Rate100Hz:
                    hz = 100;
                    break;
                case EnumSamplingRateType.Rate50Hz:
                    hz = 50;
                    break;
                case EnumSamplingRateType.Rate10Hz:
                    hz = 10;
                    break;
                case EnumSamplingRateType.Rate1Hz:
                    hz = 1; 
                    break;
            }
            return hz;
        }

        /// <summary>
        /// Indexed by the numeric value of EnumResponse, not by declaration order. That is why
        /// "2.0" sits last, at index 10 for Response_2_Rate, and index 6 holds "3.0" for
        /// Response_3_Rate. The strings are the response times in seconds, formatted with the
        /// current culture.
        /// </summary>
        static string[] ResponseData = new string[] 
        { 
            NamedValues.Response_0, 
            (1m / 20).ToString(),
            (1m / 10).ToString(),
            (5m / 10).ToString("F1"),
            (1m).ToString("F1"),
            (15m / 10).ToString("F1"),
            (3m).ToString("F1"),
            (6m).ToString("F1"),
            (8m).ToString("F1"),
            (10m).ToString("F1"),
            (2m).ToString("F1"),
        };

        /// <summary>
        /// Response
        /// </summary>
        /// <param name="rate">rate</param>
        /// <returns>Response</returns>
        public static string GetResponse(EnumResponse rate)
        {
            // Example: Response_2_Rate has value 10, so this returns ResponseData[10], which is
            // "2.0". A value outside 0–10 throws IndexOutOfRangeException.
            return ResponseData[(int)rate];
        }

        /// <summary>
        /// Get Lamp Type Text
        /// </summary>
        /// <param name="type">LampType</param>
        /// <returns>LampTypeText</returns>
        public static string GetLampTypeText(MethodData.EnumLampType type)
        {
            // Any lamp type other than Off or D2 returns an empty string.
            string text = "";
            switch (type)
            {
                case MethodData.EnumLampType.Off:
                    text = NamedValues.Lamp_Off;
                    break;
                case MethodData.EnumLampType.D2:
                    text = NamedValues.Lamp_D2;
                    break;
            }

            return text;
        }

        /// <summary>
        /// Get Polarity Text
        /// </summary>
        /// <param name="type">Type</param>
        /// <returns>PolarityText</returns>
        public static string GetPolarityText(MethodData.EnumPolarity type)
        {
            // A polarity other than Reversed or Positive returns an empty string.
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

        /// <summary>
        /// TimeProgram UI DataSource
        /// </summary>
        public TimeProramUIData TimeProgramUIData { get; set; }

        #region General UI DataBinding member

        /// <summary>
        /// Advancied Layout Section Name
        /// </summary>
        public string AdvancedSectionName { get; set; }

        /// <summary>
        /// Recycle Valve Setting Section Name
        /// </summary>
        public string RecycleValveSectionName { get; set; }

        /// <summary>
        /// Recycle Valve Installed Flag
        /// </summary>
        public bool RecycleValveInstalled
        {
            // Before any configuration is loaded, the valve is reported as installed, so the
            // recycle fields are shown.
            get
            {
                if (_configData == null)
                {
                    return true;
                }

                return _configData.RecycleValveInstalled;
            }
        }

        internal string HeaderSubText
        {
            get
            {
                // Empty until SetConfiguration has stored a configuration. After that it combines
                // the detector component name and the module port through the resource format.
                if (_configData == null)
                {
                    return string.Empty;
                }
                return string.Format(Properties.Resources.TabLabel_Format,
                    ComponentName.DET,
                    _configData.ModulePort.ToString()
                    );
            }
        }

        /// <summary>
        /// When DataAcquisition Flag is changed, Check Acquisition Stop Time Data
        /// </summary>
        /// <param name="value"></param>
        protected override void OnSetDataAcquisition(bool value)
        {
            base.OnSetDataAcquisition(value);
            // The stop time check depends on _dataAcquisition, so switching acquisition on or off
            // has to re-run it.
            ValidateAcquisitionStopTime();
        }

        /// <summary>
        /// When UseAcquisitionStopTime flag is changed, Check Acquisition Stop Time Data
        /// </summary>
        /// <param name="value"></param>
        protected override void OnSetUseAcquisitionStopTime(int value)
        {
            base.OnSetUseAcquisitionStopTime(value);
            // The check is skipped while _useAcquisitionStopTime is 0, so changing this flag
            // re-runs it to clear or restore the error.
            ValidateAcquisitionStopTime();

        }

        /// <summary>
        /// When Acquisition Stop Time data is changed, Check Acquisition Stop Time Data
        /// </summary>
        /// <param name="value"></param>
        protected override void OnSetAcquisitionStopTime(string value)
        {
            base.OnSetAcquisitionStopTime(value);
            {
                // The base call stores the typed text first. Only text that passes validation is
                // reformatted to two decimals, so "3.5" becomes "3.50", while invalid text stays
                // as typed.
                if (!ValidateAcquisitionStopTime())
                {
                    return;
                }

                _acquisitionStopTimeText = string.Format(string.Format("{0:f2}", _acquisitionStopTime.Value));
                NotifyPropertyChanged("AcquisitionStopTime");
            }
        }

        protected override void OnSetSamplingRate(object value)
        {
            // Values that are not a declared rate are ignored, and an unchanged rate returns
            // before the base setter runs.
            if (!Enum.IsDefined(typeof(EnumSamplingRateType), value))
            {
                return;
            }

            if (_samplingRate != null && (EnumSamplingRateType)_samplingRate == (EnumSamplingRateType)value)
            {
                return;
            }

            base.OnSetSamplingRate(value);
            _samplingRate = (EnumSamplingRateType)value;

        }
        /// <summary>
        /// Validate Acquisition Stop Time (Check Min and Max)
        /// </summary>
        private bool ValidateAcquisitionStopTime()
        {
            // With the optional feature disabled, acquisition off, or the stop time unused, the
            // value is forced to the limit minimum and its error is removed, so it can never block
            // Validate.
            if (!OptionalSettings.Settings.DetectorAcqEndTimeEnabled || !_dataAcquisition || _useAcquisitionStopTime == 0)
            {
                _acquisitionStopTime = _acquisitionStopTimeIdentification.Min;
                ClearErrorDict("AcquisitionStopTime");
                return true;
            }

            // Parses the typed text against the limits loaded in SetConfiguration and returns
            // whether it passed. The parsed result goes into _acquisitionStopTime.
            var ret = ValidateDoubleData("AcquisitionStopTime", _acquisitionStopTimeText, _acquisitionStopTimeIdentification, out _acquisitionStopTime);

            NotifyPropertyChanged("AcquisitionStopTime");
            return ret;
        }

        /// <summary>
        /// Lamp Type ( 0: Off 1: D2 )
        /// </summary>
		public int Lamp
		{
            get { return _lamp; }
			set
			{
                // After a lamp change the channel 2 limits are recomputed, because
                // AdjustWavelengthDescription derives them from the lamp.
                if (_lamp == value) return;
				_lamp = value;
                NotifyPropertyChanged("Lamp");
                ValidateWavelength2Ch();
			}
		}


        /// <summary>
        /// Wavelength 1ch Text
        /// </summary>
        public string Wavelength1
        {
            get { return _wavelength1Text; }
			set
			{
                if (_wavelength1Text == value) return;
                _wavelength1Text = value;

                // Channel 2 is only rechecked after channel 1 passes, because its limits are built
                // from the parsed channel 1 value. An invalid channel 1 leaves channel 2's state
                // as it was.
                if (ValidateWavelength1Ch())
                {
                    NotifyUpdateExpectedTraceData(TraceDataCreator.WAVEFORM_INDEX_DAD_1CH);
                    ValidateWavelength2Ch();
                }
            }
        }

        /// <summary>
        /// Adjust Wavelength Description 
        /// </summary>
        private void AdjustWavelengthDescription()
        {
            // Lamp Off gives channel 2 a fixed 190–700 range. With D2, channel 2 has to stay on
            // the same side of 370 as channel 1. For example, channel 1 at 254 gives channel 2 the
            // range channel-1 Min to 370, and channel 1 at 400 gives 371 to channel-1 Max. Any
            // other lamp value leaves the range unchanged.
            if (_lamp == (int)MethodData.EnumLampType.Off )//off
            {
                _wavelength2Identification.Min = 190;
                _wavelength2Identification.Max = 700;
                return;
            }
            else if (_lamp == (int)MethodData.EnumLampType.D2)//D2
            {
                //Construct Wavelegth2 Description
                if (_wavelength1.Value < 370 + 0.1)
                {
                    _wavelength2Identification.Min = _wavelength1Identification.Min;
                    _wavelength2Identification.Max = 370;
                }
                else
                {
                    _wavelength2Identification.Min = 371;
                    _wavelength2Identification.Max = _wavelength1Identification.Max;
                }
            }
        }

        /// <summary>
        /// Validate Wavelength 1 Channel
        /// </summary>
        private bool ValidateWavelength1Ch()
        {
            // Successfully parsed text is rewritten to the configured number of decimals. Failed
            // text stays as typed so the user can correct it.
            var ret = ValidateDoubleData("Wavelength1", _wavelength1Text, _wavelength1Identification, out _wavelength1);
            if (ret) _wavelength1Text = GetDoubleFormat(_wavelength1, _wavelength1Identification.DecimalPoint);
            NotifyPropertyChanged("Wavelength1");
            return ret;
        }

        /// <summary>
        /// Validate Wavelength  2 Channel
        /// </summary>
        private bool ValidateWavelength2Ch()
        {
            bool ret = false;

            //adjust discription
            AdjustWavelengthDescription();

            //validate data
            ret = ValidateDoubleData("Wavelength2", _wavelength2Text, _wavelength2Identification, out _wavelength2);

            // In single-channel mode channel 2 never reports an error and always returns true. Its
            // value is taken from the typed text if that text is valid, and otherwise falls back
            // to the limit's Init value.
            if (!_wavelengthMode)//SingleChannel
            {
                ClearErrorDict("Wavelength2");
                _wavelength2 = ret ? Convert.ToDouble(_wavelength2Text) : _wavelength2Identification.Init;
                NotifyPropertyChanged("Wavelength2");
                return true;
            }

            // Only in two-channel mode is the text reformatted and a failure returned to the
            // caller.
            if (ret)
            {
                _wavelength2Text = GetDoubleFormat(_wavelength2, _wavelength2Identification.DecimalPoint);
            }
            NotifyPropertyChanged("Wavelength2");
            return ret;
        }

        /// <summary>
        /// Wavelength 2 ch Text
        /// </summary>
        public string Wavelength2
        {
            get { return _wavelength2Text; }
            set
            {
                if (_wavelength2Text == value) return;
                _wavelength2Text = value;

                // The channel 2 expected trace is refreshed only when the new text is accepted.
                if (ValidateWavelength2Ch())
                {
                    NotifyUpdateExpectedTraceData(TraceDataCreator.WAVEFORM_INDEX_DAD_2CH);
                }
            }
        }

        /// <summary>
        /// Wavelength Mode
        /// </summary>
        public bool WavelengthMode
        {
            get 
            { 
                return _wavelengthMode; 
            }
			set
			{
                if (_wavelengthMode == value) return;
				_wavelengthMode = value;
                // Channel 2 is only enforced in two-channel mode, so toggling the mode re-runs its
                // check. The sampling rate is then corrected because two-channel mode rejects 100
                // Hz and 50 Hz.
                var ret = ValidateWavelength2Ch();

                AdjustSamplingRate();
                
                NotifyPropertyChanged("WavelengthMode");
                // UseChannel2 mirrors WavelengthMode, so bindings on it need their own
                // notification.
                NotifyPropertyChanged("UseChannel2");

                if (ret) NotifyUpdateExpectedTraceData(TraceDataCreator.WAVEFORM_INDEX_DAD_2CH);

            }
        }

        /// <summary>
        /// Get Sampling Rate Items 
        /// </summary>
        /// <returns></returns>
        public List<EnumSamplingRateType> GetSamplingRateItems()
        {
            // Enum.GetValues returns the rates sorted by numeric value (10, 20, 100, 1000), so the
            // list runs from 100 Hz down to 1 Hz. In two-channel mode only 10 Hz and 1 Hz remain.
            List<EnumSamplingRateType> samplingRates = Enum.GetValues(typeof(EnumSamplingRateType)).Cast<EnumSamplingRateType>().ToList();
            List<EnumSamplingRateType> newRates = new List<EnumSamplingRateType>();
            foreach (EnumSamplingRateType samplingRate in samplingRates)
            {
                if (SupportedSamplingRateValue(samplingRate))
                {
                    newRates.Add(samplingRate);
                }
            }

            return newRates;
        }

        /// <summary>
        /// Adjust Sampling period
        /// </summary>
        private void AdjustSamplingRate()
        {
            // Does nothing while no sampling rate has been set yet.
            if (!(_samplingRate is EnumSamplingRateType))
            {
                return;
            }

            var tempSamplingRateType = (EnumSamplingRateType)_samplingRate;

            if (!SupportedSamplingRateValue(tempSamplingRateType))
            {
                // An unsupported rate falls back to 10 Hz. For example, 100 Hz selected while
                // switching to two channels becomes 10 Hz.
                _samplingRate = EnumSamplingRateType.Rate10Hz;
                NotifyPropertyChanged("SamplingRate");
            }
            
        }

        /// <summary>
        /// Check Supported Sampling Rate Value 
        /// </summary>
        /// <param name="samplingRate"></param>
        /// <returns></returns>
        private bool SupportedSamplingRateValue(EnumSamplingRateType samplingRate)
        {
            // Single-channel mode accepts every rate.
            if (!_wavelengthMode)
            {
                return true;
            }

            bool ret = false;
            switch (samplingRate)
            {
                case EnumSamplingRateType.Rate100Hz:
                case EnumSamplingRateType.Rate50Hz:
                    // 2chの時、100Hz、50Hzでオフライン側で取り扱うトレースデータは,
                    // トレースに関するダウンサンプリングをするので、サンプリング周期に 
                    //「‐1」 が設定されるため、オフライン側で「-1」 は取扱不可。
                    ret = false;
                    break;
                case EnumSamplingRateType.Rate10Hz:
                case EnumSamplingRateType.Rate1Hz:
                    ret = true;
                    break;
                default:
                    ret = false;
                    break;
            }

            return ret;
        }


        #endregion

        #region Detail

        /// <summary>
        /// Response
        /// </summary>
		public int Response
		{
            get { return _response; }
			set
			{
                if (_response == value) return;
				_response = value;
                NotifyPropertyChanged("Response");
            }
        }

        /// <summary>
        /// Polarity
        /// </summary>
		public MethodData.EnumPolarity Polarity
		{
			get { return _polarity; }
			set
			{
                if (_polarity == value) return ;
				_polarity = value;
                NotifyPropertyChanged("Polarity");
			}
		}

        /// <summary>
        /// Use Temperature Control
        /// </summary>
        public bool UseTemperatureControl
        {
            get { return _useTemperatureControl; }
            set
            {
                if (_useTemperatureControl == value) return;
                _useTemperatureControl = value;

                // Switching control off removes the temperature error, since the temperature is
                // not used then. Switching it back on re-validates the kept text, so an
                // out-of-range value reports its error again.
                if (_useTemperatureControl == false)
                {
                    ClearErrorDict("CellTemperature");
                    NotifyPropertyChanged("CellTemperature");
                }
                else
                {
                    double? i = 0.0;
                    var ret = ValidateDoubleData("CellTemperature", _cellTemperatureText, _cellTemperatureIdentification, out i);
                    _cellTemperature = (int)i.Value;
                    NotifyPropertyChanged("CellTemperature");
                }

                NotifyPropertyChanged("UseTemperatureControl");
            }
        }

        /// <summary>
        /// Cell Temperature
        /// </summary>
        public string CellTemperature
        {
            get { return _cellTemperatureText; }
            set
            {
                if (_cellTemperatureText == value) return;
                _cellTemperatureText = value;
                double? i = 0.0;

                // The text is always parsed and stored even while control is off. Only the error
                // is dropped in that case, so the last entry survives a round trip through Get.
                var ret = ValidateDoubleData("CellTemperature", _cellTemperatureText, _cellTemperatureIdentification, out i);
                _cellTemperature = (int)i.Value;
                if (_useTemperatureControl == false)
                {
                    ClearErrorDict("CellTemperature");
                }
                NotifyPropertyChanged("CellTemperature");
            }
        }

        /// <summary>
        /// Auto Zero
        /// </summary>
		public bool AutoZero
        {
            get { return _autoZero; }
			set
			{
                if (_autoZero == value) return;
				_autoZero = value;
                NotifyPropertyChanged("AutoZero");
			}
        }

        /// <summary>
        /// Auxiliary Range 1
        /// </summary>
		public int AuxiliaryRange1
		{
			get { return _auxiliaryRange1; }
			set
			{
                if (_auxiliaryRange1 == value) return;
				_auxiliaryRange1 = value;
                NotifyPropertyChanged("AuxiliaryRange1");
			}
		}

        /// <summary>
        /// Auxiliary Range 2
        /// </summary>
        public int AuxiliaryRange2
		{
			get { return _auxiliaryRange2; }
			set
			{
                if (_auxiliaryRange2 == value) return;
				_auxiliaryRange2 = value;
                NotifyPropertyChanged("AuxiliaryRange2");
			}
        }

        /// <summary>
        /// Use Channel 2
        /// </summary>
        public bool UseChannel2
        {
            get { return WavelengthMode; }
        }

        /// <summary>
        /// Recycle Mode
        /// </summary>
        public MethodData.EnumRecycleMode RecycleMode
		{
			get { return _recycleMode; }
			set
			{
                if (_recycleMode == value) return ;
				_recycleMode = value;
                // The threshold and delay are only checked in RecycleDrain mode, so a mode change
                // re-runs both checks to add or clear their errors.
                ValidateRecycleValve();
                NotifyPropertyChanged("RecycleMode");
			}
		}

        /// <summary>
        /// Validate reIecle Valve
        /// </summary>
        /// <returns></returns>
        private bool ValidateRecycleValve()
        {
            var ret = true;

            // Both checks always run, even when the first fails, so each field's error state is
            // refreshed.
            if (!ValidateRecycleThresholdLevel())
            {
                ret = false;
            }

            if (!ValidateRecycleDelayTime())
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Recycle Threshold Level
        /// </summary>
		public string RecycleThresholdLevel 
		{
            get { return _recycleThresholdLevelText; }
			set
			{
                if (_recycleThresholdLevelText == value)
                    return;

                _recycleThresholdLevelText = value;

                ValidateRecycleThresholdLevel();
			}
        }

        /// <summary>
        /// Recycle Threshold Level limit
        /// </summary>
        /// <returns></returns>
        private bool ValidateRecycleThresholdLevel()
        {
            // Outside RecycleDrain mode the threshold is not checked: its error is cleared and
            // true is returned.
            if (_recycleMode != MethodData.EnumRecycleMode.RecycleDrain)
            {
                ClearErrorDict("RecycleThresholdLevel");
                NotifyPropertyChanged("RecycleThresholdLevel");
                return true;
            }


            var ret = ValidateDoubleData("RecycleThresholdLevel", _recycleThresholdLevelText, _thresholdLevelIdentification, out _recycleThresholdLevel);
            if (ret)
            {
                // Rewrites accepted text with the limit's decimals. With DecimalPoint 4, "0.5"
                // becomes "0.5000".
                _recycleThresholdLevelText = GetDoubleFormat(_recycleThresholdLevelText, _thresholdLevelIdentification.DecimalPoint);
            }

            NotifyPropertyChanged("RecycleThresholdLevel");
            return ret;
        }

        /// <summary>
        /// Recycle Valve Delay Time
        /// </summary>
		public string RecycleValveDelayTime
        {
			get { return _recycleValveDelayTimeText; }
			set
			{
                if (_recycleValveDelayTimeText == value) return;
                _recycleValveDelayTimeText = value;
                ValidateRecycleDelayTime();
			}
        }

        /// <summary>
        /// Recycle Valve Delay Time LImit
        /// </summary>
        /// <returns></returns>
        private bool ValidateRecycleDelayTime()
        {
            // Outside RecycleDrain mode the delay is not checked: its error is cleared and true is
            // returned.
            if (_recycleMode != MethodData.EnumRecycleMode.RecycleDrain)
            {
                ClearErrorDict("RecycleValveDelayTime");
                NotifyPropertyChanged("RecycleValveDelayTime");
                return true;
            }

            var ret = ValidateDoubleData("RecycleValveDelayTime", _recycleValveDelayTimeText, 
                _delayTimeIdentification, out _recycleValveDelayTime);

            if (ret)
            {
                // With DecimalPoint 1, an accepted "2" becomes "2.0".
                _recycleValveDelayTimeText = GetDoubleFormat(_recycleValveDelayTimeText, _delayTimeIdentification.DecimalPoint);
            }

            NotifyPropertyChanged("RecycleValveDelayTime");
            return ret;
        }
        #endregion

        /// <summary>
        /// Error Text
        /// </summary>
        public string Error
        {
            // Always empty. Per-field errors are reported through the indexer instead.
            get { return ""; }
        }

        /// <summary>
        /// Indexer
        /// </summary>
        /// <param name="columnName">ColumName</param>
        /// <returns>Column</returns>
        public string this[string columnName]
        {
            // Returns null when the column has no recorded error, which IDataErrorInfo bindings
            // treat as valid.
            get { return _errorDict.ContainsKey(columnName) ? _errorDict[columnName] : null; }
        }

        /// <summary>
        /// Set Configuration
        /// </summary>
        /// <param name="configXml">Configuration Xml</param>
        public void SetConfiguration(string configXml)
        {
            object parsedObject = null;
            var parsed = XmlUtil.TryParse(configXml, ConfigData.Serializer, out parsedObject);
            var configData = parsedObject as ConfigData;
            // On a parse failure, or when the result is not a ConfigData, the method returns with
            // _configData and the limits left unchanged.
            if (parsed == false || configData == null) return;
            _configData = configData;

            _setConfiguartion = true;
            _configXml = configXml;

            //validation data

            var methodPropertyManager = new MethodPropertyManager()
            {
                Model = _configData.Model,
                RecycleValveInstalled = true,
            };

            methodPropertyManager.LoadPropertyDescription();

            BindingUIDataBase.GetLimit(methodPropertyManager.GetDescription("RecycleValveDelayTime"), 
                ref _delayTimeIdentification);
            BindingUIDataBase.GetLimit(methodPropertyManager.GetDescription("RecycleThresholdLevel"), 
                ref _thresholdLevelIdentification);

            // The second pass uses the real valve flag for the remaining limits.
            methodPropertyManager.RecycleValveInstalled = _configData.RecycleValveInstalled;
            methodPropertyManager.LoadPropertyDescription();
            

            BindingUIDataBase.GetLimit(methodPropertyManager.GetDescription("AcquisitionStopTime"), 
                ref _acquisitionStopTimeIdentification);
            BindingUIDataBase.GetLimit(methodPropertyManager.GetDescription("Wavelength1"), 
                ref _wavelength1Identification);
            BindingUIDataBase.GetLimit(methodPropertyManager.GetDescription("Wavelength2"), 
                ref _wavelength2Identification);
            BindingUIDataBase.GetLimit(methodPropertyManager.GetDescription("CellTemperature"), 
                ref _cellTemperatureIdentification);
            BindingUIDataBase.GetLimit(methodPropertyManager.GetDescription("Response"),
                ref _responceIdentification);
            BindingUIDataBase.GetLimit(methodPropertyManager.GetDescription("Polarity"),
                ref _polarityIdentification);

            // Rebuilds the expected trace list for the newly loaded configuration.
            CreateTraceInfo();

        }

        /// <summary>
        /// Add Error Information
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="id">ID</param>
        /// <param name="message">Message</param>
        public void AddErrorInforamtion( object sender , int id, string message )
        {
            // Only errors reported by a TimeProgramUI are recorded. An empty message removes an
            // existing entry, and a new entry is only added when its message is not empty.
            if ( sender is TimeProgramUI )
            {
                var errorKey = CreateTimeProgramErrorKey(id);

                if (_errorDict.Keys.Contains(errorKey))
                {
                    if (string.IsNullOrEmpty( message ))
                    {
                        _errorDict.Remove(errorKey);
                    }
                    else
                    {
                        _errorDict[errorKey] = message;
                    }

                    // ErrorText is notified whenever the key already existed, even if the message
                    // did not change.
                    NotifyPropertyChanged("ErrorText");

                }
                else
                {
                    if (!string.IsNullOrEmpty( message ))
                    {
                        _errorDict[errorKey] = message;
                        NotifyPropertyChanged("ErrorText");
                    }
                }
            }

        }

        /// <summary>
        /// Time Program Section Name
        /// </summary>
        public string TimeProgramSectionName { get; set; }

        /// <summary>
        /// Tlab Label
        /// </summary>
		public string TabLabel
		{
            get
			{
                if (_configData == null)
                {
                    return "";
                }

                // Empty before configuration, and the configured model name afterwards.
                return _configData.ModelName;
            }
        }

        /// <summary>
        /// Set TimeProgram Dirty
        /// </summary>
        public void SetTimeProgramDirty()
        {
            // Lets the time program editor mark this method as changed, since its edits do not
            // pass through this class's setters.
            base.SetDirty();
        }


        /// <summary>
        /// Create TimeProgram Resource
        /// </summary>
        /// <param name="timeProgramResources"></param>
        /// <param name="moduleName"></param>
        /// <param name="moduleID"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public bool CreateTimeProgramResource(out MethodUIResources timeProgramResources,
            out string moduleName, out int moduleID, out int port)
        {
            // All out values are assigned before any early return, so callers always receive a
            // resource object, name, id and port.
            timeProgramResources = new MethodUIResources();

            moduleName = Properties.Resources.TabLabel;
            moduleID = ResourcePropertyConst.MODULE_TYPE_UVD;
            port = ResourcePropertyConst.MODULE_PORT_A;

            if (_timeProgramCommandList == null)
            {
                _timeProgramCommandList = new KeyValueCollection();
                _timeProgramCommandList.ID = ResourcePropertyConst.ID_TIME_PROGRAM_COMMAND;
            }
            // The list is cleared before the configuration check. Without a configuration the call
            // returns false and the list stays empty.
            _timeProgramCommandList.Clear();

            if (_configData == null)
            {
                return false;
            }

            //
            // Wavelength
            //
            var FirstWavelengh = new KeyValueInt_Identification_Default_Limit(
                            ResourcePropertyConst.ID_TIME_PROGRAM_UVD_WAVELENGTH_1CH,
                            (int)_wavelength1Identification.Init,
                            Properties.Resources.TimeProgram_Wevelength_1Ch,
                            (int)_wavelength1Identification.Init,
                            (int)_wavelength1Identification.Min,
                            (int)_wavelength1Identification.Max
                            );
            _timeProgramCommandList.Add(FirstWavelengh);

            // The channel 2 entry exists only in two-channel mode. Its identification value comes
            // from the channel 2 Init, while its default and limits come from the channel 1
            // limits.
            if (_wavelengthMode)
            {
                var SecondWavelength = new KeyValueInt_Identification_Default_Limit(
                ResourcePropertyConst.ID_TIME_PROGRAM_UVD_WAVELENGTH_2CH,
                (int)_wavelength2Identification.Init,
                Properties.Resources.TimeProgram_Wevelength_2Ch,
                (int)_wavelength1Identification.Init,
                (int)_wavelength1Identification.Min,
                (int)_wavelength1Identification.Max
                );

                _timeProgramCommandList.Add(SecondWavelength);
            }


            //
            // Lamp
            //
            var Lamp = new KeyValueInt_Identification_Default_PossibleValue(
                ResourcePropertyConst.ID_TIME_PROGRAM_UVD_LAMP,
                InitLamp,
                Properties.Resources.TimeProgram_Lamp,
                InitLamp,
                PossiblesLamp
             );

            //
            // Response
            //
            var initResponse = BindingUIDataBase.GetInitialValue(_responceIdentification, InitResponse);

            var Response = new KeyValueInt_Identification_Default_PossibleValue(
                ResourcePropertyConst.ID_TIME_PROGRAM_UVD_RESPONSE,
                initResponse,
                Properties.Resources.TimeProgram_Response,
                initResponse,
                
                PossiblesResponse
                );

            //
            // Polarity
            //
            var Polarity = new KeyValueInt_Identification_Default_PossibleValue(
                ResourcePropertyConst.ID_TIME_PROGRAM_UVD_POLARITY,
                InitPolarity,
                Properties.Resources.TimeProgram_Polarity,
                InitPolarity,
                PossiblesPolarity
             );
            
            //
            // Waste
            //
            var Waste = new KeyValueInt_Identification_Default_PossibleValue(
                ResourcePropertyConst.ID_TIME_PROGRAM_UVD_WASTE,
                InitWaste,
                Properties.Resources.TimeProgram_Waste,
                InitWaste,
                PossiblesWaste
             );

            //
            // Zero
            //
            // This parameter's value is fixed(0) and currently has no option to change it.
            var Zero = new KeyValueInt_Identification(
                    ResourcePropertyConst.ID_TIME_PROGRAM_UVD_ZERO,
                    0,
                    Properties.Resources.TimeProgram_Zero
                    );

            // Entries are added in this order: wavelengths, Lamp, Response, Polarity, Waste (only
            // with the valve installed), then Zero.
            _timeProgramCommandList.Add(Lamp);
            _timeProgramCommandList.Add(Response);
            _timeProgramCommandList.Add(Polarity);

            if (_configData.RecycleValveInstalled)
            {
                _timeProgramCommandList.Add(Waste);
            }

            _timeProgramCommandList.Add(Zero);


            timeProgramResources.AddKeyValue(_timeProgramCommandList);


            return true;
        }


        private string CreateTimeProgramErrorKey(int id)
        {
            // For example, id 12 gives "__ID__TimeProgram_12".
            return string.Format("{0}{1}", TimeProgramSection, id);
        }

        #region IBindingMethodUIData メンバ

        /// <summary>
        /// Set a setting data
        /// </summary>
        /// <param name="settingsXml">setting data</param>
        public void Set(string settingsXml)
        {
            // Runs before the parse, so it happens even when the XML is rejected and the method
            // returns.
            ClearErrorDict(null);

            object parsedObject = null;
            var parsed = XmlUtil.TryParse(settingsXml, MethodData.Serializer, out parsedObject);
            _data = parsedObject as MethodData;
            // On a failed parse nothing else is loaded, and the editor fields keep their previous
            // values.
            if (parsed == false || parsedObject == null) return;

            base.SetConfiguration(_data.ConfigurationXml, this);
            _dataAcquisition = _data.DataAcquisition;

            // With the feature disabled, the stop time is forced to unused and 0.01, whatever the
            // document holds.
            if (OptionalSettings.Settings.DetectorAcqEndTimeEnabled)
            {
                _useAcquisitionStopTime = _data.UseAcquisitionStopTime ? 1 : 0;
                _acquisitionStopTime = _data.AcquisitionStopTime;

            }
            else
            { 
                _useAcquisitionStopTime =0;
                _acquisitionStopTime = 0.01;
            }

            _acquisitionStopTimeText = string.Format("{0:f2}", _acquisitionStopTime);

            // An undefined stored period becomes 100 Hz in ConvertSamplingPeriodToSamplingType.
            // The rate is set before WavelengthMode so that mode change can still downgrade it,
            // for example a stored 50 Hz with two channels becomes 10 Hz.
            SamplingRate = ConvertSamplingPeriodToSamplingType(_data.SamplingPeriod);
            SamplingRateSelectMode = _data.SamplingRateSelectMode;
            if (!Enum.IsDefined(typeof(EnumSamplingRateType), _samplingRate))
            {
                SamplingRate = EnumSamplingRateType.Rate100Hz;
            }

            // Assigned directly before the wavelength setters so the channel 2 limits are built
            // for the loaded lamp.
            _lamp = (int)_data.Lamp;

            // Channel 1 must be set before channel 2, because channel 2's limits come from it. The
            // setters return early when the text is unchanged, so reloading identical text skips
            // its validation.
            Wavelength1 = string.Format("{0:f0}", _data.Wavelength1);
            Wavelength2 = string.Format("{0:f0}", _data.Wavelength2 );
            // A stored mode of 2 means two channels, and any other value means one.
            WavelengthMode = (_data.WavelengthMode == 2) ? true : false ;

            _samplingRateSelectMode = _data.SamplingRateSelectMode;
            Response = _data.Response;
            _polarity = _data.Polarity;

            // Set before CellTemperature so that setter drops the error when control is off.
            _useTemperatureControl = _data.UseTemperatureControl;
            CellTemperature = string.Format("{0:f0}", _data.CellTemperature);
            _autoZero = _data.AutoZero;
            _auxiliaryRange1 = _data.AuxRange1Index;
            _auxiliaryRange2 = _data.AuxRange2Index;

            // Set directly before the threshold and delay setters so their checks run for the
            // loaded mode.
            _recycleMode = _data.RecycleMode;

            RecycleThresholdLevel = string.Format("{0:f4}", _data.RecycleThresholdLevel);
            RecycleValveDelayTime = string.Format("{0:f1}", _data.RecycleValveDelayTime);

            var config = new TimeProgramData();
            // A new time program editor source is created on every load and carries the loaded
            // program.
            TimeProgramUIData = new TimeProramUIData();
            TimeProgramUIData.TimeProgram = _data.TimeProgram;

            // A null property name is the INotifyPropertyChanged signal that every property
            // changed, so all bindings refresh. ClearDirty then runs so loading does not count as
            // an edit.
            NotifyPropertyChanged(null);

            ClearDirty();

        }
        /// <summary>
        /// Get a setting data
        /// </summary>
        /// <param name="settingsXml">setting data</param>
        public void Get(out string settingsXml)
        {
            // Writes into the MethodData from the last successful Set, so fields this class does
            // not edit keep their loaded values.
            _data.DataAcquisition = _dataAcquisition;

            if(OptionalSettings.Settings.DetectorAcqEndTimeEnabled)
            {
                _data.UseAcquisitionStopTime = (_useAcquisitionStopTime == 1) ? true : false;
                _data.AcquisitionStopTime = _acquisitionStopTime.Value;
            }
            _data.SamplingRateSelectMode = _samplingRateSelectMode;
            // Stores the enum's numeric period, for example Rate10Hz is written as 100.
            _data.SamplingPeriod = (int)(EnumSamplingRateType)_samplingRate;
            _data.Lamp = (MethodData.EnumLampType)_lamp;
            
            _data.Wavelength1 = _wavelength1.Value;

            _data.Wavelength2 = _wavelength2.Value;
            _data.WavelengthMode = _wavelengthMode ? 2 : 1;

            _data.Response = _response;
            _data.UseTemperatureControl = _useTemperatureControl;
            _data.CellTemperature = _cellTemperature.Value;

            _data.AutoZero = _autoZero;
            _data.Polarity = _polarity;
            _data.AuxRange1Index = _auxiliaryRange1;
            _data.AuxRange2Index = _auxiliaryRange2;

            _data.RecycleMode = _recycleMode;

            var recycleValveInstalled = _configData.RecycleValveInstalled;

            // Change according to ITcd72105
            // Always corresponds to RecycleValveInstalled = true
            if (_data.RecycleMode == MethodData.EnumRecycleMode.RecycleDrain)
            {
                // Outside RecycleDrain mode, the document keeps the threshold and delay it was
                // loaded with.
                _data.RecycleThresholdLevel = _recycleThresholdLevel.Value;
                _data.RecycleValveDelayTime = _recycleValveDelayTime.Value;
            }

            _data.TimeProgram = TimeProgramUIData.TimeProgram;
            // The configuration XML comes from the base class and is embedded in the method, and
            // the dirty flag is reset after serializing.
            _data.ConfigurationXml = GetConfiguration();
            settingsXml = XmlUtil.GetSerializedString(MethodData.Serializer, _data);

            ClearDirty();
        }

        /// <summary>
        ///  Valifdate Ui Data
        /// </summary>
        /// <returns>Result</returns>
        public bool Validate()
        {
            return ValidateError();
        }

        /// <summary>
        /// When Settings data are changed, return true.
        /// </summary>
        /// <returns>Dirty</returns>
        public bool IsDirty()
        {
            return Dirty;
        }

        /// <summary>
        /// Set Read Only Mode
        /// </summary>
        /// <param name="isReadOnly">Read Only Flag</param>
        public void SetReadonlyMode(bool isReadOnly)
        {
            base.ReadOnly = isReadOnly;
        }

        #endregion


        #region IBindingUIData メンバ

        /// <summary>
        /// Get Help ID
        /// </summary>
        /// <returns>HelpID</returns>
        public string GetHelpID()
        {
            return Calvetix.LCDriver.LC2030.IntegratedBaseUI.HelpProcedure.GetHelpID(Calvetix.LCDriver.LC2030.IntegratedBaseUI.HelpProcedure.EnumIntegratedLCHelpID.UC_Method_Detector_UVDetector);
        }

        /// <summary>
        /// Get Model
        /// </summary>
        /// <returns>Model</returns>
        public EnumIntegratedLCModel GetModel()
        {
            return _configData.Model;
        }
        #endregion


        /// <summary>
        /// Get Error Text
        /// </summary>
        /// <returns>ErrorText</returns>
		protected override string OnGetErrorText()
		{
            var firstError = GetFirstError();

            // No error, or an error with an empty message, yields an empty string.
            if (string.IsNullOrEmpty(firstError.Value))
            {
                return "";
            }

            var rtn = "";

            // These checks run in sequence without else, so a later match overwrites an earlier
            // one. General errors are shown as-is, and the others get their section name
            // prepended.
            if (GeneralSection.Contains(firstError.Key))
            {
                rtn = firstError.Value;
            }
			if (AdvancedSection.Contains(firstError.Key))
			{
				rtn = AddSectionName(firstError.Value, AdvancedSectionName);
            }
			if (RecycleValveSection.Contains(firstError.Key))
			{
				rtn = AddSectionName(firstError.Value, RecycleValveSectionName);
			}
			if (firstError.Key.Contains(TimeProgramSection))
			{
				rtn = AddSectionName(firstError.Value, TimeProgramSectionName);
            }

            return rtn;
        }

        /// <summary>
        /// Get Error Index
        /// </summary>
        /// <param name="key">Error Key</param>
        /// <returns>Index</returns>
		protected override int GetErrorIndex( string key )
		{
			int i = 0;

            // Examples: "Wavelength2" gives 2, "AuxiliaryRange2" gives 4 + 1 = 5,
            // "RecycleValveDelayTime" gives 6 + 1 = 7, and time program keys are offset by 8.
            if(GeneralSection.Contains(key))
            {
                return GeneralSection.FindIndex(m => m == key);
            }

            i += GeneralSection.Count;

			if (AdvancedSection.Contains(key))
			{
				return AdvancedSection.FindIndex(m => m == key) + i;
			}

            i += AdvancedSection.Count;

			if (RecycleValveSection.Contains(key))
			{
				return RecycleValveSection.FindIndex(m => m == key) + i;
			}

            i += RecycleValveSection.Count;


			if (key.Contains(TimeProgramSection))
			{
                // The number is read from the key after the prefix, with int.MaxValue passed as
                // the fallback.
                return BindingUIDataBase.GetIndexNumber(key, TimeProgramSection, int.MaxValue) + i;
            }

            // Keys in no known group get int.MaxValue and so rank last.
            return int.MaxValue;
		}



        /// <summary>
        /// Get Double Format
        /// </summary>
        /// <param name="data">data</param>
        /// <param name="decimalpoint">DecimalPoint</param>
        /// <returns>数値</returns>
        public string GetDoubleFormat(string data, int decimalpoint)
        {
            var value = 0.0;
            // Text that cannot be parsed gives an empty string. For example, ("12.3456", 2) gives
            // "12.35".
            if (double.TryParse(data, out value))
            {
                return value.ToString( "f" + decimalpoint.ToString());
            }

            return string.Empty;
        }

        /// <summary>
        /// Convert Sampling Period to Smapling Type
        /// </summary>
        /// <param name="samplingPeriod">SamplingPeriod</param>
        /// <returns>Sampling type</returns>
        private EnumSamplingRateType ConvertSamplingPeriodToSamplingType( int samplingPeriod )
        {
			// A period that is not a declared value, such as 25, falls back to 100 Hz, while 20
			// maps to Rate50Hz.
			EnumSamplingRateType type = EnumSamplingRateType.Rate100Hz;
			if (Enum.IsDefined(typeof(EnumSamplingRateType), samplingPeriod))
			{
				type = (EnumSamplingRateType)samplingPeriod;
			}
			return type;
        }

        #region ExpectedTrace Data

        private void CreateTraceInfo()
        {
            var traceDataCreator = new ConfigTraceInfo();
            traceDataCreator.Config = _configData;
            traceDataCreator.NotifyConfigChange();
            var NumTraceData = traceDataCreator.NumExpectedTraces;

            _traceInfoList = new List<IUCExpectedTraceInfo>();

            // Trace infos are requested with numbers starting at 1 but stored from index 0. A type
            // that throws ArgumentException is skipped, which shifts later entries down and can
            // leave the list shorter than NumExpectedTraces.
            for (int i = 0; i < NumTraceData; i++)
            {
                try
                {
                    _traceInfoList.Add(traceDataCreator.GetExpectedTraceInfo(i + 1));
                }
                catch (ArgumentException)
                {
                    // This Trace Type is not supported.
                }
            }
        }

        /// <summary>
        /// Get Expected Trace Data
        /// </summary>
        /// <param name="traceNumber">Trace Number</param>
        /// <param name="timeProgramData">Time Program Data</param>
        /// <param name="time">out Time</param>
        /// <param name="data">out Data</param>
        /// <returns>Result</returns>
        public bool GetExpectedTraceData(int traceNumber,
            List<TimeProgramData> timeProgramData,
            out double[] time, out double[] data)
        {
            time = null;
            data = null;

            // traceNumber is a 0-based index into the list built by CreateTraceInfo. Without a
            // list, or when the index is out of range, the method returns false with both outputs
            // null.
            if (_traceInfoList == null ||
                _traceInfoList.Count == 0 ||
                (_traceInfoList.Count <= traceNumber)
                )
            {
                return false;
            }

            var expectTraceInfo = _traceInfoList[traceNumber] as ExpectedTraceInfoHelper;
            // Only the channel 1 and channel 2 wavelength trace types produce data.
            if (expectTraceInfo == null ||
                (expectTraceInfo.TraceType != DataFactory.EnumExpectedTraceType.UVD_Ch1Wavelength &&
                 expectTraceInfo.TraceType != DataFactory.EnumExpectedTraceType.UVD_Ch2Wavelength))
            {
                return false;
            }

            // Both wavelengths are passed whatever the mode, and the mode value tells the creator
            // whether channel 2 applies.
            var parameter = new TraceDataCreator.ExpectedTraceParameter()
            {
                WavelengthMode = _wavelengthMode ? 2 : 1,
                Wavelength = new double[] { _wavelength1.Value, _wavelength2.Value},
                TimeProgram = timeProgramData
            };

            // Any exception during creation is turned into false.
            try
            {
                TraceDataCreator.CreateExpectedTraceData(_configData,
                parameter, expectTraceInfo, out time, out data);
            }
            catch
            {
                //Validate Failure results invalid value on device..
                return false;
            }

            return true;
        }

        #endregion


        internal static List<EnumResponse> CreateResposneValue()
        {
            List<EnumResponse> data = new List<EnumResponse>();

            // Keeps PossiblesResponse order, which lists Response_2_Rate (value 10) between 1.5 s
            // and 3 s instead of last.
            foreach (var item in PossiblesResponse)
            {
                data.Add((EnumResponse)item);
            }

            return data;

        }
    }
}
