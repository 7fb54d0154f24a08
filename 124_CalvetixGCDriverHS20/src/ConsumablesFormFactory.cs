/*
 * Supplies the label for the consumables launch button and builds the consumables form, passing
 * the root view model and the command view models straight into the form's constructor.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using Calvetix.GCDriver.HS20DirectControl;

namespace Calvetix.GCDriver.HS20
{

    #region * Class ConsumablesFormFactory

    /// <summary>
    /// Factory that creates consumables form.
    /// </summary>
    internal class ConsumablesFormFactory : ILaunchFormFactory
    {
        #region ILaunchFormFactory members

        public string GetDisplayName()
        {
            return HS20UIResource.LaunchButton_Consumables;
        }

        public Form Create(IViewModelStruct rootViewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // Each call builds a new form that is centred on its parent when shown; the factory
            // keeps no reference to it.
            return new HS20StatusUI_ConsumablesForm(rootViewModel, commandViewModel)
            {
                StartPosition = FormStartPosition.CenterParent,
            };
        }

        #endregion

    }
    #endregion
}
