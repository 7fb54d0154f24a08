/*
 * Lets a ViewModelDouble receive values from a provider view model: registering a provider sets up
 * a dependency, reads return the value in stored units, and incoming doubles are converted to
 * display units and applied without firing value-provider actions.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    public class ViewModelDoubleReceiver : ViewModelDouble, IViewModelValueReceiver
    {
        public ViewModelDoubleReceiver(IIDData idDataValue) 
            : base(idDataValue)
        {
        }
        public ViewModelDoubleReceiver(IIDData idDataValue, IDependentAction dependentAction) 
            : base(idDataValue, dependentAction)
        { 
        }
        #region IViewModelValueReceiver メンバ

        public void SetProviderViewModel(IViewModelValueProvider provider)
        {
            InjectDependency(provider);
        }

        public IValueAbstruct GetCurrentValue()
        {
            return GetInternalValue();
        }

        public void NotifyUpdate(IValueAbstruct value)
        {
            // Values that are not doubles are ignored.
            IValueDouble valueDouble = value as IValueDouble;
            if (valueDouble == null) {
                return;
            }
            SetInternalValue(valueDouble);
        }

        public void NotifyUpdateNoExecute(IValueAbstruct value)
        {
            // Behaves exactly like NotifyUpdate.
            NotifyUpdate(value);
        }

        #endregion
    }
}
