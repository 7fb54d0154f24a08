/*
 * Hosts configuration pages as tabs in a modal dialog and controls moving between them. AddPage
 * creates a tab keyed by the page ID and stores the page with its enter and leave actions under
 * the same key, so every handler can find the PageSet from a tab key. Leaving a tab requires the
 * page to validate, then runs its leave action; the newly shown tab runs its enter action, as does
 * the first tab on Load. OK validates every registered page before closing. All pages must be
 * added before the form loads, because Load looks up the selected tab's key.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinTabControl;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    /// <summary>
    /// ConfigDialogViewクラス
    /// </summary>
    public partial class ConfigDialogView : Form, IConfigViewPageEditable
    {
        /// <summary>
        /// The two offsets are added to the requested page size to get the dialog's outer size.
        /// </summary>
        private static readonly int _xOffset = 44; // オフセット値X(ダイアログサイズ制御用)
        private static readonly int _yOffset = 114; // オフセット値Y(ダイアログサイズ制御用)

        private IConfiguration _config;
        private IPageHelpService _helpService;
        /// <summary>
        /// Keyed by page ID, the same key given to the tab, so tab keys map directly to entries
        /// here.
        /// </summary>
        private Dictionary<string, PageSet> _pageList = new Dictionary<string, PageSet>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigDialogView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 事前にオープンするページを指定する
        /// </summary>
        /// <param name="pageID"></param>
        public void SetStartPage(string pageID)
        {
            // 指定された値が追加されているページIDに無い場合は何もしない
            if (_pageList.All(page => page.Key != pageID))
                return;

            // 指定されたページのTABをアクティブにする
            ultraTabControl_Pages.Tabs[pageID].Selected = true;
        }

        /// <summary>
        /// ページサイズの設定
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void SetPageSize(int x, int y)
        {
            // Example: SetPageSize(600, 450) gives Width 644 and Height 564.
            Width = x + _xOffset;
            Height = y + _yOffset;

            // The minimum size only ever grows. From the designer minimum of 383×329, the example
            // above becomes 644×564, so the user cannot shrink the dialog below the page size.
            var minWidth = MinimumSize.Width < Width ? Width : MinimumSize.Width;
            var minHeight = MinimumSize.Height < Height ? Height : MinimumSize.Height;
            MinimumSize = new System.Drawing.Size(minWidth, minHeight);
        }

        /// <summary>
        /// ダイアログの名称設定
        /// </summary>
        /// <param name="caption"></param>
        public void SetCaption(string caption)
        {
            Text = caption;
        }

        /// <summary>
        /// コンフィグレーション設定
        /// </summary>
        /// <param name="configuration"></param>
        public void SetConfiguration(IConfiguration configuration)
        {
            _config = configuration;
        }

        /// <summary>
        /// ヘルプサービスの設定
        /// </summary>
        /// <param name="helpService"></param>
        public void SetHelpService(IPageHelpService helpService)
        {
            _helpService = helpService;
        }

        /// <summary>
        /// 画面情報をダイアログに追加する
        /// </summary>
        /// <param name="page">表示ページ情報</param>
        /// <param name="pageID">ページID</param>
        /// <param name="enterAction">ページオープン時の処理</param>
        /// <param name="leaveAction">ページクローズ時の処理</param>
        public void AddPage(IConfigPage page, string pageID, IPageTransitionAction enterAction, IPageTransitionAction leaveAction)
        {
            // The tab key is the page ID that SetStartPage and the event handlers later look up.
            var tab = ultraTabControl_Pages.Tabs.Add(pageID, page.Caption) as UltraTab;
            tab.TabPage.Controls.Add(page as System.Windows.Forms.Control);
            (page as System.Windows.Forms.Control).Dock = DockStyle.Fill;
            // Skipped pages get a hidden tab but are still added to _pageList, so OK still
            // validates them.
            tab.Visible = !page.Skip;
            // A repeated pageID makes Dictionary.Add throw an ArgumentException.
            _pageList.Add(pageID, new PageSet(page, pageID, enterAction, leaveAction));
        }

        /// <summary>
        /// Helpボタン押下時のイベントメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButton_Help_Click(object sender, EventArgs e)
        {
            // Passes the selected tab's key so the help service can show help for that page.
            _helpService.ShowHelp(this, ultraTabControl_Pages.SelectedTab.Key);
        }

        /// <summary>
        /// OKボタン押下時のイベントメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButton_OK_Click(object sender, EventArgs e)
        {
            // 全タブの入力チェック															   
            if (_pageList.Any(pageSet => { return !pageSet.Value.Page.ValidatePage(); }))
            {
                // Resetting to None keeps the modal dialog open so the user can correct the
                // failing page.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;

            var pageSet = _pageList[ultraTabControl_Pages.SelectedTab.Key];
            // Only the current page's leave action runs here, because other pages ran theirs when
            // the user left them.
            pageSet.LeaveAction.Execute();
        }

        /// <summary>
        /// 「?」ヘルプリクエストイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void ConfigDialogView_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Handled takes the service's result, so when it returns false the help request
            // continues to default handling.
            hlpevent.Handled = _helpService.ShowHelp(this, ultraTabControl_Pages.SelectedTab.Key);
        }

        /// <summary>
        /// 画面が閉じるタイミングで呼ばれるイベントメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraTabControl_Pages_ActiveTabChanging(object sender, ActiveTabChangingEventArgs e)
        {
            // The key is read from SelectedTab, the page being left. A failed validation cancels
            // the switch and skips its leave action.
            var pageSet = _pageList[ultraTabControl_Pages.SelectedTab.Key];

            if (!pageSet.Page.ValidatePage())
            {
                e.Cancel = true;
                return;
            }
            pageSet.LeaveAction.Execute();
        }

        /// <summary>
        /// 画面が開くタイミングで呼ばれるイベントメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraTabControl_Pages_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            // Here the key comes from e.Tab, the page just activated.
            var pageSet = _pageList[e.Tab.Key];
            pageSet.EnterAction.Execute();
        }

        /// <summary>
        /// フォームのLoadイベントメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfigDialogView_Load(object sender, EventArgs e)
        {
            // ページオープン時処理の実行
            var pageSet = _pageList[ultraTabControl_Pages.SelectedTab.Key];
            // The initially selected tab gets no ActiveTabChanged event, so its enter action is
            // run on Load.
            pageSet.EnterAction.Execute();
        }
    }
}
