/*
 * Contract for a view model bound to one provider, reading its current value and taking update
 * notifications.
 */
using System.Windows.Forms;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    public interface IViewModelValueReceiver : IViewModel
    {
        void SetProviderViewModel(IViewModelValueProvider provider);
        IValueAbstruct GetCurrentValue();

        void NotifyUpdate(IValueAbstruct value);
        void NotifyUpdateNoExecute(IValueAbstruct value);
    }
}
