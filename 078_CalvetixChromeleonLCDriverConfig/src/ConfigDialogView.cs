/*
 * Tabbed configuration dialog that a builder fills through the IConfigViewBuilding methods
 * (caption, size, configuration, help service and pages); the edited configuration is exposed as
 * XML. Each page is a control docked in its own tab. `_pageList` stores the page and its enter and
 * leave actions under the same page ID as the tab key, so every tab event and the help lookup can
 * find them. Switching tabs first validates the current page and runs its leave action, then runs
 * the new page's enter action. OK validates every page and runs only the current page's leave
 * action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IConfiguration = Calvetix.ChromeleonLCDriver.AbstructInstrument.IConfiguration;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    public partial class ConfigDialogView : Form, IConfigView, IConfigViewBuilding
    {
        /// <summary>
        /// Added to the requested page size in SetPageSize to get the form's width and height.
        /// </summary>
        private static readonly int _xOffset = 44;
        private static readonly int _yOffset = 114;
        private IConfiguration _config;
        private IPageHelpService _helpService;
        /// <summary>
        /// Keyed by page ID, the same key as the tab, so a duplicate ID makes Dictionary.Add throw.
        /// </summary>
        private Dictionary<string, PageSet> _pageList = new Dictionary<string, PageSet>();

        public ConfigDialogView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 構成情報文字列
        /// </summary>
        public string Configuration
        {
            get
            {
                // SetConfiguration must be called before this is read, or `_config` is null and
                // the call throws.
                return _config.ToXMLString();
            }
        }

        /// <summary>
        /// スタートページ
        /// </summary>
        /// <param name="pageID">ページID</param>
        public void SetStartPage(string pageID)
        {
            // An unknown page ID is ignored instead of reaching the Tabs indexer.
            if (_pageList.All(page => page.Key != pageID))
            {
                return;
            }
            ultraTabControl_Pages.Tabs[pageID].Selected = true;
        }

        /// <summary>
        /// ページサイズ
        /// </summary>
        /// <param name="x">X座標</param>
        /// <param name="y">Y座標</param>
        public void SetPageSize(int x, int y)
        {
            // SetPageSize(500, 300) gives 544x414, which exceeds the designer minimum of 447x366,
            // so the minimum is raised to 544x414. SetPageSize(400, 200) gives 444x314 and leaves
            // the minimum at 447x366. The minimum therefore only grows.
            Width = x + _xOffset;
            Height = y + _yOffset;
            int minWidth = (MinimumSize.Width < Width) ? Width : MinimumSize.Width;
            int minHeight = (MinimumSize.Height < Height) ? Height : MinimumSize.Height;
            MinimumSize = new System.Drawing.Size(minWidth, minHeight);
        }

        /// <summary>
        /// キャプション
        /// </summary>
        /// <param name="caption">キャプション</param>
        public void SetCaption(string caption)
        {
            Text = caption;
        }

        /// <summary>
        /// 機種情報書き込みセット
        /// </summary>
        /// <param name="configuration">機種情報</param>
        public void SetConfiguration(IConfiguration configuration)
        {
            _config = configuration;
        }

        /// <summary>
        /// ヘルプサービス
        /// </summary>
        /// <param name="helpService">ヘルプサービス</param>
        public void SetHelpService(IPageHelpService helpService)
        {
            _helpService = helpService;
        }

        /// <summary>
        /// ページタブ追加要求
        /// </summary>
        /// <param name="page">ページインターフェイス</param>
        /// <param name="pageID">ページ名ID</param>
        /// <param name="enterAction">ページ遷移イン</param>
        /// <param name="leaveAction">ページ遷移アウト</param>
        public void AddPage(IConfigPage page, string pageID, IPageTransitionAction enterAction, IPageTransitionAction leaveAction)
        {
            var tab = ultraTabControl_Pages.Tabs.Add(pageID, page.Caption);
            tab.TabPage.Controls.Add(page as Control);
            (page as Control).Dock = DockStyle.Fill;
            // A page flagged Skip gets a hidden tab but stays in `_pageList`, so OK still
            // validates it.
            tab.Visible = !page.Skip;
            _pageList.Add(pageID, new PageSet(page, pageID, enterAction, leaveAction));

        }

        /// <summary>
        /// ヘルプ
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void ultraButton_Help_Click(object sender, EventArgs e)
        {
            // The selected tab's key is the page ID, so help is chosen per page.
            _helpService.ShowHelp(this, ultraTabControl_Pages.SelectedTab.Key);
        }

        /// <summary>
        /// OK
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void ultraButton_OK_Click(object sender, EventArgs e)
        {
            // Every page, visible or not, must validate. DialogResult None keeps the dialog open,
            // because the OK button has no DialogResult of its own.
            if (_pageList.Any(pageSet => pageSet.Value.Page.ValidatePage() == false))
            {
                this.DialogResult = DialogResult.None;
                return;
            }
            this.DialogResult = DialogResult.OK;
            // Only the current page's leave action runs here; each page left earlier already ran
            // its leave action when the tab changed.
            _pageList[ultraTabControl_Pages.SelectedTab.Key].LeaveAction.Execute();
        }

        /// <summary>
        /// ヘルプ起動
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="hlpevent">HelpEventArgs</param>
        private void ConfigDialogView_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Handled mirrors whether the help service showed help, so an unhandled F1 falls
            // through to default processing.
            hlpevent.Handled = _helpService.ShowHelp(this, ultraTabControl_Pages.SelectedTab.Key);
        }

        /// <summary>
        /// アクティブタブ変更前
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void ultraTabControl_Pages_ActiveTabChanging(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventArgs e)
        {
            var current = _pageList[ultraTabControl_Pages.SelectedTab.Key];
            if (!current.Page.ValidatePage())
            {
                // Cancelling keeps the user on the invalid page, and the leave action is skipped
                // until the page validates.
                e.Cancel = true;
                return;
            }
            current.LeaveAction.Execute();
        }

        /// <summary>
        /// アクティブタブ変更後
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void ultraTabControl_Pages_ActiveTabChanged(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)
        {
            // `e.Tab` is the newly active tab, so its page's enter action runs after the previous
            // page's leave action.
            _pageList[e.Tab.Key].EnterAction.Execute();
        }
    }
}
