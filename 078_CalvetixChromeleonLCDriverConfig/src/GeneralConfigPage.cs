/*
 * Shows a settings page where the user edits a device name and a simulation-mode flag, around an
 * embedded auto-configuration control. The constructor loads both values from the configuration
 * and hands the service, configuration and ignore list to the embedded control. ValidatePage
 * checks the device name first and then defers to the embedded control. UpdateGeneralSettings
 * writes the values back only when the configuration object accepts updates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
	/// <summary>
	/// A page to manage Instrument communication settings.
	/// Users can select which instrument to connect.
	/// </summary>
	public class GeneralConfigPage : UserControl, IConfigPageAutoConfig
	{
		private DriverLogger _logger;
		private IConfiguration _configuration;

		/// <summary>
		/// In wizard mode the simulation checkbox is editable and its value is saved; otherwise it
		/// is disabled and the stored flag is kept.
		/// </summary>
		private bool _isWizard;

		/// <summary>
		/// Initialize this object.
		/// </summary>
		public GeneralConfigPage()
		{
			this.InitializeComponent();
		}
		public GeneralConfigPage(
			IConfiguration configuration, bool isWizard, ISendReceiveService sendReceiveServiceService, List<String> ignoreModelNameList)
			:this()
		{
			this._logger =
				new DriverLogger(this, String.Empty);
			_isWizard = isWizard;
			this._configuration = configuration;
			_embeddedAutoConfigUI.Initialize(isWizard, sendReceiveServiceService, this._configuration, ignoreModelNameList);
			// Setting Checked raises CheckedChanged only if the value changes, so the next line
			// passes the mode to the embedded control in every case.
			_chkDemoMode.Checked = this._configuration.IsSimulationMode;
			_embeddedAutoConfigUI.SetSimulationMode(_chkDemoMode.Checked);
			// Setting Text raises TextChanged when it differs from the empty default, so a stored
			// name is validated at once.
			this._txDevcieName.Text = this._configuration.DeviceName;
			_chkDemoMode.Enabled = this._isWizard;
		}

		#region IConfigPage implementation
		/// <summary>
		/// Gets caption of this page. This caption is shown in Page list.
		/// </summary>
		public String Caption
		{
			get { return Properties.Resources.Caption_GeneralPage; }
		}

		/// <summary>
		/// Gets or sets if this page needs to be skipped.
		/// </summary>
		public Boolean Skip { get; set; }

		/// <summary>
		/// Validates all values on this control.
		/// </summary>
		/// <returns></returns>
		public Boolean ValidatePage()
		{
			// If the name fails, the embedded control is not validated and the page is rejected.
			if (!this.ValidateDeviceName())
			{
				return false;
			}

			return _embeddedAutoConfigUI.ValidateControl();
		}

		private Boolean ValidateDeviceName()
		{
			String error = String.Empty;
			Boolean result =
				ValidationTools.ValidateDeviceName(this._txDevcieName.Text, out error);

			if (!result)
			{
				this._errorProvider.SetError(this._txDevcieName, error);
				return result;
			}

			// Clear removes every error on the provider; only the name text box uses it here.
			this._errorProvider.Clear();
			return result;
		}

		#endregion

		private void _chkDemoMode_CheckedChanged(object sender, EventArgs e)
		{
			_embeddedAutoConfigUI.SetSimulationMode(_chkDemoMode.Checked);
		}

		public string GetAutoConfigInfoXML()
		{
			return _embeddedAutoConfigUI.GetAutoConfigInfoXML();
		}

		public void UpdateGeneralSettings()
		{
			// If the configuration cannot be updated, nothing is saved and no error is reported.
			IConfigurationUpdatable conf = _configuration as IConfigurationUpdatable;
			if (null == conf)
			{
				return;
			}

			Boolean simulationMode = _isWizard ?
				_chkDemoMode.Checked : conf.IsSimulationMode;

			String deviceName = this._txDevcieName.Text;

			conf.UpdateGeneral(simulationMode, deviceName);
		}

		private void _txDevcieName_TextChanged(object sender, EventArgs e)
		{
			// Validating on each edit keeps the error icon in step with the text.
			this.ValidateDeviceName();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The flow panel stacks the name row, the embedded control and the checkbox top to bottom,
		/// and the text box accepts at most 24 characters.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			_pnlDeviceName = new System.Windows.Forms.Panel();
			_txDevcieName = new System.Windows.Forms.TextBox();
			_lbDeviceName = new System.Windows.Forms.Label();
			_embeddedAutoConfigUI = new Calvetix.ChromeleonLCDriver.ConfigurationUI.EmbeddedAutoConfigUI();
			_pnlDemoMode = new System.Windows.Forms.Panel();
			_chkDemoMode = new System.Windows.Forms.CheckBox();
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this._flowLayoutPanel.SuspendLayout();
			_pnlDeviceName.SuspendLayout();
			_pnlDemoMode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// _flowLayoutPanel
			// 
			this._flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._flowLayoutPanel.AutoSize = true;
			this._flowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._flowLayoutPanel.Controls.Add(_pnlDeviceName);
			this._flowLayoutPanel.Controls.Add(_embeddedAutoConfigUI);
			this._flowLayoutPanel.Controls.Add(_pnlDemoMode);
			this._flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this._flowLayoutPanel.WrapContents = false;
			this._flowLayoutPanel.Location = new System.Drawing.Point(6, 6);
			this._flowLayoutPanel.Name = "_flowLayoutPanel";
			this._flowLayoutPanel.Size = new System.Drawing.Size(431, 167);
			this._flowLayoutPanel.TabIndex = 0;
			// 
			// _pnlDeviceName
			// 
			_pnlDeviceName.Controls.Add(_txDevcieName);
			_pnlDeviceName.Controls.Add(_lbDeviceName);
			_pnlDeviceName.Location = new System.Drawing.Point(3, 3);
			_pnlDeviceName.Name = "_pnlDeviceName";
			_pnlDeviceName.Size = new System.Drawing.Size(425, 27);
			_pnlDeviceName.TabIndex = 0;
			// 
			// _txDevcieName
			// 
			_txDevcieName.Location = new System.Drawing.Point(82, 3);
			_txDevcieName.MaxLength = 24;
			_txDevcieName.Name = "_txDevcieName";
			_txDevcieName.Size = new System.Drawing.Size(220, 19);
			_txDevcieName.TabIndex = 1;
			_txDevcieName.TextChanged += new System.EventHandler(this._txDevcieName_TextChanged);
			// 
			// _lbDeviceName
			// 
			_lbDeviceName.AutoSize = true;
			_lbDeviceName.Location = new System.Drawing.Point(3, 6);
			_lbDeviceName.Name = "_lbDeviceName";
			_lbDeviceName.Size = new System.Drawing.Size(73, 12);
			_lbDeviceName.TabIndex = 0;
			_lbDeviceName.Text = "Device name:";
			// 
			// _embeddedAutoConfigUI
			// 
			_embeddedAutoConfigUI.AutoSize = true;
			_embeddedAutoConfigUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			_embeddedAutoConfigUI.Location = new System.Drawing.Point(3, 36);
			_embeddedAutoConfigUI.Name = "_embeddedAutoConfigUI";
			_embeddedAutoConfigUI.Size = new System.Drawing.Size(386, 95);
			_embeddedAutoConfigUI.TabIndex = 1;
			// 
			// _pnlDemoMode
			// 
			_pnlDemoMode.Controls.Add(_chkDemoMode);
			_pnlDemoMode.Location = new System.Drawing.Point(3, 137);
			_pnlDemoMode.Name = "_pnlDemoMode";
			_pnlDemoMode.Size = new System.Drawing.Size(425, 27);
			_pnlDemoMode.TabIndex = 2;
			// 
			// _chkDemoMode
			// 
			_chkDemoMode.AutoSize = true;
			_chkDemoMode.Location = new System.Drawing.Point(5, 5);
			_chkDemoMode.Name = "_chkDemoMode";
			_chkDemoMode.Size = new System.Drawing.Size(108, 16);
			_chkDemoMode.TabIndex = 0;
			_chkDemoMode.Text = "Simulation mode";
			_chkDemoMode.UseVisualStyleBackColor = true;
			_chkDemoMode.CheckedChanged += new System.EventHandler(this._chkDemoMode_CheckedChanged);
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			// 
			// GeneralConfigPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._flowLayoutPanel);
			this.Name = "GeneralConfigPage";
			this.Size = new System.Drawing.Size(441, 179);
			this._flowLayoutPanel.ResumeLayout(false);
			this._flowLayoutPanel.PerformLayout();
			_pnlDeviceName.ResumeLayout(false);
			_pnlDeviceName.PerformLayout();
			_pnlDemoMode.ResumeLayout(false);
			_pnlDemoMode.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// This container owns the ErrorProvider, so Dispose releases it along with the page.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;
		private System.Windows.Forms.Panel _pnlDeviceName;
		private System.Windows.Forms.Label _lbDeviceName;
		private System.Windows.Forms.TextBox _txDevcieName;
		private EmbeddedAutoConfigUI _embeddedAutoConfigUI;
		private System.Windows.Forms.Panel _pnlDemoMode;
		private System.Windows.Forms.CheckBox _chkDemoMode;
		private System.Windows.Forms.ErrorProvider _errorProvider;
	}
}
