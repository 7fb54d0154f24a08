/*
 * Bundles a configuration page with its action identifier and the actions for entering and leaving
 * it. All four are fixed at construction and exposed only through getters.
 */
namespace Calvetix.ChromeleonDriver.CMConfigurationUI
{
	/// <summary>
	/// ページ管理のためのセット情報を保持しておくクラス
	/// </summary>
	class PageSet
	{
		private IConfigPage _page;
		private string _pageID;
		private IPageTransitionAction _enterAction;
		/// <summary>
		/// A NothingPageTransitionAction can fill either action slot when no step should run.
		/// </summary>
		private IPageTransitionAction _leaveAction;

		/// <summary>
		/// Hidden so that a PageSet cannot be created without its four values.
		/// </summary>
		private PageSet() { }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="page">ページ</param>
		/// <param name="pageID">ページアクション用ページ識別子</param>
		/// <param name="enterAction">ページ遷移入場アクションオブジェクト</param>
		/// <param name="leaveAction">ページ遷移退場アクションオブジェクト</param>
		public PageSet(IConfigPage page, string pageID, IPageTransitionAction enterAction, IPageTransitionAction leaveAction)
		{
			// The arguments are stored without null checks, so a null passes through to the
			// getters.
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
