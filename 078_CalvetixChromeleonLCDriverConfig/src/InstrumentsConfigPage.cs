using System.Windows.Forms;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
	public partial class InstrumentsConfigPage : UserControl, IConfigPageUC, IConfigPage
	{
		/// <summary>
		/// 委譲フィールド
		/// </summary>
		private IConfiguration _configuration;
		/// <summary>
		/// 装置制御UIのインスタンス
		/// </summary>
		private IInstrumentsControlUI _contorlUI;
		/// <summary>
		/// スキップするかどうか
		/// </summary>
		private bool _skip;

		/// <summary>
		/// 構築
		/// </summary>
		public InstrumentsConfigPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 構築
		/// </summary>
		/// <param name="configuration"></param>
		/// <param name="controlUI"></param>
		/// <param name="isWizard"></param>
		public InstrumentsConfigPage(IConfiguration configuration, IInstrumentsControlUI controlUI, bool isWizard)
		{
			InitializeComponent();

			_configuration = configuration;
			_contorlUI = controlUI;

			// Outside the wizard the page starts out skipped.
			this._skip = !isWizard;

			this.Initialize();
		}

		#region プライベートメソッド
		/// <summary>
		/// 初期化処理
		/// </summary>
		private void Initialize()
		{
			// With no control UI nothing is initialised. InitializeUCConfigUI and
			// UpdateInternalValue still use it without a null check.
			if (_contorlUI == null) return;

			this._contorlUI.Initialize(this._configuration);
		}
		#endregion

		#region IConfigPageUCメンバ

		/// <summary>
		/// UCをInitializeする
		/// </summary>
		public void InitializeUCConfigUI()
		{
			//シミュレータついていればスキップしない
			this._skip = !this._configuration.IsSimulationMode;

			// The skip flag set above replaces the one from the constructor on every call.
			// Clearing first keeps a single hosted instance.
			_ultraPanel.ClientArea.Controls.Clear();
			Control uc = this._contorlUI as Control;
			uc.Dock = DockStyle.Fill;
			this._ultraPanel.ClientArea.Controls.Add(uc);
		}

		/// <summary>
		/// UCの内部情報を更新する
		/// </summary>
		public void UpdateInternalValue()
		{
			// This writes the control's edits back into the configuration.
			this._contorlUI.UpdateConfiguration();
		}

		#endregion

		#region IConfigPageメンバ

		/// <summary>
		/// キャプション取得
		/// </summary>
		public string Caption
		{
			get { return Properties.Resources.CaptionInstrumentsPage; }
		}

		/// <summary>
		/// スキップするかどうか
		/// </summary>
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
	}
}
