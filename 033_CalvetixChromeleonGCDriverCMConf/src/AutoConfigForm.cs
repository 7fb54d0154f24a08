/*
 * Runs a device auto-configuration dialog. A package-specific panel collects the settings, and OK
 * sends them as an XML command through the send/receive service. On a successful response, the
 * response's update data is written into the configuration passed to the constructor. The hosted
 * panel is created by UCCreator at construction, and both OK and Help do nothing if it could not
 * be created as an IUCUIAutoConfig.
 */
using System;
using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.CMDataHelper;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
	/// <summary>
	/// AutoConfigForm の概要の説明です。
	/// </summary>
	public partial class AutoConfigForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Receives the response's update data after a successful OK. It is set only by the
		/// constructor.
		/// </summary>
		private IConfiguration				_configToBeUpdated	= null;

		/// <summary>
		/// Package-specific settings panel. It is null when the created object does not implement
		/// IUCUIAutoConfig, and then OK and Help return at once.
		/// </summary>
		private IUCUIAutoConfig				_autoConfigUI		= null;
		private ISendReceiveService			_sendReceiveService = null;
		
		/// <summary>
		/// Designer constructor. It leaves every field null, so OK and Help return immediately.
		/// </summary>
		public AutoConfigForm()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AutoConfigForm(
			string						packageKey,
			ISendReceiveService			sendReceiveService,
			IConfiguration				configToBeUpdated,
			IConverterSignalSettings	converter,
			IRackSettingsFactory		rackSettingsFactory
			) : this()
		{
			this._configToBeUpdated		= configToBeUpdated;
			this._sendReceiveService	= sendReceiveService;
			
			string comment = string.Empty;
			if (this._configToBeUpdated != null && !string.IsNullOrEmpty(_configToBeUpdated.DeviceName))
			{
				comment = this._configToBeUpdated.DeviceName;
			}
			
			UCCreator ucCreator = new UCCreator(packageKey);
			// The `as` cast gives null instead of throwing when the created object is not the
			// expected interface.
			this._autoConfigUI = ucCreator.CreateAutoConfigUI() as IUCUIAutoConfig;
			// A UI that implements the interface but is not a Control still handles OK and Help,
			// but it is never placed on the form.
			Control		control = this._autoConfigUI as Control;
			if (control != null)
			{
				this._pnlAutoConfigUI.Controls.Add(control);
			}

		}
		
		/// <summary>
		/// [ OK ]ボタンが押された時のイベントハンドラ
		/// </summary>
		/// <param name="sender">[ OK ]ボタン</param>
		/// <param name="e">UltraButtonのイベント情報</param>
		private void _btOK_Click(object sender, System.EventArgs e)
		{
			//XMLビルダーがなければ終了
			if(this._autoConfigUI == null)
				return;

			//ValidateAutoConfigInfo()が成功していたら次へ進む
			if(this._autoConfigUI.ValidateAutoConfigInfo() == false)
				return;

			//エラーが無く正常に終了したら、完了した字もってコマンドクラスを取得		
			string xmlParam = "";
			this._autoConfigUI.GetAutoConfigInfo(out xmlParam);

			//この時点で弄られないように画面をdisable
			this._pnlAutoConfigUI.Enabled	= false;
			// Both panels are locked before the blocking SendReceive call so the settings and
			// buttons cannot be used while the command runs. The failure branch unlocks them
			// again, and the success path closes the form.
			this._pnlButtons.Enabled	= false;

			//XMLコマンドを作ってAutoConfigを発行し、レスポンスから実行結果を返す
			SendReceiveCommand cmd = SendReceiveCommand.CreateAutoConfigCommand(xmlParam);
			
			string response = _sendReceiveService.SendReceive(cmd.GetCommandXml());

			AutoConfigResponse res = new AutoConfigResponse(response);

			//実行結果が成功でなければメッセージを出して終了
			if(!res.IsSuccess())
			{	
				// On failure the configuration is left untouched and the dialog stays open for
				// another attempt.
				MessageBox.Show(res.GetErrorMessage());
				this._pnlAutoConfigUI.Enabled	= true;
				this._pnlButtons.Enabled		= true;

				return;
			}

			//正しく実行時完了したら更新データが入っているのでconfigを更新する
			res.UpdateConfigData(this._configToBeUpdated);

			//ダイアログを閉じる
			this.Close();
		}

		/// <summary>
		/// [ Cancel ]ボタンが押された時のイベントハンドラ
		/// </summary>
		/// <param name="sender">[ Cancel ]ボタン</param>
		/// <param name="e">UltraButtonのイベント情報</param>
		private void _btCancel_Click(object sender, System.EventArgs e)
		{
			// Cancelなので何もせずに終了			
			this.Close();
		}

		/// <summary>
		/// [ Help ]ボタンが押された時のイベントハンドラ
		/// </summary>
		/// <param name="sender">[ Help ]ボタン</param>
		/// <param name="e">UltraButtonのイベント情報</param>
		private void _btHelp_Click(object sender, System.EventArgs e)
		{
			//ビルダーにヘルプの表示を要求する
			if(this._autoConfigUI == null)
				return;
			this._autoConfigUI.ShowHelp();
		}
	}
}
