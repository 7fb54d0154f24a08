/*
 * Holds a configuration page together with its ID and its enter and leave actions, all fixed at
 * construction and exposed read-only.
 */
namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    class PageSet
    {
        public PageSet(IConfigPage page, string pageID, IPageTransitionAction enterAction, IPageTransitionAction leaveAction)
        {
            _page = page;
            _pageID = pageID;
            _enterAction = enterAction;
            _leaveAction = leaveAction;
        }
        /// <summary>
        /// Keeps outside code from creating a PageSet without supplying the page, ID and actions.
        /// </summary>
        private PageSet()
        {

        }
        public IConfigPage Page
        {
            get { return this._page; }
        }
        public string PageID
        {
            get { return _pageID; }
        }
        public IPageTransitionAction EnterAction
        {
            get { return _enterAction; }
        }
        public IPageTransitionAction LeaveAction
        {
            get { return _leaveAction; }
        }
        /// <summary>
        /// These fields are assigned only in the public constructor and have no setters.
        /// </summary>
        private IConfigPage _page;
        private string _pageID;
        private IPageTransitionAction _enterAction;
        private IPageTransitionAction _leaveAction;
    }
}
