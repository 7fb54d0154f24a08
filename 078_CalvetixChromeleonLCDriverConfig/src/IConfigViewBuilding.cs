/*
 * Builder contract that sets a view's start page, size, caption, configuration and help service,
 * and adds its pages.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    public interface IConfigViewBuilding
    {
        void SetStartPage(string pageID);
        void SetPageSize(int x, int y);
        void SetCaption(string caption);
        void SetConfiguration(IConfiguration configuration);
        void SetHelpService(IPageHelpService helpService);

        /// <summary>
        /// Each page is added under a string ID together with an enter action and a leave action.
        /// </summary>
        void AddPage(IConfigPage page,
            string pageID,
            IPageTransitionAction enterAction,
            IPageTransitionAction leaveAction);
    }
}
