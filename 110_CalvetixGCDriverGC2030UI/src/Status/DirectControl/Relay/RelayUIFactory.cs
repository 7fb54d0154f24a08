using System.Collections.Generic;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay
{
    /// <summary>
    /// Creates the relay direct control panel for the status view models it was given.
    /// </summary>
    public class RelayUIFactory : IDirectControlUIFactory
    {
        private IViewModelStruct _viewModel;
        private List<IDirectControlViewModel> _commandViewModel;

        public void SetViewModel(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
        {
            _viewModel = viewModel;
            _commandViewModel = commandViewModel;
        }

        public IDirectControlUI Create()
        {
            return new RelayUI(_viewModel, _commandViewModel);
        }
    }
}
