/*
 * Holds one double-valued setting for editing: the value as shown to the user, a baseline for
 * dirty checks and an optional snapshot, converting between shown and stored units when the
 * dependent action is an IDependentActionUnitDouble. Edits through Value validate, raise property
 * changes, mark the dirty-flag receiver and pass the stored-unit value to dependent view models
 * through DependentActionTrigger. SetDataTo writes the value back and moves the baseline, Update
 * reloads from data with the same ID, and FireDependentAction reacts to another setting changing,
 * which can switch the unit, enabled and read-only state and the display name.
 */
using Calvetix.GCKeyValueMetaData;
using System.ComponentModel;

namespace Calvetix.GCGenericUI
{
    public class ViewModelDouble : IViewModelDouble, IViewModelDependent
    {
        #region data member
        /// <summary>
        /// Metadata for this setting; Update replaces it with incoming data that has the same ID.
        /// </summary>
        private IIDMetaData _idMetaData;
        private IValueDouble _displayValue;
        /// <summary>
        /// Baseline for IsDirty, in display units; it is set on construction, on a successful
        /// SetDataTo and on Update.
        /// </summary>
        private IValueDouble _oldDisplayValue;
        /// <summary>
        /// Set only by TakeSnapShot; while it is null, ResetToSnapShot does nothing.
        /// </summary>
        private IValueDouble _snapshotDisplayValue;
        private string _errorMessage;
        private bool _readOnly;
        private DependentActionTrigger _triggerAction = new DependentActionTrigger();
        private bool _enabled = true;
        private IDependentAction _dependentAction;
        private string _displayName = string.Empty;
        private IUIDirtyFlagReceiver _receiver;
        private int _decimalPlaces;
        private bool _inError = false;
        protected IDependentAction DependentAction { get { return _dependentAction; } }
        #endregion data member

        #region constructor
        public ViewModelDouble(IIDData idDataValue) 
            : this(idDataValue, new DependentAction(idDataValue))
        {
        }
        public ViewModelDouble(IIDData idDataValue, IDependentAction dependentAction)
        {
            _idMetaData = idDataValue;
            // The dependent action is stored before GetDisplayValue and GetDecimalPlaces run,
            // since both ask it for unit conversion.
            _dependentAction = dependentAction;
            _displayValue = GetDisplayValue(idDataValue as IIDData);
            _oldDisplayValue = CreateClone(_displayValue);
            _decimalPlaces = GetDecimalPlaces(idDataValue as IIDData);
            _displayName = _idMetaData.GetDisplayName();
        }
        #endregion construcor
        /// <summary>
        /// Builds a value with the same number through CreateChanged; used to record baselines and
        /// snapshots.
        /// </summary>
        private IValueDouble CreateClone(IValueDouble doubleValue)
        {
            double newValue = doubleValue.GetValue();
            return doubleValue.CreateChanged(newValue);
        }
        /// <summary>
        /// Decimal places come from the unit-converting dependent action if there is one, else from
        /// metadata that supports them, else 0.
        /// </summary>
        private int GetDecimalPlaces(IIDData srcData)
        {
            IDependentActionUnitDouble unitDouble = _dependentAction as IDependentActionUnitDouble;
            if (unitDouble != null) {
                return unitDouble.GetDecimalPlaces();
            }
            IMetaDataDecimalPlaces decimalPlaceMetaData = _idMetaData as IMetaDataDecimalPlaces;
            if (decimalPlaceMetaData == null) {
                return 0;
            }
            return decimalPlaceMetaData.GetDecimalPlaces();
        }
        /// <summary>
        /// Converts the display value to stored units when the dependent action converts units;
        /// otherwise the display value itself is returned.
        /// </summary>
        protected IValueDouble GetInternalValue()
        {
            IDependentActionUnitDouble unitDouble = _dependentAction as IDependentActionUnitDouble;
            if (unitDouble == null) {
                return _displayValue;
            }
            return unitDouble.ToInternalValue(_displayValue);
        }
        protected void SetInternalValue(IValueDouble internalValue)
        {
            IDependentActionUnitDouble unitDouble = _dependentAction as IDependentActionUnitDouble;
            var displayValue = unitDouble != null ? unitDouble.ToDisplayValue(internalValue) : internalValue;
            SetDisplayValueInternal(displayValue);
        }

        private IValueDouble GetInternalOldValue()
        {
            IDependentActionUnitDouble unitDouble = _dependentAction as IDependentActionUnitDouble;
            if (unitDouble == null) {
                return _oldDisplayValue;
            }
            return unitDouble.ToInternalValue(_oldDisplayValue);
        }
        /// <summary>
        /// Called after a unit switch: the current and baseline values, captured in stored units
        /// before the switch, are re-expressed in the new display unit, so the stored quantity is
        /// kept while the shown number changes. A null result leaves the field as it was.
        /// </summary>
        private void FireUnitDependentAction(IValueDouble internalValue, IValueDouble internalOldValue)
        {
            IDependentActionUnitDouble unitDouble = _dependentAction as IDependentActionUnitDouble;
            if (unitDouble == null) {
                return;
            }
            var newDisplayValue = internalValue != null ? unitDouble.ToDisplayValue(internalValue) : null;
            _displayValue = newDisplayValue ?? _displayValue;
            var oldDisplayValue = internalOldValue != null ? unitDouble.ToDisplayValue(internalOldValue) : null;
            _oldDisplayValue = oldDisplayValue ?? _oldDisplayValue;
            _errorMessage = ValidateAndGetErrorMessage(_displayValue);
            _inError = !string.IsNullOrEmpty(_errorMessage);
            _decimalPlaces = unitDouble.GetDecimalPlaces();
        }

