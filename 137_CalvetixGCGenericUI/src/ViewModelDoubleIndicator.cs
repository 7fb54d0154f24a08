/*
 * A read-only double setting whose shown value is derived rather than edited: when another setting
 * fires a dependent action, the latest value from each source ID is kept and, if the metadata can
 * derive a value from them, that result becomes the display value. It never reports dirty, never
 * validates, ignores dirty-flag receivers and snapshots, and RestoreTo writes nothing, while
 * SetDataTo still writes the current value when enabled. Update reloads the number for a matching
 * ID.
 */
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;
using System.ComponentModel;

namespace Calvetix.GCGenericUI
{
    public class ViewModelDoubleIndicator : IViewModelDouble, IViewModelDependent
    {
        #region data member
        private IIDMetaData _idMetaData;
        private IValueDouble _displayValue;
        private bool _enabled = true;
        private IDependentAction _dependentAction;
        private bool _inError = false;
        private string _displayName = string.Empty;
        /// <summary>
        /// Latest value per source ID received through FireDependentAction; the input to the
        /// metadata's value derivation.
        /// </summary>
        List<IValueAbstruct> _refValues = new List<IValueAbstruct>();
        protected IDependentAction DependentAction { get { return _dependentAction; } }
        #endregion data member

        #region constructor
        public ViewModelDoubleIndicator(IIDData idDataValue, IDependentAction dependentAction)
        {
            _idMetaData = idDataValue;
            // No unit conversion is applied on load, so the dependent action is not needed yet.
            _displayValue = GetDisplayValue(idDataValue as IIDData);
            _dependentAction = dependentAction;
            _displayName = _idMetaData.GetDisplayName();
        }

        public ViewModelDoubleIndicator(IIDData idDataValue)
            : this(idDataValue, new DependentAction(idDataValue))
        { 
        }
        #endregion constructor

        protected IIDMetaData MetaData
        {
            get { return _idMetaData; }
        }
        protected IValueDouble DisplayValue
        {
            get { return _displayValue; }
        }
        private IValueDouble CreateClone(IValueDouble doubleValue)
        {
            double newValue = doubleValue.GetValue();
            return doubleValue.CreateChanged(newValue);
        }

        private string ValidateAndGetErrorMessage(IValueDouble newValue)
        {
            return null;
        }

        public double Value
        {
            get {
                if (_displayValue == null)
                {
                    return 0;
                }
                // When metadata defines decimal places, the shown number is rounded through
                // CreateRounded, falling back to the raw number if that gives no double; the held
                // value keeps its full precision.
                IMetaDataDecimalPlaces decimalMetaData = _idMetaData as IMetaDataDecimalPlaces;
                if (decimalMetaData == null)
                {
                    return _displayValue.GetValue();
                }

                var rounded = decimalMetaData.CreateRounded(_displayValue) as IValueDouble;
                return rounded == null ? _displayValue.GetValue() : rounded.GetValue();
            }
            set
            {
                // Replaces the value through CreateChanged and raises a change; no validation or
                // dirty tracking is done.
                IValueDouble newValue = _displayValue.CreateChanged(value);
                _displayValue = newValue;
                NotifyPropertyChanged("Value");
            }
        }

        public int DecimalPlaces
        {
            get
            {
                var decimalPlaceMetaData = _idMetaData as IMetaDataDecimalPlaces;
                if (decimalPlaceMetaData == null)
                {
                    return 0;
                }
                return decimalPlaceMetaData.GetDecimalPlaces();
            }
        }
        public string ID
        {
            get { return _idMetaData.GetID(); }
        }
        public string DisplayName
        {
            get { return _displayName; }
        }
        public virtual EUpdateResult SetDataTo(IIDData targetData)
        {
            if (!_enabled)
            {
                return EUpdateResult.Success;
            }
            IValueAbstruct value = GetInternalValue();
            EUpdateResult result = targetData.Update(value);
            return result;
        }

        /// <summary>
        /// Converts to stored units when the dependent action is an IDependentActionUnitDouble;
        /// otherwise the display value itself is returned.
        /// </summary>
        protected IValueDouble GetInternalValue()
        {
            IDependentActionUnitDouble unitDouble = _dependentAction as IDependentActionUnitDouble;
            if (unitDouble == null)
            {
                return _displayValue;
            }
            return unitDouble.ToInternalValue(_displayValue);
        }

