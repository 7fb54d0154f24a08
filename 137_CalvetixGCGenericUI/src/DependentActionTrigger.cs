/*
 * Pushes a changed value out to registered view models. Those implementing IViewModelDependent get
 * FireDependentAction, and those implementing IViewModelValueProvider get UpdateProvider.
 * AddDependency sorts each view model into either list, both lists or neither. Nothing checks for
 * duplicates, so a view model added twice is notified twice.
 */
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;

namespace Calvetix.GCGenericUI
{
    public class DependentActionTrigger
    {
        public void FireValidateAction(IValueAbstruct value)
        {
            _dependentViewModels.ForEach(one => one.FireDependentAction(value));
        }

        public void FireValueProviderAction(IValueAbstruct value)
        {
            _valueProviders.ForEach(one => one.UpdateProvider(value));
        }

        public void AddDependency(IViewModel viewModel, IValueAbstruct initialRefValue)
        {
            var dependentViewModel = viewModel as IViewModelDependent;
            if (dependentViewModel != null)
            {
                _dependentViewModels.Add(dependentViewModel);
                // Fires once at registration so the dependent reflects the current reference value
                // before any later change arrives.
                dependentViewModel.FireDependentAction(initialRefValue);
            }

            // A view model implementing both interfaces lands in both lists, but as a provider it
            // gets no initial update.
            var valueProvider = viewModel as IViewModelValueProvider;
            if (valueProvider != null)
            {
                _valueProviders.Add(valueProvider);
            }
        }

        /// <summary>
        /// Notification follows insertion order.
        /// </summary>
        private List<IViewModelDependent> _dependentViewModels = new List<IViewModelDependent>();
        private List<IViewModelValueProvider> _valueProviders = new List<IViewModelValueProvider>();

    }
}
