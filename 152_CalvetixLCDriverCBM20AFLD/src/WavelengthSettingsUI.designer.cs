namespace Calvetix.LCDriver.CBM20A.FLD
{
    partial class WavelengthSettingsUI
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WavelengthSettingsUI));
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("WaveLength", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Use signal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ch#");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ex(nm)");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Em(nm)");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            this._ultraCheckLamp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraGridWavelength = new Calvetix.LCDriver.CBM20A.CommonUI.CustomUltraGrid();
            this._dataSet = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraGroupBoxWaveLength = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckLamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridWavelength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxWaveLength)).BeginInit();
            this._ultraGroupBoxWaveLength.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraCheckLamp
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckLamp.Appearance = appearance1;
            this._ultraCheckLamp.Checked = true;
            this._ultraCheckLamp.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckLamp, "_ultraCheckLamp");
            this._ultraCheckLamp.Name = "_ultraCheckLamp";
            this._ultraCheckLamp.CheckedChanged += new System.EventHandler(this._ultraCheckLamp_CheckedChanged);
            // 
            // _ultraGridWavelength
            // 
            this._ultraGridWavelength.DataSource = this._dataSet;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BorderColor = System.Drawing.Color.Transparent;
            this._ultraGridWavelength.DisplayLayout.Appearance = appearance13;
            this._ultraGridWavelength.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            ultraGridColumn5.Width = 66;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.Width = 57;
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.MaxLength = 3;
            ultraGridColumn7.Width = 89;
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.MaxLength = 3;
            ultraGridColumn8.Width = 91;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            this._ultraGridWavelength.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this._ultraGridWavelength.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGridWavelength.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance20.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridWavelength.DisplayLayout.GroupByBox.Appearance = appearance20;
            appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridWavelength.DisplayLayout.GroupByBox.BandLabelAppearance = appearance21;
            this._ultraGridWavelength.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance22.BackColor2 = System.Drawing.SystemColors.Control;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridWavelength.DisplayLayout.GroupByBox.PromptAppearance = appearance22;
            this._ultraGridWavelength.DisplayLayout.MaxColScrollRegions = 1;
            this._ultraGridWavelength.DisplayLayout.MaxRowScrollRegions = 1;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraGridWavelength.DisplayLayout.Override.ActiveCellAppearance = appearance23;
            this._ultraGridWavelength.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ultraGridWavelength.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this._ultraGridWavelength.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ultraGridWavelength.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridWavelength.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridWavelength.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this._ultraGridWavelength.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGridWavelength.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            this._ultraGridWavelength.DisplayLayout.Override.CardAreaAppearance = appearance24;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            appearance25.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._ultraGridWavelength.DisplayLayout.Override.CellAppearance = appearance25;
            this._ultraGridWavelength.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._ultraGridWavelength.DisplayLayout.Override.CellPadding = 0;
            appearance26.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance26.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraGridWavelength.DisplayLayout.Override.DataErrorCellAppearance = appearance26;
            this._ultraGridWavelength.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.Image;
            appearance27.BackColor = System.Drawing.SystemColors.Control;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridWavelength.DisplayLayout.Override.GroupByRowAppearance = appearance27;
            resources.ApplyResources(appearance31, "appearance11");
            this._ultraGridWavelength.DisplayLayout.Override.HeaderAppearance = appearance31;
            this._ultraGridWavelength.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this._ultraGridWavelength.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.Color.Silver;
            this._ultraGridWavelength.DisplayLayout.Override.RowAppearance = appearance28;
            this._ultraGridWavelength.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridWavelength.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ultraGridWavelength.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridWavelength.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridWavelength.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridWavelength.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            this._ultraGridWavelength.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLight;
            this._ultraGridWavelength.DisplayLayout.Override.TemplateAddRowAppearance = appearance29;
            this._ultraGridWavelength.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this._ultraGridWavelength.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this._ultraGridWavelength, "_ultraGridWavelength");
            this._ultraGridWavelength.Name = "_ultraGridWavelength";
            this._ultraGridWavelength.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this._ultraGridWavelength_CellChange);
            this._ultraGridWavelength.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this._ultraGridWavelength_CellDataError);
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
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraGroupBoxWaveLength
            // 
            appearance30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBoxWaveLength.Appearance = appearance30;
            this._ultraGroupBoxWaveLength.Controls.Add(this._ultraGridWavelength);
            this._ultraGroupBoxWaveLength.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            resources.ApplyResources(this._ultraGroupBoxWaveLength, "_ultraGroupBoxWaveLength");
            this._ultraGroupBoxWaveLength.Name = "_ultraGroupBoxWaveLength";
            // 
            // WavelengthSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ultraGroupBoxWaveLength);
            this.Controls.Add(this._ultraCheckLamp);
            this.Name = "WavelengthSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckLamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridWavelength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxWaveLength)).EndInit();
            this._ultraGroupBoxWaveLength.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckLamp;
        private Calvetix.LCDriver.CBM20A.CommonUI.CustomUltraGrid _ultraGridWavelength;
        private System.Data.DataSet _dataSet;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxWaveLength;

    }
}
