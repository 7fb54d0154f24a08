using System;
using System.Drawing;
using System.Resources;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.CBM20A.RID
{
	partial class GeneralSettingsUI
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
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Misc.UltraLabel _ultraLabelsamplingHzUnit;
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager Resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralSettingsUI));
			Infragistics.Win.Misc.UltraLabel _ultraLabelSamplingTimeUnit;
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelResponse;
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelResponmseUnit;
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelPolarity;
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelCellTemperatureUnit;
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelMode;
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelSampling;
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			this._ultraOptionSetSampling = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this._ultraCheckCellTemperature = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this._ultraComboResponse = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this._ultraComboSamplingTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this._ultraComboSamplingHz = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this._ultraComboPolarity = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this._ultraNumericCellTemperature = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
			this._ultraComboMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this._ultraPanelMode = new Infragistics.Win.Misc.UltraPanel();
			this._ultraPanelSampling = new Infragistics.Win.Misc.UltraPanel();
			this._ultraPanelResponse = new Infragistics.Win.Misc.UltraPanel();
			this._ultraPanelPolarity = new Infragistics.Win.Misc.UltraPanel();
			this._ultraPanelCellTemperature = new Infragistics.Win.Misc.UltraPanel();
            this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._ultraPanelSensitivity = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboEditorSensitivity = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelSensitivity = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelsamplingHzUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSamplingTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelResponse = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelResponmseUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPolarity = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelCellTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMode = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSampling = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetSampling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCellTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboResponse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingHz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPolarity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboMode)).BeginInit();
            this._ultraPanelMode.ClientArea.SuspendLayout();
            this._ultraPanelMode.SuspendLayout();
            this._ultraPanelSampling.ClientArea.SuspendLayout();
            this._ultraPanelSampling.SuspendLayout();
            this._ultraPanelResponse.ClientArea.SuspendLayout();
            this._ultraPanelResponse.SuspendLayout();
            this._ultraPanelPolarity.ClientArea.SuspendLayout();
            this._ultraPanelPolarity.SuspendLayout();
            this._ultraPanelCellTemperature.ClientArea.SuspendLayout();
            this._ultraPanelCellTemperature.SuspendLayout();
            this._flowLayoutPanel.SuspendLayout();
            this._ultraPanelSensitivity.ClientArea.SuspendLayout();
            this._ultraPanelSensitivity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorSensitivity)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelsamplingHzUnit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            Resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelsamplingHzUnit.Appearance = appearance1;
            Resources.ApplyResources(_ultraLabelsamplingHzUnit, "_ultraLabelsamplingHzUnit");
            _ultraLabelsamplingHzUnit.Name = "_ultraLabelsamplingHzUnit";
            // 
            // _ultraLabelSamplingTimeUnit
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            Resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelSamplingTimeUnit.Appearance = appearance2;
            Resources.ApplyResources(_ultraLabelSamplingTimeUnit, "_ultraLabelSamplingTimeUnit");
            _ultraLabelSamplingTimeUnit.Name = "_ultraLabelSamplingTimeUnit";
            // 
            // _ultraLabelResponse
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            Resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelResponse.Appearance = appearance3;
            Resources.ApplyResources(_ultraLabelResponse, "_ultraLabelResponse");
            _ultraLabelResponse.Name = "_ultraLabelResponse";
            // 
            // _ultraLabelResponmseUnit
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            Resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelResponmseUnit.Appearance = appearance4;
            Resources.ApplyResources(_ultraLabelResponmseUnit, "_ultraLabelResponmseUnit");
            _ultraLabelResponmseUnit.Name = "_ultraLabelResponmseUnit";
            // 
            // _ultraLabelPolarity
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            Resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelPolarity.Appearance = appearance5;
            Resources.ApplyResources(_ultraLabelPolarity, "_ultraLabelPolarity");
            _ultraLabelPolarity.Name = "_ultraLabelPolarity";
            // 
            // _ultraLabelCellTemperatureUnit
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            Resources.ApplyResources(appearance6, "appearance6");
            _ultraLabelCellTemperatureUnit.Appearance = appearance6;
            Resources.ApplyResources(_ultraLabelCellTemperatureUnit, "_ultraLabelCellTemperatureUnit");
            _ultraLabelCellTemperatureUnit.Name = "_ultraLabelCellTemperatureUnit";
            // 
            // _ultraLabelMode
            // 
            Resources.ApplyResources(appearance7, "appearance7");
            _ultraLabelMode.Appearance = appearance7;
            Resources.ApplyResources(_ultraLabelMode, "_ultraLabelMode");
            _ultraLabelMode.Name = "_ultraLabelMode";
            // 
            // _ultraLabelSampling
            // 
            Resources.ApplyResources(appearance8, "appearance8");
            _ultraLabelSampling.Appearance = appearance8;
            Resources.ApplyResources(_ultraLabelSampling, "_ultraLabelSampling");
            _ultraLabelSampling.Name = "_ultraLabelSampling";
            // 
            // _ultraOptionSetSampling
            // 
            this._ultraOptionSetSampling.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionSetSampling.CheckedIndex = 0;
            this._ultraOptionSetSampling.ItemOrigin = new System.Drawing.Point(3, 0);
            valueListItem1.DataValue = "Hz";
            Resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "time";
            Resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this._ultraOptionSetSampling.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionSetSampling.ItemSpacingVertical = 7;
            Resources.ApplyResources(this._ultraOptionSetSampling, "_ultraOptionSetSampling");
            this._ultraOptionSetSampling.Name = "_ultraOptionSetSampling";
            this._ultraOptionSetSampling.ValueChanged += new System.EventHandler(this.OptionSetSampling_ValueChanged);
            // 
            // _ultraCheckCellTemperature
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckCellTemperature.Appearance = appearance9;
            this._ultraCheckCellTemperature.Checked = true;
            this._ultraCheckCellTemperature.CheckState = System.Windows.Forms.CheckState.Checked;
            Resources.ApplyResources(this._ultraCheckCellTemperature, "_ultraCheckCellTemperature");
            this._ultraCheckCellTemperature.Name = "_ultraCheckCellTemperature";
            this._ultraCheckCellTemperature.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
            this._ultraCheckCellTemperature.CheckedChanged += new System.EventHandler(this.CheckCellTemperature_CheckedChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraComboResponse
            // 
            this._ultraComboResponse.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            Resources.ApplyResources(this._ultraComboResponse, "_ultraComboResponse");
            this._ultraComboResponse.Name = "_ultraComboResponse";
            this._ultraComboResponse.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboSamplingTime
            // 
            this._ultraComboSamplingTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            Resources.ApplyResources(this._ultraComboSamplingTime, "_ultraComboSamplingTime");
            this._ultraComboSamplingTime.Name = "_ultraComboSamplingTime";
            this._ultraComboSamplingTime.ReadOnly = true;
            this._ultraComboSamplingTime.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboSamplingHz
            // 
            this._ultraComboSamplingHz.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            Resources.ApplyResources(this._ultraComboSamplingHz, "_ultraComboSamplingHz");
            this._ultraComboSamplingHz.Name = "_ultraComboSamplingHz";
            this._ultraComboSamplingHz.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboPolarity
            // 
            this._ultraComboPolarity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            Resources.ApplyResources(this._ultraComboPolarity, "_ultraComboPolarity");
            this._ultraComboPolarity.Name = "_ultraComboPolarity";
            this._ultraComboPolarity.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraNumericCellTemperature
            // 
            Resources.ApplyResources(appearance10, "appearance10");
            this._ultraNumericCellTemperature.Appearance = appearance10;
            this._ultraNumericCellTemperature.IsRoundDigit = false;
            Resources.ApplyResources(this._ultraNumericCellTemperature, "_ultraNumericCellTemperature");
            this._ultraNumericCellTemperature.MaskInput = "nn.n";
            this._ultraNumericCellTemperature.MaxLength = 15;
            this._ultraNumericCellTemperature.MaxValue = null;
            this._ultraNumericCellTemperature.MinValue = null;
            this._ultraNumericCellTemperature.Name = "_ultraNumericCellTemperature";
            this._ultraNumericCellTemperature.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericCellTemperature.PromptChar = ' ';
            this._ultraNumericCellTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericCellTemperature.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericCellTemperature.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraComboMode
            // 
            this._ultraComboMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            Resources.ApplyResources(this._ultraComboMode, "_ultraComboMode");
            this._ultraComboMode.Name = "_ultraComboMode";
            this._ultraComboMode.ValueChanged += new System.EventHandler(this._ultraComboMode_ValueChanged);
            // 
            // _ultraPanelMode.ClientArea
            // 
            this._ultraPanelMode.ClientArea.Controls.Add(_ultraLabelMode);
            this._ultraPanelMode.ClientArea.Controls.Add(this._ultraComboMode);
            Resources.ApplyResources(this._ultraPanelMode, "_ultraPanelMode");
            this._ultraPanelMode.Name = "_ultraPanelMode";
            // 
            // _ultraPanelSampling.ClientArea
            // 
            this._ultraPanelSampling.ClientArea.Controls.Add(_ultraLabelSampling);
            this._ultraPanelSampling.ClientArea.Controls.Add(this._ultraOptionSetSampling);
            this._ultraPanelSampling.ClientArea.Controls.Add(_ultraLabelsamplingHzUnit);
            this._ultraPanelSampling.ClientArea.Controls.Add(_ultraLabelSamplingTimeUnit);
            this._ultraPanelSampling.ClientArea.Controls.Add(this._ultraComboSamplingTime);
            this._ultraPanelSampling.ClientArea.Controls.Add(this._ultraComboSamplingHz);
            Resources.ApplyResources(this._ultraPanelSampling, "_ultraPanelSampling");
            this._ultraPanelSampling.Name = "_ultraPanelSampling";
            // 
            // _ultraPanelResponse.ClientArea
            // 
            this._ultraPanelResponse.ClientArea.Controls.Add(_ultraLabelResponse);
            this._ultraPanelResponse.ClientArea.Controls.Add(_ultraLabelResponmseUnit);
            this._ultraPanelResponse.ClientArea.Controls.Add(this._ultraComboResponse);
            Resources.ApplyResources(this._ultraPanelResponse, "_ultraPanelResponse");
            this._ultraPanelResponse.Name = "_ultraPanelResponse";
            // 
            // _ultraPanelPolarity.ClientArea
            // 
            this._ultraPanelPolarity.ClientArea.Controls.Add(_ultraLabelPolarity);
            this._ultraPanelPolarity.ClientArea.Controls.Add(this._ultraComboPolarity);
            Resources.ApplyResources(this._ultraPanelPolarity, "_ultraPanelPolarity");
            this._ultraPanelPolarity.Name = "_ultraPanelPolarity";
            // 
            // _ultraPanelCellTemperature.ClientArea
            // 
            this._ultraPanelCellTemperature.ClientArea.Controls.Add(this._ultraCheckCellTemperature);
            this._ultraPanelCellTemperature.ClientArea.Controls.Add(this._ultraNumericCellTemperature);
            this._ultraPanelCellTemperature.ClientArea.Controls.Add(_ultraLabelCellTemperatureUnit);
            Resources.ApplyResources(this._ultraPanelCellTemperature, "_ultraPanelCellTemperature");
            this._ultraPanelCellTemperature.Name = "_ultraPanelCellTemperature";
            // 
            // _flowLayoutPanel
            // 
            Resources.ApplyResources(this._flowLayoutPanel, "_flowLayoutPanel");
            this._flowLayoutPanel.Controls.Add(this._ultraPanelMode);
            this._flowLayoutPanel.Controls.Add(this._ultraPanelSampling);
            this._flowLayoutPanel.Controls.Add(this._ultraPanelResponse);
            this._flowLayoutPanel.Controls.Add(this._ultraPanelSensitivity);
            this._flowLayoutPanel.Controls.Add(this._ultraPanelPolarity);
            this._flowLayoutPanel.Controls.Add(this._ultraPanelCellTemperature);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            // 
            // _ultraPanelSensitivity.ClientArea
            // 
            this._ultraPanelSensitivity.ClientArea.Controls.Add(this._ultraComboEditorSensitivity);
            this._ultraPanelSensitivity.ClientArea.Controls.Add(this._ultraLabelSensitivity);
            Resources.ApplyResources(this._ultraPanelSensitivity, "_ultraPanelSensitivity");
            this._ultraPanelSensitivity.Name = "_ultraPanelSensitivity";
            // 
            // _ultraComboEditorSensitivity
            // 
            this._ultraComboEditorSensitivity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            Resources.ApplyResources(this._ultraComboEditorSensitivity, "_ultraComboEditorSensitivity");
            this._ultraComboEditorSensitivity.Name = "_ultraComboEditorSensitivity";
            this._ultraComboEditorSensitivity.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraLabelSensitivity
            // 
            Resources.ApplyResources(this._ultraLabelSensitivity, "_ultraLabelSensitivity");
            this._ultraLabelSensitivity.Name = "_ultraLabelSensitivity";
            // 
            // GeneralSettingsUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._flowLayoutPanel);
            this.Name = "GeneralSettingsUI";
            Resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetSampling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCellTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboResponse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingHz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPolarity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboMode)).EndInit();
            this._ultraPanelMode.ClientArea.ResumeLayout(false);
            this._ultraPanelMode.ClientArea.PerformLayout();
            this._ultraPanelMode.ResumeLayout(false);
            this._ultraPanelSampling.ClientArea.ResumeLayout(false);
            this._ultraPanelSampling.ClientArea.PerformLayout();
            this._ultraPanelSampling.ResumeLayout(false);
            this._ultraPanelResponse.ClientArea.ResumeLayout(false);
            this._ultraPanelResponse.ClientArea.PerformLayout();
            this._ultraPanelResponse.ResumeLayout(false);
            this._ultraPanelPolarity.ClientArea.ResumeLayout(false);
            this._ultraPanelPolarity.ClientArea.PerformLayout();
            this._ultraPanelPolarity.ResumeLayout(false);
            this._ultraPanelCellTemperature.ClientArea.ResumeLayout(false);
            this._ultraPanelCellTemperature.ClientArea.PerformLayout();
            this._ultraPanelCellTemperature.ResumeLayout(false);
            this._flowLayoutPanel.ResumeLayout(false);
            this._ultraPanelSensitivity.ClientArea.ResumeLayout(false);
            this._ultraPanelSensitivity.ClientArea.PerformLayout();
            this._ultraPanelSensitivity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorSensitivity)).EndInit();
            this.ResumeLayout(false);
		}
		#endregion

		private UltraOptionSet _ultraOptionSetSampling;

		private UltraCheckEditor _ultraCheckCellTemperature;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericCellTemperature;

		private System.Windows.Forms.ErrorProvider _errorProvider;

		private UltraComboEditor _ultraComboResponse;
        private UltraComboEditor _ultraComboSamplingTime;
        private UltraComboEditor _ultraComboSamplingHz;
        private UltraComboEditor _ultraComboPolarity;
        private UltraComboEditor _ultraComboMode;
        private UltraPanel _ultraPanelCellTemperature;
        private UltraPanel _ultraPanelPolarity;
        private UltraPanel _ultraPanelResponse;
        private UltraPanel _ultraPanelSampling;
        private UltraPanel _ultraPanelMode;
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;
        private UltraPanel _ultraPanelSensitivity;
        private UltraComboEditor _ultraComboEditorSensitivity;
        private UltraLabel _ultraLabelSensitivity;
    }
}
