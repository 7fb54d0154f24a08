namespace Calvetix.GCGenericUI
{
    using System.ComponentModel;
    using Calvetix.GCKeyValueMetaData;

    public class ViewModelInt : IViewModelInt, IViewModelDependent
    {
        /// <summary>
        /// Replaced by Update when the source has the same ID; ID, Readonly, Visible, Unit and the
        /// fallback range text are all read from it.
        /// </summary>
        private IIDMetaData _idMetaData;
        private IValueInt _value;
        /// <summary>
        /// Baseline for IsDirty: set to a copy of the loaded value, then refreshed after a
        /// successful SetDataTo and in Update.
        /// </summary>
        private IValueInt _oldValue;
        /// <summary>
        /// Set only by TakeSnapShot, so ResetToSnapShot relies on a snapshot having been taken
        /// first.
        /// </summary>
        private IValueInt _snapshot;
        private string _errorMessage;
        private bool _readOnly;

        private IDependentAction _dependentAction;
        protected IDependentAction DependentAction
        {
            get
            {
                return _dependentAction;
            }
        }
        
        /// <summary>
        /// Collects view models registered through InjectDependency and is fired with the new value
        /// on each successful Value set.
        /// </summary>
        private DependentActionTrigger _triggerAction = new DependentActionTrigger();

        private IUIDirtyFlagReceiver _receiver;

        private bool _enabled = true;
        private bool _inError;


        /// <summary>
        /// When the data's value is not an IValueInt, _value and _oldValue stay null: Value then
        /// reads 0, setting it only flags an error, and IsDirty is false.
        /// </summary>
        public ViewModelInt(IIDData idDataValue) 
        { 
            _idMetaData = idDataValue;
            _dependentAction = new DependentAction(idDataValue);
            _value = idDataValue.GetValue() as IValueInt;
            // CreateChanged with the current number gives a separate baseline object, so later
            // changes to _value can be compared against it.
            _oldValue = _value != null ? _value.CreateChanged(_value.GetValue()) : null;
            _inError = false;
            _displayName = _idMetaData.GetDisplayName();
        }

        /// <summary>
        /// Replaces the default DependentAction built by the other constructor with the supplied
        /// one.
        /// </summary>
        public ViewModelInt(IIDData idDataValue, IDependentAction dependentAction) : this(idDataValue)
        {
            _dependentAction = dependentAction;
        }

        public int Value
        {
            get
            {
                if (_value == null)
                {
                    return 0;
                }

                return _value.GetValue();
            }
            set
            {
                if (_value == null)
                {
                    _inError = true;
                    return;
                }

                // The new value is stored whether or not Validate returns a message; that message
                // is what Error and the "Value" indexer report.
                var tempValue = _value.CreateChanged(value);
                _errorMessage = _dependentAction.Validate(tempValue);
                
                _value = tempValue;
                // Dependent view models are fired before this property's own change notification
                // is raised.
                _triggerAction.FireValidateAction(_value);

                NotifyPropertyChanged("Value");

                _inError = !string.IsNullOrEmpty(_errorMessage);

                // The receiver is only signalled while the value differs from the baseline; going
                // back to the baseline does not clear anything on it.
                if (IsDirty && _receiver != null)
                {
                    _receiver.SetDirty();
                }
            }
        }

        public string ID
        {
            get
            {
                return _idMetaData.GetID();
            }
        }

        private string _displayName = string.Empty;
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
        }

        /// <summary>
        /// A disabled field reports Success without writing to the target, and its baseline is left
        /// unchanged.
        /// </summary>
        public EUpdateResult SetDataTo(IIDData targetData)
        {
            if (!this._enabled)
            {
                return EUpdateResult.Success;
            }

            var result = targetData.Update(_value);
            if (result == EUpdateResult.Success)
            {
                // After a successful write the baseline matches the value, so IsDirty becomes
                // false.
                _oldValue = _value.CreateChanged(_value.GetValue());
            }
            return result;
        }

        /// <summary>
        /// Unlike SetDataTo, this writes even when disabled and leaves the dirty baseline alone.
        /// </summary>
        public EUpdateResult RestoreTo(IIDData targetData)
        {
            return targetData.Update(_value);
        }
        
        public bool Readonly
        {
            get
            {
                // A read-only flag from the metadata overrides the local flag, and the setter
                // below ignores assignments in that case.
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
            // Data for a different ID is ignored, leaving every field untouched.
            if (srcData.GetID() != _idMetaData.GetID())
            {
                return;
            }

            _idMetaData = srcData;

            var tempData = srcData.GetValue() as IValueInt;
            if (tempData != null)
            {
                // The baseline is moved to the incoming number before Value is set, so the field
                // does not end up dirty. Example: current 5, incoming 7 gives baseline 7, then
                // Value 7, so IsDirty compares 7 with 7 and is false.
                _oldValue = _value.CreateChanged(tempData.GetValue());
                this.Value = tempData.GetValue();
            }

            this.NotifyPropertyChanged("Value");
            this.NotifyPropertyChanged("Unit");
            this.NotifyPropertyChanged("Readonly");
            this.NotifyPropertyChanged("Enabled");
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
        
        /// <summary>
        /// A disabled field never reports an error, whatever _inError holds.
        /// </summary>
        public bool InErrorState
        {
            get
            {
                if (!this._enabled)
                {
                    return false;
                }
                return _inError;
            }

            set
            {
                _inError = value;
            }
        }
        
        public bool IsDirty
        {
            get
            {
                // With no value or no baseline the field is never considered dirty.
                if (_value == null || _oldValue == null)
                {
                    return false;
                }

                return !(_value.GetValue() == _oldValue.GetValue());
            }
        }
        
        public string GetRangeDisplayInfo()
        {
            // The dependent action's range text is preferred; the metadata is used only when no
            // dependent action is set.
            var rangeInfo = _dependentAction != null ? _dependentAction.GetRangeInformation() : _idMetaData.GetRangeInformation();
            return string.Format(GenericUIResource.Message_ValueIsNotCorrect, rangeInfo);
        }
        
        public void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver)
        {
            _receiver = receiver;
        }
        public void ReleaseDirtyFlagReciever()
        {
            _receiver = null;
        }

        public bool Visible
        {
            get
            {
                // Visibility comes only from metadata that implements IMetaDataVisible, defaulting
                // to true; the setter has no effect.
                var targetMetaData = _idMetaData as IMetaDataVisible;
                if (targetMetaData == null)
                {
                    return true;
                }
                return targetMetaData.IsVisible();
            }
            set
            {
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null) 
            {
                return;
            }
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public string Error
        {
            get
            {
                return _errorMessage;
            }
        }

        /// <summary>
        /// Only the "Value" column reports a validation message; any other column gets null.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                if (columnName == "Value")
                {
                    return _errorMessage;
                }
                return null;
            }
        }

        public string Unit
        {
            get
            {
                var unitMetaData = _idMetaData as IMetaDataUnit;
                if (unitMetaData == null)
                {
                    return string.Empty;
                }

                return unitMetaData.GetUnitString();
            }
        }

        public void InjectDependency(IViewModel viewModel)
        {
            // Registers the other view model with the trigger together with this field's current
            // value object.
            _triggerAction.AddDependency(viewModel, _value);
        }

        /// <summary>
        /// Order matters: the reference data is updated first, so the enabled, read-only,
        /// validation and display-name results all reflect it. Validation runs only while enabled,
        /// so disabling clears the error.
        /// </summary>
        public virtual void FireDependentAction(IValueAbstruct value)
        {
            _dependentAction.UpdateRefData(value);
            _enabled = _dependentAction.IsEnabled();
            this.NotifyPropertyChanged("Enabled");

            _readOnly = _dependentAction.IsReadOnly();
            this.NotifyPropertyChanged("Readonly");

            _errorMessage = _enabled ? _dependentAction.Validate(_value) : null;
            _inError = !string.IsNullOrEmpty(_errorMessage);

            this.NotifyPropertyChanged("Value");

            _displayName = _dependentAction.GetDisplayName();
            this.NotifyPropertyChanged("DisplayName");
        }

        public void TakeSnapShot()
        {
            // Stores a copy of the current value rather than a reference to it.
            _snapshot = _value.CreateChanged(_value.GetValue());
        }

        public void ResetToSnapShot()
        {
            // Restores through the Value setter, so validation, dependent firing and dirty
            // signalling all happen as for a user edit.
            this.Value = _snapshot.GetValue();
        }

    }
}
