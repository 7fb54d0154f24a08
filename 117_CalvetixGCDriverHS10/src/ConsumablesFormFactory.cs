/*
 * Supplies the consumables launch button label and builds the consumables status form from the
 * root view model and command view models, placing it centred over its parent window.
 */
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvetix.GCDriver.HS10
{
    class ConsumablesFormFactory : ILaunchFormFactory
    {
        public string GetDisplayName()
        {
            return HS10UIResource.LaunchButton_Consumables;
        }

        public Form Create(IViewModelStruct rootViewModel, List<IDirectControlViewModel> commandViewModel)
        {
            return new HS10StatusUI_ConsumablesForm(rootViewModel, commandViewModel)
            {
                StartPosition = FormStartPosition.CenterParent
            };
        }
    }
}
