/*
 * Holds the install info's detector list and one GCZDetectorPropertyControlData per detector, in
 * the same order, all sharing one install info. Callers reach the per-detector objects through
 * DetectorPropertyControlDataList. They pass install changes on through UpdateControlData and
 * switch every detector between editable and read-only through SetEditable.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Calvetix.GCDriver.GCInstallInfoUI.DetectorControl
{
    internal class GCZDetectorControlData : IGCInstallInfoControlData, INotifyPropertyChanged
    {
        GCZInstallInfoData _installInfo;
        /// <summary>
        /// Same list object as the install info's DetectorList, read once in the constructor.
        /// </summary>
        List<GCZDetectorData> _list;
        /// <summary>
        /// Filled only in the constructor; detectors added to the install info later get no entry
        /// here.
        /// </summary>
        List<GCZDetectorPropertyControlData> _listDetectorPropertyControlData = new List<GCZDetectorPropertyControlData>();
        bool _hasError;

        bool _editable = true;

        public List<GCZDetectorPropertyControlData> DetectorPropertyControlDataList
        {
            get
            {
                return _listDetectorPropertyControlData;
            }
        }

        public bool HasError
        {
            get
            {
                return _hasError;
            }
        }

        public GCZDetectorControlData(GCZInstallInfoData installInfo)
        {
            this._installInfo = installInfo;
            this._list = this._installInfo.DetectorList;

            // An empty DetectorList leaves the wrapper list empty.
            foreach(var data in _list)
            {
                // Each wrapper gets the shared install info first and then its own detector.
                GCZDetectorPropertyControlData controlData = new GCZDetectorPropertyControlData(_installInfo);
                controlData.DetectorData = data;
                controlData.PropertyChanged += ControlData_PropertyChanged;
                _listDetectorPropertyControlData.Add(controlData);
            }
        }

        private void ControlData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// InstallInfoの情報を更新する
        /// </summary>
        public void UpdateControlData()
        {
            // Passes the same install info to every wrapper so each can refresh its own state from
            // it.
            foreach( var controlData in this._listDetectorPropertyControlData)
            {
                controlData.InstallDataUpdated(this._installInfo);
            }
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region INotifyPropertyChanged メンバー

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        public bool Editable
        {
            get 
            { 
                return _editable; 
            }
        }

        /// <summary>
        /// Stores the flag here and pushes it to every per-detector object, so they stay in step
        /// with Editable.
        /// </summary>
        public void SetEditable( bool editable )
        {
            _editable = editable;
            foreach (var controlData in this._listDetectorPropertyControlData)
            {
                controlData.SetEditable(_editable);
            }
        }
    }
}
