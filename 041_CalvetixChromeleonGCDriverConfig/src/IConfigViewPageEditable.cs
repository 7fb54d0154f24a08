using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    /// <summary>
    /// Represents a configuration view that has a collection of configuration pages.
    /// These pages are linked to each other by their orders in this collection..
    /// </summary>
    public interface IConfigViewPageEditable
    {
        /// <summary>
        /// Set a start page.
        /// </summary>
        /// <param name="pageID"> The pageID specified by AddPage method.</param>
        void SetStartPage(string pageID);
        /// <summary>
        /// Sets the size of a client area of ConfigViewPageEditable 
        /// </summary>
        /// <param name="x">The width of a client area of the ConfigViewPageEditable </param>
        /// <param name="y">The height of a client area of the ConfigViewPageEditable </param>
        void SetPageSize(int x, int y);
        /// <summary>
        /// Sets the caption of ConfigViewPageEditable
        /// </summary>
        /// <param name="caption">The caption of ConfigViewPageEditable </param>
        void SetCaption(string caption);
        /// <summary>
        /// Sets a configuration object
        /// </summary>
        /// <param name="configuration">The configuration</param>
        void SetConfiguration(IConfiguration configuration);
        /// <summary>
        /// Sets the service that opens help for the current page. The page ID from AddPage is
        /// passed to ShowHelp, so the help service must use the same IDs. Paging follows the order
        /// in which pages are added, so call AddPage in display order. SetStartPage must use an ID
        /// that was already given to AddPage.
        /// </summary>
        void SetHelpService(IPageHelpService helpService);
        /// <summary>
        /// Add a page into the collection of configuration pages.
        /// </summary>
        /// <param name="page">The configuration page</param>
        /// <param name="pageID">The ID of the configuration page. This ID is not be shown in the UI. It is used as a key for searching a page in the collection.</param>
        /// <param name="enterAction">The action is executed when entering the page.</param>
        /// <param name="leaveAction">The action is executed when leaving the page.</param>
        void AddPage(IConfigPage page, string pageID, IPageTransitionAction enterAction, IPageTransitionAction leaveAction);
    }
}