        private string ValidateAndGetErrorMessage(IValueDouble newValue)
        {
            IDependentActionUnitDouble unitDouble = _dependentAction as IDependentActionUnitDouble;
            if (unitDouble != null)
            {
                return unitDouble.ValidateByDisplayValue(newValue);
            }
            return _dependentAction.Validate(newValue);
        }

        public double Value
        {
            get {
                // Reads 0 when the data held no double value.
                if (_displayValue == null) {
                    return 0;
                }
                return _displayValue.GetValue();
            }
            set {
                // With no value to change, an edit can only be flagged as an error.
                if (_displayValue == null) {
                    _inError = true;
                    return;
                }

                IValueDouble newValue = _displayValue.CreateChanged(value);
                // The new value is stored whether or not validation fails; the message is exposed
                // through Error and the Value indexer.
                _errorMessage = ValidateAndGetErrorMessage(newValue);
                // True when the new value differs from the current one; value providers fire only
                // then, and only when there is no error.
                bool sameAsOld = !_displayValue.AreSame(newValue);
                _displayValue = newValue;
                _triggerAction.FireValidateAction(GetInternalValue());
                NotifyPropertyChanged("Value");
                _inError = !string.IsNullOrEmpty(_errorMessage);
                // IsDirty compares with the baseline, so editing back to the baseline value does
                // not call SetDirty.
                if (IsDirty && _receiver != null)
                {
                    _receiver.SetDirty();
                }
                if (sameAsOld && !_inError) {
                    _triggerAction.FireValueProviderAction(GetInternalValue());
                }
            }
        }
        /// <summary>
        /// Same steps as the Value setter, but it always replaces the value and never fires
        /// value-provider actions; used for values from data, unit conversion and snapshots.
        /// </summary>
        private void SetDisplayValueInternal(IValueDouble newValue)
        {
            _errorMessage = ValidateAndGetErrorMessage(newValue);
            _displayValue = newValue;
            _triggerAction.FireValidateAction(GetInternalValue());
            NotifyPropertyChanged("Value");
            _inError = !string.IsNullOrEmpty(_errorMessage);
            if (IsDirty && _receiver != null) {
                _receiver.SetDirty();
            }
        }

        public int DecimalPlaces
        {
            get { return _decimalPlaces; }
        }
        public string ID
        {
            get { return _idMetaData.GetID(); }
        }
        public string DisplayName
        {
            get { return _displayName; }
        }
        /// <summary>
        /// Disabled settings write nothing. On Success, the current value becomes the new
        /// baseline.
        /// </summary>
        public virtual EUpdateResult SetDataTo(IIDData targetData)
        {
            if (!_enabled) {
                return EUpdateResult.Success;
            }
            // The stored-unit value is written, not the shown one.
            IValueAbstruct value = GetInternalValue();
            EUpdateResult result = targetData.Update(value);
            if (result == EUpdateResult.Success) {
                _oldDisplayValue = CreateClone(_displayValue);
            }
            return result;
        }
        /// <summary>
        /// Writes the current value regardless of Enabled and without moving the baseline.
        /// </summary>
        public EUpdateResult RestoreTo(IIDData targetData)
        {
            IValueAbstruct valueDouble = GetInternalValue();
            return targetData.Update(valueDouble);
        }
        /// <summary>
        /// Read-only metadata overrides the local flag; while it is set, the setter is ignored and
        /// raises no change.
        /// </summary>
        public bool Readonly
        {
            get { 
                if (_idMetaData.IsReadonly()) return true;
                return _readOnly; 
            }
            set { 
                if (_idMetaData.IsReadonly()) return;
                _readOnly = value; 
                NotifyPropertyChanged("Readonly");
            }
        }
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
        public void Update(IIDData srcData)
        {
            // Data for another ID is ignored. A source without a double keeps the current value
            // but still revalidates it and refreshes the decimal places.
            if (srcData.GetID() != _idMetaData.GetID()) return;
            _idMetaData = srcData;
            IValueDouble doubleValue = GetDisplayValue(srcData);
            if (doubleValue != null) {
                // The baseline is set before the value, so the reload leaves IsDirty false and
                // does not notify the dirty-flag receiver.
                _oldDisplayValue = CreateClone(doubleValue);
                SetDisplayValueInternal(doubleValue);
            }
            _errorMessage = ValidateAndGetErrorMessage(_displayValue);
            _inError = !string.IsNullOrEmpty(_errorMessage);
            _decimalPlaces = GetDecimalPlaces(srcData);
            NotifyPropertyChanged("Value");
            NotifyPropertyChanged("Unit");
            NotifyPropertyChanged("Readonly");
            NotifyPropertyChanged("Enabled");
        }

