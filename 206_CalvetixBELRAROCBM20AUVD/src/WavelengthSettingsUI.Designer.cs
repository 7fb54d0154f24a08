namespace Calvetix.BELRARO.CBM20A.UVD
{
    partial class WavelengthSettingsUI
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelWavelengthCh2Unit;
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WavelengthSettingsUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelWaveLengthCh1Unit;
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelWavelengthCh1;
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelWaveLength;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelLamp;
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._ultraCheckWavelengthCh2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraNumericWavelengthCh2 = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericWavelengthCh1 = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraPanelWaveLength = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboLamp = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            _ultraLabelWavelengthCh2Unit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWaveLengthCh1Unit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWavelengthCh1 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWaveLength = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelLamp = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckWavelengthCh2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthCh2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthCh1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._ultraPanelWaveLength.ClientArea.SuspendLayout();
            this._ultraPanelWaveLength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboLamp)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelWavelengthCh2Unit
            // 
            appearance75.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance75, "appearance75");
            resources.ApplyResources(appearance75.FontData, "appearance75.FontData");
            appearance75.ForceApplyResources = "FontData|";
            _ultraLabelWavelengthCh2Unit.Appearance = appearance75;
            resources.ApplyResources(_ultraLabelWavelengthCh2Unit, "_ultraLabelWavelengthCh2Unit");
            _ultraLabelWavelengthCh2Unit.Name = "_ultraLabelWavelengthCh2Unit";
            // 
            // _ultraLabelWaveLengthCh1Unit
            // 
            appearance46.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance46, "appearance46");
            resources.ApplyResources(appearance46.FontData, "appearance46.FontData");
            appearance46.ForceApplyResources = "FontData|";
            _ultraLabelWaveLengthCh1Unit.Appearance = appearance46;
            resources.ApplyResources(_ultraLabelWaveLengthCh1Unit, "_ultraLabelWaveLengthCh1Unit");
            _ultraLabelWaveLengthCh1Unit.Name = "_ultraLabelWaveLengthCh1Unit";
            // 
            // _ultraLabelWavelengthCh1
            // 
            appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance21, "appearance21");
            resources.ApplyResources(appearance21.FontData, "appearance21.FontData");
            appearance21.ForceApplyResources = "FontData|";
            _ultraLabelWavelengthCh1.Appearance = appearance21;
            resources.ApplyResources(_ultraLabelWavelengthCh1, "_ultraLabelWavelengthCh1");
            _ultraLabelWavelengthCh1.Name = "_ultraLabelWavelengthCh1";
            // 
            // _ultraLabelWaveLength
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            appearance8.ForceApplyResources = "FontData|";
            _ultraLabelWaveLength.Appearance = appearance8;
            resources.ApplyResources(_ultraLabelWaveLength, "_ultraLabelWaveLength");
            _ultraLabelWaveLength.Name = "_ultraLabelWaveLength";
            // 
            // _ultraLabelLamp
            // 
            appearance59.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance59, "appearance59");
            resources.ApplyResources(appearance59.FontData, "appearance59.FontData");
            appearance59.ForceApplyResources = "FontData|";
            _ultraLabelLamp.Appearance = appearance59;
            resources.ApplyResources(_ultraLabelLamp, "_ultraLabelLamp");
            _ultraLabelLamp.Name = "_ultraLabelLamp";
            // 
            // _ultraCheckWavelengthCh2
            // 
            appearance74.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance74.FontData, "appearance74.FontData");
            resources.ApplyResources(appearance74, "appearance74");
            appearance74.ForceApplyResources = "FontData|";
            this._ultraCheckWavelengthCh2.Appearance = appearance74;
            this._ultraCheckWavelengthCh2.Checked = true;
            this._ultraCheckWavelengthCh2.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckWavelengthCh2, "_ultraCheckWavelengthCh2");
            this._ultraCheckWavelengthCh2.Name = "_ultraCheckWavelengthCh2";
            this._ultraCheckWavelengthCh2.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
            this._ultraCheckWavelengthCh2.CheckedChanged += new System.EventHandler(this.CheckWavelengthCh2_CheckedChanged);
            // 
            // _ultraNumericWavelengthCh2
            // 
            resources.ApplyResources(appearance3, "appearance3");
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            appearance3.ForceApplyResources = "FontData|";
            this._ultraNumericWavelengthCh2.Appearance = appearance3;
            this._ultraNumericWavelengthCh2.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericWavelengthCh2, "_ultraNumericWavelengthCh2");
            this._ultraNumericWavelengthCh2.MaskInput = "nnn";
            this._ultraNumericWavelengthCh2.MaxValue = null;
            this._ultraNumericWavelengthCh2.MinValue = null;
            this._ultraNumericWavelengthCh2.Name = "_ultraNumericWavelengthCh2";
            this._ultraNumericWavelengthCh2.PromptChar = ' ';
            this._ultraNumericWavelengthCh2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericWavelengthCh2.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericWavelengthCh2.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericWavelengthCh1
            // 
            resources.ApplyResources(appearance2, "appearance2");
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            appearance2.ForceApplyResources = "FontData|";
            this._ultraNumericWavelengthCh1.Appearance = appearance2;
            this._ultraNumericWavelengthCh1.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericWavelengthCh1, "_ultraNumericWavelengthCh1");
            this._ultraNumericWavelengthCh1.MaskInput = "nnn";
            this._ultraNumericWavelengthCh1.MaxValue = null;
            this._ultraNumericWavelengthCh1.MinValue = null;
            this._ultraNumericWavelengthCh1.Name = "_ultraNumericWavelengthCh1";
            this._ultraNumericWavelengthCh1.PromptChar = ' ';
            this._ultraNumericWavelengthCh1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericWavelengthCh1.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericWavelengthCh1.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraPanelWaveLength
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this._ultraPanelWaveLength.Appearance = appearance1;
            this._ultraPanelWaveLength.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelWaveLength.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
            // 
            // _ultraPanelWaveLength.ClientArea
            // 
            this._ultraPanelWaveLength.ClientArea.Controls.Add(_ultraLabelWaveLength);
            this._ultraPanelWaveLength.ClientArea.Controls.Add(this._ultraCheckWavelengthCh2);
            this._ultraPanelWaveLength.ClientArea.Controls.Add(_ultraLabelWavelengthCh1);
            this._ultraPanelWaveLength.ClientArea.Controls.Add(_ultraLabelWavelengthCh2Unit);
            this._ultraPanelWaveLength.ClientArea.Controls.Add(this._ultraNumericWavelengthCh1);
            this._ultraPanelWaveLength.ClientArea.Controls.Add(this._ultraNumericWavelengthCh2);
            this._ultraPanelWaveLength.ClientArea.Controls.Add(_ultraLabelWaveLengthCh1Unit);
            this._ultraPanelWaveLength.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelWaveLength, "_ultraPanelWaveLength");
            this._ultraPanelWaveLength.Name = "_ultraPanelWaveLength";
            // 
            // _ultraComboLamp
            // 
            this._ultraComboLamp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboLamp, "_ultraComboLamp");
            this._ultraComboLamp.Name = "_ultraComboLamp";
            this._ultraComboLamp.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // WavelengthSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraComboLamp);
            this.Controls.Add(_ultraLabelLamp);
            this.Controls.Add(this._ultraPanelWaveLength);
            this.Name = "WavelengthSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckWavelengthCh2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthCh2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthCh1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._ultraPanelWaveLength.ClientArea.ResumeLayout(false);
            this._ultraPanelWaveLength.ClientArea.PerformLayout();
            this._ultraPanelWaveLength.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboLamp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckWavelengthCh2;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericWavelengthCh2;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericWavelengthCh1;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelWaveLength;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboLamp;
    }
}
