using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// Factory of a form that launches from <see cref="HS20DirectControlContentViewModel"/>.
    /// </summary>
    internal class ValveFormFactory : ILaunchFormFactory
    {
        #region ILaunchFormFactory メンバ

        /// <summary>
        /// Gets display name.
        /// </summary>
        /// <returns>Display name.</returns>
        public string GetDisplayName()
        {
            // This localized text is the label of the launch button on the direct-control screen.
            return HS20UIResource.LaunchButton_Valve;
        }

        /// <summary>
        /// Create a form.
        /// </summary>
        /// <param name="rootViewModel">Root view model of HS20 driver.</param>
        /// <param name="commandViewModel">Command view model of HS20 driver.</param>
        /// <returns>A form.</returns>
        public Form Create(IViewModelStruct rootViewModel, List<IDirectControlViewModel> commandViewModel)
        {
            // The valve form receives the same root and command view models as the direct-control
            // screen, so it acts on the same driver state; it opens centered on its parent.
            var form = new HS20StatusUI_ValveForm(rootViewModel, commandViewModel)
            {
                StartPosition = FormStartPosition.CenterParent
            };
            return form;
        }

        #endregion
    }
}
