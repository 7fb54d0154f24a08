/*
 * Wraps a ViewModelEnum and forwards the range table, values, dirty tracking, snapshots, error
 * info and flags to it, so the enum view model can be used as an indicator with its own change
 * notifications. The wrapper raises PropertyChanged itself for Value and Readonly when they are
 * set, and for Readonly and Enabled after Update. It does not subscribe to the inner model's
 * events, so other changes reach bindings only through the inner model. FireDependentAction is the
 * one place that computes a value: when the wrapped data supports dependent lookup, it derives a
 * new string from a dependency's value and pushes it through Value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Most members delegate directly to the inner view model. The dependent action passed in is
    /// only kept and exposed to subclasses through DependentAction.
    /// </summary>
    public class ViewModelEnumIndicator : IViewModelPossibleString, IViewModelWritable, IViewModelDependent, INotifyPropertyChanged, IDataErrorInfo
    {
        private ViewModelEnum _internalViewModel;
        private IDependentAction _dependentAction;
        /// <summary>
        /// Set only when the data passed to the constructor implements IMetaDataDependentGetValue.
        /// Otherwise it is null, which turns FireDependentAction into a no-op.
        /// </summary>
        private IMetaDataDependentGetValue _dependentGetValue;

        protected IDependentAction DependentAction
        {
            get { return _dependentAction; }
        }

        public ViewModelEnumIndicator(IIDData idDataValue, IDependentAction dependentAction)
        {
            _dependentGetValue = idDataValue as IMetaDataDependentGetValue;
            _internalViewModel = new ViewModelEnum(idDataValue);
            _dependentAction = dependentAction;
        }

        /// <summary>
        /// Builds a default DependentAction from the same data and chains to the main constructor.
        /// </summary>
        public ViewModelEnumIndicator(IIDData idDataValue)
            : this(idDataValue, new DependentAction(idDataValue))
        {

        }

        #region IViewModelPossibleString Members
        public List<KeyValuePair<string, string>> RangeTable
        {
            get
            {
                return _internalViewModel.RangeTable;
            }
        }

        public void SetRangeUpdatableUI(IPossibleStringUIRangeUpdate targetUI)
        {
            _internalViewModel.SetRangeUpdatableUI(targetUI);
        }

        public string DisplayValue
        {
            get
            {
                return _internalViewModel.DisplayValue;
            }
            set
            {
                // Unlike Value, the wrapper raises no PropertyChanged here.
                _internalViewModel.DisplayValue = value;
            }
        }

        #endregion

        #region IViewModelString Members

        public string Value
        {
            get
            {
                return _internalViewModel.Value;
            }
            set
            {
                _internalViewModel.Value = value;
                // Raised after every assignment, whether or not the inner value actually changed.
                this.NotifyPropertyChanged("Value");
            }
        }

        #endregion

        #region IViewModelWritable Members

        public bool Readonly
        {
            get
            {
                return _internalViewModel.Readonly;
            }
            set
            {
                _internalViewModel.Readonly = value;
                this.NotifyPropertyChanged("Readonly");
            }
        }

        public bool IsDirty
        {
            get
            {
                return _internalViewModel.IsDirty;
            }
        }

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
                // Neither InErrorState, Enabled nor Visible raises a notification from the wrapper
                // when set.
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

        public void TakeSnapShot()
        {
            _internalViewModel.TakeSnapShot();
        }

        public void ResetToSnapShot()
        {
            _internalViewModel.ResetToSnapShot();
        }

        #endregion

        #region IViewModelDependent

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
            // The inner model is refreshed first, so handlers of the two notifications below read
            // its updated Readonly and Enabled state.
            _internalViewModel.Update(srcData);
            NotifyPropertyChanged("Readonly");
            NotifyPropertyChanged("Enabled");
        }

        #endregion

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

        #region INotifyPropertyChanged メンバ

        /// <summary>
        /// Raised synchronously on the caller's thread; with no subscribers nothing happens.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null)
            {
                return;
            }
            this.PropertyChanged(
               this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion


        #region IDataErrorInfo メンバ

        public string Error
        {
            get
            {
                return _internalViewModel.Error;
            }
        }

        public string this[string columnName]
        {
            get
            {
                return _internalViewModel[columnName];
            }
        }

        #endregion

        public void InjectDependency(IViewModel viewModel)
        {

        }

        public void FireDependentAction(IValueAbstruct value)
        {
            if (_dependentGetValue == null)
            {
                return;
            }
            // The single dependency value is wrapped in a one-element list. Any result that is not
            // an IValueString, including null, leaves the value untouched.
            var updateValue = _dependentGetValue.GetValue(new List<IValueAbstruct>{value}) as IValueString;
            if (updateValue == null)
            {
                return;
            }
            // Assigning through the property raises Value, so bound UI sees the derived string.
            this.Value = updateValue.GetValue();
        }
    }
}
