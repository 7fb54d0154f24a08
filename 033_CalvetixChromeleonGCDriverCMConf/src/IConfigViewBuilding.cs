using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Defines the members of IConfigView object
    /// </summary>
    public interface IConfigViewBuilding
    {
        /// <summary>
        /// Set the page id for start page
        /// </summary>
        /// <param name="pageID">page id</param>
        void SetStartPage(string pageID);

        /// <summary>
        /// Set setup environment view size
        /// </summary>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        void SetPageSize(int x, int y);

        /// <summary>
        /// Set caption for setup environment view
        /// </summary>
        /// <param name="caption">caption</param>
        void SetCaption(string caption);

        /// <summary>
        /// Set configuration object
        /// </summary>
        /// <param name="configuration">configuration object</param>
        void SetConfiguration(IConfiguration configuration);

        /// <summary>
        /// Set help service for a page
        /// </summary>
        /// <param name="helpService">help service object</param>
        void SetHelpService(IPageHelpService helpService);

        /// <summary>
        /// Add a page which should be a member of setup environment view
        /// </summary>
        /// <param name="page">page</param>
        /// <param name="pageID">page id</param>
        /// <param name="enterAction">entering action</param>
        /// <param name="leaveAction">exit action</param>
        void AddPage(IConfigPage page, string pageID, IPageTransitionAction enterAction, IPageTransitionAction leaveAction);
    }
}
