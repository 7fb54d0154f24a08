/*
 * Contract pairing a display name with building a Form from a root view model and command view
 * models.
 */
using System.Windows.Forms;
using System.Collections.Generic;

using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GCUIControl
{
  public interface ILaunchFormFactory
  {
    string GetDisplayName();

    Form Create(IViewModelStruct rootViewModel, List<IDirectControlViewModel> commandViewModel);
  }
}
