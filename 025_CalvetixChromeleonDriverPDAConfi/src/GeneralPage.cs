/*
 * Builds the general settings page of a PDA detector's configuration dialog: a device-name editor,
 * a simulation checkbox and a panel hosting a configuration control created from a package. The
 * constructor builds the controls, asks RCCreator for the hosted control by package key and module
 * ID, loads it with the stored CBM configuration XML and subscribes to its events. The hosted
 * control's direct-control and request/response events go out as command XML through the
 * send/receive service, which must be supplied through SetSendReceiveService before either event
 * fires. Turning simulation on rewrites the configuration XML with demo values; turning it off
 * reloads the copy saved at that moment. UpdateConfiguration writes the page's values back into
 * the shared DDKConfig.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Calvetix.ChromeleonDriver.CMConfigurationUI;
using Calvetix.ChromeleonDriver.DataHelper;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.ChromeleonDriver.PDA;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using System.Xml.Linq;

namespace Calvetix.ChromeleonDriver.PDA.Configuration
{
	/// <summary>
	/// GeneralPageクラスの概要の説明です。
	/// </summary>
	public class GeneralPage : UserControl, IConfigPage, ISendReceiveServiceConsumer
	{
		// 内部アクセスメンバ
		private DDKConfig _configuration;							// ユーザコンフィグレーション
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private UltraTextEditor editor_DeviceName;
        private UltraCheckEditor check_Simulation;
		private IUCUIConfigBase _configUI;                      // RCユーザインターフェース
        private ISendReceiveService _sendReceiveService;
		private Infragistics.Win.Misc.UltraPanel ultraPanel_RCConfigUI;
		private System.Windows.Forms.ErrorProvider errorProvider1;

		private DriverLogger _logger;
		/// <summary>
		/// Only the Skip property reads or writes this flag.
		/// </summary>
		private bool _skip = false;
		/// <summary>
		/// Configuration XML saved when simulation is switched on, with IsStandAlone already set to
		/// true; it is assigned only in the checked branch and reloaded in the unchecked one.
		/// </summary>
		private string _storeCBMConfig;

		/// <summary>
		/// GeneralPageクラスのコンストラクタです。
		/// </summary>
        public GeneralPage(DDKConfig configuration, bool firstTime)
		{
            // The logger is created first so the catch block below can log a failure from any
            // later step.
            this._logger = new DriverLogger(this, "");

			// このメソッドの内容をコード エディタで変更しないでください。
			InitializeComponent();

			// The simulation mode can only be changed when the page is shown for a first-time
			// configuration.
			check_Simulation.Enabled = firstTime;

			this._configuration = configuration;

            // Failures are logged and not rethrown, so the constructor still returns a page.
            try
            {
                InitializeRCConfigUI();

                // UpdateUI must follow InitializeRCConfigUI: setting Checked can raise
                // CheckedChanged, whose handler reads _configUI.
                this.UpdateUI();
            }
            catch (Exception ex)
            {
               this._logger.LogMessage(EAuditLevel.Error, "General page initialization is failed", ex);
            }
        }

        /// <summary>
        /// RCユーザインターフェースのインスンタスをパッケージから生成し、インスタンスに対する初期化を行います。
        /// </summary>
        private void InitializeRCConfigUI()
        {
            DeviceSettings ds = this._configuration.DeviceSettings;
            // Both early returns below leave the hosted control unloaded and without event
            // handlers; this one also leaves _configUI unassigned.
            if (null == ds)
            {
                this._logger.LogMessage(EAuditLevel.Error, "DeviceSettings is null.");
                return;
            }

            RCCreator rccreator = new RCCreator(this._configuration.PackageKey);
            // The "as" cast gives null when the created object does not implement IUCUIConfigBase.
            this._configUI = rccreator.CreateConfigUI(ds.ModuleID) as IUCUIConfigBase;

            string config = ds.CBMConfiguration;
            if (string.IsNullOrEmpty(config))
            {
                this._logger.LogMessage(EAuditLevel.Error, "CBMConfig is invalid.");
                return;
            }

            this._configUI.SetConfigSettings(ds.CBMConfiguration);
            this._configUI.LogEntry += new LogEntryEventHandler(_configUI_LogEntry);
            IUCUIConfigControlEvents configEvent = this._configUI as IUCUIConfigControlEvents;
            configEvent.DirectControl += new DirectControlEventHandler(configEvent_DirectControl);
            configEvent.RequestResponse += new RequestResponseEventHandler(configEvent_RequestResponse);

            // The control is added to the panel only if it is a WinForms Control; DockStyle.None
            // keeps its own size.
            Control control = this._configUI as Control;
            if (null != control)
            {
                control.Dock = DockStyle.None;
                this.ultraPanel_RCConfigUI.ClientArea.Controls.Add(control);
            }
        }

        private void UpdateUI()
        {
            this.editor_DeviceName.Text = this._configuration.DeviceSettings.DeviceName;
            this.check_Simulation.Checked = this._configuration.IsSimulationMode;
        }

		void _configUI_LogEntry(string strLogMessage, string strENErrorMessage)
		{
			// Messages from the hosted control are logged as warnings in the form "message(English
			// message)".
			this._logger.LogMessage(EAuditLevel.Warning, string.Format("{0}({1})", strLogMessage, strENErrorMessage));
		}

        /// <summary>
        /// Wraps the hosted control's XML in an RCCommand and sends it; the service's return value
        /// is not used.
        /// </summary>
        void configEvent_DirectControl(string xmlData)
        {
            SendReceiveCommand command = new Calvetix.ChromeleonDriver.DataHelper.SendReceiveCommand();
            command.Command = SendReceiveCommandType.RCCommand;
            command.Argument = xmlData;
            
			this._sendReceiveService.SendReceive(command.GetCommandXml());
        }
        /// <summary>
        /// Sends the hosted control's current configuration together with its request as an
        /// RCRequest, then passes the service's reply back to the control synchronously.
        /// </summary>
        void configEvent_RequestResponse(string xmlData)
        {
            ConfigRequestResponse configReqRes = new ConfigRequestResponse();
            string cbmConfig;
            this._configUI.GetConfigSettings(out cbmConfig);
            configReqRes.ConfigXml = cbmConfig;
            configReqRes.XmlRequest = xmlData;
            
			SendReceiveCommand command = new Calvetix.ChromeleonDriver.DataHelper.SendReceiveCommand();
            command.Command = SendReceiveCommandType.RCRequest;
            command.Argument = configReqRes.ToXmlString();

			string xmlResponse = this._sendReceiveService.SendReceive(command.GetCommandXml());
           IUCUIConfigControl configControl = this._configUI as IUCUIConfigControl;
           configControl.ReturnedRequestResponse(xmlResponse);
		}

		#region ISendReceiveServiceConsumer メンバ

		/// <summary>
		/// 設定データ送受信サービスを設定します。
		/// </summary>
		/// <param name="service">送受信サービス</param>
		public void SetSendReceiveService(ISendReceiveService service)
		{
			this._sendReceiveService = service;
		}

		#endregion

		#region IConfigPage メンバ

		/// <summary>
		/// The caption text comes from the project's resources.
		/// </summary>
		public string Caption
		{
			get
			{
				return Calvetix.ChromeleonDriver.PDA.Configuration.Properties.Resources.Caption_GeneralPage;
			}
		}

		public bool Skip
		{
			get 
			{
				return _skip;
			}
			set 
			{
				_skip = value;
			}
		}

		/// <summary>
		/// ページ情報の有効性を確認します。
		/// </summary>
		/// <returns>ページ情報が有効である場合はtrue</returns>
		public bool ValidatePage()
		{
			// ユーザ指定デバイス名の有効性を確認
			if (!ValidateDeviceName())
				return false;
			
			//RCにも問い合わせを行う
			if (!this._configUI.ValidateConfigSettings())
				return false;

			return true;
		}

		#endregion

		#region UIイベント

		/// <summary>
		/// デバイス名編集変更イベント
		/// </summary>
		private void editor_DeviceName_ValueChanged(object sender, System.EventArgs e)
		{
			// Runs on every edit so the error icon appears or clears as the user types; the result
			// is not used here.
			ValidateDeviceName();
		}

		/// <summary>
		/// ユーザ指定デバイス名を検証します。
		/// </summary>
		/// <returns>ユーザ指定デバイス名が有効である場合はtrue</returns>
		private bool ValidateDeviceName()
		{
			bool bValid = true;

			// 共通チェックツールを使用し、チェック
			string strErrorMessage = string.Empty;
			// The shared check fills strErrorMessage when the name is rejected.
			bValid = ValidationTools.ValidateDeviceName( editor_DeviceName.Text, out strErrorMessage);
			if (bValid == false)
			{
				errorProvider1.SetError(this.editor_DeviceName, strErrorMessage);
			}
			else
			{
				// Clear removes every error on this provider; only the device-name editor uses it.
				errorProvider1.Clear();
			}

			return bValid;
		}

		#endregion
		
		/// <summary>
		/// Copies the name, simulation flag and the hosted control's current XML into the
		/// configuration, then sets ModelName from the ModuleID of options parsed from that XML.
		/// </summary>
		public void UpdateConfiguration()
		{
			// UIから値を取得
            this._configuration.DeviceSettings.DeviceName = this.editor_DeviceName.Text;
            this._configuration.IsSimulationMode = this.check_Simulation.Checked;

            string cbmConfig = "";
            this._configUI.GetConfigSettings(out cbmConfig);
            this._configuration.DeviceSettings.CBMConfiguration = cbmConfig;

            IUCConfigOptions options = DeviceSettingsHelper.GetConfigOptions(
                this._configuration.PackageKey,
                this._configuration.DeviceSettings.ModuleID,
                cbmConfig);
            this._configuration.DeviceSettings.ModelName = options.ModuleID;
        }

        private void check_Simulation_CheckedChanged(object sender, EventArgs e)
        {
            // Get current config
            string cbmConfig = "";
            this._configUI.GetConfigSettings(out cbmConfig);
            XElement config = XElement.Parse(cbmConfig);
            // Both branches end up applying XML with IsStandAlone set to true, because the saved
            // copy is taken after this line.
            config.SetElementValue("IsStandAlone", "true");
			IUCUIConfigModifyState uiState = this._configUI as IUCUIConfigModifyState;
			
			// Checked saves the current XML and applies demo values; unchecked reloads the saved
			// XML.
			if (this.check_Simulation.Checked)
            {
                // Store config
                this._storeCBMConfig = config.ToString();

                // Set simulation config
                cbmConfig = SetSimulationConfig(config);
            }
            else
            {
                //元に戻す
                cbmConfig = this._storeCBMConfig;
            }

            // Set current config
			uiState.SetReadOnlyMode(this.check_Simulation.Checked);
            // Read-only mode is set first, so the hosted control cannot be edited while simulation
            // is on.
            this._configUI.SetConfigSettings(cbmConfig);
        }

        /// <summary>
        /// SetElementValue adds a missing child element or replaces its value; the model, serial
        /// number and ROM version are always overwritten with demo values.
        /// </summary>
        private static string SetSimulationConfig(XElement cbmElement)
        {
            cbmElement.SetElementValue("DemoMode", "true");
            cbmElement.SetElementValue("HasDeviceConfig", "true");
            cbmElement.SetElementValue("ModelName", "SPD-BELRARO");
            cbmElement.SetElementValue("SerialNumber", "L12345678901");
            cbmElement.SetElementValue("ROMVersion", "3.03");
            // The detector name is filled only when empty, so a name the user typed survives; this
            // expects a DetectorName element to exist.
            if (string.IsNullOrEmpty(cbmElement.Element("DetectorName").Value))
            {
                cbmElement.SetElementValue("DetectorName", "PDA_Simulation");
            }
            if (string.IsNullOrEmpty(cbmElement.Element("ConnectionInfo").Element("Address").Value))
            {
                cbmElement.Element("ConnectionInfo").SetElementValue("Address", "127.0.0.1");
            }
            return cbmElement.ToString();
        }

		#region Component Designer generated code

        /// <summary>
        /// Container that owns the ErrorProvider created in InitializeComponent and disposes it
        /// with the page.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components are disposed only on an explicit Dispose call, not when the finalizer
            // runs.
            if( disposing )
            {
                if(components != null) components.Dispose();
            }
            base.Dispose( disposing );
        }
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.editor_DeviceName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.check_Simulation = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPanel_RCConfigUI = new Infragistics.Win.Misc.UltraPanel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.editor_DeviceName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_Simulation)).BeginInit();
            this.ultraPanel_RCConfigUI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(7, 15);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 16);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Device name:";
            // 
            // editor_DeviceName
            // 
            this.editor_DeviceName.Location = new System.Drawing.Point(169, 15);
            this.editor_DeviceName.Name = "editor_DeviceName";
            this.editor_DeviceName.Size = new System.Drawing.Size(150, 21);
            this.editor_DeviceName.TabIndex = 1;
            this.editor_DeviceName.Text = "012345678901234567890123";
            this.editor_DeviceName.ValueChanged += new System.EventHandler(this.editor_DeviceName_ValueChanged);
            // 
            // check_Simulation
            // 
            this.check_Simulation.Location = new System.Drawing.Point(7, 37);
            this.check_Simulation.Name = "check_Simulation";
            this.check_Simulation.Size = new System.Drawing.Size(120, 20);
            this.check_Simulation.TabIndex = 2;
            this.check_Simulation.Text = "Simulation mode";
            this.check_Simulation.CheckedChanged += new System.EventHandler(this.check_Simulation_CheckedChanged);
            // 
            // ultraPanel_RCConfigUI
            // 
            this.ultraPanel_RCConfigUI.Location = new System.Drawing.Point(0, 63);
            this.ultraPanel_RCConfigUI.Name = "ultraPanel_RCConfigUI";
            this.ultraPanel_RCConfigUI.Size = new System.Drawing.Size(344, 230);
            this.ultraPanel_RCConfigUI.TabIndex = 4;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // GeneralPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel_RCConfigUI);
            this.Controls.Add(this.check_Simulation);
            this.Controls.Add(this.editor_DeviceName);
            this.Controls.Add(this.ultraLabel1);
            this.MinimumSize = new System.Drawing.Size(344, 293);
            this.Name = "GeneralPage";
            this.Size = new System.Drawing.Size(344, 293);
            ((System.ComponentModel.ISupportInitialize)(this.editor_DeviceName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_Simulation)).EndInit();
            this.ultraPanel_RCConfigUI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
