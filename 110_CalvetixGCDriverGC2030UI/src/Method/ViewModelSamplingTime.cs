/*
 * Presents a sampling time as an integer choice plus a separately attached unit selection. Value,
 * range, dirty-state, snapshot and validation members forward to an inner ViewModelPossibleInt
 * built from the constructor's data. Its change notifications are re-raised under the same
 * property names with this object as sender. GetUnitDataId exposes the unit id given at
 * construction, and the unit view model is attached later through SetUnitViewModel, which must
 * precede any use of UnitValue. IsFreqEnabled is derived from the unit value and tells whether the
 * frequency unit is selected.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Method;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    public class ViewModelSamplingTime :
        IViewModelGCZSamplingTime,
        IViewModelPossibleInt,
        IViewModelUnit
    {
        /// <summary>
        /// Holds the integer value and its range table, and every IViewModelPossibleInt,
        /// IViewModelWritable, IViewModel, IDataErrorInfo and Unit member delegates to it.
        /// </summary>
        private ViewModelPossibleInt _internalViewModel;
        private string _unitDataId = string.Empty;
        /// <summary>
        /// Null until SetUnitViewModel is called. GetUnitRangetable and IsFreqEnabled check for
        /// null, but UnitValue dereferences it directly.
        /// </summary>
        private IViewModelPossibleString _unitViewModel;

        public ViewModelSamplingTime(IIDData idDataValue, string unitDataId)
        {
            _internalViewModel = new ViewModelPossibleInt(idDataValue);
            // The subscription is made as soon as the inner model exists, so all of its later
            // notifications, including Value, reach this object's listeners.
            _internalViewModel.PropertyChanged += new PropertyChangedEventHandler(_internalViewModel_PropertyChanged);

            _unitDataId = unitDataId;
        }

        #region IViewModelGCZSamplingTime メンバ

        public string GetUnitDataId()
        {
            return _unitDataId;
        }

        public void SetUnitViewModel(IViewModelPossibleString unitViewModel)
        {
            _unitViewModel = unitViewModel;
            // The argument must not be null, since it is dereferenced to subscribe.
            _unitViewModel.PropertyChanged += new PropertyChangedEventHandler(_unitViewModel_PropertyChanged);
        }

        /// <summary>
        /// Only a Value change on the unit view model is passed on, renamed to UnitValue.
        /// IsFreqEnabled is not raised on this path, only through the UnitValue setter.
        /// </summary>
        void _unitViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                NotifyPropertyChanged("UnitValue");
            }
        }

        public string UnitValue
        { 
            get { return _unitViewModel.Value; }
            set
            {
                // Assigning the current unit again does nothing and raises no event.
                if (_unitViewModel.Value == value) { return; }
                _unitViewModel.Value = value;

                NotifyPropertyChanged("UnitValue");
                // Raised because IsFreqEnabled is computed from the unit value and has no
                // notification of its own.
                NotifyPropertyChanged("IsFreqEnabled");
            }
        }

        public List<KeyValuePair<string, string>> GetUnitRangetable()
        {
            // Before a unit view model is attached, a new empty list is returned rather than null.
            if (_unitViewModel == null)
            {
                return new List<KeyValuePair<string,string>>();
            }
            else
            {
                return _unitViewModel.RangeTable;
            }
        }

        public bool IsFreqEnabled
        {
            get
            {
                if (_unitViewModel == null)
                {
                    return false;
                }

                // Compares against the enum member name as text, so the unit's value strings must
                // match that spelling exactly, case included.
                return (_unitViewModel.Value == ESamplingUnit.Frequency.ToString());
            }
            // The setter has no effect, since the value is always derived from the current unit.
            set
            {
                //nop
            }
        }

        #endregion

        /// <summary>
        /// Builds a new frequency range table on each call by passing the inner integer range table
        /// to SamplingRateRangeFactory, which does the mapping.
        /// </summary>
        public List<KeyValuePair<int, string>> CreateFrequencyRangeTable()
        {
            SamplingRateRangeFactory factory = new SamplingRateRangeFactory();

            return factory.Create(_internalViewModel.RangeTable);
        }

        #region IViewModelPossibleInt メンバ

        private void _internalViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Forwards the inner property name unchanged, so bindings on Value or validation state
            // of this object update when the inner model changes.
            NotifyPropertyChanged(e.PropertyName);
        }

        public List<KeyValuePair<int, string>> RangeTable
        {
            get { return _internalViewModel.RangeTable; }
        }

        #endregion

        #region IViewModelInt メンバ


        public int Value
        {
            get
            {
                return _internalViewModel.Value;
            }
            set
            {
                _internalViewModel.Value = value;
            }
        }

        #endregion

        #region IViewModelWritable メンバ

        public bool Readonly
        {
            get
            {
                return _internalViewModel.Readonly;
            }
            set
            {
                _internalViewModel.Readonly = value;
            }
        }

        public bool IsDirty
        {
            get { return _internalViewModel.IsDirty; }
        }

        /// <summary>
        /// Writing and restoring data go straight to the inner model, and the unit view model is
        /// not touched here.
        /// </summary>
        public EUpdateResult SetDataTo(IIDData targetData)
        {
            return _internalViewModel.SetDataTo(targetData);
        }

        public EUpdateResult RestoreTo(IIDData targetData)
        {
            return _internalViewModel.RestoreTo(targetData);
        }

        public bool InErrorState
        {
            get
            {
                return _internalViewModel.InErrorState;
            }
            set
            {
                _internalViewModel.InErrorState = value;
            }
        }

        public string GetRangeDisplayInfo()
        {
            return _internalViewModel.GetRangeDisplayInfo();
        }

        public void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver)
        {
            _internalViewModel.SetDirtyFlagReciever(receiver);
        }

        public void ReleaseDirtyFlagReciever()
        {
            _internalViewModel.ReleaseDirtyFlagReciever();
        }

        /// <summary>
        /// Snapshots cover only the inner integer value and leave the unit selection out.
        /// </summary>
        public void TakeSnapShot()
        {
            _internalViewModel.TakeSnapShot();
        }

        public void ResetToSnapShot()
        {
            _internalViewModel.ResetToSnapShot();
        }

        #endregion		

        #region IViewModel メンバ

        public string ID
        {
            get
            {
                return _internalViewModel.ID;
            }
        }

        public string DisplayName
        {
            get
            {
                return _internalViewModel.DisplayName;
            }
        }

        public bool Enabled
        {
            get
            {
                return _internalViewModel.Enabled;
            }
            set
            {
                _internalViewModel.Enabled = value;
            }
        }

        public void Update(IIDData srcData)
        {
            _internalViewModel.Update(srcData);
        }

        public bool Visible
        {
            get
            {
                return _internalViewModel.Visible;
            }
            set
            {
                _internalViewModel.Visible = value;
            }
        }

        #endregion

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event with this object as sender, both for re-raised inner changes and for
        /// UnitValue and IsFreqEnabled.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region IDataErrorInfo メンバ

        public string Error
        {
            get { return _internalViewModel.Error; }
        }

        public string this[string columnName]
        {
            get { return _internalViewModel[columnName]; }
        }

        #endregion

        #region IViewModelUnit メンバ

        /// <summary>
        /// The unit text comes from the inner model and is separate from the selectable UnitValue.
        /// </summary>
        public string Unit
        {
            get { return _internalViewModel.Unit; }
        }

        #endregion
    }
}
