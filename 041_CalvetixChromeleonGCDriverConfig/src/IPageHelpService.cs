using System.Windows.Forms;

namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    /// <summary>
    /// Provides command help information.
    /// </summary>
    public interface IPageHelpService
    {
        /// <summary>
        /// Open a command help.
        /// </summary>
        /// <param name="parent">The parent window which is used to anchor the command help.</param>
        /// <param name="pageID">The ID of the page.</param>
        bool ShowHelp(Control parent, string pageID);
    }
}