        private IValueDouble GetDisplayValue(IIDData srcData) {
            IValueDouble internalDouble = srcData.GetValue() as IValueDouble;
            if (internalDouble == null) {
                return null;
            }

            IDependentActionUnitDouble unitDouble = _dependentAction as IDependentActionUnitDouble;
            if (unitDouble == null) {
                return internalDouble;
            }
            return unitDouble.ToDisplayValue(internalDouble);
        }

        public bool InErrorState
        {
            get {
                // A disabled setting never reports an error, whatever _inError holds.
                if (!_enabled) {
                    return false;
                }
                return _inError; 
            }
            set { _inError = value; }
        }

        public bool IsDirty
        {
            get {
                // Compares plain doubles: e.g. 1.5 shown against a 1.5 baseline is clean, while
                // 1.6 is dirty; with either value missing it reports clean.
                if (_displayValue == null || _oldDisplayValue == null) {
                    return false;
                }
                return _displayValue.GetValue() != _oldDisplayValue.GetValue();
            }
        }

        public string GetRangeDisplayInfo()
        {
            // Range text comes from the dependent action when one is set, else from metadata, and
            // is placed into the resource's message format.
            string info = _dependentAction != null ? _dependentAction.GetRangeInformation() : _idMetaData.GetRangeInformation();
            return string.Format(GenericUIResource.Message_ValueIsNotCorrect, info);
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
            get {
                IMetaDataVisible visibleMetaData = _idMetaData as IMetaDataVisible;
                if (visibleMetaData == null) {
                    return true;
                }
                return visibleMetaData.IsVisible();
            }
            set { }
        }

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null) {
                return;
            }
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region IDataErrorInfo メンバ

        public string Error
        {
            get { return _errorMessage; }
        }

        public string this[string columnName]
        {
            get {
                // Only the Value column carries an error; every other column reads as valid.
                switch (columnName) {
                    case "Value":
                        return _errorMessage;
                    default: 
                        return null;
                }
            }
        }

        #endregion

        #region IUnitDouble メンバ

        public string Unit { 
            get {
                // Unit follows the same order as decimal places: converter first, then metadata,
                // else empty.
                IDependentActionUnitDouble unitDouble = _dependentAction as IDependentActionUnitDouble;
                if (unitDouble != null) {
                    return unitDouble.GetUnit();
                }
                IMetaDataUnit unitMetaData = _idMetaData as IMetaDataUnit;
                if (unitMetaData == null) {
                    return string.Empty;
                }
                return unitMetaData.GetUnitString();
            }
        }

        #endregion
        #region IViewModelDependent メンバ

        public void InjectDependency(IViewModel viewModel)
        {
            // Registers another view model to be notified, passing it the current value in stored
            // units.
            _triggerAction.AddDependency(viewModel, GetInternalValue());
        }

        public virtual void FireDependentAction(IValueAbstruct value)
        {
            // Stored-unit values are captured before UpdateRefData because that call can switch
            // the unit; FireUnitDependentAction then re-expresses them in the new unit.
            IValueDouble displayValue = GetInternalValue();
            IValueDouble oldDisplayValue = GetInternalOldValue();
            string oldUnit = Unit;
            _dependentAction.UpdateRefData(value);
            string newUnit = Unit;
            _enabled = _dependentAction.IsEnabled();
            NotifyPropertyChanged("Enabled");
            _readOnly = _dependentAction.IsReadOnly();
            NotifyPropertyChanged("Readonly");
            if (oldUnit != newUnit) {
                FireUnitDependentAction(displayValue, oldDisplayValue);
                NotifyPropertyChanged("Unit");
            }
            // A disabled setting is not validated, so it carries no error message.
            _errorMessage = _enabled ? ValidateAndGetErrorMessage(_displayValue) : null;
            _inError = !string.IsNullOrEmpty(_errorMessage);
            NotifyPropertyChanged("Value");
            _displayName = _dependentAction.GetDisplayName();
            NotifyPropertyChanged("DisplayName");
        }

        #endregion

        public void TakeSnapShot()
        {
            // The snapshot is kept in display units, so ResetToSnapShot restores the shown number
            // even if the unit has changed since.
            _snapshotDisplayValue = CreateClone(_displayValue);
        }

        public void ResetToSnapShot()
        {
            if (_snapshotDisplayValue == null) {
                return;
            }
            SetDisplayValueInternal(_snapshotDisplayValue);
        }

        public double InternalXMLValue
        {
            // Stored-unit number; falls back to Value, which reads 0 when no value exists.
            get {
                IValueDouble doubleValue = GetInternalValue();
                return doubleValue == null ? this.Value : doubleValue.GetValue();
            }
        }
    }
}
