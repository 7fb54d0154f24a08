using System.Windows.Forms;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Defined mechanism for show help
    /// </summary>
    public interface IPageHelpService
    {
        /// <summary>
        /// Show help file for specific page
        /// </summary>
        /// <param name="parent">For create a help api window</param>
        /// <param name="pageID">Page Id</param>
        /// <returns></returns>
        bool ShowHelp(Control parent, string pageID);
    }
}
