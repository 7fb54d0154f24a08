/*
 * Direct-control UI factory for system check. SetViewModel stores the status view model and the
 * command view models. Create returns null without reading either of them.
 */
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030UI.Status.DirectControl.SystemCheck
{
    public class SystemCheckUIFactory : IDirectControlUIFactory
    {
        private IViewModelStruct _viewModel;
        private List<IDirectControlViewModel> _commandViewModel;

        /// <summary>
        /// Only the references are kept, and each call replaces the ones stored before.
        /// </summary>
        public void SetViewModel(
            IViewModelStruct viewModel,
            List<IDirectControlViewModel> commandViewModel)
        {
            _viewModel = viewModel;
            _commandViewModel = commandViewModel;
        }

        public IDirectControlUI Create()
        {
            IDirectControlUI retInitialControlUI = null;

            return retInitialControlUI;
        }
    }
}
