/*
 * Hosts a tabbed wizard whose pages are registered with AddPage. Each page is stored in _pageList
 * with its enter and leave actions, under the same ID that serves as the tab key. Back and Next
 * validate the current page and run its leave action. They then step tab by tab, running each
 * page's enter action, until they reach a page not marked Skip. Next on the last tab validates
 * every page and sets DialogResult to OK. SetConfiguration and SetHelpService must be called
 * before Configuration or Help is used. At least one page must be added before Load, which looks
 * up the selected tab in _pageList.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.CMConfigurationUI.Properties;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{

    /// <summary>
    /// New Configuration画面を構成するフォーム
    /// </summary>
    public partial class ConfigWizardView : Form, IConfigView, IConfigViewBuilding
    {
        /// <summary>
        /// Margins that SetPageSize adds to a page size to get the window size.
        /// </summary>
        private readonly static int _xOffset = 17;
        private readonly static int _yOffset = 79;    

        //Wizard画面IDとページのディクショナリ
        private Dictionary<string, PageSet> _pageList = new Dictionary<string, PageSet>();

        //このフォームで所有しているIConfiguration
        private IConfiguration _config = null;

        //ヘルプサービス
        private IPageHelpService _helpService;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigWizardView()
        {
            InitializeComponent();
        }

        // Start IConfigView Members

        /// <summary>
        /// 設定値を保持して返す
        /// </summary>
        ///
        public string Configuration
        {
            // Throws NullReferenceException if SetConfiguration was never called or was given
            // null. The XML is built again on each read.
            get { return _config.ToXMLString(); }
        }

        /// <summary>
        /// 開始ページの設定
        /// </summary>
        /// <param name="pageID">ページのID</param>
        public void SetStartPage(string pageID)
        {
            //指定したページがない場合、何もしない
            if(_pageList.All(page => page.Key != pageID))  
            {
                // An unknown ID leaves the selected tab and the window title unchanged.
                return;
            }
            // AddPage uses the same pageID as both the tab key and the dictionary key, so this
            // lookup matches the check above.
            ultraTabControl_Pages.Tabs[pageID].Selected = true;

            //ページに合わせてウィンドウのタイトルを設定
            this.Text = _pageList.First(page => page.Key == pageID).Value.Page.Caption;
        }

        /// <summary>
        /// 最大ページサイズ設定
        /// </summary>
        /// <param name="x">最大幅</param>
        /// <param name="y">最大高さ</param>
        /// <remarks>
        /// 最大幅最大の高さを指定する
        /// </remarks>
        public void SetPageSize(int x, int y)
        {
            // Example: SetPageSize(400, 300) sets the window to 417 by 379, and with the designer
            // minimum of 358 by 300 the new minimum becomes 417 by 379. Each dimension of the
            // minimum only grows, so a later call with a smaller size keeps the larger minimum.
            this.Width = x + _xOffset;
            this.Height = y + _yOffset;
            Size s = this.MinimumSize;
            int w = (s.Width < this.Width) ? this.Width : this.MinimumSize.Width;
            Size s2 = this.MinimumSize;  
            int h = (s2.Height < this.Height) ? this.Height : this.MinimumSize.Height;
            this.MinimumSize = new Size(w,h);
        }

        /// <summary>
        /// ウィンドウのキャプションを設定
        /// </summary>
        /// <param name="caption">キャプション</param>
        public void SetCaption(string caption)
        {
            // Overwritten by the page caption whenever Back, Next or SetStartPage selects a page.
            this.Text = caption;
        }

        /// <summary>
        /// ウィザードを構成するページのIConfiguration参照を設定する。
        /// </summary>
        /// <param name="configuration">IConfiguration　クラス</param>
       public void SetConfiguration(IConfiguration configuration)
        {
            // Stored by reference, so Configuration serializes whatever state this object holds
            // when it is read.
            _config = configuration;
        }

        /// <summary>
        /// ヘルプサービスを設定
        /// </summary>
        /// <param name="helpService">ヘルプサービス</param>
        /// <remarks>ヘルプ機能はIConfigViewの担当、各ページに対応したヘルプキーワード
        /// はIConfigPageで管理する。　ウィザード画面表示時に各IConfigPageから
        /// ヘルプキーワードをヘルプサービスに登録する。</remarks>
        public void SetHelpService(IPageHelpService helpService)
        {
            // Required before the Help button or F1 is used, because both call it without a null
            // check.
            _helpService = helpService;
        }

        // End IConfigView Members

        // Start IConfigViewBuilding Members

        /// <summary>
        /// ウィザードを構成するページを設定する
        /// </summary>
        /// <param name="page">表示するページ</param>
        /// <param name="pageID">ページを識別するID</param>
        /// <param name="enterAction">ページに進んだときの動作</param>
        /// <param name="leaveAction">ページ出たときの動作</param>
        public void AddPage(IConfigPage page, string pageID, IPageTransitionAction enterAction, IPageTransitionAction leaveAction)
        {
            //Pageコレクションにpageに対応したタブページを生成する。
            UltraTab ultraTabPage = ultraTabControl_Pages.Tabs.Add(pageID, page.Caption);

            //追加したタブページにpageを追加
            ultraTabPage.TabPage.Controls.Add(page as Control);
            (page as Control).Dock = DockStyle.Fill;
            // Skip is read here only to set tab visibility; the Back and Next loops read it again
            // at each step. The dictionary Add that follows throws ArgumentException for a pageID
            // that is already registered.
            ultraTabPage.Visible = !(page.Skip);

            // pageをディクショナリ_pageに追加
            _pageList.Add(pageID, new PageSet(page, pageID, enterAction, leaveAction));
        }

        // End IConfigViewBuilding Members

        // Start WinForm Components Events

        /// <summary>
        /// [ < Back ]ボタンのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">[ < Back ]ボタン</param>
        /// <param name="e">UltraButtonクリック時の情報</param>
        private void ultraButton_Back_Click(object sender, EventArgs e)
        {
            // OnSelectedPageChanged disables Back on the first tab, and OnBackPage also returns at
            // index 0.
            OnBackPage();
        }

        /// <summary>
        /// [Back]ボタンのクリックイベント発生時の動作
        /// </summary>
        private void OnBackPage()
        {
            //選ばれているページをディクショナリから探す。
            int index = ultraTabControl_Pages.SelectedTab.Index;
            if (index == 0)
            {
                return;
            }

            //選択しているタブページに対応した管理用データを取得
            PageSet pageSelect = _pageList[ultraTabControl_Pages.SelectedTab.Key];
            //前に戻る場合ページの正しさを検証。
            if (!pageSelect.Page.ValidatePage())
            {
                // A page that fails validation blocks going back as well as going forward.
                return;
            }
            //前にもどるときのアクションを実行
            pageSelect.LeaveAction.Execute();

            // Unlike Next, the leave action's result is not checked, so going back continues even
            // when that action returns false. The loop walks backwards one tab at a time, running
            // each visited page's enter action and showing its caption. It stops at the first page
            // not marked Skip, or at index 0. Example: from index 3 with pages 2 and 1 skipped,
            // enter actions run for 2, 1 and 0, and the wizard ends on 0 whether or not that page
            // is skipped.
            do
            {
                index--;
                ultraTabControl_Pages.Tabs[index].Selected = true;
                //選択しているタブページに対応した管理用データを取得
                if (ultraTabControl_Pages.SelectedTab != null)
                {
                    PageSet pageEnter = _pageList[ultraTabControl_Pages.SelectedTab.Key];
                    //ページ遷移時のアクションを実行
                    pageEnter.EnterAction.Execute();
                    //ウィンドウのキャプションを更新
                    this.Text = pageEnter.Page.Caption;

                    if (!(pageEnter.Page.Skip))
                    {
                        break;
                    }
                }
            }
            while(index > 0);
            // Refreshes the Next/Finish label and the Back button state for the tab where the loop
            // ended.
            OnSelectedPageChanged();
        }

        /// <summary>
        /// [ Next > ]ボタンのクリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender">[ Next > ]ボタン</param>
        /// <param name="e">UltraButtonのイベント情報</param>
        private void ultraButton_Next_Click(object sender, EventArgs e)
        {
            // Finishing depends on tab position, not on Skip. If the last page is skipped, the
            // Next loop still lands on it, and the following Next finishes.
            int index = ultraTabControl_Pages.SelectedTab.Index;

            //最後のタブページならひとつのウィザードの動作を完了する
            if (index == ultraTabControl_Pages.Tabs.Count - 1)
            {
                OnFinishWizard();
                return;
            }
            OnNextPage();
        }

        /// <summary>
        /// [Next >]ボタンのクリックイベント発生時の動作
        /// </summary>
        private void OnNextPage()
        {
            //選ばれているページをディクショナリから探す。
            int index = ultraTabControl_Pages.SelectedTab.Index;

            //選択しているタブページに対応した管理用データを取得
            PageSet pageSelect = _pageList[ultraTabControl_Pages.SelectedTab.Key];
            //前に進む場合ページの正しさを検証。
            if(!pageSelect.Page.ValidatePage())
            {
                return;
            }

            //真っ直ぐ進むときにアクションを実行し、失敗していたら先に進まない
            if (!pageSelect.LeaveAction.Execute())
            {
                // A false result from the leave action keeps the user on the current page.
                return;
            }

            do
            {
                // Example: with four pages and the current index at 1, if page 2 is skipped the
                // loop enters page 2, then page 3, and exits because 3 is the last index, whether
                // or not page 3 is skipped.
                index++;
                ultraTabControl_Pages.Tabs[index].Selected = true;
                //選択しているタブページに対応した管理用データを取得
                if (ultraTabControl_Pages.SelectedTab != null)
                {
                    PageSet pageEnter = _pageList[ultraTabControl_Pages.SelectedTab.Key];
                    //ページ遷移時のアクションを実行
                    pageEnter.EnterAction.Execute();
                    //ウィンドウのキャプションを更新
                    this.Text = pageEnter.Page.Caption;

                    if (!(pageEnter.Page.Skip))
                    {
                        break;
                    }
                }
            }
            while (index < _pageList.Count - 1);
            OnSelectedPageChanged();
        }

        /// <summary>
        /// [ Finish ]ボタンが押された時の動作
        /// </summary>
        ///
        private void OnFinishWizard()
        {
            //全ページの正しさを検証
            if (_pageList.Any(page => !page.Value.Page.ValidatePage()))
            {
                // Any stops at the first page that fails validation. Skipped pages are validated
                // too. Setting DialogResult below closes a form that was shown with ShowDialog.
                return;
            }
            // OKボタンが押されたことにしてダイアログを閉じる
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// [ Help ]ボタンが押された時のイベントハンドラ
        /// </summary>
        /// <param name="sender">[ Help ]ボタン</param>
        /// <param name="e">UltraButtonのイベント情報</param>
        private void ultraButton_Help_Click(object sender, EventArgs e)
        {
            // Passes the selected page's ID as the help key. The result is ignored here.
            _helpService.ShowHelp(this, ultraTabControl_Pages.SelectedTab.Key);
        }

        private void ConfigWizardView_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Handled takes ShowHelp's result, so when no help is shown the F1 request is left
            // unhandled.
            hlpevent.Handled = _helpService.ShowHelp(this, ultraTabControl_Pages.SelectedTab.Key);
        }

        /// <summary>
        /// 本ウィザードウィンドウのロードイベントハンドラ。
        /// </summary>
        /// <param name="sender">ウィンドウ自体</param>
        /// <param name="e">EventArgs</param>
        private void ConfigWizardView_Load(object sender, EventArgs e)
        {
            //選択しているタブページに対応した管理用データを取得
            PageSet pageEnter = _pageList[ultraTabControl_Pages.SelectedTab.Key];
            //ページ遷移時のアクションを実行
            pageEnter.EnterAction.Execute();
            // Only the initially selected tab gets its enter action here; every later entry
            // happens in the Back and Next loops.
            OnSelectedPageChanged();
        }

        /// <summary>
        /// 選択ページ変更時のボタン状態の更新
        /// </summary>
        private void OnSelectedPageChanged()
        {
            //選ばれているページをディクショナリから探す。
            int index = ultraTabControl_Pages.SelectedTab.Index;

            //Next/Finishボタンのテキスト設定
            ultraButton_Next.Text = 
                (index == (_pageList.Count -1)) ? Resources.NextButtonLabel_Finish : Resources.NextButtonLabel_Next;

            //Backボタンの活性化
            ultraButton_Back.Enabled = (index >= 1);
        }

        // End WinForm Components Events

    }
}
