/*
 * Drives a wizard-style settings form. A builder adds pages through AddPage, and each page is
 * stored both as a tab and in _pageList under its page ID. Next and Back move through the tabs by
 * index. Each move validates the current page, runs its leave action, selects the next visible tab
 * in that direction, runs the new page's enter action and copies that page's caption to the title.
 * Next on the last tab instead validates every page and sets DialogResult to OK. SetConfiguration
 * and SetHelpService must be called before Configuration is read or help is shown, since both
 * dereference the stored references.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.ChromeleonDriver.AbstructInstrument;

namespace Calvetix.ChromeleonDriver.CMConfigurationUI
{
	/// <summary>
	/// 装置設定画面（ウィザード）を表します。
	/// </summary>
	public partial class ConfigWizardView : Form, IConfigView, IConfigViewBuilding
	{
		/// <summary>
		/// Added to the page size in SetPageSize to get the form size; for a 341 by 221 page the
		/// form becomes 358 by 300, the designer's MinimumSize.
		/// </summary>
		private static readonly int _xOffset = 17;
		private static readonly int _yOffset = 79;

		private IConfiguration _config;
		private IPageHelpService _helpService;
		/// <summary>
		/// Keyed by the same page ID given to each tab, so the selected tab's Key finds its
		/// PageSet.
		/// </summary>
		private Dictionary<string, PageSet> _pageList = new Dictionary<string, PageSet>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ConfigWizardView()
		{
			InitializeComponent();
		}

		#region IConfigView Member

		/// <summary>
		/// 装置設定情報を取得します。
		/// </summary>
		public string Configuration
		{
			// Throws NullReferenceException if SetConfiguration has not been called.
			get { return _config.ToXMLString(); }
		}

		/// <summary>
		/// 装置設定画面のスタートページを設定します。
		/// </summary>
		/// <param name="pageID">ページID</param>
		public void SetStartPage(string pageID)
		{
			// An unknown ID leaves both the selection and the title unchanged.
			if (this._pageList.All(page => page.Key != pageID))
			{
				//指定されたページが存在しない場合はなにもしません。
				return;
			}

			//指定されたページを表示状態にします
			this.ultraTabControl_Pages.Tabs[pageID].Selected = true;
			// The title follows the start page's caption, replacing any text set earlier by
			// SetCaption.
			this.Text = this._pageList.First(page => page.Key == pageID).Value.Page.Caption;
		}

		/// <summary>
		/// 装置設定画面のサイズを設定します。
		/// </summary>
		/// <param name="x">幅</param>
		/// <param name="y">高さ</param>
		public void SetPageSize(int x, int y)
		{
			this.Width = x + _xOffset;
			this.Height = y + _yOffset;
			// Only grows the minimum. With x=400 and y=300 the form is 417 by 379 and the minimum
			// becomes the same. With x=300 and y=200 the form is 317 by 279, but the minimum stays
			// 358 by 300.
			this.MinimumSize = new Size(this.MinimumSize.Width < this.Width ? this.Width : this.MinimumSize.Width,
				this.MinimumSize.Height < this.Height ? this.Height : this.MinimumSize.Height);
		}

		/// <summary>
		/// 装置設定画面のキャプションを設定します。
		/// </summary>
		/// <param name="caption">キャプション</param>
		public void SetCaption(string caption)
		{
			this.Text = caption;
		}

		/// <summary>
		/// 装置設定データを保持するクラスを設定します。
		/// </summary>
		/// <param name="configuration">装置設定を保持するクラス</param>
		public void SetConfiguration(IConfiguration configuration)
		{
			this._config = configuration;
		}

		/// <summary>
		/// ヘルプサービスを設定します。
		/// </summary>
		/// <param name="helpService">ヘルプサービス</param>
		public void SetHelpService(IPageHelpService helpService)
		{
			this._helpService = helpService;
		}

		#endregion

		#region IConfigViewBuilding Member

		/// <summary>
		/// 装置設定画面にページを追加します。
		/// </summary>
		/// <param name="page">表示するページ</param>
		/// <param name="pageID">ページごとのID。ヘルプファイルで参照される。</param>
		/// <param name="enterAction">ページ表示時に発生する処理</param>
		/// <param name="leaveAction">ページ表示が閉じられる時に発生する処理</param>
		public void AddPage(IConfigPage page, string pageID, IPageTransitionAction enterAction, IPageTransitionAction leaveAction)
		{
			var tab = this.ultraTabControl_Pages.Tabs.Add(pageID, page.Caption);
			tab.TabPage.Controls.Add(page as Control);
			(page as Control).Dock = DockStyle.Fill;
			// Pages marked Skip still get a tab and a _pageList entry; only their visibility is
			// turned off, so indices count them and Next and Back step over them.
			tab.Visible = page.Skip == false;
			// Dictionary.Add throws on a duplicate ID, and by then the tab has already been added.
			this._pageList.Add(pageID, new PageSet(page, pageID, enterAction, leaveAction));
		}
		#endregion

		/// <summary>
		/// 戻る押下時の処理です。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベントオブジェクト</param>
		private void ultraButton_Back_Click(object sender, EventArgs e)
		{
			this.OnBackPage();
		}

		/// <summary>
		/// 戻る時の処理です。
		/// </summary>
		private void OnBackPage()
		{
			//現在のページを取得
			int currPageIndex = this.ultraTabControl_Pages.SelectedTab.Index;
			// On the first tab nothing happens: no validation and no leave action.
			if (currPageIndex == 0)
			{
				return;
			}

			PageSet currPage = _pageList[ultraTabControl_Pages.SelectedTab.Key];

			//設定内容の妥当性をチェックする
			if (currPage.Page.ValidatePage() == false)
			{
				//妥当性チェックの結果NGのため移動をキャンセル
				return;
			}

			//妥当性チェックの結果OKのためLeaveActionを実行
			currPage.LeaveAction.Execute();

			//前ページを表示状態にする
			currPageIndex--;
			// Moves by position in Tabs, passing over tabs hidden for Skip.
			while (currPageIndex > 0 && this.ultraTabControl_Pages.Tabs[currPageIndex].Visible == false)
			{
				currPageIndex--;
			}
			// The loop never goes below index 0, so tab 0 is selected whether or not it is
			// visible.
			this.ultraTabControl_Pages.Tabs[currPageIndex].Selected = true;

			//新しく表示されたページを取得
			PageSet newPage = _pageList[ultraTabControl_Pages.SelectedTab.Key];

			//新しく表示されたページのEnterActionを実行
			newPage.EnterAction.Execute();
			this.Text = newPage.Page.Caption;

			// Refreshes the Next label and the Back button's enabled state for the new index.
			this.OnSelectedPageChanged();
		}

		/// <summary>
		/// 次へ押下時の処理です。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベントオブジェクト</param>
		private void ultraButton_Next_Click(object sender, EventArgs e)
		{
			//現在のページを取得
			int currPageIndex = this.ultraTabControl_Pages.SelectedTab.Index;
			// Uses the raw tab index, hidden tabs included; with three tabs, index 2 finishes
			// instead of moving.
			if (currPageIndex == this.ultraTabControl_Pages.Tabs.Count - 1)
			{
				this.OnFinishWizard();
			}
			else
			{
				this.OnNextPage();
			}
		}

		/// <summary>
		/// 次へ押下時の処理です。
		/// </summary>
		private void OnNextPage()
		{
			//現在のページを取得
			int currPageIndex = this.ultraTabControl_Pages.SelectedTab.Index;
			PageSet currPage = _pageList[ultraTabControl_Pages.SelectedTab.Key];

			//設定内容の妥当性をチェックする
			if (currPage.Page.ValidatePage() == false)
			{
				//妥当性チェックの結果NGのため移動をキャンセル
				return;
			}

			//妥当性チェックの結果OKのためLeaveActionを実行
			currPage.LeaveAction.Execute();

			//次ページを表示状態にする
			currPageIndex++;
			// Stops at the last index even if that tab is hidden; with tabs 0 to 3 and tab 2
			// hidden, Next from 1 lands on 3.
			while (currPageIndex < this.ultraTabControl_Pages.Tabs.Count - 1 && this.ultraTabControl_Pages.Tabs[currPageIndex].Visible == false)
			{
				currPageIndex++;
			}
			this.ultraTabControl_Pages.Tabs[currPageIndex].Selected = true;

			//新しく表示されたページを取得
			PageSet newPage = _pageList[ultraTabControl_Pages.SelectedTab.Key];

			//新しく表示されたページのEnterActionを実行
			newPage.EnterAction.Execute();
			this.Text = newPage.Page.Caption;

			this.OnSelectedPageChanged();
		}

		/// <summary>
		/// Validates every page, hidden ones included, and keeps the wizard open if any page fails;
		/// no leave action runs here.
		/// </summary>
		private void OnFinishWizard()
		{
			//各ページの設定内容の妥当性をチェックする
			if (this._pageList.Any(page => page.Value.Page.ValidatePage() == false))
			{
				//妥当性チェックの結果NGのためキャンセル
				return;
			}
			//妥当性チェックの結果OK
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// ヘルプ押下時の処理です。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベントオブジェクト</param>
		private void ultraButton_Help_Click(object sender, EventArgs e)
		{
			// The selected tab's Key is the page ID passed to AddPage, which the help service
			// receives.
			_helpService.ShowHelp(this, ultraTabControl_Pages.SelectedTab.Key);
		}

		/// <summary>
		/// F1ヘルプ押下時の処理です。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="hlpevent">イベントオブジェクト</param>
		private void ConfigWizardView_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Handled takes ShowHelp's result, so a false result lets the request go on to the
			// parent.
			hlpevent.Handled = _helpService.ShowHelp(this, ultraTabControl_Pages.SelectedTab.Key);
		}

		/// <summary>
		/// フォームロード時の処理です。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベントオブジェクト</param>
		private void ConfigWizardView_Load(object sender, EventArgs e)
		{
			//表示中のページに合わせてボタンの状態を初期化する
			this.OnSelectedPageChanged();
		}

		/// <summary>
		/// 表示ページが変わった場合の処理です。
		/// </summary>
		private void OnSelectedPageChanged()
		{
			//「次へ」ボタンの見た目を変更
			var currPageIndex = this.ultraTabControl_Pages.SelectedTab.Index;
			// Compares with _pageList.Count, which equals the tab count because AddPage adds one
			// entry to each; the Finish label shows on the last tab.
			this.ultraButton_Next.Text =
				currPageIndex == _pageList.Count - 1
				? Calvetix.ChromeleonDriver.CMConfigurationUI.Properties.Resources.NextButtonLabel_Finish
				: Calvetix.ChromeleonDriver.CMConfigurationUI.Properties.Resources.NextButtonLabel_Next;

			//「戻る」ボタンの可否を変更
			this.ultraButton_Back.Enabled = (1 <= currPageIndex);
		}
	}
}
