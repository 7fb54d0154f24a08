namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    partial class TemperatureSettingsUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コントロールの宣言

        private Infragistics.Win.Misc.UltraLabel _ultraLabelCooler;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTemperatureUnit;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericCooler;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckCooler;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelTemperatureControl;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckRackM;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckRackR;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckRackL;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTemperatureControl;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureBox;

        private System.Windows.Forms.ErrorProvider _errorProvider;
        #endregion

        /// <summary> 
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合、true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemperatureSettingsUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this._ultraLabelCooler = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericCooler = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraCheckCooler = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelTemperatureControl = new Infragistics.Win.Misc.UltraPanel();
            this._ultraCheckRackM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckRackR = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckRackL = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraLabelTemperatureControl = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCooler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCooler)).BeginInit();
            this._ultraPanelTemperatureControl.ClientArea.SuspendLayout();
            this._ultraPanelTemperatureControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckRackM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckRackR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckRackL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelCooler
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelCooler.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelCooler, "_ultraLabelCooler");
            this._ultraLabelCooler.Name = "_ultraLabelCooler";
            // 
            // _ultraLabelTemperatureUnit
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelTemperatureUnit.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelTemperatureUnit, "_ultraLabelTemperatureUnit");
            this._ultraLabelTemperatureUnit.Name = "_ultraLabelTemperatureUnit";
            // 
            // _ultraNumericCooler
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraNumericCooler.Appearance = appearance3;
            this._ultraNumericCooler.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericCooler, "_ultraNumericCooler");
            this._ultraNumericCooler.MaskInput = "nnn";
            this._ultraNumericCooler.MaxValue = null;
            this._ultraNumericCooler.MinValue = null;
            this._ultraNumericCooler.Name = "_ultraNumericCooler";
            this._ultraNumericCooler.PromptChar = ' ';
            this._ultraNumericCooler.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericCooler.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericCooler.EnabledChanged += new System.EventHandler(this.NumericTemperature_EnabledChanged);
            this._ultraNumericCooler.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraCheckCooler
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckCooler.Appearance = appearance4;
            this._ultraCheckCooler.Checked = true;
            this._ultraCheckCooler.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckCooler, "_ultraCheckCooler");
            this._ultraCheckCooler.Name = "_ultraCheckCooler";
            this._ultraCheckCooler.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.ultraCheck_ValidateCheckState);
            this._ultraCheckCooler.CheckedChanged += new System.EventHandler(this._ultraCheckCooler_CheckedChanged);
            // 
            // _ultraPanelTemperatureControl
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this._ultraPanelTemperatureControl.Appearance = appearance5;
            this._ultraPanelTemperatureControl.BorderStyle = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            // 
            // _ultraPanelTemperatureControl.ClientArea
            // 
            this._ultraPanelTemperatureControl.ClientArea.Controls.Add(this._ultraCheckRackM);
            this._ultraPanelTemperatureControl.ClientArea.Controls.Add(this._ultraCheckRackR);
            this._ultraPanelTemperatureControl.ClientArea.Controls.Add(this._ultraCheckRackL);
            this._ultraPanelTemperatureControl.ClientArea.Controls.Add(this._ultraLabelTemperatureControl);
            this._ultraPanelTemperatureControl.ClientArea.Controls.Add(this._ultraPictureBox);
            this._ultraPanelTemperatureControl.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this._ultraPanelTemperatureControl, "_ultraPanelTemperatureControl");
            this._ultraPanelTemperatureControl.Name = "_ultraPanelTemperatureControl";
            // 
            // _ultraCheckRackM
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckRackM.Appearance = appearance6;
            this._ultraCheckRackM.BackColor = System.Drawing.Color.Transparent;
            this._ultraCheckRackM.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._ultraCheckRackM, "_ultraCheckRackM");
            this._ultraCheckRackM.Name = "_ultraCheckRackM";
            this._ultraCheckRackM.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.ultraCheck_ValidateCheckState);
            this._ultraCheckRackM.CheckedValueChanged += new System.EventHandler(this._ultraCheckRack_CheckedValueChanged);
            // 
            // _ultraCheckRackR
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckRackR.Appearance = appearance7;
            this._ultraCheckRackR.BackColor = System.Drawing.Color.Transparent;
            this._ultraCheckRackR.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._ultraCheckRackR, "_ultraCheckRackR");
            this._ultraCheckRackR.Name = "_ultraCheckRackR";
            this._ultraCheckRackR.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.ultraCheck_ValidateCheckState);
            this._ultraCheckRackR.CheckedValueChanged += new System.EventHandler(this._ultraCheckRack_CheckedValueChanged);
            // 
            // _ultraCheckRackL
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckRackL.Appearance = appearance8;
            this._ultraCheckRackL.BackColor = System.Drawing.Color.Transparent;
            this._ultraCheckRackL.BackColorInternal = System.Drawing.Color.Transparent;
            this._ultraCheckRackL.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            resources.ApplyResources(this._ultraCheckRackL, "_ultraCheckRackL");
            this._ultraCheckRackL.Name = "_ultraCheckRackL";
            this._ultraCheckRackL.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.ultraCheck_ValidateCheckState);
            this._ultraCheckRackL.CheckedValueChanged += new System.EventHandler(this._ultraCheckRack_CheckedValueChanged);
            // 
            // _ultraLabelTemperatureControl
            // 
            appearance9.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraLabelTemperatureControl.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelTemperatureControl, "_ultraLabelTemperatureControl");
            this._ultraLabelTemperatureControl.Name = "_ultraLabelTemperatureControl";
            // 
            // _ultraPictureBox
            // 
            this._ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this._ultraPictureBox.Image = ((object)(resources.GetObject("_ultraPictureBox.Image")));
            resources.ApplyResources(this._ultraPictureBox, "_ultraPictureBox");
            this._ultraPictureBox.Name = "_ultraPictureBox";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // TemperatureSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraPanelTemperatureControl);
            this.Controls.Add(this._ultraLabelCooler);
            this.Controls.Add(this._ultraLabelTemperatureUnit);
            this.Controls.Add(this._ultraNumericCooler);
            this.Controls.Add(this._ultraCheckCooler);
            this.Name = "TemperatureSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCooler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCooler)).EndInit();
            this._ultraPanelTemperatureControl.ClientArea.ResumeLayout(false);
            this._ultraPanelTemperatureControl.ClientArea.PerformLayout();
            this._ultraPanelTemperatureControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckRackM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckRackR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckRackL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
