using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.CMConfigurationUI;

namespace Calvetix.ChromeleonGCDriver.HS20.Configuration
{
    /// <summary>
    /// Shows the HS-20 help topic of a configuration page; pages without a topic show the
    /// introduction.
    /// </summary>
    public class HS20PageHelpService : IPageHelpService
    {
        public bool ShowHelp(Control parent, string pageID)
        {
            HS20PageHelpID topicID = pageID == "General" ? HS20PageHelpID.DDK_Config_General
                : pageID == "Modules" ? HS20PageHelpID.DDK_Config_Modules : HS20PageHelpID.Introduction;
            return HS20PageHelpLauncher.ShowHelp(parent, topicID);
        }
    }
}
