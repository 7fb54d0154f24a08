/*
 * Lets an enum view model act as the receiver in a provider/receiver pair. SetProviderViewModel
 * registers the provider through the base InjectDependency, and GetCurrentValue exposes the base
 * internal value. Updates from the provider are accepted only as string values, and
 * NotifyUpdateNoExecute behaves exactly like NotifyUpdate.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
namespace Calvetix.GCGenericUI
{
    public class ViewModelEnumReceiver : ViewModelEnum, IViewModelValueReceiver
    {
        public ViewModelEnumReceiver(IIDData idDataValue)
            : base(idDataValue)
        {
        }

        public ViewModelEnumReceiver(IIDData idDataValue, IDependentActionEnum dependentAction)
            : base(idDataValue, dependentAction)
        {

        }

        public void SetProviderViewModel(IViewModelValueProvider provider)
        {
            this.InjectDependency(provider);
        }

        public IValueAbstruct GetCurrentValue()
        {
            return GetInternalValue();
        }

        public void NotifyUpdate(IValueAbstruct value)
        {
            // Values that are not IValueString, including null, are ignored without any error.
            var stringValue = value as IValueString;
            if (stringValue == null)
            {
                return;
            }
            this.SetInternalValue(stringValue);
        }

        public void NotifyUpdateNoExecute(IValueAbstruct value)
        {
            this.NotifyUpdate(value);
        }
    }
}