        public EUpdateResult RestoreTo(IIDData targetData)
        {
            // Nothing is written back; the result is always Success.
            return EUpdateResult.Success;
        }
        public bool Readonly
        {
            // Always read-only; the setter ignores its value.
            get { return true; }
            set {}
        }
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
        /// <summary>
        /// Data for another ID is ignored. Only the number is taken from the source, through the
        /// Value setter; when no value exists yet, the source value is taken as the starting value.
        /// </summary>
        public void Update(IIDData srcData)
        {
            if (srcData.GetID() != _idMetaData.GetID()) return;
            _idMetaData = srcData;
            IValueDouble doubleValue = GetDisplayValue(srcData);
            if (doubleValue != null)
            {
                if (_displayValue == null)
                {
                    _displayValue = doubleValue;
                }
                // Going through the Value setter builds a new value from the current one with the
                // incoming number and raises a Value change.
                Value = doubleValue.GetValue();
            }
            NotifyPropertyChanged("Value");
            NotifyPropertyChanged("Unit");
            NotifyPropertyChanged("Readonly");
            NotifyPropertyChanged("Enabled");
        }

        private IValueDouble GetDisplayValue(IIDData srcData)
        {
            // Returns the source's double as is, or null when the source holds another kind of
            // value.
            IValueDouble internalDouble = srcData.GetValue() as IValueDouble;
            if (internalDouble == null)
            {
                return null;
            }

            return internalDouble;
        }

        public bool InErrorState
        {
            get
            {
                // A disabled indicator never reports an error, whatever _inError holds.
                if (!_enabled)
                {
                    return false;
                }
                return _inError;
            }
            set { _inError = value; }
        }

        public bool IsDirty
        {
            get
            {
                return false;
            }
        }

        public string GetRangeDisplayInfo()
        {
            // Range text always comes from metadata here, never from the dependent action.
            return string.Format(GenericUIResource.Message_ValueIsNotCorrect, _idMetaData.GetRangeInformation());
        }

        public void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver)
        {
        }

        public void ReleaseDirtyFlagReciever()
        {
        }

        public bool Visible
        {
            get
            {
                IMetaDataVisible visibleMetaData = _idMetaData as IMetaDataVisible;
                if (visibleMetaData == null)
                {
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
            if (PropertyChanged == null)
            {
                return;
            }
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region IDataErrorInfo メンバ

        public string Error
        {
            get { return null; }
        }

        public string this[string columnName]
        {
            get
            {
                return null;
            }
        }

        #endregion

        #region IUnitDouble メンバ

        public string Unit
        {
            get
            {
                // The unit comes only from metadata, not from the dependent action.
                IMetaDataUnit unitMetaData = _idMetaData as IMetaDataUnit;
                if (unitMetaData == null)
                {
                    return string.Empty;
                }
                return unitMetaData.GetUnitString();
            }
        }

        #endregion
        #region IViewModelDependent メンバ

        public void InjectDependency(IViewModel viewModel)
        {
        }

        public virtual void FireDependentAction(IValueAbstruct value)
        {
            // Replaces any earlier value with the same ID, so the list holds one value per ID,
            // ordered by last arrival; e.g. values from A, B, then A again leave B, A.
            _refValues.RemoveAll(one => one.GetID() == value.GetID());
            _refValues.Add(value);
            _displayName = _dependentAction.GetDisplayName();
            NotifyPropertyChanged("DisplayName");
            // The display name refreshes on every call; when the metadata cannot derive a value,
            // or the result is not a double, the shown value stays as it was.
            IMetaDataDependentGetValue metaData = _idMetaData as IMetaDataDependentGetValue;
            if (metaData == null)
            {
                return;
            }
            var dependantValue = metaData.GetValue(_refValues) as IValueDouble;
            if (dependantValue == null) {
                return;
            }
            _displayValue = dependantValue;
            NotifyPropertyChanged("Value");
        }

        #endregion
        public void TakeSnapShot() { }
        public void ResetToSnapShot() { }
        public double InternalXMLValue
        {
            get
            {
                // Stored-unit number; falls back to Value, which reads 0 when no value exists.
                IValueDouble doubleValue = GetInternalValue();
                return doubleValue == null ? this.Value : doubleValue.GetValue();
            }
        }
    }
}
