/*
 * Holds one configuration page together with its string ID and the actions run when the page is
 * entered and left, as a read-only record.
 */
using System;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Pageの呼び出しなどを司る
    /// </summary>
    public class PageSet
    {
        /// <summary>
        /// These fields are assigned only in the public constructor and have no setters, so a
        /// PageSet does not change after it is created.
        /// </summary>
        private IConfigPage _page;
        private string _pageID;
        private IPageTransitionAction _enterAction;
        private IPageTransitionAction _leaveAction;

        /// <summary>
        /// Because this constructor is private, a PageSet can be made only with a page, an ID and
        /// both actions supplied; none of them is checked for null.
        /// </summary>
        private PageSet() { }
        public PageSet(IConfigPage page, string pageID, IPageTransitionAction enterAction, IPageTransitionAction leaveAction)
        {
            _page = page;
            _pageID = pageID;
            _enterAction = enterAction;
            _leaveAction = leaveAction;
        }

        /// <summary>
        /// ConfigControlのPageの参照を取得します。
        /// </summary>
        public IConfigPage Page
        {
            get { return _page; }
        }
        /// <summary>
        /// PageのIDを取得します。
        /// </summary>
        public String PageID
        {
            get { return _pageID; }
        }

        /// <summary>
        /// PageがActivateした時に実行されるActionの参照を取得します。
        /// </summary>
        public IPageTransitionAction EnterAction
        {
            get { return _enterAction; }
        }
        /// <summary>
        /// ページがディアクティベートする時に実行されるActionの参照を取得します。
        /// </summary>
        public IPageTransitionAction LeaveAction
        {
            get { return _leaveAction; }
        }
    }
}
