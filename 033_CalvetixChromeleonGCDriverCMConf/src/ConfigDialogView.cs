/*
 * Hosts configuration pages as tabs and keeps a validate-then-leave, enter-on-arrive order.
 * Leaving a tab validates its page and runs its leave action, arriving at a tab runs the new
 * page's enter action, and OK validates every page before the current page leaves. Callers set up
 * the dialog through the setters and AddPage before showing it. Configuration then serializes the
 * same object that was passed to SetConfiguration.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// 装置設定画面（ダイアログ）。ページはタブで切り替え、OKで全ページを検証する。
    /// </summary>
    public partial class ConfigDialogView : Form, IConfigView, IConfigViewBuilding
    {
        /// <summary>
        /// Page size plus these offsets gives the window size.
        /// </summary>
        private readonly static int _xOffset = 44;
        /// <summary>
        /// Example: a 345 by 244 page gives a 389 by 358 window.
        /// </summary>
        private readonly static int _yOffset = 114;

        //ページIDとページのディクショナリ
        private Dictionary<string, PageSet> _pageList = new Dictionary<string, PageSet>();

        //このフォームで所有しているIConfiguration
        private IConfiguration _config = null;

        //ヘルプサービス
        private IPageHelpService _helpService;

        public ConfigDialogView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 設定値を返す（SetConfigurationの後に読む）
        /// </summary>
        public string Configuration
        {
            get { return _config.ToXMLString(); }
        }

        public void SetStartPage(string pageID)
        {
            //指定したページがない場合、何もしない
            if (_pageList.All(page => page.Key != pageID))
            {
                return;
            }
            ultraTabControl_Pages.Tabs[pageID].Selected = true;
        }

        public void SetPageSize(int x, int y)
        {
            this.Width = x + _xOffset;
            this.Height = y + _yOffset;
            // MinimumSize only grows.
            this.MinimumSize = new Size(Math.Max(this.MinimumSize.Width, this.Width), Math.Max(this.MinimumSize.Height, this.Height));
        }

        public void SetCaption(string caption)
        {
            this.Text = caption;
        }

        public void SetConfiguration(IConfiguration configuration)
        {
            // Configuration calls ToXMLString on this exact object, so the returned XML reflects
            // the object's state at the moment Configuration is read.
            _config = configuration;
        }

        public void SetHelpService(IPageHelpService helpService)
        {
            // Must be set before Help is clicked or F1 is pressed, because both handlers call it
            // directly.
            _helpService = helpService;
        }

        /// <summary>
        /// ページを追加する。pageIDはタブのキーとヘルプのキーを兼ねる。
        /// </summary>
        public void AddPage(IConfigPage page, string pageID, IPageTransitionAction enterAction, IPageTransitionAction leaveAction)
        {
            // The page must be a Control. Its pageID becomes the tab key that every handler uses
            // to find the PageSet again, so IDs must be unique; a duplicate makes Dictionary.Add
            // throw.
            var tab = ultraTabControl_Pages.Tabs.Add(pageID, page.Caption);
            tab.TabPage.Controls.Add(page as Control);
            (page as Control).Dock = DockStyle.Fill;
            // Skipped pages are hidden but stay in the list, so OK still validates them.
            tab.Visible = !page.Skip;
            _pageList.Add(pageID, new PageSet(page, pageID, enterAction, leaveAction));
        }

        private void ultraButton_Help_Click(object sender, EventArgs e)
        {
            _helpService.ShowHelp(this, ultraTabControl_Pages.SelectedTab.Key);
        }

        private void ConfigDialogView_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Handled mirrors ShowHelp's result, so when no help is shown the request continues to
            // the parent control.
            hlpevent.Handled = _helpService.ShowHelp(this, ultraTabControl_Pages.SelectedTab.Key);
        }

        /// <summary>
        /// OK: 全ページを検証し、表示中ページのLeaveActionを実行して閉じる。
        /// </summary>
        private void ultraButton_OK_Click(object sender, EventArgs e)
        {
            if (_pageList.Any(page => !page.Value.Page.ValidatePage()))
            {
                // None keeps the dialog open.
                this.DialogResult = DialogResult.None;
                return;
            }
            // Only the selected page's leave action runs here, because the other pages already ran
            // theirs when their tabs were left.
            _pageList[ultraTabControl_Pages.SelectedTab.Key].LeaveAction.Execute();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// タブを離れる前にページを検証し、LeaveActionを実行する。不正なら移動しない。
        /// </summary>
        private void ultraTabControl_Pages_ActiveTabChanging(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventArgs e)
        {
            PageSet page = _pageList[ultraTabControl_Pages.SelectedTab.Key];
            if (!page.Page.ValidatePage())
            {
                // Cancelling keeps the invalid page active so it can be corrected, and its leave
                // action does not run.
                e.Cancel = true;
                return;
            }
            page.LeaveAction.Execute();
        }

        private void ultraTabControl_Pages_ActiveTabChanged(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)
        {
            // Runs after the change, using the key of the tab that is now active.
            _pageList[e.Tab.Key].EnterAction.Execute();
        }

        /// <summary>
        /// At least one page must be added before the form loads, because the selected tab's key is
        /// looked up in the page dictionary.
        /// </summary>
        private void ConfigDialogView_Load(object sender, EventArgs e)
        {
            // The page shown first gets its enter action here.
            _pageList[ultraTabControl_Pages.SelectedTab.Key].EnterAction.Execute();
        }
    }
}
