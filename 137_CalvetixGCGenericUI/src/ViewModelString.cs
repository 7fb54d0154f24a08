/*
 * Binds one string-valued metadata entry to the UI. It converts between internal and display form,
 * validates through a dependent action, tracks dirtiness against a baseline, and reports errors
 * through IDataErrorInfo. Three copies of the value are kept: the current one; the baseline set by
 * the constructor, Update and a successful SetDataTo; and an explicit snapshot for
 * TakeSnapShot/ResetToSnapShot. User edits, Update and ResetToSnapShot all go through the Value
 * setter, so they share its conversion, validation, dependent trigger and dirty notification.
 * FireDependentAction lets another model push a reference value that recomputes enabled,
 * read-only, error and display name.
 */
using System;
using System.ComponentModel;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    public class ViewModelString : IViewModelString, IViewModelWritable, IViewModelDependent, INotifyPropertyChanged, IDataErrorInfo
    {
        private IIDMetaData _idMetaData;
        private IValueString _value;
        /// <summary>
        /// Baseline for IsDirty. It is replaced only at construction, in Update and after a
        /// successful SetDataTo.
        /// </summary>
        private IValueString _oldValue;
        /// <summary>
        /// Null until TakeSnapShot is called; ResetToSnapShot relies on it being set.
        /// </summary>
        private IValueString _snapshot;
        private string _errorMessage;
        private bool _readOnly;
        private bool _enabled = true;
        private string _displayName = string.Empty;
        private IDependentAction _dependentAction;
        /// <summary>
        /// Holds models registered through InjectDependency. It is fired on every Value assignment
        /// that passes conversion.
        /// </summary>
        private DependentActionTrigger _triggerAction = new DependentActionTrigger();

        protected IDependentAction DependentAction
        {
            get { return _dependentAction; }
        }

        private IUIDirtyFlagReceiver _receiver;

        /// <summary>
        /// Raw error flag; InErrorState masks it to false while the model is disabled.
        /// </summary>
        private bool _inError;

        public ViewModelString(IIDData idDataValue)
        {
            _idMetaData = idDataValue;
            _dependentAction = new DependentAction(idDataValue);
            _value = idDataValue.GetValue() as IValueString;
            _oldValue = _value.CreateChanged(_value.GetValue());
            _displayName = _idMetaData.GetDisplayName();
        }

        public ViewModelString(IIDData idDataValue, IDependentAction dependentAction)
            : this(idDataValue)
        {
            // The chained constructor has already created a default DependentAction; this replaces
            // it.
            _dependentAction = dependentAction;
        }

        #region IViewModelString Members

        public string Value
        {
            get
            {
                if (this._value == null)
                {
                    return string.Empty;
                }
                // Metadata implementing IMetaDataDisplayValue maps the stored internal value to
                // its display form; otherwise the raw string is shown.
                var metaData = _idMetaData as IMetaDataDisplayValue;
                if (metaData == null)
                {
                    return _value.GetValue();
                }

                return metaData.GetDisplayValue(_value);
            }
            set
            {
                // A failed conversion sets the error flag and returns without touching the value,
                // the message or any listener.
                if (_value == null)
                {
                    _inError = true;
                    return;
                }
                IValueString internalValue = CreateInternalValue(value);
                if (internalValue == null)
                {
                    _inError = true;
                    return;
                }

                // The message is computed before storing, and the value is stored even when it
                // fails validation; only the error flag and message record the failure.
                _errorMessage = _dependentAction.Validate(internalValue);
                // Compared with the previous value. Setting "A" over "A" skips the Value
                // notification but still validates and fires the trigger.
                var isChanged = !_value.AreSame(internalValue);

                _value = internalValue;

                //値の検証のアクション
                _triggerAction.FireValidateAction(_value);

                if (isChanged)
                {
                    this.NotifyPropertyChanged("Value");
                }

                _inError = !String.IsNullOrEmpty(_errorMessage);
                // The receiver is told only while the value differs from the baseline; returning
                // to the baseline does not notify it.
                if (this.IsDirty && _receiver != null)
                {
                    _receiver.SetDirty();
                }
            }
        }

        /// <summary>
        /// Reverses the getter's mapping. Display strings go back through the metadata, and raw
        /// strings are wrapped with CreateChanged on the current value.
        /// </summary>
        private IValueString CreateInternalValue(string value)
        {
            var metaData = _idMetaData as IMetaDataDisplayValue;
            if (metaData != null)
            {
                return metaData.GetInternalValue(value) as IValueString;
            }
            return _value.CreateChanged(value);
        }

        #endregion

        #region IViewModelDependent Members

        public string ID
        {
            get
            {
                return _idMetaData.GetID();
            }
        }

        public string DisplayName
        {
            get
            {
                return _displayName;
            }
        }

        public EUpdateResult SetDataTo(IIDData targetData)
        {
            // A disabled field reports Success without writing, so its value is left out of the
            // target.
            if (!_enabled)
            {
                return EUpdateResult.Success;
            }
            var result = targetData.Update(_value);
            if (result == EUpdateResult.Success)
            {
                // After a successful write, the current value becomes the new baseline and IsDirty
                // turns false.
                _oldValue = _value.CreateChanged(_value.GetValue());
            }
            return result;
        }

        public EUpdateResult RestoreTo(IIDData targetData)
        {
            // Unlike SetDataTo, this writes even when disabled and keeps the baseline, so IsDirty
            // is unchanged.
            return targetData.Update(_value);
        }

        public bool Readonly
        {
            get
            {
                // Read-only metadata overrides the local flag. In that case the setter is ignored
                // and raises nothing.
                if (_idMetaData.IsReadonly())
                {
                    return true;
                }
                return _readOnly;
            }
            set
            {
                if (_idMetaData.IsReadonly())
                {
                    return;
                }
                _readOnly = value;
                this.NotifyPropertyChanged("Readonly");
            }
        }

        public void Update(IIDData srcData)
        {
            // Data carrying another ID is ignored.
            if (srcData.GetID() != this._idMetaData.GetID())
            {
                return;
            }
            // The new data also becomes the metadata, so later display conversion, read-only and
            // visibility checks use it.
            this._idMetaData = srcData;
            var updateValue = srcData.GetValue() as IValueString;
            if (updateValue != null)
            {
                // The baseline is set to the incoming value before assigning it, so the assignment
                // leaves IsDirty false and does not call the dirty receiver.
                this._oldValue = _value.CreateChanged(updateValue.GetValue());
                var metaData = _idMetaData as IMetaDataDisplayValue;
                if (metaData == null)
                {
                    this.Value = updateValue.GetValue();
                }
                else
                {
                    // The display form is passed because the setter converts it back to the
                    // internal value.
                    this.Value = metaData.GetDisplayValue(updateValue);
                }
            }
            // Raised even when the source holds no string value.
            NotifyPropertyChanged("Value");
            NotifyPropertyChanged("Readonly");
            NotifyPropertyChanged("Enabled");
        }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        public bool InErrorState
        {
            get
            {
                if (!_enabled)
                {
                    return false;
                }
                return _inError;
            }
            set
            {
                this._inError = value;
            }
        }

        public bool IsDirty
        {
            get
            {
                if (this._value == null || this._oldValue == null)
                {
                    return false;
                }
                // Compares the raw internal strings by value, independent of AreSame or any
                // display formatting.
                return this._value.GetValue() != this._oldValue.GetValue();
            }
        }

        public string GetRangeDisplayInfo()
        {
            return _idMetaData.GetRangeInformation();
        }

        public void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver)
        {
            _receiver = receiver;
        }

        public void ReleaseDirtyFlagReciever()
        {
            _receiver = null;
        }

        #endregion

        #region INotifyPropertyChanged メンバ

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


        public bool Visible
        {
            get
            {
                // Visibility comes from IMetaDataVisible metadata and defaults to true; the setter
                // discards assignments.
                var metaData = _idMetaData as IMetaDataVisible;
                if (metaData == null)
                {
                    return true;
                }
                return metaData.IsVisible();
            }
            set
            {

            }
        }

        #region IDataErrorInfo メンバ

        public string Error
        {
            get
            {
                return _errorMessage;
            }
        }

        public string this[string columnName]
        {
            get
            {
                // Only the Value column carries an error; any other column reports none.
                switch (columnName)
                {
                    case "Value":
                        return _errorMessage;
                    default:
                        return null;
                }
            }
        }

        #endregion

        public void InjectDependency(IViewModel viewModel)
        {
            _triggerAction.AddDependency(viewModel, _value);
        }

        public virtual void FireDependentAction(IValueAbstruct value)
        {
            // Reference data is updated first, so the enabled, read-only, validation and
            // display-name queries below all see it.
            this._dependentAction.UpdateRefData(value);
            this._enabled = this._dependentAction.IsEnabled();
            this.NotifyPropertyChanged("Enabled");
            this._readOnly = this._dependentAction.IsReadOnly();
            this.NotifyPropertyChanged("Readonly");
            // A disabled field has its error cleared rather than validated.
            _errorMessage = _enabled ? this._dependentAction.Validate(this._value) : null;
            _inError = !String.IsNullOrEmpty(_errorMessage);
            // Raising Value, although it did not change, makes bindings re-read the value and its
            // error message.
            this.NotifyPropertyChanged("Value");
            _displayName = this._dependentAction.GetDisplayName();
            this.NotifyPropertyChanged("DisplayName");
        }

        public void TakeSnapShot()
        {
            _snapshot = _value.CreateChanged(_value.GetValue());
        }

        public void ResetToSnapShot()
        {
            var metaData = _idMetaData as IMetaDataDisplayValue;
            // Goes through the Value setter in display form. The restored value is therefore
            // converted, validated and notified, and it may mark the form dirty.
            this.Value = metaData == null ? _snapshot.GetValue() : metaData.GetDisplayValue(_snapshot);
        }
    }
}
