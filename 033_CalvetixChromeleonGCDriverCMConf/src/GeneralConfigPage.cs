/*
 * Provides a Windows Forms page that edits a configuration's device name and demo (simulation)
 * mode and hosts an embedded auto-configuration control. The configuring constructor fills the
 * controls from the configuration and passes the services on to the embedded control. The
 * parameterless constructor only builds the layout. ValidatePage checks the device name before the
 * embedded control, and UpdateGeneralSettings writes the edited values back only when the
 * configuration also implements IConfigurationUpdatable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.CMConfigurationUI.Properties;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
  public class GeneralConfigPage : UserControl, IConfigPageAutoConfig
  {
    /// <summary>
    /// Required designer variable.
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

    /// <summary>
    /// logger
    /// </summary>
    private DriverLogger _logger;

    /// <summary>
    /// Configuraion
    /// </summary>
    private IConfiguration _configuration;
    /// <summary>
    /// is from wizard
    /// </summary>
    private bool _isWizard;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // The components container exists only after InitializeComponent has run. Disposing it also
      // disposes the ErrorProvider that was created with it.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Designer

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._pnlDeviceName = new System.Windows.Forms.Panel();
            this._txDevcieName = new System.Windows.Forms.TextBox();
            this._lbDeviceName = new System.Windows.Forms.Label();
            this._embeddedAutoConfigUI = new EmbeddedAutoConfigUI();
            this._pnlDemoMode = new System.Windows.Forms.Panel();
            this._chkDemoMode = new System.Windows.Forms.CheckBox();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._flowLayoutPanel.SuspendLayout();
            this._pnlDeviceName.SuspendLayout();
            this._pnlDemoMode.SuspendLayout();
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
            this._flowLayoutPanel.Controls.Add(this._pnlDeviceName);
            this._flowLayoutPanel.Controls.Add(this._embeddedAutoConfigUI);
            this._flowLayoutPanel.Controls.Add(this._pnlDemoMode);
            this._flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._flowLayoutPanel.Location = new System.Drawing.Point(6, 6);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            this._flowLayoutPanel.Size = new System.Drawing.Size(431, 167);
            this._flowLayoutPanel.TabIndex = 0;
            // 
            // _pnlDeviceName
            // 
            this._pnlDeviceName.Controls.Add(this._txDevcieName);
            this._pnlDeviceName.Controls.Add(this._lbDeviceName);
            this._pnlDeviceName.Location = new System.Drawing.Point(3, 3);
            this._pnlDeviceName.Name = "_pnlDeviceName";
            this._pnlDeviceName.Size = new System.Drawing.Size(425, 27);
            this._pnlDeviceName.TabIndex = 0;
            // 
            // _txDevcieName
            // 
            this._txDevcieName.Location = new System.Drawing.Point(82, 3);
            this._txDevcieName.Name = "_txDevcieName";
            this._txDevcieName.Size = new System.Drawing.Size(220, 19);
            this._txDevcieName.TabIndex = 1;
            // 
            // _lbDeviceName
            // 
            this._lbDeviceName.AutoSize = true;
            this._lbDeviceName.Location = new System.Drawing.Point(3, 6);
            this._lbDeviceName.Name = "_lbDeviceName";
            this._lbDeviceName.Size = new System.Drawing.Size(73, 12);
            this._lbDeviceName.TabIndex = 0;
            this._lbDeviceName.Text = "Device name:";
            // 
            // _embeddedAutoConfigUI
            // 
            this._embeddedAutoConfigUI.AutoSize = true;
            this._embeddedAutoConfigUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._embeddedAutoConfigUI.Location = new System.Drawing.Point(3, 36);
            this._embeddedAutoConfigUI.Name = "_embeddedAutoConfigUI";
            this._embeddedAutoConfigUI.Size = new System.Drawing.Size(346, 95);
            this._embeddedAutoConfigUI.TabIndex = 1;
            // 
            // _pnlDemoMode
            // 
            this._pnlDemoMode.Controls.Add(this._chkDemoMode);
            this._pnlDemoMode.Location = new System.Drawing.Point(3, 137);
            this._pnlDemoMode.Name = "_pnlDemoMode";
            this._pnlDemoMode.Size = new System.Drawing.Size(425, 27);
            this._pnlDemoMode.TabIndex = 2;
            // 
            // _chkDemoMode
            // 
            this._chkDemoMode.AutoSize = true;
            this._chkDemoMode.Location = new System.Drawing.Point(5, 5);
            this._chkDemoMode.Name = "_chkDemoMode";
            this._chkDemoMode.Size = new System.Drawing.Size(84, 16);
            this._chkDemoMode.TabIndex = 0;
            this._chkDemoMode.Text = "Demo mode";
            this._chkDemoMode.UseVisualStyleBackColor = true;
            this._chkDemoMode.CheckedChanged += new System.EventHandler(this._chkDemoMode_CheckedChanged);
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
            this._pnlDeviceName.ResumeLayout(false);
            this._pnlDeviceName.PerformLayout();
            this._pnlDemoMode.ResumeLayout(false);
            this._pnlDemoMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

    #region constractor

    /// <summary>
    /// constractor
    /// </summary>
    public GeneralConfigPage()
    {
        // With this constructor alone, _configuration stays null, so UpdateGeneralSettings returns
        // without doing anything.
        InitializeComponent();
    }


    // Constructor overload, assigns the given settings and services
    public GeneralConfigPage(IConfiguration configuration, bool isWizard, ISendReceiveService sendReceiveServiceService, IConverterSignalSettings converter, IRackSettingsFactory rackSettingsFactory) : this()
    {
      _logger = new DriverLogger(this, string.Empty);

      _isWizard = isWizard;
      _configuration = configuration;

      //Initialize the Enbeded control
      _embeddedAutoConfigUI.Initialize(isWizard, sendReceiveServiceService, _configuration, converter, rackSettingsFactory);

      // Assigning Checked raises CheckedChanged only when the value differs from the current
      // unchecked state.
      _chkDemoMode.Checked = _configuration.IsSimulationMode;
      // This explicit call gives the embedded control the mode even when it is false and no
      // CheckedChanged event fired.
      _embeddedAutoConfigUI.SetSimulationMode(_chkDemoMode.Checked);
      _txDevcieName.Text = _configuration.DeviceName;
      // The checkbox can be changed only in the wizard. Elsewhere it just shows the stored mode,
      // which UpdateGeneralSettings keeps.
      _chkDemoMode.Enabled = _isWizard;

    }
    #endregion

    #region Implement of IConfigPage
    /// <summary>
    /// the title for this wizard/dialog page.
    /// </summary>
    public string Caption
    {
      get
      {
        return Properties.Resources.Caption_GeneralPage;
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether to skip this page.
    /// Normally, this property should return false.
    /// However, depending on the previous page you might decide to
    /// return true to automatically skip this page.
    /// </summary>
    public bool Skip
    {
      get;
      set;
    }

    /// <summary>
    /// validation for this wizard/dialog page.
    /// </summary>
    /// <returns></returns>
    public bool ValidatePage()
    {
      // When the device name fails, the embedded control's validation does not run, so only the
      // name error is shown.
      if (!ValidateDeviceName())
      {
        return false;
      }

      return _embeddedAutoConfigUI.ValidateControl();
    }

    /// <summary>
    /// Validates the name of the device.
    /// </summary>
    /// <returns></returns>
    private bool ValidateDeviceName()
    {

      bool isValid = true;
      string message = string.Empty;
      // The initial values of isValid and message are always overwritten here; message carries the
      // reason for a failure.
      isValid = ValidationTools.ValidateDeviceName(_txDevcieName.Text, out message);

      if (!isValid)
      {
        // Shows an error icon next to the name box, with the failure message as its tooltip.
        _errorProvider.SetError(_txDevcieName, message);
      }
      else
      {
        // Clear removes every error this provider has set, not only the one on the name box.
        _errorProvider.Clear();
      }

      return isValid;
    }
    #endregion

    #region Event
    /// <summary>
    /// Handles the CheckedChanged event of the _chkDemoMode control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void _chkDemoMode_CheckedChanged(object sender, EventArgs e)
    {
      // Forwards each user toggle so the embedded control follows the checkbox.
      _embeddedAutoConfigUI.SetSimulationMode(_chkDemoMode.Checked);
    }
    #endregion

    #region Public Function
    /// <summary>
    /// Gets from the read result of an instrument and information for auto-configure XML.
    /// </summary>
    /// <returns></returns>
    public string GetAutoConfigInfoXML()
    {
      // Delegates to the embedded control, which must have been set up through the configuring
      // constructor.
      return _embeddedAutoConfigUI.GetAutoConfigInfoXML();
    }
    /// <summary>
    /// General setting for update configuration.
    /// </summary>
    public void UpdateGeneralSettings()
    {
      IConfigurationUpdatable confUpdatable = _configuration as IConfigurationUpdatable;
      // If the configuration cannot be updated, the edited values are dropped without any error.
      if (confUpdatable == null)
      {
        return;
      }

      // Outside the wizard the checkbox is disabled, so the stored mode is written back unchanged.
      bool isSimulationMode = _isWizard ? _chkDemoMode.Checked : confUpdatable.IsSimulationMode;
      // The name is taken exactly as typed, because this method does not run ValidateDeviceName
      // again.
      string deviceName = _txDevcieName.Text;

      confUpdatable.UpdateGeneral(isSimulationMode, deviceName);
    }

    #endregion
  }
}
