using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
	public partial class PostAutoConfigUIFrame : Form
	{
		/// <summary>
		/// 委譲フィールド
		/// </summary>
		private IUCUIPostAutoConfig _postAutoConfigUI;

		/// <summary>
		/// 構築
		/// </summary>
		public PostAutoConfigUIFrame()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 設定UIをフレームに追加します
		/// </summary>
		/// <param name="postAutoConfigUI"></param>
		/// <param name="caption"></param>
		public void AddControl(IUCUIPostAutoConfig postAutoConfigUI, string caption)
		{
			// postAutoConfigUI must be non-null and also a Control, because it is cast below for
			// sizing.
			if (postAutoConfigUI == null) throw new ArgumentNullException();

			this._panelHost.ClientArea.Controls.Clear();
			this.Text = caption;

			this._postAutoConfigUI = postAutoConfigUI;
			Control uc = this._postAutoConfigUI as Control;
			Size size = uc.Size;
			// This uses the same sizing as the other frame: a 483x225 control in the 383x125 panel
			// adds 100x100 to the form.
			this.Size += uc.Size - this._panelHost.Size;
			this.MinimumSize = this.Size;
			this.MaximumSize = this.Size;
			uc.Dock = DockStyle.Fill;
			this._panelHost.ClientArea.Controls.Add(uc);
		}

		/// <summary>
		/// Config settings (Device ID)
		/// </summary>
		public string[] AutoConfigIDList { get; private set; }
		/// <summary>
		/// Config settings (XML)
		/// </summary>
		public string[] AutoConfigSettingsList { get; private set; }

		#region コントロールイベント

		/// <summary>
		/// OKボタンをクリックした
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraOKButton_Click(object sender, EventArgs e)
		{
			string[] idList;
			string[] settingsList;

			// There is no validation step. OK always closes with whatever lists the hosted UI
			// returns.
			this._postAutoConfigUI.GetDeviceInformation(out idList, out settingsList);
			this.AutoConfigIDList = idList;
			this.AutoConfigSettingsList = settingsList;

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// キャンセルボタンをクリックした
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraCancelButton_Click(object sender, EventArgs e)
		{
			// After Cancel both lists are never assigned and stay null.
			this.Close();
		}

		/// <summary>
		/// ヘルプボタンをクリックした
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraHelpButton_Click(object sender, EventArgs e)
		{
			this._postAutoConfigUI.ShowHelp();
		}

		#endregion
	}
}
