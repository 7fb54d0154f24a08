namespace Calvetix.BELRARO.CBM20A.PDA
{
    partial class CalvetixPDAConfigUI
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelDeviceName;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelCommunication;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalvetixPDAConfigUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelIPAddress;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelModelName;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSerialNumber;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRomVersion;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._ultraTextDeviceName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextIPAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraButtonConnection = new Infragistics.Win.Misc.UltraButton();
            this._ultraTextModelName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextRomVersion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraButtonSystemCheckSettings = new Infragistics.Win.Misc.UltraButton();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraPanelCommunication = new Infragistics.Win.Misc.UltraPanel();
            _ultraLabelDeviceName = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelCommunication = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelIPAddress = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSerialNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRomVersion = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelCommon.ClientArea.SuspendLayout();
            this._ultraPanelCommon.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextDeviceName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextIPAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModelName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._ultraPanelCommunication.ClientArea.SuspendLayout();
            this._ultraPanelCommunication.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelCommon.ClientArea
            // 
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraPanelCommunication);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraButtonSystemCheckSettings);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelRomVersion);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextRomVersion);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelSerialNumber);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextSerialNumber);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelModelName);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextModelName);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelDeviceName);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextDeviceName);
            // 
            // _ultraPanelCommon
            // 
            resources.ApplyResources(this._ultraPanelCommon, "_ultraPanelCommon");
            // 
            // _ultraPanelGeneral
            // 
            resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
            // 
            // _ultraLabelDeviceName
            // 
            resources.ApplyResources(appearance9, "appearance9");
            _ultraLabelDeviceName.Appearance = appearance9;
            resources.ApplyResources(_ultraLabelDeviceName, "_ultraLabelDeviceName");
            _ultraLabelDeviceName.Name = "_ultraLabelDeviceName";
            // 
            // _ultraLabelCommunication
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelCommunication.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelCommunication, "_ultraLabelCommunication");
            _ultraLabelCommunication.Name = "_ultraLabelCommunication";
            // 
            // _ultraLabelIPAddress
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelIPAddress.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelIPAddress, "_ultraLabelIPAddress");
            _ultraLabelIPAddress.Name = "_ultraLabelIPAddress";
            // 
            // _ultraLabelModelName
            // 
            resources.ApplyResources(appearance8, "appearance8");
            _ultraLabelModelName.Appearance = appearance8;
            resources.ApplyResources(_ultraLabelModelName, "_ultraLabelModelName");
            _ultraLabelModelName.Name = "_ultraLabelModelName";
            // 
            // _ultraLabelSerialNumber
            // 
            resources.ApplyResources(appearance7, "appearance7");
            _ultraLabelSerialNumber.Appearance = appearance7;
            resources.ApplyResources(_ultraLabelSerialNumber, "_ultraLabelSerialNumber");
            _ultraLabelSerialNumber.Name = "_ultraLabelSerialNumber";
            // 
            // _ultraLabelRomVersion
            // 
            resources.ApplyResources(appearance6, "appearance6");
            _ultraLabelRomVersion.Appearance = appearance6;
            resources.ApplyResources(_ultraLabelRomVersion, "_ultraLabelRomVersion");
            _ultraLabelRomVersion.Name = "_ultraLabelRomVersion";
            // 
            // _ultraTextDeviceName
            // 
            resources.ApplyResources(this._ultraTextDeviceName, "_ultraTextDeviceName");
            this._ultraTextDeviceName.MaxLength = 15;
            this._ultraTextDeviceName.Name = "_ultraTextDeviceName";
            this._ultraTextDeviceName.Leave += new System.EventHandler(this._ultraTextDeviceName_Leave);
            // 
            // _ultraTextIPAddress
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTextIPAddress.Appearance = appearance1;
            resources.ApplyResources(this._ultraTextIPAddress, "_ultraTextIPAddress");
            this._ultraTextIPAddress.MaxLength = 15;
            this._ultraTextIPAddress.Name = "_ultraTextIPAddress";
            this._ultraTextIPAddress.ReadOnly = true;
            // 
            // _ultraButtonConnection
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraButtonConnection.Appearance = appearance3;
            resources.ApplyResources(this._ultraButtonConnection, "_ultraButtonConnection");
            this._ultraButtonConnection.Name = "_ultraButtonConnection";
            this._ultraButtonConnection.Click += new System.EventHandler(this._ultraButtonConnection_Click);
            // 
            // _ultraTextModelName
            // 
            resources.ApplyResources(this._ultraTextModelName, "_ultraTextModelName");
            this._ultraTextModelName.MaxLength = 15;
            this._ultraTextModelName.Name = "_ultraTextModelName";
            this._ultraTextModelName.ReadOnly = true;
            // 
            // _ultraTextSerialNumber
            // 
            resources.ApplyResources(this._ultraTextSerialNumber, "_ultraTextSerialNumber");
            this._ultraTextSerialNumber.MaxLength = 15;
            this._ultraTextSerialNumber.Name = "_ultraTextSerialNumber";
            this._ultraTextSerialNumber.ReadOnly = true;
            // 
            // _ultraTextRomVersion
            // 
            resources.ApplyResources(this._ultraTextRomVersion, "_ultraTextRomVersion");
            this._ultraTextRomVersion.MaxLength = 15;
            this._ultraTextRomVersion.Name = "_ultraTextRomVersion";
            this._ultraTextRomVersion.ReadOnly = true;
            // 
            // _ultraButtonSystemCheckSettings
            // 
            resources.ApplyResources(this._ultraButtonSystemCheckSettings, "_ultraButtonSystemCheckSettings");
            this._ultraButtonSystemCheckSettings.Name = "_ultraButtonSystemCheckSettings";
            this._ultraButtonSystemCheckSettings.Click += new System.EventHandler(this._ultraButtonSystemCheck_Click);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraPanelCommunication
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this._ultraPanelCommunication.Appearance = appearance5;
            this._ultraPanelCommunication.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelCommunication.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            // 
            // _ultraPanelCommunication.ClientArea
            // 
            this._ultraPanelCommunication.ClientArea.Controls.Add(_ultraLabelCommunication);
            this._ultraPanelCommunication.ClientArea.Controls.Add(this._ultraTextIPAddress);
            this._ultraPanelCommunication.ClientArea.Controls.Add(_ultraLabelIPAddress);
            this._ultraPanelCommunication.ClientArea.Controls.Add(this._ultraButtonConnection);
            this._ultraPanelCommunication.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this._ultraPanelCommunication, "_ultraPanelCommunication");
            this._ultraPanelCommunication.Name = "_ultraPanelCommunication";
            // 
            // CalvetixPDAConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(344, 231);
            this.Name = "CalvetixPDAConfigUI";
            this._ultraPanelCommon.ClientArea.ResumeLayout(false);
            this._ultraPanelCommon.ClientArea.PerformLayout();
            this._ultraPanelCommon.ResumeLayout(false);
            this._ultraPanelGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextDeviceName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextIPAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModelName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._ultraPanelCommunication.ClientArea.ResumeLayout(false);
            this._ultraPanelCommunication.ClientArea.PerformLayout();
            this._ultraPanelCommunication.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextDeviceName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextIPAddress;
        private Infragistics.Win.Misc.UltraButton _ultraButtonConnection;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextModelName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextSerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRomVersion;
        private Infragistics.Win.Misc.UltraButton _ultraButtonSystemCheckSettings;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelCommunication;
    }
}
