/*
 * Holds one managed configuration page together with its page ID and the actions run when entering
 * and leaving it; the public constructor sets all four values, which are exposed read-only.
 */
namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
	/// <summary>
	/// 管理対象のConfigPageを格納するクラスです。
	/// </summary>
	class PageSet
	{
		IConfigPage _page;
		string _pageID;
		IPageTransitionAction _enterAction;
		IPageTransitionAction _leaveAction;
		
		/// <summary>
		/// This private constructor leaves only the four-argument one for use outside the class.
		/// </summary>
		PageSet()
		{
			;//インスタンスの作成は出来ません。
		}

		public PageSet(IConfigPage page, string pageID, IPageTransitionAction enterAction, IPageTransitionAction leaveAction)
		{
			_page = page;
			_pageID = pageID;
			_enterAction = enterAction;
			_leaveAction = leaveAction;
		}

		public IConfigPage Page { get { return _page; } }
		public string PageID { get { return _pageID; } }
		public IPageTransitionAction EnterAction { get { return _enterAction; } }
		public IPageTransitionAction LeaveAction { get { return _leaveAction; } }
	}
}
