namespace Calvetix.LCDriver.LC2030.PDA
{
    partial class DataAcquitisionSettingPopupUI
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelOutputRangeUnit;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataAcquitisionSettingPopupUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelOutputRange;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelWavelengthUnit;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRange;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabel;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelbandWidthUnit;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelbandWidth;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this._ultraPanelOuputRange = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboOutputRange = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraPanelReferenceCorrection = new Infragistics.Win.Misc.UltraPanel();
            this._ultraCheckReferenceCorrection = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelWavelengthRange = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelWavelengthRange = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericWavelengthMin = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraNumericWavelengthMax = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraPanelWavelength = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericWavelength = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraLabelWavelength = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelBandWidth = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericBandWidth = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraLabel1ChromatogramType = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboChromatogramType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelChromatogramType = new Infragistics.Win.Misc.UltraPanel();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            _ultraLabelOutputRangeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelOutputRange = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWavelengthUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRange = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelbandWidthUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelbandWidth = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._ultraPanelOuputRange.ClientArea.SuspendLayout();
            this._ultraPanelOuputRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboOutputRange)).BeginInit();
            this._ultraPanelReferenceCorrection.ClientArea.SuspendLayout();
            this._ultraPanelReferenceCorrection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckReferenceCorrection)).BeginInit();
            this._ultraPanelWavelengthRange.ClientArea.SuspendLayout();
            this._ultraPanelWavelengthRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthMax)).BeginInit();
            this._ultraPanelWavelength.ClientArea.SuspendLayout();
            this._ultraPanelWavelength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelength)).BeginInit();
            this._ultraPanelBandWidth.ClientArea.SuspendLayout();
            this._ultraPanelBandWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericBandWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboChromatogramType)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this._ultraPanelChromatogramType.ClientArea.SuspendLayout();
            this._ultraPanelChromatogramType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _errorProvider
            // 
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // _ultraLabelOutputRangeUnit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelOutputRangeUnit.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelOutputRangeUnit, "_ultraLabelOutputRangeUnit");
            _ultraLabelOutputRangeUnit.Name = "_ultraLabelOutputRangeUnit";
            // 
            // _ultraLabelOutputRange
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelOutputRange.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelOutputRange, "_ultraLabelOutputRange");
            _ultraLabelOutputRange.Name = "_ultraLabelOutputRange";
            // 
            // _ultraLabelWavelengthUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelWavelengthUnit.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelWavelengthUnit, "_ultraLabelWavelengthUnit");
            _ultraLabelWavelengthUnit.Name = "_ultraLabelWavelengthUnit";
            // 
            // _ultraLabelRange
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelRange.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelRange, "_ultraLabelRange");
            _ultraLabelRange.Name = "_ultraLabelRange";
            // 
            // _ultraLabel
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabel.Appearance = appearance5;
            resources.ApplyResources(_ultraLabel, "_ultraLabel");
            _ultraLabel.Name = "_ultraLabel";
            // 
            // _ultraLabelbandWidthUnit
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelbandWidthUnit.Appearance = appearance6;
            resources.ApplyResources(_ultraLabelbandWidthUnit, "_ultraLabelbandWidthUnit");
            _ultraLabelbandWidthUnit.Name = "_ultraLabelbandWidthUnit";
            // 
            // _ultraLabelbandWidth
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelbandWidth.Appearance = appearance7;
            resources.ApplyResources(_ultraLabelbandWidth, "_ultraLabelbandWidth");
            _ultraLabelbandWidth.Name = "_ultraLabelbandWidth";
            // 
            // _ultraPanelOuputRange
            // 
            // 
            // _ultraPanelOuputRange.ClientArea
            // 
            this._ultraPanelOuputRange.ClientArea.Controls.Add(this._ultraComboOutputRange);
            this._ultraPanelOuputRange.ClientArea.Controls.Add(_ultraLabelOutputRangeUnit);
            this._ultraPanelOuputRange.ClientArea.Controls.Add(_ultraLabelOutputRange);
            resources.ApplyResources(this._ultraPanelOuputRange, "_ultraPanelOuputRange");
            this._ultraPanelOuputRange.Name = "_ultraPanelOuputRange";
            // 
            // _ultraComboOutputRange
            // 
            this._ultraComboOutputRange.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboOutputRange, "_ultraComboOutputRange");
            this._ultraComboOutputRange.Name = "_ultraComboOutputRange";
            // 
            // _ultraPanelReferenceCorrection
            // 
            // 
            // _ultraPanelReferenceCorrection.ClientArea
            // 
            this._ultraPanelReferenceCorrection.ClientArea.Controls.Add(this._ultraCheckReferenceCorrection);
            resources.ApplyResources(this._ultraPanelReferenceCorrection, "_ultraPanelReferenceCorrection");
            this._ultraPanelReferenceCorrection.Name = "_ultraPanelReferenceCorrection";
            // 
            // _ultraCheckReferenceCorrection
            // 
            resources.ApplyResources(this._ultraCheckReferenceCorrection, "_ultraCheckReferenceCorrection");
            this._ultraCheckReferenceCorrection.Name = "_ultraCheckReferenceCorrection";
            this._ultraCheckReferenceCorrection.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckReferenceCorrection_ValidateCheckState);
            // 
            // _ultraPanelWavelengthRange
            // 
            // 
            // _ultraPanelWavelengthRange.ClientArea
            // 
            this._ultraPanelWavelengthRange.ClientArea.Controls.Add(_ultraLabelWavelengthUnit);
            this._ultraPanelWavelengthRange.ClientArea.Controls.Add(this._ultraLabelWavelengthRange);
            this._ultraPanelWavelengthRange.ClientArea.Controls.Add(this._ultraNumericWavelengthMin);
            this._ultraPanelWavelengthRange.ClientArea.Controls.Add(this._ultraNumericWavelengthMax);
            this._ultraPanelWavelengthRange.ClientArea.Controls.Add(_ultraLabelRange);
            resources.ApplyResources(this._ultraPanelWavelengthRange, "_ultraPanelWavelengthRange");
            this._ultraPanelWavelengthRange.Name = "_ultraPanelWavelengthRange";
            // 
            // _ultraLabelWavelengthRange
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelWavelengthRange.Appearance = appearance8;
            resources.ApplyResources(this._ultraLabelWavelengthRange, "_ultraLabelWavelengthRange");
            this._ultraLabelWavelengthRange.Name = "_ultraLabelWavelengthRange";
            // 
            // _ultraNumericWavelengthMin
            // 
            this._ultraNumericWavelengthMin.FormatString = "";
            resources.ApplyResources(this._ultraNumericWavelengthMin, "_ultraNumericWavelengthMin");
            this._ultraNumericWavelengthMin.MaskInput = "nnn";
            this._ultraNumericWavelengthMin.MaxValue = 999;
            this._ultraNumericWavelengthMin.MinValue = 0;
            this._ultraNumericWavelengthMin.Name = "_ultraNumericWavelengthMin";
            this._ultraNumericWavelengthMin.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this._ultraNumericWavelengthMin.PromptChar = ' ';
            this._ultraNumericWavelengthMin.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericWavelengthMin.Value = new decimal(new int[] {
            190,
            0,
            0,
            0});
            this._ultraNumericWavelengthMin.Leave += new System.EventHandler(this.ultraNumericWavelength_Leave);
            // 
            // _ultraNumericWavelengthMax
            // 
            this._ultraNumericWavelengthMax.FormatString = "";
            resources.ApplyResources(this._ultraNumericWavelengthMax, "_ultraNumericWavelengthMax");
            this._ultraNumericWavelengthMax.MaskInput = "nnn";
            this._ultraNumericWavelengthMax.MaxValue = 999;
            this._ultraNumericWavelengthMax.MinValue = 0;
            this._ultraNumericWavelengthMax.Name = "_ultraNumericWavelengthMax";
            this._ultraNumericWavelengthMax.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this._ultraNumericWavelengthMax.PromptChar = ' ';
            this._ultraNumericWavelengthMax.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericWavelengthMax.Value = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this._ultraNumericWavelengthMax.Leave += new System.EventHandler(this.ultraNumericWavelength_Leave);
            // 
            // _ultraPanelWavelength
            // 
            // 
            // _ultraPanelWavelength.ClientArea
            // 
            this._ultraPanelWavelength.ClientArea.Controls.Add(_ultraLabel);
            this._ultraPanelWavelength.ClientArea.Controls.Add(this._ultraNumericWavelength);
            this._ultraPanelWavelength.ClientArea.Controls.Add(this._ultraLabelWavelength);
            resources.ApplyResources(this._ultraPanelWavelength, "_ultraPanelWavelength");
            this._ultraPanelWavelength.Name = "_ultraPanelWavelength";
            // 
            // _ultraNumericWavelength
            // 
            this._ultraNumericWavelength.FormatString = "";
            resources.ApplyResources(this._ultraNumericWavelength, "_ultraNumericWavelength");
            this._ultraNumericWavelength.MaskInput = "nnn";
            this._ultraNumericWavelength.MaxValue = 999;
            this._ultraNumericWavelength.MinValue = 0;
            this._ultraNumericWavelength.Name = "_ultraNumericWavelength";
            this._ultraNumericWavelength.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this._ultraNumericWavelength.PromptChar = ' ';
            this._ultraNumericWavelength.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericWavelength.Value = new decimal(new int[] {
            190,
            0,
            0,
            0});
            this._ultraNumericWavelength.Leave += new System.EventHandler(this.ultraNumericWavelength_Leave);
            // 
            // _ultraLabelWavelength
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelWavelength.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelWavelength, "_ultraLabelWavelength");
            this._ultraLabelWavelength.Name = "_ultraLabelWavelength";
            // 
            // _ultraPanelBandWidth
            // 
            // 
            // _ultraPanelBandWidth.ClientArea
            // 
            this._ultraPanelBandWidth.ClientArea.Controls.Add(_ultraLabelbandWidthUnit);
            this._ultraPanelBandWidth.ClientArea.Controls.Add(this._ultraNumericBandWidth);
            this._ultraPanelBandWidth.ClientArea.Controls.Add(_ultraLabelbandWidth);
            resources.ApplyResources(this._ultraPanelBandWidth, "_ultraPanelBandWidth");
            this._ultraPanelBandWidth.Name = "_ultraPanelBandWidth";
            // 
            // _ultraNumericBandWidth
            // 
            this._ultraNumericBandWidth.FormatString = "";
            resources.ApplyResources(this._ultraNumericBandWidth, "_ultraNumericBandWidth");
            this._ultraNumericBandWidth.MaskInput = "nnn";
            this._ultraNumericBandWidth.MaxValue = 999;
            this._ultraNumericBandWidth.MinValue = 0;
            this._ultraNumericBandWidth.Name = "_ultraNumericBandWidth";
            this._ultraNumericBandWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this._ultraNumericBandWidth.PromptChar = ' ';
            this._ultraNumericBandWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericBandWidth.Value = new decimal(new int[] {
            700,
            0,
            0,
            0});
            this._ultraNumericBandWidth.Leave += new System.EventHandler(this.ultraNumericWavelength_Leave);
            // 
            // _ultraLabel1ChromatogramType
            // 
            resources.ApplyResources(this._ultraLabel1ChromatogramType, "_ultraLabel1ChromatogramType");
            this._ultraLabel1ChromatogramType.Name = "_ultraLabel1ChromatogramType";
            // 
            // _ultraComboChromatogramType
            // 
            this._ultraComboChromatogramType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboChromatogramType, "_ultraComboChromatogramType");
            this._ultraComboChromatogramType.Name = "_ultraComboChromatogramType";
            this._ultraComboChromatogramType.ValueChanged += new System.EventHandler(this.ultraComboChromatogramType_ValueChanged);
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._ultraPanelBandWidth, 0, 3);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelWavelength, 0, 2);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelWavelengthRange, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelOuputRange, 0, 5);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelReferenceCorrection, 0, 4);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelChromatogramType, 0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _ultraPanelChromatogramType
            // 
            // 
            // _ultraPanelChromatogramType.ClientArea
            // 
            this._ultraPanelChromatogramType.ClientArea.Controls.Add(this._ultraLabel1ChromatogramType);
            this._ultraPanelChromatogramType.ClientArea.Controls.Add(this._ultraComboChromatogramType);
            resources.ApplyResources(this._ultraPanelChromatogramType, "_ultraPanelChromatogramType");
            this._ultraPanelChromatogramType.Name = "_ultraPanelChromatogramType";
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(MethodUIData);
            // 
            // DataAcquitisionSettingPopupUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._tableLayoutPanel);
            this.Name = "DataAcquitisionSettingPopupUI";
            this.Load += new System.EventHandler(this.DataAcquitisionSettingPopupUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._ultraPanelOuputRange.ClientArea.ResumeLayout(false);
            this._ultraPanelOuputRange.ClientArea.PerformLayout();
            this._ultraPanelOuputRange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboOutputRange)).EndInit();
            this._ultraPanelReferenceCorrection.ClientArea.ResumeLayout(false);
            this._ultraPanelReferenceCorrection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckReferenceCorrection)).EndInit();
            this._ultraPanelWavelengthRange.ClientArea.ResumeLayout(false);
            this._ultraPanelWavelengthRange.ClientArea.PerformLayout();
            this._ultraPanelWavelengthRange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthMax)).EndInit();
            this._ultraPanelWavelength.ClientArea.ResumeLayout(false);
            this._ultraPanelWavelength.ClientArea.PerformLayout();
            this._ultraPanelWavelength.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelength)).EndInit();
            this._ultraPanelBandWidth.ClientArea.ResumeLayout(false);
            this._ultraPanelBandWidth.ClientArea.PerformLayout();
            this._ultraPanelBandWidth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericBandWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboChromatogramType)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this._ultraPanelChromatogramType.ClientArea.ResumeLayout(false);
            this._ultraPanelChromatogramType.ClientArea.PerformLayout();
            this._ultraPanelChromatogramType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _ultraLabel1ChromatogramType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboChromatogramType;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericWavelengthMax;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericWavelengthMin;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelOuputRange;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboOutputRange;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelWavelengthRange;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelReferenceCorrection;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckReferenceCorrection;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelWavelengthRange;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelWavelength;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelBandWidth;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelWavelength;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericWavelength;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericBandWidth;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelChromatogramType;
        private System.Windows.Forms.BindingSource _bindingSource;
    }
}
