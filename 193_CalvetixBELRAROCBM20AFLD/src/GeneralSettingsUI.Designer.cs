namespace Calvetix.BELRARO.CBM20A.FLD
{
    partial class GeneralSettingsUI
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
            Infragistics.Win.Misc.UltraLabel _ultraLabelSampling;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralSettingsUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelsamplingHzUnit;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSamplingTimeUnit;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelResponse;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelResponmseUnit;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelOutput;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSensitivity;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelGain;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this._ultraLabelCellTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelCellTemperature = new Infragistics.Win.Misc.UltraLabel();
            this._dataSet = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this._ultraOptionSetSampling = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraNumericCellTemperature = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboSensitivity = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboGain = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSamplingHz = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSamplingTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboResponse = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraPanelGeneric = new Infragistics.Win.Misc.UltraPanel();
            this._wavelengthSettingsUI = new Calvetix.BELRARO.CBM20A.FLD.WavelengthSettingsUI();
            _ultraLabelSampling = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelsamplingHzUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSamplingTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelResponse = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelResponmseUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelOutput = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSensitivity = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelGain = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetSampling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingHz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboResponse)).BeginInit();
            this._ultraPanelGeneric.ClientArea.SuspendLayout();
            this._ultraPanelGeneric.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraLabelSampling
            // 
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelSampling.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelSampling, "_ultraLabelSampling");
            _ultraLabelSampling.Name = "_ultraLabelSampling";
            // 
            // _ultraLabelsamplingHzUnit
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelsamplingHzUnit.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelsamplingHzUnit, "_ultraLabelsamplingHzUnit");
            _ultraLabelsamplingHzUnit.Name = "_ultraLabelsamplingHzUnit";
            // 
            // _ultraLabelSamplingTimeUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelSamplingTimeUnit.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelSamplingTimeUnit, "_ultraLabelSamplingTimeUnit");
            _ultraLabelSamplingTimeUnit.Name = "_ultraLabelSamplingTimeUnit";
            // 
            // _ultraLabelResponse
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelResponse.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelResponse, "_ultraLabelResponse");
            _ultraLabelResponse.Name = "_ultraLabelResponse";
            // 
            // _ultraLabelResponmseUnit
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelResponmseUnit.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelResponmseUnit, "_ultraLabelResponmseUnit");
            _ultraLabelResponmseUnit.Name = "_ultraLabelResponmseUnit";
            // 
            // _ultraLabelOutput
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            _ultraLabelOutput.Appearance = appearance6;
            resources.ApplyResources(_ultraLabelOutput, "_ultraLabelOutput");
            _ultraLabelOutput.Name = "_ultraLabelOutput";
            // 
            // _ultraLabelSensitivity
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            _ultraLabelSensitivity.Appearance = appearance7;
            resources.ApplyResources(_ultraLabelSensitivity, "_ultraLabelSensitivity");
            _ultraLabelSensitivity.Name = "_ultraLabelSensitivity";
            // 
            // _ultraLabelGain
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            _ultraLabelGain.Appearance = appearance8;
            resources.ApplyResources(_ultraLabelGain, "_ultraLabelGain");
            _ultraLabelGain.Name = "_ultraLabelGain";
            // 
            // _ultraLabelCellTemperatureUnit
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraLabelCellTemperatureUnit.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelCellTemperatureUnit, "_ultraLabelCellTemperatureUnit");
            this._ultraLabelCellTemperatureUnit.Name = "_ultraLabelCellTemperatureUnit";
            // 
            // _ultraLabelCellTemperature
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraLabelCellTemperature.Appearance = appearance10;
            resources.ApplyResources(this._ultraLabelCellTemperature, "_ultraLabelCellTemperature");
            this._ultraLabelCellTemperature.Name = "_ultraLabelCellTemperature";
            // 
            // _dataSet
            // 
            this._dataSet.DataSetName = "NewDataSet";
            this._dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4});
            this.dataTable1.MinimumCapacity = 4;
            this.dataTable1.TableName = "WaveLength";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Use signal";
            this.dataColumn1.ColumnName = "Use signal";
            this.dataColumn1.DataType = typeof(bool);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Ch#";
            this.dataColumn2.DataType = typeof(int);
            this.dataColumn2.ReadOnly = true;
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Ex(nm)";
            this.dataColumn3.DataType = typeof(int);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Em(nm)";
            this.dataColumn4.DataType = typeof(int);
            // 
            // _ultraOptionSetSampling
            // 
            this._ultraOptionSetSampling.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionSetSampling.CheckedIndex = 0;
            this._ultraOptionSetSampling.ItemOrigin = new System.Drawing.Point(3, 0);
            valueListItem1.DataValue = "Hz";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "time";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this._ultraOptionSetSampling.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionSetSampling.ItemSpacingVertical = 12;
            resources.ApplyResources(this._ultraOptionSetSampling, "_ultraOptionSetSampling");
            this._ultraOptionSetSampling.Name = "_ultraOptionSetSampling";
            this._ultraOptionSetSampling.ValueChanged += new System.EventHandler(this.OptionSetSampling_ValueChanged);
            // 
            // _ultraNumericCellTemperature
            // 
            resources.ApplyResources(appearance11, "appearance11");
            this._ultraNumericCellTemperature.Appearance = appearance11;
            this._ultraNumericCellTemperature.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericCellTemperature, "_ultraNumericCellTemperature");
            this._ultraNumericCellTemperature.MaskInput = "nnn";
            this._ultraNumericCellTemperature.MaxValue = null;
            this._ultraNumericCellTemperature.MinValue = null;
            this._ultraNumericCellTemperature.Name = "_ultraNumericCellTemperature";
            this._ultraNumericCellTemperature.PromptChar = ' ';
            this._ultraNumericCellTemperature.ReadOnly = true;
            this._ultraNumericCellTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericCellTemperature.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // ultraPanel1
            // 
            appearance12.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.ultraPanel1.Appearance = appearance12;
            this.ultraPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ultraPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraComboSensitivity);
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraComboGain);
            this.ultraPanel1.ClientArea.Controls.Add(_ultraLabelSensitivity);
            this.ultraPanel1.ClientArea.Controls.Add(_ultraLabelGain);
            this.ultraPanel1.ClientArea.Controls.Add(_ultraLabelOutput);
            this.ultraPanel1.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // _ultraComboSensitivity
            // 
            this._ultraComboSensitivity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboSensitivity, "_ultraComboSensitivity");
            this._ultraComboSensitivity.Name = "_ultraComboSensitivity";
            this._ultraComboSensitivity.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboGain
            // 
            this._ultraComboGain.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboGain, "_ultraComboGain");
            this._ultraComboGain.Name = "_ultraComboGain";
            this._ultraComboGain.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboSamplingHz
            // 
            this._ultraComboSamplingHz.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboSamplingHz, "_ultraComboSamplingHz");
            this._ultraComboSamplingHz.Name = "_ultraComboSamplingHz";
            this._ultraComboSamplingHz.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboSamplingTime
            // 
            this._ultraComboSamplingTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboSamplingTime, "_ultraComboSamplingTime");
            this._ultraComboSamplingTime.Name = "_ultraComboSamplingTime";
            this._ultraComboSamplingTime.ReadOnly = true;
            this._ultraComboSamplingTime.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboResponse
            // 
            this._ultraComboResponse.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboResponse, "_ultraComboResponse");
            this._ultraComboResponse.Name = "_ultraComboResponse";
            this._ultraComboResponse.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraPanelGeneric
            // 
            // 
            // _ultraPanelGeneric.ClientArea
            // 
            this._ultraPanelGeneric.ClientArea.Controls.Add(_ultraLabelSampling);
            this._ultraPanelGeneric.ClientArea.Controls.Add(this._ultraComboResponse);
            this._ultraPanelGeneric.ClientArea.Controls.Add(this._ultraOptionSetSampling);
            this._ultraPanelGeneric.ClientArea.Controls.Add(this._ultraComboSamplingTime);
            this._ultraPanelGeneric.ClientArea.Controls.Add(_ultraLabelsamplingHzUnit);
            this._ultraPanelGeneric.ClientArea.Controls.Add(this._ultraComboSamplingHz);
            this._ultraPanelGeneric.ClientArea.Controls.Add(_ultraLabelSamplingTimeUnit);
            this._ultraPanelGeneric.ClientArea.Controls.Add(this.ultraPanel1);
            this._ultraPanelGeneric.ClientArea.Controls.Add(_ultraLabelResponse);
            this._ultraPanelGeneric.ClientArea.Controls.Add(this._ultraLabelCellTemperature);
            this._ultraPanelGeneric.ClientArea.Controls.Add(_ultraLabelResponmseUnit);
            this._ultraPanelGeneric.ClientArea.Controls.Add(this._ultraNumericCellTemperature);
            this._ultraPanelGeneric.ClientArea.Controls.Add(this._ultraLabelCellTemperatureUnit);
            resources.ApplyResources(this._ultraPanelGeneric, "_ultraPanelGeneric");
            this._ultraPanelGeneric.Name = "_ultraPanelGeneric";
            // 
            // _wavelengthSettingsUI
            // 
            resources.ApplyResources(this._wavelengthSettingsUI, "_wavelengthSettingsUI");
            this._wavelengthSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._wavelengthSettingsUI.IsDirty = false;
            this._wavelengthSettingsUI.Name = "_wavelengthSettingsUI";
            this._wavelengthSettingsUI.Rf4chModeSupported = true;
            this._wavelengthSettingsUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.WavelengthUI_DirtyEvent);
            this._wavelengthSettingsUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.UserControlUI_AddErrorEvent);
            // 
            // GeneralSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._wavelengthSettingsUI);
            this.Controls.Add(this._ultraPanelGeneric);
            this.Name = "GeneralSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetSampling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingHz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboResponse)).EndInit();
            this._ultraPanelGeneric.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneric.ClientArea.PerformLayout();
            this._ultraPanelGeneric.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetSampling;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericCellTemperature;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Data.DataSet _dataSet;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCellTemperatureUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCellTemperature;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSamplingHz;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSamplingTime;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboResponse;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSensitivity;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboGain;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelGeneric;
        private WavelengthSettingsUI _wavelengthSettingsUI;
    }
}
