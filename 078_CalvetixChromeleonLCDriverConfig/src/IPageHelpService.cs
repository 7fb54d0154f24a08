/*
 * Shows help for a page ID under a WinForms parent control and returns a bool.
 */
using System.Windows.Forms;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    public interface IPageHelpService
    {
        bool ShowHelp(Control parent, string pageID);
    }
}
