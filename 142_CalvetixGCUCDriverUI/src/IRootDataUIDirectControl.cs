/*
 * Root UI that is refreshed with a structured view model together with its list of direct-control
 * view models.
 */
using System.Collections.Generic;
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.GCGenericUI;

namespace Calvetix.GCUCDriverUI
{
    public interface IRootDataUIDirectControl
    {
        void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel);
    }
}
