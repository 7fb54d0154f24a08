using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030UI
{
	/// <summary>
	/// Read-only numeric display that also takes the values it depends on from a provider view model.
	/// </summary>
	public class ViewModelDoubleIndicatorUpdator : ViewModelDoubleIndicator, IViewModelValueReceiver
	{
		public ViewModelDoubleIndicatorUpdator(IIDData idDataValue, IDependentAction dependentAction)
			: base(idDataValue, dependentAction)
		{
		}

		public void SetProviderViewModel(IViewModelValueProvider provider)
		{
			InjectDependency(provider);
		}

		public IValueAbstruct GetCurrentValue()
		{
			return GetInternalValue();
		}

		/// <summary>
		/// The provider's value is taken as a referenced value and the display is recomputed from it.
		/// </summary>
		public void NotifyUpdate(IValueAbstruct value)
		{
			if (value == null)
			{
				return;
			}
			FireDependentAction(value);
		}

		public void NotifyUpdateNoExecute(IValueAbstruct value)
		{
			NotifyUpdate(value);
		}
	}
}
