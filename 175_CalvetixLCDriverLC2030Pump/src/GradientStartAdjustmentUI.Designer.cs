namespace Calvetix.LCDriver.LC2030.Pump
{
    partial class GradientStartAdjustmentUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GradientStartAdjustmentUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelWarning = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraPanelAdjustTime = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelDelayTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._calvetixNumericEditorValue = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboEditorMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this._ultraPanelAdjustTime.ClientArea.SuspendLayout();
            this._ultraPanelAdjustTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            // 
            // ultraPanel1.ClientArea
            // 
            resources.ApplyResources(this.ultraPanel1.ClientArea, "ultraPanel1.ClientArea");
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraLabelWarning);
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraPictureBox);
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraPanelAdjustTime);
            this.ultraPanel1.ClientArea.Controls.Add(this._calvetixNumericEditorValue);
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraLabelUnit);
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraComboEditorMode);
            this._errorProvider.SetError(this.ultraPanel1.ClientArea, resources.GetString("ultraPanel1.ClientArea.Error"));
            this._errorProvider.SetIconAlignment(this.ultraPanel1.ClientArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraPanel1.ClientArea.IconAlignment"))));
            this._errorProvider.SetIconPadding(this.ultraPanel1.ClientArea, ((int)(resources.GetObject("ultraPanel1.ClientArea.IconPadding"))));
            this._errorProvider.SetError(this.ultraPanel1, resources.GetString("ultraPanel1.Error"));
            this._errorProvider.SetIconAlignment(this.ultraPanel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraPanel1.IconAlignment"))));
            this._errorProvider.SetIconPadding(this.ultraPanel1, ((int)(resources.GetObject("ultraPanel1.IconPadding"))));
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // _ultraLabelWarning
            // 
            resources.ApplyResources(this._ultraLabelWarning, "_ultraLabelWarning");
            this._errorProvider.SetError(this._ultraLabelWarning, resources.GetString("_ultraLabelWarning.Error"));
            this._errorProvider.SetIconAlignment(this._ultraLabelWarning, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelWarning.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraLabelWarning, ((int)(resources.GetObject("_ultraLabelWarning.IconPadding"))));
            this._ultraLabelWarning.Name = "_ultraLabelWarning";
            // 
            // _ultraPictureBox
            // 
            resources.ApplyResources(this._ultraPictureBox, "_ultraPictureBox");
            this._ultraPictureBox.BorderShadowColor = global::System.Drawing.Color.Empty;
            this._errorProvider.SetError(this._ultraPictureBox, resources.GetString("_ultraPictureBox.Error"));
            this._errorProvider.SetIconAlignment(this._ultraPictureBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraPictureBox.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraPictureBox, ((int)(resources.GetObject("_ultraPictureBox.IconPadding"))));
            this._ultraPictureBox.Name = "_ultraPictureBox";
            // 
            // _ultraPanelAdjustTime
            // 
            resources.ApplyResources(this._ultraPanelAdjustTime, "_ultraPanelAdjustTime");
            // 
            // _ultraPanelAdjustTime.ClientArea
            // 
            resources.ApplyResources(this._ultraPanelAdjustTime.ClientArea, "_ultraPanelAdjustTime.ClientArea");
            this._ultraPanelAdjustTime.ClientArea.Controls.Add(this._ultraLabelDelayTime);
            this._ultraPanelAdjustTime.ClientArea.Controls.Add(this._ultraLabelTimeUnit);
            this._ultraPanelAdjustTime.ClientArea.Controls.Add(this._ultraLabel1);
            this._ultraPanelAdjustTime.ClientArea.Controls.Add(this._ultraLabel2);
            this._errorProvider.SetError(this._ultraPanelAdjustTime.ClientArea, resources.GetString("_ultraPanelAdjustTime.ClientArea.Error"));
            this._errorProvider.SetIconAlignment(this._ultraPanelAdjustTime.ClientArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraPanelAdjustTime.ClientArea.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraPanelAdjustTime.ClientArea, ((int)(resources.GetObject("_ultraPanelAdjustTime.ClientArea.IconPadding"))));
            this._errorProvider.SetError(this._ultraPanelAdjustTime, resources.GetString("_ultraPanelAdjustTime.Error"));
            this._errorProvider.SetIconAlignment(this._ultraPanelAdjustTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraPanelAdjustTime.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraPanelAdjustTime, ((int)(resources.GetObject("_ultraPanelAdjustTime.IconPadding"))));
            this._ultraPanelAdjustTime.Name = "_ultraPanelAdjustTime";
            // 
            // _ultraLabelDelayTime
            // 
            resources.ApplyResources(this._ultraLabelDelayTime, "_ultraLabelDelayTime");
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelDelayTime.Appearance = appearance1;
            this._ultraLabelDelayTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "GradientAdjustTime", true));
            this._errorProvider.SetError(this._ultraLabelDelayTime, resources.GetString("_ultraLabelDelayTime.Error"));
            this._errorProvider.SetIconAlignment(this._ultraLabelDelayTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelDelayTime.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraLabelDelayTime, ((int)(resources.GetObject("_ultraLabelDelayTime.IconPadding"))));
            this._ultraLabelDelayTime.Name = "_ultraLabelDelayTime";
            // 
            // _ultraLabelTimeUnit
            // 
            resources.ApplyResources(this._ultraLabelTimeUnit, "_ultraLabelTimeUnit");
            this._errorProvider.SetError(this._ultraLabelTimeUnit, resources.GetString("_ultraLabelTimeUnit.Error"));
            this._errorProvider.SetIconAlignment(this._ultraLabelTimeUnit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelTimeUnit.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraLabelTimeUnit, ((int)(resources.GetObject("_ultraLabelTimeUnit.IconPadding"))));
            this._ultraLabelTimeUnit.Name = "_ultraLabelTimeUnit";
            // 
            // _ultraLabel1
            // 
            resources.ApplyResources(this._ultraLabel1, "_ultraLabel1");
            this._errorProvider.SetError(this._ultraLabel1, resources.GetString("_ultraLabel1.Error"));
            this._errorProvider.SetIconAlignment(this._ultraLabel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabel1.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraLabel1, ((int)(resources.GetObject("_ultraLabel1.IconPadding"))));
            this._ultraLabel1.Name = "_ultraLabel1";
            // 
            // _ultraLabel2
            // 
            resources.ApplyResources(this._ultraLabel2, "_ultraLabel2");
            this._errorProvider.SetError(this._ultraLabel2, resources.GetString("_ultraLabel2.Error"));
            this._errorProvider.SetIconAlignment(this._ultraLabel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabel2.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraLabel2, ((int)(resources.GetObject("_ultraLabel2.IconPadding"))));
            this._ultraLabel2.Name = "_ultraLabel2";
            // 
            // _calvetixNumericEditorValue
            // 
            resources.ApplyResources(this._calvetixNumericEditorValue, "_calvetixNumericEditorValue");
            resources.ApplyResources(appearance2, "appearance2");
            this._calvetixNumericEditorValue.Appearance = appearance2;
            this._calvetixNumericEditorValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "GradientAdjustVolume", true));
            this._errorProvider.SetError(this._calvetixNumericEditorValue, resources.GetString("_calvetixNumericEditorValue.Error"));
            this._errorProvider.SetIconAlignment(this._calvetixNumericEditorValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_calvetixNumericEditorValue.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._calvetixNumericEditorValue, ((int)(resources.GetObject("_calvetixNumericEditorValue.IconPadding"))));
            this._calvetixNumericEditorValue.IsRoundDigit = false;
            this._calvetixNumericEditorValue.MaskInput = "nnn";
            this._calvetixNumericEditorValue.MaxLength = 15;
            this._calvetixNumericEditorValue.MaxValue = null;
            this._calvetixNumericEditorValue.MinValue = null;
            this._calvetixNumericEditorValue.Name = "_calvetixNumericEditorValue";
            this._calvetixNumericEditorValue.PromptChar = ' ';
            this._calvetixNumericEditorValue.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this._calvetixNumericEditorValue.Visible = false;
            // 
            // _ultraLabelUnit
            // 
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            this._errorProvider.SetError(this._ultraLabelUnit, resources.GetString("_ultraLabelUnit.Error"));
            this._errorProvider.SetIconAlignment(this._ultraLabelUnit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelUnit.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraLabelUnit, ((int)(resources.GetObject("_ultraLabelUnit.IconPadding"))));
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            this._ultraLabelUnit.Visible = false;
            // 
            // _ultraComboEditorMode
            // 
            resources.ApplyResources(this._ultraComboEditorMode, "_ultraComboEditorMode");
            this._ultraComboEditorMode.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "GradientAdjustMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboEditorMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._errorProvider.SetError(this._ultraComboEditorMode, resources.GetString("_ultraComboEditorMode.Error"));
            this._errorProvider.SetIconAlignment(this._ultraComboEditorMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraComboEditorMode.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraComboEditorMode, ((int)(resources.GetObject("_ultraComboEditorMode.IconPadding"))));
            this._ultraComboEditorMode.Name = "_ultraComboEditorMode";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            resources.ApplyResources(this._errorProvider, "_errorProvider");
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.Pump.MethodUIData);
            // 
            // GradientStartAdjustmentUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ultraPanel1);
            this._errorProvider.SetError(this, resources.GetString("$this.Error"));
            this._errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this._errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "GradientStartAdjustmentUI";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this._ultraPanelAdjustTime.ClientArea.ResumeLayout(false);
            this._ultraPanelAdjustTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboEditorMode;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
        private System.Windows.Forms.BindingSource _bindingSource;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _calvetixNumericEditorValue;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDelayTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTimeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel1;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelAdjustTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelWarning;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureBox;

    }
}
