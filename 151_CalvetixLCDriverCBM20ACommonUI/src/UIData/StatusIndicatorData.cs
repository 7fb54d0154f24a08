/*
 * Holds one shared status record for a UI indicator and raises change events so bound views
 * refresh. A mode flag decides which status is writable: SystemStatus by default, or only
 * PdaStatus after SetStandAloneMode. Initialize clears the flag, both statuses and the analysis
 * times without raising any event.
 */
using System.ComponentModel;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.CommonUI.UIData
{
    public class StatusIndicatorData : INotifyPropertyChanged
    {
        /// <summary>
        /// Every caller gets the same static instance, so all users share this state.
        /// </summary>
        public static StatusIndicatorData GetInstance()
        {
            return instance;
        }

        EnumSystemStatus _systemStatus = EnumSystemStatus.NotInitialized;
        public EnumSystemStatus SystemStatus
        {
            get { return _systemStatus; }
            set
            {
                // In stand-alone mode, system status writes are silently dropped.
                if (_isCalvetixPDA)
                    return;

                if (_systemStatus == value)
                    return;

                _systemStatus = value;
                NotifyPropertyChanged("SystemStatus");
            }
        }

        EnumPdaStatus _pdaStatus = EnumPdaStatus.NotInitialized;
        public EnumPdaStatus PdaStatus
        {
            get { return _pdaStatus; }
            set
            {
                // Until SetStandAloneMode is called, writes here are dropped.
                if (!_isCalvetixPDA)
                    return;

                if (_pdaStatus == value)
                    return;

                _pdaStatus = value;
                NotifyPropertyChanged("PdaStatus");
            }
        }

        bool _isCalvetixPDA;

        public double RetentionTime { get; private set; }
        public double StopTime { get; private set; }

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// No events are raised here, so bound views keep showing old values until the next real
        /// change.
        /// </summary>
        public void Initialize()
        {
            _isCalvetixPDA = false;
            _systemStatus = EnumSystemStatus.NotInitialized;
            _pdaStatus = EnumPdaStatus.NotInitialized;
            RetentionTime = 0;
            StopTime = 0;
        }

        public void SetStandAloneMode()
        {
            // 単独のPDAの場合にはtrue
            _isCalvetixPDA = true;
        }

        public void SetAnalysisTime(double retentionTime, double stopTime)
        {
            RetentionTime = retentionTime;
            StopTime = stopTime;
            // Only RetentionTime is announced, so listeners needing StopTime must read it on this
            // event.
            NotifyPropertyChanged("RetentionTime");
        }

        static StatusIndicatorData instance = new StatusIndicatorData();
    }
}
