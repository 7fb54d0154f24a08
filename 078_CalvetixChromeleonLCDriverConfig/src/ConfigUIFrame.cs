/*
 * Dialog that shows a supplied settings control in _panelHost, plus a device-name box when
 * renaming is allowed. AddControl must run before the dialog is shown, because every handler
 * relies on the control it stores. On OK, the name is checked first, then the hosted control
 * checks its own settings. ConfigXml is set only when both pass, and the form then closes with OK.
 * Help from the button or from F1 is passed on to the hosted control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Calvetix.UniversalControl.UI.ConfigInterfaces;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
	public partial class ConfigUIFrame : Form
	{
		/// <summary>
		/// 委譲フィールド
		/// </summary>
		private IUCUIConfigBase _configUI;
		/// <summary>
		/// システム名編集可能か
		/// </summary>
		private bool _enableDeviceNameEdit;
		/// <summary>
		/// 他の機能ブロックの名称リスト
		/// </summary>
		private List<string> _otherDeviceNames;

		/// <summary>
		/// 構築
		/// </summary>
		public ConfigUIFrame()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 設定UIをフレームに追加します
		/// </summary>
		/// <param name="configUI">新規の機能ブロック設定UI</param>
		/// <param name="caption">フレームのタイトル</param>
		/// <param name="deviceName">機能ブロック名</param>
		/// <param name="otherDeviceNames">他の機能ブロックの名称リスト</param>
		/// <param name="enableDeviceNameEdit">System名編集可能か</param>
		public void AddControl(IUCUIConfigBase configUI, string caption, string deviceName,
			List<string> otherDeviceNames, bool enableDeviceNameEdit)
		{
			// Later handlers call _configUI without null checks, so a null control is rejected
			// here.
			if (configUI == null) throw new ArgumentNullException();

			this._otherDeviceNames = otherDeviceNames;
			this._panelHost.ClientArea.Controls.Clear();
			this.Text = caption;
			this.DeviceName = deviceName;
			this._textDeviceName.Text = deviceName;
			this._enableDeviceNameEdit = enableDeviceNameEdit;

			// When renaming is off, the name panel is hidden and the form shrinks by its height,
			// and DeviceName keeps the value passed in.
			if (!enableDeviceNameEdit)
			{
				this._panelDeviceName.Visible = false;
				this.Height -= this._panelDeviceName.Height;
			}

			this._configUI = configUI;
			Control uc = this._configUI as Control;
			Size size = uc.Size;
			// The form changes size by the difference between the control and the host panel. For
			// example, a 300x200 panel and a 420x260 control add 120 to the width and 60 to the
			// height. The minimum and maximum sizes are then pinned to that size.
			this.Size += uc.Size - this._panelHost.Size;
			this.MinimumSize = this.Size;
			this.MaximumSize = this.Size;
			uc.Dock = DockStyle.Fill;
			this._panelHost.ClientArea.Controls.Add(uc);
			// Cleared so a result from an earlier OK is not returned after a new AddControl.
			this.ConfigXml = "";
		}

		/// <summary>
		/// 設定後XML
		/// </summary>
		public string ConfigXml { get; private set; }
		/// <summary>
		/// 機能ブロック名
		/// </summary>
		public string DeviceName { get; private set; }

		#region コントロールイベント

		/// <summary>
		/// OKボタンをクリックした
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraOKButton_Click(object sender, EventArgs e)
		{
			// System名編集可能かつ名称エラーが発生した場合、ダイアログの結果に影響を及ぼさないようにする
			if (this._enableDeviceNameEdit)
			{
				if (!ValidateDeviceName(this._textDeviceName.Text))
				{
					// The designer gives this button DialogResult.OK, so setting None here is what
					// keeps the dialog open.
					this.DialogResult = DialogResult.None;
					return;
				}

				// The name is committed before the settings check below, so it is already updated
				// even if that check fails.
				this.DeviceName = this._textDeviceName.Text;
			}

			if (!this._configUI.ValidateConfigSettings())
			{
				this.DialogResult = DialogResult.None;
				return;
			}

			string xml;

			this._configUI.GetConfigSettings(out xml);
			this.ConfigXml = xml;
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
			this.Close();
		}

		/// <summary>
		/// ヘルプボタンをクリックした
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraHelpButton_Click(object sender, EventArgs e)
		{
			this._configUI.ShowHelp();
		}

		/// <summary>
		/// 機能ブロック名が変更された
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textDeviceName_ValueChanged(object sender, EventArgs e)
		{
			// Runs on every edit to show or clear the error icon; the result is ignored.
			ValidateDeviceName(this._textDeviceName.Text);
		}

		#endregion

		#region コントロールバリデータイベント

		/// <summary>
		/// 機能ブロック名の検証
		/// </summary>
		/// <param name="name"></param>
		private bool ValidateDeviceName(string name)
		{
			string message;

			// Without a list of other names, the overload that takes no list is used.
			if (this._otherDeviceNames == null)
			{
				if (!ValidationTools.ValidateDeviceName(name, out message))
				{
					this._errorProvider.SetError(this._textDeviceName, message);
					return false;
				}
			}
			else if (!ValidationTools.ValidateDeviceName(name, this._otherDeviceNames, out message))
			{
				this._errorProvider.SetError(this._textDeviceName, message);
				return false;
			}

			// Clears every error on the provider; here errors are only ever set on the name box.
			this._errorProvider.Clear();

			return true;
		}

		#endregion

		#region ヘルプ処理

		/// <summary>
		/// ヘルプリクエスト処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="hlpevent"></param>
		private void ConfigUIFrame_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			this._configUI.ShowHelp();
		}

		#endregion
	}
}
