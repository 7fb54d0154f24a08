namespace Calvetix.LCDriver.CBM20A.UVD
{
    partial class AdvancedUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraLabelRatioThresholdUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelAuxiliaryRange = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckAutoZero = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelAdvanced = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelOption = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboAuxiliaryRange = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutoZero)).BeginInit();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            this._ultraPanelOption.ClientArea.SuspendLayout();
            this._ultraPanelOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboAuxiliaryRange)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelRatioThresholdUnit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this.ultraLabelRatioThresholdUnit.Appearance = appearance1;
            resources.ApplyResources(this.ultraLabelRatioThresholdUnit, "ultraLabelRatioThresholdUnit");
            this.ultraLabelRatioThresholdUnit.Name = "ultraLabelRatioThresholdUnit";
            // 
            // _ultraLabelAuxiliaryRange
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelAuxiliaryRange.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelAuxiliaryRange, "_ultraLabelAuxiliaryRange");
            this._ultraLabelAuxiliaryRange.Name = "_ultraLabelAuxiliaryRange";
            // 
            // _ultraCheckAutoZero
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckAutoZero.Appearance = appearance3;
            this._ultraCheckAutoZero.Checked = true;
            this._ultraCheckAutoZero.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckAutoZero, "_ultraCheckAutoZero");
            this._ultraCheckAutoZero.Name = "_ultraCheckAutoZero";
            this._ultraCheckAutoZero.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
            this._ultraCheckAutoZero.CheckedChanged += new System.EventHandler(this.Check_CheckedChanged);
            // 
            // _ultraPanelAdvanced
            // 
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            this._ultraPanelAdvanced.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraPanelOption);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraCheckAutoZero);
            this._ultraPanelAdvanced.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelAdvanced.Name = "_ultraPanelAdvanced";
            // 
            // _ultraPanelOption.ClientArea
            // 
            this._ultraPanelOption.ClientArea.Controls.Add(this.ultraLabelRatioThresholdUnit);
            this._ultraPanelOption.ClientArea.Controls.Add(this._ultraComboAuxiliaryRange);
            this._ultraPanelOption.ClientArea.Controls.Add(this._ultraLabelAuxiliaryRange);
            // 
            // _ultraPanelOption
            // 
            resources.ApplyResources(this._ultraPanelOption, "_ultraPanelOption");
            this._ultraPanelOption.Name = "_ultraPanelOption";
            // 
            // _ultraComboAuxiliaryRange
            // 
            this._ultraComboAuxiliaryRange.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboAuxiliaryRange, "_ultraComboAuxiliaryRange");
            this._ultraComboAuxiliaryRange.Name = "_ultraComboAuxiliaryRange";
            this._ultraComboAuxiliaryRange.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // AdvancedUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraPanelAdvanced);
            this.Name = "AdvancedUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutoZero)).EndInit();
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            this._ultraPanelAdvanced.PerformLayout();
            this._ultraPanelOption.ClientArea.ResumeLayout(false);
            this._ultraPanelOption.ClientArea.PerformLayout();
            this._ultraPanelOption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboAuxiliaryRange)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckAutoZero;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelAdvanced;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelOption;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboAuxiliaryRange;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelAuxiliaryRange;
        private Infragistics.Win.Misc.UltraLabel ultraLabelRatioThresholdUnit;
    }
}
