/*
 * UI command whose bound view model can be replaced.
 */
using Calvetix.GCUCDriverDomain;
using Calvetix.GCGenericUI;

namespace Calvetix.GCUCDriverUI
{
    public interface IUICommandDesigner : IUICommand
    {
        void UpdateViewModel(IDirectControlViewModel viewModel);
    }
}
