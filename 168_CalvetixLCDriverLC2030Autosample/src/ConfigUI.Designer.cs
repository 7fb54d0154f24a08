namespace Calvetix.LCDriver.LC2030.Autosampler
{
    partial class ConfigUI
    {
        private enum EnumRackOder
        {
            ColumnMajor,
            RowMajor
        }

        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRackOrder;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRackorder;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetInjectionTrigger;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckSmallVialMode;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckSilentMode;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckFastInjectionMode;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _calvetixNumericEditorDelayCorrectionVolume;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _calvetixNumericEditorInjectionVolume;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _calvetixNumericEditorNeedleStroke;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.BindingSource _bindingSource;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelNeedleStroke;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelNeedleStrokeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInjectionTrigger;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInjectionVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMaxInjectionUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDelayCorrectionUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDelayCorrectionVolume;

        private ConfigUIData _data = new ConfigUIData();

        /// <summary>
        /// クリーンアップ: 使用中のリソースをすべてクリアします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this._ultraOptionSetInjectionTrigger = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraComboRackOrder = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelRackorder = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckSmallVialMode = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckSilentMode = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckFastInjectionMode = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._calvetixNumericEditorDelayCorrectionVolume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._calvetixNumericEditorInjectionVolume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._calvetixNumericEditorNeedleStroke = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelNeedleStroke = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelNeedleStrokeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelInjectionTrigger = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelInjectionVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMaxInjectionUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelDelayCorrectionUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelDelayCorrectionVolume = new Infragistics.Win.Misc.UltraLabel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetInjectionTrigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRackOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckSmallVialMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckSilentMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckFastInjectionMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorDelayCorrectionVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorInjectionVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorNeedleStroke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraButtonSystemCheck
            // 
            resources.ApplyResources(this._ultraButtonSystemCheck, "_ultraButtonSystemCheck");
            // 
            // _ultraOptionSetInjectionTrigger
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraOptionSetInjectionTrigger.Appearance = appearance1;
            this._ultraOptionSetInjectionTrigger.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraOptionSetInjectionTrigger.DataBindings.Add(new System.Windows.Forms.Binding("CheckedIndex", this._bindingSource, "InjectionTrigger", true));
            valueListItem1.DataValue = false;
            resources.ApplyResources(valueListItem1, "valueListItem3");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = true;
            resources.ApplyResources(valueListItem2, "valueListItem4");
            valueListItem2.ForceApplyResources = "";
            this._ultraOptionSetInjectionTrigger.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionSetInjectionTrigger.ItemSpacingHorizontal = 15;
            this._ultraOptionSetInjectionTrigger.ItemSpacingVertical = 5;
            resources.ApplyResources(this._ultraOptionSetInjectionTrigger, "_ultraOptionSetInjectionTrigger");
            this._ultraOptionSetInjectionTrigger.Name = "_ultraOptionSetInjectionTrigger";
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.Autosampler.ConfigUIData);
            this._bindingSource.CurrentItemChanged += new System.EventHandler(this._bindingSource_CurrentChanged);
            // 
            // _ultraComboRackOrder
            // 
            this._ultraComboRackOrder.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "RackOrder", true));
            this._ultraComboRackOrder.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", this._bindingSource, "HasDeviceConfig", true));
            this._ultraComboRackOrder.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRackOrder, "_ultraComboRackOrder");
            this._ultraComboRackOrder.Name = "_ultraComboRackOrder";
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelRackorder.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelRackorder, "_ultraLabelRackorder");
            this._ultraLabelRackorder.Name = "_ultraLabelRackorder";
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraCheckSmallVialMode.Appearance = appearance3;
            resources.ApplyResources(this._ultraCheckSmallVialMode, "_ultraCheckSmallVialMode");
            this._ultraCheckSmallVialMode.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "SmallVialMode", true));
            this._ultraCheckSmallVialMode.Name = "_ultraCheckSmallVialMode";
            this._ultraCheckSmallVialMode.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckSmallVialMode_ValidateCheckState);
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraCheckSilentMode.Appearance = appearance4;
            resources.ApplyResources(this._ultraCheckSilentMode, "_ultraCheckSilentMode");
            this._ultraCheckSilentMode.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "SilentMode", true));
            this._ultraCheckSilentMode.Name = "_ultraCheckSilentMode";
            this._ultraCheckSilentMode.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckSilentMode_ValidateCheckState);
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraCheckFastInjectionMode.Appearance = appearance5;
            resources.ApplyResources(this._ultraCheckFastInjectionMode, "_ultraCheckFastInjectionMode");
            this._ultraCheckFastInjectionMode.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "FastInjectionMode", true));
            this._ultraCheckFastInjectionMode.Name = "_ultraCheckFastInjectionMode";
            this._ultraCheckFastInjectionMode.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.ultraCheckFastInjectionMode_ValidateCheckState);
            resources.ApplyResources(appearance6, "appearance6");
            this._calvetixNumericEditorDelayCorrectionVolume.Appearance = appearance6;
            this._calvetixNumericEditorDelayCorrectionVolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "DelayCorrectionVolume", true));
            this._calvetixNumericEditorDelayCorrectionVolume.IsRoundDigit = false;
            resources.ApplyResources(this._calvetixNumericEditorDelayCorrectionVolume, "_calvetixNumericEditorDelayCorrectionVolume");
            this._calvetixNumericEditorDelayCorrectionVolume.MaxLength = 15;
            this._calvetixNumericEditorDelayCorrectionVolume.MaxValue = null;
            this._calvetixNumericEditorDelayCorrectionVolume.MinValue = null;
            this._calvetixNumericEditorDelayCorrectionVolume.Name = "_calvetixNumericEditorDelayCorrectionVolume";
            this._calvetixNumericEditorDelayCorrectionVolume.PromptChar = ' ';
            this._calvetixNumericEditorDelayCorrectionVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Prompts;
            this._calvetixNumericEditorDelayCorrectionVolume.Validated += new System.EventHandler(this._calvetixNumericEditorDelayCorrectionVolume_Validated);
            resources.ApplyResources(appearance7, "appearance7");
            this._calvetixNumericEditorInjectionVolume.Appearance = appearance7;
            this._calvetixNumericEditorInjectionVolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "MaxInjectionVolume", true));
            this._calvetixNumericEditorInjectionVolume.IsRoundDigit = false;
            resources.ApplyResources(this._calvetixNumericEditorInjectionVolume, "_calvetixNumericEditorInjectionVolume");
            this._calvetixNumericEditorInjectionVolume.MaxLength = 15;
            this._calvetixNumericEditorInjectionVolume.MaxValue = null;
            this._calvetixNumericEditorInjectionVolume.MinValue = null;
            this._calvetixNumericEditorInjectionVolume.Name = "_calvetixNumericEditorInjectionVolume";
            this._calvetixNumericEditorInjectionVolume.PromptChar = ' ';
            this._calvetixNumericEditorInjectionVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Prompts;
            this._calvetixNumericEditorInjectionVolume.Validated += new System.EventHandler(this._calvetixNumericEditorInjectionVolume_Validated);
            resources.ApplyResources(appearance8, "appearance8");
            this._calvetixNumericEditorNeedleStroke.Appearance = appearance8;
            this._calvetixNumericEditorNeedleStroke.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "DepressurizationNeedleStroke", true));
            this._calvetixNumericEditorNeedleStroke.IsRoundDigit = false;
            resources.ApplyResources(this._calvetixNumericEditorNeedleStroke, "_calvetixNumericEditorNeedleStroke");
            this._calvetixNumericEditorNeedleStroke.MaxLength = 15;
            this._calvetixNumericEditorNeedleStroke.MaxValue = null;
            this._calvetixNumericEditorNeedleStroke.MinValue = null;
            this._calvetixNumericEditorNeedleStroke.Name = "_calvetixNumericEditorNeedleStroke";
            this._calvetixNumericEditorNeedleStroke.PromptChar = ' ';
            this._calvetixNumericEditorNeedleStroke.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Prompts;
            this._calvetixNumericEditorNeedleStroke.Validated += new System.EventHandler(this._calvetixNumericEditorNeedleStroke_Validated);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            resources.ApplyResources(appearance9, "appearance13");
            this._ultraLabelNeedleStroke.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelNeedleStroke, "_ultraLabelNeedleStroke");
            this._ultraLabelNeedleStroke.Name = "_ultraLabelNeedleStroke";
            resources.ApplyResources(appearance10, "appearance14");
            this._ultraLabelNeedleStrokeUnit.Appearance = appearance10;
            resources.ApplyResources(this._ultraLabelNeedleStrokeUnit, "_ultraLabelNeedleStrokeUnit");
            this._ultraLabelNeedleStrokeUnit.Name = "_ultraLabelNeedleStrokeUnit";
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance15");
            this._ultraLabelInjectionTrigger.Appearance = appearance11;
            resources.ApplyResources(this._ultraLabelInjectionTrigger, "_ultraLabelInjectionTrigger");
            this._ultraLabelInjectionTrigger.Name = "_ultraLabelInjectionTrigger";
            resources.ApplyResources(appearance12, "appearance12");
            this._ultraLabelInjectionVolume.Appearance = appearance12;
            resources.ApplyResources(this._ultraLabelInjectionVolume, "_ultraLabelInjectionVolume");
            this._ultraLabelInjectionVolume.Name = "_ultraLabelInjectionVolume";
            resources.ApplyResources(appearance13, "appearance11");
            this._ultraLabelMaxInjectionUnit.Appearance = appearance13;
            resources.ApplyResources(this._ultraLabelMaxInjectionUnit, "_ultraLabelMaxInjectionUnit");
            this._ultraLabelMaxInjectionUnit.Name = "_ultraLabelMaxInjectionUnit";
            resources.ApplyResources(appearance14, "appearance9");
            this._ultraLabelDelayCorrectionUnit.Appearance = appearance14;
            resources.ApplyResources(this._ultraLabelDelayCorrectionUnit, "_ultraLabelDelayCorrectionUnit");
            this._ultraLabelDelayCorrectionUnit.Name = "_ultraLabelDelayCorrectionUnit";
            resources.ApplyResources(appearance15, "appearance10");
            this._ultraLabelDelayCorrectionVolume.Appearance = appearance15;
            resources.ApplyResources(this._ultraLabelDelayCorrectionVolume, "_ultraLabelDelayCorrectionVolume");
            this._ultraLabelDelayCorrectionVolume.Name = "_ultraLabelDelayCorrectionVolume";
            // 
            // ConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._calvetixNumericEditorNeedleStroke);
            this.Controls.Add(this._calvetixNumericEditorInjectionVolume);
            this.Controls.Add(this._calvetixNumericEditorDelayCorrectionVolume);
            this.Controls.Add(this._ultraCheckFastInjectionMode);
            this.Controls.Add(this._ultraCheckSilentMode);
            this.Controls.Add(this._ultraCheckSmallVialMode);
            this.Controls.Add(this._ultraLabelDelayCorrectionUnit);
            this.Controls.Add(this._ultraLabelDelayCorrectionVolume);
            this.Controls.Add(this._ultraComboRackOrder);
            this.Controls.Add(this._ultraLabelMaxInjectionUnit);
            this.Controls.Add(this._ultraLabelInjectionVolume);
            this.Controls.Add(this._ultraLabelNeedleStroke);
            this.Controls.Add(this._ultraLabelNeedleStrokeUnit);
            this.Controls.Add(this._ultraLabelRackorder);
            this.Controls.Add(this._ultraOptionSetInjectionTrigger);
            this.Controls.Add(this._ultraLabelInjectionTrigger);
            this.Name = "ConfigUI";
            this.Controls.SetChildIndex(this._ultraLabelInjectionTrigger, 0);
            this.Controls.SetChildIndex(this._ultraOptionSetInjectionTrigger, 0);
            this.Controls.SetChildIndex(this._ultraLabelRackorder, 0);
            this.Controls.SetChildIndex(this._ultraLabelNeedleStrokeUnit, 0);
            this.Controls.SetChildIndex(this._ultraLabelNeedleStroke, 0);
            this.Controls.SetChildIndex(this._ultraLabelInjectionVolume, 0);
            this.Controls.SetChildIndex(this._ultraLabelMaxInjectionUnit, 0);
            this.Controls.SetChildIndex(this._ultraComboRackOrder, 0);
            this.Controls.SetChildIndex(this._ultraButtonSystemCheck, 0);
            this.Controls.SetChildIndex(this._ultraLabelDelayCorrectionVolume, 0);
            this.Controls.SetChildIndex(this._ultraLabelDelayCorrectionUnit, 0);
            this.Controls.SetChildIndex(this._ultraCheckSmallVialMode, 0);
            this.Controls.SetChildIndex(this._ultraCheckSilentMode, 0);
            this.Controls.SetChildIndex(this._ultraCheckFastInjectionMode, 0);
            this.Controls.SetChildIndex(this._calvetixNumericEditorDelayCorrectionVolume, 0);
            this.Controls.SetChildIndex(this._calvetixNumericEditorInjectionVolume, 0);
            this.Controls.SetChildIndex(this._calvetixNumericEditorNeedleStroke, 0);
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetInjectionTrigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRackOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckSmallVialMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckSilentMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckFastInjectionMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorDelayCorrectionVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorInjectionVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorNeedleStroke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
