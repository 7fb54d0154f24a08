using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.ChromeleonDriver.AbstructInstrument;

namespace Calvetix.ChromeleonDriver.CMConfigurationUI
{
	/// <summary>
	/// 装置設定画面（ダイアログ）を表します。
	/// </summary>
	public partial class ConfigDialogView : Form, IConfigView, IConfigViewBuilding
	{
		/// <summary>
		/// Added to the page size to get the form size. SetPageSize(400, 300) gives a 444 x 414
		/// form.
		/// </summary>
		private static readonly int _xOffset = 44;
		private static readonly int _yOffset = 114;

		private IConfiguration _config;
		private IPageHelpService _helpService;
		private Dictionary<string, PageSet> _pageList = new Dictionary<string, PageSet>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ConfigDialogView()
		{
			InitializeComponent();
		}

		#region IConfigView Member

		/// <summary>
		/// 装置設定情報を取得します。
		/// </summary>
		public string Configuration
		{
			// SetConfiguration must have been called before this is read.
			get { return _config.ToXMLString(); }
		}

		/// <summary>
		/// 装置設定画面のスタートページを設定します。
		/// </summary>
		/// <param name="pageID">ページID</param>
		public void SetStartPage(string pageID)
		{
			// An unknown pageID is ignored, so a missing tab key is never indexed.
			if (this._pageList.All(page => page.Key != pageID))
			{
				//指定されたページが存在しない場合はなにもしません。
				return;
			}

			//指定されたページを表示状態にします
			this.ultraTabControl_Pages.Tabs[pageID].Selected = true;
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
			// MinimumSize only grows, so the user can't shrink the form below the requested page.
			// A smaller request keeps the designer minimum of 385 x 335.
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
			// page must be a Control to be hosted on the tab.
			tab.TabPage.Controls.Add(page as Control);
			(page as Control).Dock = DockStyle.Fill;
			// Skipped pages are hidden but stay in _pageList, so OK still validates them.
			tab.Visible = page.Skip == false;
			// pageID is both the tab key and the help key, so it must be unique. Dictionary.Add
			// throws on a duplicate.
			this._pageList.Add(pageID, new PageSet(page, pageID, enterAction, leaveAction));
		}
		#endregion

		/// <summary>
		/// ヘルプ押下時の処理です。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベントオブジェクト</param>
		private void ultraButton_Help_Click(object sender, EventArgs e)
		{
			_helpService.ShowHelp(this, ultraTabControl_Pages.SelectedTab.Key);
		}

		/// <summary>
		/// OK押下時の処理です。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベントオブジェクト</param>
		private void ultraButton_OK_Click(object sender, EventArgs e)
		{
			//各ページの設定内容の妥当性をチェックする
			if (this._pageList.Any(pageSet => pageSet.Value.Page.ValidatePage() == false))
			{
				//妥当性チェックの結果NGのためキャンセル
				this.DialogResult = DialogResult.None;
				// DialogResult None keeps the modal dialog open so the errors can be corrected.
				return;
			}
			//妥当性チェックの結果OK
			this.DialogResult = DialogResult.OK;

			//最終ページのLeaveActionを実行
			PageSet page = _pageList[ultraTabControl_Pages.SelectedTab.Key];
			// A tab change runs LeaveAction through ActiveTabChanging. OK changes no tab, so the
			// current page's LeaveAction runs here, and only after every page validates. Cancel
			// runs none.
			page.LeaveAction.Execute();
		}

		/// <summary>
		/// F1ヘルプ押下時の処理です。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="hlpevent">イベントオブジェクト</param>
		private void ConfigDialogView_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Handled follows ShowHelp's result, so a help request it does not show is passed on.
			hlpevent.Handled = _helpService.ShowHelp(this, ultraTabControl_Pages.SelectedTab.Key);
		}

		/// <summary>
		/// ページ変更時の処理です。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベントオブジェクト</param>
		private void ultraTabControl_Pages_ActiveTabChanging(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventArgs e)
		{
			//現在のページを取得
			PageSet page = _pageList[ultraTabControl_Pages.SelectedTab.Key];

			//設定内容の妥当性をチェックする
			if (page.Page.ValidatePage() == false)
			{
				//妥当性チェックの結果NGのため移動をキャンセル
				e.Cancel = true;
				// Cancelling keeps the user on the invalid page. ActiveTabChanged, which runs the
				// new page's EnterAction, follows only when the change goes through.
				return;
			}
			//妥当性チェックの結果OKのためLeaveActionを実行
			page.LeaveAction.Execute();
		}

		/// <summary>
		/// ページ変更された時の処理です。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベントオブジェクト</param>
		private void ultraTabControl_Pages_ActiveTabChanged(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)
		{
			//新しく表示されたページを取得
			PageSet page = _pageList[e.Tab.Key];

			//新しく表示されたページのEnterActionを実行
			page.EnterAction.Execute();
		}
	}
}
