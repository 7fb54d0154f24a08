/*
 * Wizard page that embeds the rack control UI and decides whether the page is skipped. Skip starts
 * as true, and when a rack UI is given it follows !Exist(). Initialize then forces Skip to true
 * whenever devices are listed, unless a device carries a RackSetting and the UI is a Control.
 * InitializeUCConfigUI runs this check again. UpdateInternalValue has the UI apply its rack edits
 * and then passes the device settings list to the configuration's update method.
 */
using System.Windows.Forms;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
	public partial class RackConfigControl : UserControl, IConfigPageUC, IConfigPage
	{
		/// <summary>
		/// 委譲フィールド
		/// </summary>
		private IConfiguration _configuration;
		/// <summary>
		/// ラックUIインスタンス
		/// </summary>
		private IRackControlUI _rackContorlUI;
		/// <summary>
		/// スキップするかどうか
		/// </summary>
		private bool _skip;

		/// <summary>
		/// 構築
		/// </summary>
		public RackConfigControl()
		{
			_skip = true;
			InitializeComponent();
		}

		/// <summary>
		/// 構築
		/// </summary>
		/// <param name="config"></param>
		/// <param name="rackContorlUI"></param>
		public RackConfigControl(IConfiguration config, IRackControlUI rackContorlUI)
		{
			InitializeComponent();
			_skip = true;

			_configuration = config;

			//IRackControlUI持った装置がなければSkip
			if (rackContorlUI != null)
			{
				this._rackContorlUI = rackContorlUI;
				// Set before Initialize, so this value stands when Initialize returns early for an
				// empty device list.
				_skip = !this._rackContorlUI.Exist();
			}
		
			Initialize();
		}


		#region プライベートメソッド
		/// <summary>
		/// 初期化処理
		/// </summary>
		private void Initialize()
		{
			if (_configuration.DeviceSettingsList.Count == 0) return;
			if (_rackContorlUI == null) return;

			// Reset so the page is skipped when no listed device has a rack setting.
			this._skip = true;
			RackSetting setting = null;

			// The first device with a non-null RackSetting is used, and later devices are not
			// examined.
			foreach (IDeviceSettings device in this._configuration.DeviceSettingsList)
			{
				setting = (device as IRackSettings).RackSetting;
				if (setting != null)
					break;
			}
			if (setting == null) return;

			this._rackContorlUI.RackSetting = setting;
			this._rackContorlUI.InitializeContorl();
			Control uc = this._rackContorlUI as Control;
			if (uc != null)
			{
				uc.Dock = DockStyle.Fill;
				// Cleared first so that a repeated InitializeUCConfigUI replaces the control
				// instead of adding it again.
				this._ultraRackPanel.ClientArea.Controls.Clear();
				this._ultraRackPanel.ClientArea.Controls.Add(uc);
				this._skip = !this._rackContorlUI.Exist();
			}
		}
		#endregion

		#region IConfigPageメンバ

		/// <summary>
		/// ラックページのキャプションを取得
		/// </summary>
		public string Caption
		{
			get { return Properties.Resources.CaptionRackPage; }
		}

		/// <summary>
		/// ラックページをスキップするかどうか
		/// </summary>
		/// <remarks>
		/// スキップされた時、次ページへ遷移させないために宣言
		/// </remarks>
		public bool Skip 
		{
			get { return this._skip; }
			set { this._skip = value; }
		}

		/// <summary>
		/// 設定を検証する
		/// </summary>
		/// <returns></returns>
		public bool ValidatePage()
		{
			//Validate OK if it returns true
			return true;
		}
		#endregion

		#region IConfigPageUCメンバ

		/// <summary>
		/// UCのInitializeを実施する
		/// </summary>
		public void InitializeUCConfigUI()
		{
			this.Initialize();
		}

		/// <summary>
		/// デバイスウィザード開始(FinishをクリックではなくNextで閉じる)時に、ユーザが良く行う処理として、
		/// Detectボタンでデバイスを検出させて、そのままウィザードを
		/// 終了させてしまう操作が多かったため、
		/// ユーザがラックコントロールページでラックの変更を行ったときのみ、
		/// 変更を取得するために確実にラックの設定を行い、Getで取得できるようにする
		/// </summary>
		public void UpdateInternalValue()
		{
			// The rack UI applies its edits before the configuration's device list is passed back
			// to it for updating.
			this._rackContorlUI.UpdateRackSettings();

			IConfigurationUpdatable configurationUp = this._configuration as IConfigurationUpdatable;
			var deviceSettins = this._configuration.DeviceSettingsList;
			configurationUp.UpdateDeviceSettings(deviceSettins);
		}

		#endregion
	}
}
