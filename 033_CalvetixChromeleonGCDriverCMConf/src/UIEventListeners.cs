/*
 * Two page transition actions, each holding an IConfigPageUC given at construction. The leave
 * action calls UpdateInternalValue on the page, the update action calls InitializeUCConfigUI, and
 * both then return true.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    public class UCConfigPageDeviceLeaveAction : IPageTransitionAction
    {
        IConfigPageUC _page = null;

        public UCConfigPageDeviceLeaveAction(IConfigPageUC page)
        {
            _page = page;
        }

        public bool Execute()
        {
            _page.UpdateInternalValue();
            return true;
        }
    }

    public class UpdateConfigUIAction : IPageTransitionAction
    {
        IConfigPageUC _configPage = null;

        public UpdateConfigUIAction(IConfigPageUC configPage)
        {
            _configPage = configPage;
        }

        public bool Execute()
        {
            _configPage.InitializeUCConfigUI();
            return true;
        }
    }
}
