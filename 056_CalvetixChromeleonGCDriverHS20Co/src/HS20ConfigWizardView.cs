/*
 * A dialog that shows configuration pages as tabs, one per page ID, and moves between them with
 * Back and Next. AddPage puts each page in the tab control and in a dictionary keyed by the same
 * ID together with its enter and leave actions, so the code treats tab index and dictionary count
 * as matching. Moving to another page checks the current one with ValidatePage, runs its leave
 * action, then runs the enter action of each page it reaches, passing over pages marked Skip. On
 * the last tab Next validates every page and closes the dialog with OK. Configuration then returns
 * the stored configuration as XML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.CMConfigurationUI;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.HS20.Configuration.Properties;
namespace Calvetix.ChromeleonGCDriver.HS20.Configuration
{
    /// <summary>
    /// HS20ConfigWizardView
    /// </summary>
    public partial class HS20ConfigWizardView :
        Form, IConfigView, IConfigViewBuilding
    {
        #region constructors

        public HS20ConfigWizardView()
        {
            InitializeComponent();
        }

      

        #endregion

        #region Implementation of IConfigView

        /// <summary>
        /// Configurationの設定値
        /// </summary>
        public string Configuration
        {
            // The XML is built fresh on each read from the object last given to SetConfiguration.
            get 
            {
                return _config.ToXMLString();
            }
        }

        /// <summary>
        /// スタートページの指定
        /// </summary>
        /// <param name="pageID"></param>
        public void SetStartPage(string pageID)
        {
            // An ID that was never added leaves both the selected tab and the caption unchanged;
            // since dictionary keys are unique, First below finds the single match.
            var target = _pageList.Where(page => page.Key == pageID);

            // リストに無いページが指定されていたらスルー
            if (!target.Any())
                return;

            ultraTabControl_Pages.Tabs[pageID].Selected = true;
            Text = _pageList.First(page => page.Key == pageID).Value.Page.Caption;
        }

        /// <summary>
        /// ページサイズの指定
        /// </summary>
        public void SetPageSize(int x, int y)
        {
            // Example: SetPageSize(400, 300) gives a 417 x 379 window. With the designer minimum
            // of 358 x 300, the minimum becomes 417 x 379, so the window cannot shrink below the
            // page. Each side of the minimum only ever grows across calls.
            Width = x + _xOffset;           // ページ標準サイズに、フレーム分を加えた幅にする
            Height = y + _yOffset;          // ページ標準サイズに、フレーム分を加えた高さにする
            var minSizeX = MinimumSize.Width < Width ? Width : MinimumSize.Width;
            var minSizeY = MinimumSize.Height < Height ? Height : MinimumSize.Height;
            MinimumSize = new Size(minSizeX, minSizeY);
        }

        /// <summary>
        /// キャプションの指定
        /// </summary>
        /// <param name="caption"></param>
        public void SetCaption(string caption)
        {
            Text = caption;
        }

        /// <summary>
        /// 設定の指定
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

        #endregion

        #region Implementation of IConfigViewBuilding

        /// <summary>
        /// コンフィギュレーションページを加える
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pageID"></param>
        /// <param name="enterAction"></param>
        /// <param name="leaveAction"></param>
        public void AddPage(IConfigPage page,
                            string pageID,
                            IPageTransitionAction enterAction,
                            IPageTransitionAction leaveAction)
        {
            // The tab key is pageID, the same key used in _pageList, which is how the handlers
            // find the PageSet for the selected tab.
            var tab = ultraTabControl_Pages.Tabs.Add(pageID, page.Caption);
            // The page is cast to Control, so it has to be one to be shown; it is docked to fill
            // its tab.
            tab.TabPage.Controls.Add(page as Control);
            (page as Control).Dock = DockStyle.Fill;
            // A Skip page gets a hidden tab, but it still counts in the tab indices and in
            // _pageList.Count.
            tab.Visible = !page.Skip;
            _pageList.Add(pageID, new PageSet(page, pageID, enterAction, leaveAction));
        }

        #endregion

        #region Implementation

        /// <summary>
        /// 「Back」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButton_Back_Click(object sender, EventArgs e)
        {
            OnBackPage();
        }

        /// <summary>
        /// 前ページ表示に戻る
        /// </summary>
        private void OnBackPage()
        {
            // 現在のindex
            int current = ultraTabControl_Pages.SelectedTab.Index;
            // The first tab has nothing before it; OnSelectedPageChanged also disables Back there.
            if (current == 0)
                return;
            var curPage =
                _pageList[ultraTabControl_Pages.SelectedTab.Key];

            //
            //  終了時のバリデーションを行う
            //
            if (!curPage.Page.ValidatePage())
                return;

            // The leave action's return value is not checked here, so going back continues even
            // when it returns false.
            curPage.LeaveAction.Execute();
            // Steps back one tab at a time, running each reached page's enter action and setting
            // the caption. Example: from tab 3 with tab 2 marked Skip, tab 2 is entered and
            // passed, then tab 1 is entered and kept. If every earlier page is Skip, the loop
            // stops at tab 0.
            do
            {
                current--;
                ultraTabControl_Pages.Tabs[current].Selected = true;
                if (ultraTabControl_Pages.SelectedTab != null)
                {
                    var selectedPage =
                        _pageList[ultraTabControl_Pages.SelectedTab.Key];
                    selectedPage.EnterAction.Execute();

                    // キャプションの更新
                    Text = selectedPage.Page.Caption;

                    // skip=trueの時は、1つ前に戻る
                    if ((!selectedPage.Page.Skip))
                        break;
                }
            }
            while (current > 0);
            // Updates the Next label and the Back state for the tab now selected.
            OnSelectedPageChanged();
        }

        /// <summary>
        /// 「Next」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButton_Next_Click(object sender, EventArgs e)
        {
            // On the last tab Next finishes the wizard instead of moving on.
            int current = ultraTabControl_Pages.SelectedTab.Index;
            if (current == ultraTabControl_Pages.Tabs.Count - 1)
            {
                OnFinishWizard();
                return;
            }
            OnNextPage();
        }

        /// <summary>
        /// 次ページ表示に移る
        /// </summary>
        private void OnNextPage()
        {
            // 現在のindex
            int current = ultraTabControl_Pages.SelectedTab.Index;
            var curPage =
                _pageList[ultraTabControl_Pages.SelectedTab.Key];

            //
            // 現ページのバリデーションを行う
            //
            if (curPage.Page.ValidatePage() == false)
                return;

            //
            // 現ページの格納されている値を更新
            //
            if (!curPage.LeaveAction.Execute())
                return;

            // Same stepping as in OnNextPage's reverse, bounded by _pageList.Count - 1. If the
            // trailing pages are all Skip, the loop ends on the last tab, which then shows the
            // Finish label.
            do
            {
                current++;
                ultraTabControl_Pages.Tabs[current].Selected = true;
                if (ultraTabControl_Pages.SelectedTab != null)
                {
                    var selectedPage =
                        _pageList[ultraTabControl_Pages.SelectedTab.Key];
                    selectedPage.EnterAction.Execute();

                    // キャプションの更新
                    Text = selectedPage.Page.Caption;

                    // skip=trueの時は、1つ先に進む
                    if ((!selectedPage.Page.Skip))
                        break;
                }
            } while (current < _pageList.Count - 1);
            OnSelectedPageChanged();
        }
        /// <summary>
        /// ウィザードの終了を行う
        /// </summary>
        private void OnFinishWizard()
        {
            // 全ページのバリデーションを行う
            if((from page in _pageList
                 where !page.Value.Page.ValidatePage()
                 select page).Any())
                return;
            // Reached only when every registered page, Skip pages included, passes ValidatePage.
            // Otherwise the dialog stays open on the current tab.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Passes the selected tab's key, which is the page ID, so help is looked up for the
        /// current page.
        /// </summary>
        private void ultraButton_Help_Click(object sender, EventArgs e)
        {
            //
            // ヘルプを表示
            //
            _helpService.ShowHelp(this, ultraTabControl_Pages.SelectedTab.Key);
        }

        private void HS20ConfigWizardView_Load(object sender, EventArgs e)
        {
            // Runs the enter action of the tab selected at load time, which is the start page if
            // SetStartPage was called first. No leave action runs before it.
            PageSet setPage = _pageList[ultraTabControl_Pages.SelectedTab.Key];
            setPage.EnterAction.Execute();
            OnSelectedPageChanged();
        }

        private void HS20ConfigWizardView_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Handled takes ShowHelp's result, so when ShowHelp returns false the request is left
            // unhandled and can go on to the parent.
            hlpevent.Handled = _helpService.ShowHelp(this,
                                                     ultraTabControl_Pages.SelectedTab.Key);
        }
        /// <summary>
        /// ページ遷移時の各種動作を行う。
        /// </summary>
        private void OnSelectedPageChanged()
        {
            // Example with four pages: index 3 shows the Finish label, and index 0 disables Back.
            int current = ultraTabControl_Pages.SelectedTab.Index;

            //　現ページで「Next」ボタンかどうかの処理
            ultraButton_Next.Text = current == (_pageList.Count - 1) ?
                Resources.NextButtonLabel_Finish : Resources.NextButtonLabel_Next;

            // 2ページ目以降で「Back」を有効にする
            ultraButton_Back.Enabled = 1 <= current;
        }
        #endregion

        #region members

        // ページセットのディクショナリ
        private readonly Dictionary<string, PageSet> _pageList =
            new Dictionary<string, PageSet>();

        // まわりのフレームサイズから割り出されるオフセット
        private static readonly int _xOffset = 17;
        /// <summary>
        /// Added to the page width and height in SetPageSize to give the window size.
        /// </summary>
        private static readonly int _yOffset = 79;

        // コンフィギュレーション
        private IConfiguration _config;
        // ページの持つヘルプサービス
        private IPageHelpService _helpService;

        #endregion
    }
}
