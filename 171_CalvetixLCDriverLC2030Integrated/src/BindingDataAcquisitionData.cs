/*
 * Holds the values edited in a data acquisition settings dialog as bindable properties: an on/off
 * flag, a use-stop-time option, the stop time as text, a sampling rate selection mode and a
 * sampling rate. Each public property forwards to a protected virtual getter and setter pair over
 * a protected field, so a subclass can redirect storage or add checks without changing the bound
 * property. The setters ignore a value equal to the stored one; otherwise they store it, and most
 * also call the base class's NotifyPropertyChanged with the property name and SetDirty. Error
 * messages are read from the base class's _errorDict rather than kept here.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    /// <summary>
    /// データ収集設定ダイアログのバインド用データ
    /// </summary>
    public class BindingDataAcquisitionData : BindingUIDataBase
    {
        #region Constructor
        /// <summary>
        /// データ収集設定ダイアログのバインド用データクラス初期化
        /// </summary>
        public BindingDataAcquisitionData()
        {

        }
        #endregion

        #region Properity
        /// <summary>
        /// DataAcquisition
        /// </summary>
        public bool DataAcquisition
        {
            get
            {
                // Because the getter goes through the virtual OnGetDataAcquisition, an override of
                // that method changes what a binding reads, not only what the field holds.
                return OnGetDataAcquisition();
            }
            set
            {
                OnSetDataAcquisition(value);
            }
        }

        #region local
        /// <summary>
        /// DataAcquisition
        /// </summary>
        protected bool _dataAcquisition;

        /// <summary>
        /// OnGetDataAcquisition
        /// </summary>
        protected virtual bool OnGetDataAcquisition()
        {
            return _dataAcquisition;
        }
        /// <summary>
        /// OnSetDataAcquisition
        /// </summary>
        protected virtual void OnSetDataAcquisition(bool value)
        {
            // The early return keeps a repeated write of the same value from raising a change
            // notification or calling SetDirty.
            if (_dataAcquisition == value) return;
            _dataAcquisition = value;
            NotifyPropertyChanged("DataAcquisition");
            SetDirty();
        }
        #endregion

        /// <summary>
        /// UseAcquisitionStopTime
        /// </summary>
        public int UseAcquisitionStopTime
        {
            get
            {
                return OnGetUseAcquisitionStopTime();
            }
            set
            {
                OnSetUseAcquisitionStopTime(value);
            }
        }

        #region local
        /// <summary>
        /// UseAcquisitionStopTime
        /// </summary>
        protected int _useAcquisitionStopTime;

        /// <summary>
        /// OnSetUseAcquisitionStopTime
        /// </summary>
        protected virtual void OnSetUseAcquisitionStopTime(int value)
        {
            if (_useAcquisitionStopTime == value)
                return;
            _useAcquisitionStopTime = value;
            // Here SetDirty is called before the notification, the reverse of the other notifying
            // setters, so SetDirty has already run when handlers of the notification are invoked.
            SetDirty();
            NotifyPropertyChanged("UseAcquisitionStopTime");
        }
        /// <summary>
        /// OnGetUseAcquisitionStopTime
        /// </summary>
        protected virtual int OnGetUseAcquisitionStopTime()
        {
            return _useAcquisitionStopTime;
        }
        #endregion

        /// <summary>
        /// AcquisitionStopTime
        /// </summary>
        public string AcquisitionStopTime
        {
            get
            {
                return OnGetAcquisitionStopTime();
            }
            set
            {
                OnSetAcquisitionStopTime(value);
            }
        }

        #region local
        /// <summary>
        /// AcquisitionStopTime
        /// </summary>
        protected string _acquisitionStopTimeText = "";

        /// <summary>
        /// OnGetAcquisitionStopTime
        /// </summary>
        protected virtual string OnGetAcquisitionStopTime()
        {
            return _acquisitionStopTimeText;
        }
        /// <summary>
        /// OnSetAcquisitionStopTime
        /// </summary>
        protected virtual void OnSetAcquisitionStopTime(string value)
        {
            // The comparison is by string value, so "10" and "10.0" count as different and each
            // calls SetDirty; the text is stored exactly as given, and this setter raises no
            // property change notification of its own.
            if (_acquisitionStopTimeText == value)
                return;
            _acquisitionStopTimeText = value;
            SetDirty();
        }
        #endregion

        /// <summary>
        /// SamplingRateSelectMode
        /// </summary>
        public int SamplingRateSelectMode
        {
            get
            {
                return OnGetSamplingRateSelectMode();
            }
            set
            {
                OnSetSamplingRateSelectMode(value);
            }
        }

        #region local
        /// <summary>
        /// SamplingRateSelectMode
        /// </summary>
        protected int _samplingRateSelectMode;

        /// <summary>
        /// OnGetSamplingRateSelectMode
        /// </summary>
        protected virtual int OnGetSamplingRateSelectMode()
        {
            return _samplingRateSelectMode;
        }
        /// <summary>
        /// OnSetSamplingRateSelectMode
        /// </summary>
        protected virtual void OnSetSamplingRateSelectMode(int value)
        {
            if (_samplingRateSelectMode == value)
                return;
            _samplingRateSelectMode = value;
            NotifyPropertyChanged("SamplingRateSelectMode");
            SetDirty();
        }
        #endregion

        /// <summary>
        /// SamplingRate
        /// </summary>
        public object SamplingRate
        {
            get
            {
                return OnGetSamplingRate();
            }
            set
            {
                OnSetSamplingRate(value);
            }
        }

        #region local
        /// <summary>
        /// SamplingRate
        /// </summary>
        protected object _samplingRate;

        /// <summary>
        /// OnGetSamplingRate
        /// </summary>
        protected virtual object OnGetSamplingRate()
        {
            return _samplingRate;
        }
        /// <summary>
        /// OnSetSamplingRate
        /// </summary>
        protected virtual void OnSetSamplingRate(object value)
        {
            // With object operands this == compares references, so two separately boxed values
            // such as 10 and 10 are treated as different, and the setter notifies and calls
            // SetDirty again; only the same instance, or two nulls, return early.
            if (_samplingRate == value)
                return;
            _samplingRate = value;
            NotifyPropertyChanged("SamplingRate");
            SetDirty();
        }
        #endregion

        /// <summary>
        /// AcquisitionStopTimeErrortext
        /// </summary>
        public string AcquisitionStopTimeErrortext
        {
            get
            {
                // A missing key means no error is recorded for the stop time, so the getter
                // returns an empty string instead of letting the indexer throw; the key
                // "AcquisitionStopTime" must match the one used when errors are added to
                // _errorDict.
                if (!_errorDict.ContainsKey("AcquisitionStopTime"))
                    return "";
                return _errorDict["AcquisitionStopTime"];
            }
        }
        #endregion

        #region local
        /// <summary>
        /// AcquisitionStopTime 数値
        /// </summary>
        protected double? _acquisitionStopTime = 0d;
        #endregion
    }
}
