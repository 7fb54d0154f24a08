/*
 * Presents one detector port's settings for data binding on the installation screen. It wraps a
 * GCZDetectorData, and each setter writes straight into that data and raises PropertyChanged only
 * on a real change. The type choices come from every Det_ID value and are built once. The heater
 * and APC choices come from the install info and are rebuilt in place by UpdateChoiceList. The
 * expected order is: construct with the install info, set DetectorData, bind, and call
 * InstallDataUpdated whenever the install info changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GCInstallInfoUI.DetectorControl
{
    /// <summary>
    /// Settings of one detector port on the installation screen. Data must be set before the
    /// screen uses the properties; only DetectorPortName copes with no data.
    /// </summary>
    internal class GCZDetectorPropertyControlData : INotifyPropertyChanged
    {
        private GCZDetectorData _data = null;
        private List<ChoiceItemData<Det_ID>> _detectorTypeChoiceList = new List<ChoiceItemData<Det_ID>>();
        private List<ChoiceItemData<HeaterPort>> _heaterChoiceList = new List<ChoiceItemData<HeaterPort>>();
        private List<ChoiceItemData<DetAPCNo>> _detAPCChoiceList = new List<ChoiceItemData<DetAPCNo>>();
        private bool _use = false;
        private bool _editable = true;

        public GCZDetectorPropertyControlData(GCZInstallInfoData installInfo)
        {
            // The type list contains every Det_ID member, including None, because Enum.GetValues
            // returns all of them.
            foreach (Det_ID type in Enum.GetValues(typeof(Det_ID)))
            {
                _detectorTypeChoiceList.Add(new ChoiceItemData<Det_ID>(type, NameProvider.GetDisplayString(type)));
            }
            // Entry 0 of the heater and APC lists is the "none" choice; UpdateChoiceList keeps it.
            _heaterChoiceList.Add(new ChoiceItemData<HeaterPort>(HeaterPort.None, ""));
            _detAPCChoiceList.Add(new ChoiceItemData<DetAPCNo>(DetAPCNo.None, ""));
            // This must come after the none entries are added. On an empty list, RemoveRange(1,
            // -1) would throw.
            UpdateChoiceList(installInfo);
        }

        #region Properties
        public GCZDetectorData DetectorData
        {
            get { return _data; }
            set
            {
                // Like the injection port data: only a fitted detector switches Use on.
                _data = value;
                // Data whose type is None leaves Use as it was; this setter never clears Use and
                // raises no notification.
                if (_data.DetectorType != Det_ID.None)
                {
                    _use = true;
                }
            }
        }

        public string DetectorPortName
        {
            get
            {
                if (_data == null)
                {
                    return "<<Name>>";
                }
                return NameProvider.GetDisplayString(_data.DetectorPort);
            }
        }

        public bool Use
        {
            get { return _use; }
            set
            {
                bool changed = _use != value;
                _use = value;
                if (changed)
                {
                    // Enabled mirrors Use, so listeners of either name are told about the change.
                    NotifyPropertyChanged("Use");
                    NotifyPropertyChanged("Enabled");
                }
            }
        }

        public bool Enabled
        {
            get { return _use; }
        }

        public Det_ID DetectorType
        {
            // The getter and setter read and write the detector data directly, so DetectorData
            // must be set before the type or any port is used.
            get { return _data.DetectorType; }
            set
            {
                bool changed = _data.DetectorType != value;
                _data.DetectorType = value;
                if (changed)
                {
                    NotifyPropertyChanged("DetectorType");
                }
            }
        }

        public HeaterPort HeaterPort
        {
            get { return _data.HeaterPort; }
            set
            {
                bool changed = _data.HeaterPort != value;
                _data.HeaterPort = value;
                if (changed)
                {
                    NotifyPropertyChanged("HeaterPort");
                }
            }
        }

        public HeaterPort PreheaterPort
        {
            get { return _data.PreheaterPort; }
            set
            {
                bool changed = _data.PreheaterPort != value;
                _data.PreheaterPort = value;
                if (changed)
                {
                    NotifyPropertyChanged("PreheaterPort");
                }
            }
        }

        public DetAPCNo DetAPCNo
        {
            get { return _data.DetAPCNo; }
            set
            {
                bool changed = _data.DetAPCNo != value;
                _data.DetAPCNo = value;
                if (changed)
                {
                    NotifyPropertyChanged("DetAPCNo");
                }
            }
        }

        public DetAPCNo DetAPCRNo
        {
            get { return _data.DetAPCRNo; }
            set
            {
                bool changed = _data.DetAPCRNo != value;
                _data.DetAPCRNo = value;
                if (changed)
                {
                    NotifyPropertyChanged("DetAPCRNo");
                }
            }
        }

        public bool Editable
        {
            get { return _editable; }
        }

        public bool ReadOnly
        {
            get { return !_editable; }
        }
        #endregion

        #region INotifyPropertyChanged メンバ
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
        #endregion

        public List<ChoiceItemData<Det_ID>> GetDetectorTypeChoiceList()
        {
            return _detectorTypeChoiceList;
        }

        /// <summary>
        /// Same list instance for heater and preheater; rebuilt in place by UpdateChoiceList.
        /// </summary>
        public List<ChoiceItemData<HeaterPort>> GetHeaterChoiceList()
        {
            return _heaterChoiceList;
        }

        public List<ChoiceItemData<DetAPCNo>> GetDetAPCChoiceList()
        {
            return _detAPCChoiceList;
        }

        /// <summary>
        /// Offers the fitted detector heater units and the detector APCs that have a flow slot.
        /// </summary>
        public void UpdateChoiceList(GCZInstallInfoData installInfo)
        {
            // Everything after entry 0 is dropped; for example, a list of 4 loses 3 entries from
            // index 1 and keeps the none choice.
            _heaterChoiceList.RemoveRange(1, _heaterChoiceList.Count - 1);
            foreach (GCZHeaterUnitData unit in installInfo.HeaterUnitList)
            {
                // Only heater units that are fitted and pass IsDetHeaterUnit are offered.
                if (unit.HeaterType != HeaterType.None && unit.IsDetHeaterUnit())
                {
                    _heaterChoiceList.Add(new ChoiceItemData<HeaterPort>(unit.HeaterPort, NameProvider.GetDisplayString(unit.HeaterPort)));
                }
            }

            _detAPCChoiceList.RemoveRange(1, _detAPCChoiceList.Count - 1);
            foreach (KeyValuePair<DetAPCNo, FlowIFSlotNoExternal> pair in installInfo.GetDetAPCFlowSlotNoList())
            {
                // An APC without a flow slot is not offered. The order of the choices follows the
                // order of the list that GetDetAPCFlowSlotNoList returns.
                if (pair.Value != FlowIFSlotNoExternal.None)
                {
                    _detAPCChoiceList.Add(new ChoiceItemData<DetAPCNo>(pair.Key, NameProvider.GetDisplayString(pair.Key)));
                }
            }
            // The same list instances were changed, so this custom name is what tells the detector
            // tab to reassign its combo sources.
            NotifyPropertyChanged("ChoiceList");
        }

        /// <summary>
        /// Called after the install info lists were rebuilt: the choices change and the ports may
        /// have been cleared by GCZInstallInfoData.UpdateDetectorList.
        /// </summary>
        public void InstallDataUpdated(GCZInstallInfoData installInfo)
        {
            UpdateChoiceList(installInfo);
            // The port values are announced after the lists, so bindings reread ports that may
            // have been cleared, against choices that are already current.
            NotifyPropertyChanged("HeaterPort");
            NotifyPropertyChanged("PreheaterPort");
            NotifyPropertyChanged("DetAPCNo");
            NotifyPropertyChanged("DetAPCRNo");
        }

        public void SetEditable(bool editable)
        {
            // Editable and ReadOnly both read this flag; this method raises no PropertyChanged for
            // either of them.
            _editable = editable;
        }
    }
}
